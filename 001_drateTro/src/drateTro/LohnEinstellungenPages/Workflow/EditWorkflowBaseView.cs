/*
 * Base window for editing a workflow definition, which adjusts its save options to whether
 * instances of the workflow are still running. The constructor chooses which of Save, SaveAs and
 * Verwerfen are shown and enabled. The Loaded handler then locks inputs through DisableAllControls
 * for categories that may not be edited while instances run. ToggleDatenaustauschSwitch and
 * WorkflowStammLoaded are public helpers that fill the data-exchange flags and the document list.
 * Verwerfen asks for confirmation before sending an abort command for all running instances;
 * Cancel, SaveAs and a confirmed Verwerfen close the window.
 */
using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Lohn;
using privoRo.WorkflowsShared.Templates;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Workflow
{
    public class EditWorkflowBaseView : MyEditTemplateWindow
    {
        #region Constructor
        /// <summary>
        /// isReadWrite only decides whether the three buttons are enabled; their visibility depends
        /// on RunningInstancesCount and Category. Example: a workflow with three running instances
        /// in a category other than the three listed shows Verwerfen and SaveAs, sets IsReadWrite
        /// false and produces the text ending in ': 3'.
        /// </summary>
        public EditWorkflowBaseView(DataWorkflow workflow, bool isReadWrite)
        {
            this.SetIsShadow(true);
            AktWorkflow = workflow;
            Cancel += ButtonCancel_Click;
            Verwerfen += ButtonVerwerfen_Click;
            SaveAs += ButtonSaveAs_Click;
            ButtonSave.IsEnabled = isReadWrite;
            ButtonSaveAs.IsEnabled = isReadWrite;
            ButtonVerwerfen.IsEnabled = isReadWrite;
            // With no running instances the workflow can be saved in place, so Save is shown and
            // the other two are collapsed.
            if (workflow.RunningInstancesCount == 0)
            {
                ButtonSave.Visibility = Visibility.Visible;
                ButtonSaveAs.Visibility = Visibility.Collapsed;
                ButtonVerwerfen.Visibility = Visibility.Collapsed;
            }
            else
            {
                ButtonVerwerfen.Visibility = Visibility.Visible;

                // Onboarding, Vertretungsmitteilung and ReportingToolAlert stay editable while
                // instances run; any other category shows SaveAs and switches the window to
                // read-only.
                switch (workflow.Category)
                {
                    case eWorkflowCategory.Onboarding:
                    case eWorkflowCategory.Vertretungsmitteilung:
                    case eWorkflowCategory.ReportingToolAlert:
                        ButtonSave.Visibility = Visibility.Visible;
                        break;
                    default:
                        ButtonSaveAs.Visibility = Visibility.Visible;
                        IsReadWrite = false;
                        break;
                }
            }

            RunningInstancesString = MyGlobal.GetTranslation("GlobalHeader-LaufendeInstanzen") + ": " + workflow.RunningInstancesCount;
            // Disabling controls is deferred to Loaded because ChildrenOfType walks the visual
            // tree, which is only complete once the window has loaded.
            this.Loaded += EditWorkflowBaseView_Loaded;
        }

        private void EditWorkflowBaseView_Loaded(object sender, RoutedEventArgs e)
        {
            // Repeats the category check from the constructor; with no running instances nothing
            // is locked.
            if (AktWorkflow.RunningInstancesCount > 0)
            {
                switch (AktWorkflow.Category)
                {
                    case eWorkflowCategory.Onboarding:
                    case eWorkflowCategory.Vertretungsmitteilung:
                    case eWorkflowCategory.ReportingToolAlert:
                        ButtonSave.Visibility = Visibility.Visible;
                        break;
                    default:
                        DisableAllControls();
                        break;
                }
            }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Acts only when the workflow implements IWorkflowDataExchange; otherwise both properties
        /// keep their previous values.
        /// </summary>
        public void ToggleDatenaustauschSwitch(DataWorkflow workflow)
        {
            IWorkflowDataExchange iWorkflowDataExchange = workflow as IWorkflowDataExchange;
            if (iWorkflowDataExchange != null)
            {
                IsVisibleKeinDatenaustausch = (iWorkflowDataExchange != null);
                NoDataExchange = iWorkflowDataExchange.NoDataExchange;
            }
        }



        /// <summary>
        /// Disables every TextBox, RadComboBox, CheckBox, RadButton and RadToggleSwitchButton among
        /// the window's descendants; other control types keep their state.
        /// </summary>
        public void DisableAllControls()
        {
            foreach (Control control in this.ChildrenOfType<Control>())
            {
                if (control is TextBox || control is RadComboBox || control is CheckBox || control is RadButton || control is RadToggleSwitchButton)
                {
                    control.IsEnabled = false;
                }
            }

            // Each image button in DynamicButtons is set enabled afterwards, whatever the loop
            // above did to it.
            foreach (MyLBImageButton imageControl in DynamicButtons)
            {
                imageControl.IsEnabled = true;
            }

            // Grids stay visible but lose their insert/delete columns of either type.
            foreach (RadGridView gridView in this.ChildrenOfType<RadGridView>())
            {
                foreach (Telerik.Windows.Controls.GridViewColumn column in gridView.Columns)
                {
                    switch (column)
                    {
                        case GridViewInsertDeleteColumn gridViewInsertDeleteColumn:
                            gridViewInsertDeleteColumn.IsVisible = false;
                            break;
                        case GridViewInsertDeleteColumnV2 gridViewInsertDeleteColumnV2:
                            gridViewInsertDeleteColumnV2.IsVisible = false;
                            break;
                    }
                }
            }
        }

        public void WorkflowStammLoaded(LohnResult result)
        {
            // A null result or a null document list leaves the current entries as they are instead
            // of clearing them.
            if (result?.DmsDocumentLohnAblageFile == null) return;
            TableDocumentLohnAblageFile.Clear();
            TableDocumentLohnAblageFile.AddRange(result.DmsDocumentLohnAblageFile);
        }
        #endregion

        #region Events


        /// <summary>
        /// The window closes once the save-as dialog returns, whatever its outcome.
        /// </summary>
        private void ButtonSaveAs_Click(object sender, RoutedEventArgs e)
        {
            new DlgEditWorkflowSaveAs(AktWorkflow).ShowDialog();
            Close();
        }

        private void ButtonVerwerfen_Click(object sender, RoutedEventArgs e)
        {
            // The confirmation text receives the running instance count; declining returns without
            // sending any request.
            var result = MyRadWindow.Confirm(string.Format(MyGlobal.GetTranslation("GlobalHeader-ConfirmAbortAllWorkflowInstances"), AktWorkflow.RunningInstancesCount), true);
            if (!result) return;
            LohnRequest request = new LohnRequest();
            request.Workflow = AktWorkflow;
            // Sends the abort command with the whole workflow in the request, then closes.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.AbortInstancesWorkflowStamm, request);
            Close();
        }

        private void ButtonCancel_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }
        #endregion

        #region Properties
        private string _runningInstancesString;
        public string RunningInstancesString
        {
            get { return _runningInstancesString; }
            set { SetProperty(ref _runningInstancesString, value); }
        }

        private List<DataDmsDocumentLohnAblageFile> _tableDocumentLohnAblageFile;
        public List<DataDmsDocumentLohnAblageFile> TableDocumentLohnAblageFile
        {
            // Created lazily on first read, so the getter never returns null.
            get { return _tableDocumentLohnAblageFile ?? (_tableDocumentLohnAblageFile = new List<DataDmsDocumentLohnAblageFile>()); }
        }


        bool _IsVisibleKeinDatenaustausch;
        public bool IsVisibleKeinDatenaustausch
        {
            get { return _IsVisibleKeinDatenaustausch; }
            set { this.SetProperty(ref _IsVisibleKeinDatenaustausch, value); }
        }

        bool _NoDataExchange;
        public bool NoDataExchange
        {
            get { return _NoDataExchange; }
            set { SetProperty(ref _NoDataExchange, value); }
        }

        private DataWorkflow _aktWorkflow;
        public DataWorkflow AktWorkflow
        {
            get { return _aktWorkflow; }
            set { SetProperty(ref _aktWorkflow, value); }
        }
        #endregion
    }
}
