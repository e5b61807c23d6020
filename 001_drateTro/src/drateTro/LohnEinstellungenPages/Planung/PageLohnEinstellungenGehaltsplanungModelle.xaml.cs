/*
 * Code-behind for editing salary-planning models, with a grid of variables bound to the model's
 * TableVariablen. Before any dialog that works on the model opens, SaveAktStamm stores the current
 * master record. Adding or editing variables is allowed only when the model is read-write. Excel
 * export, background refresh and page exit go to the model, as on the other settings pages.
 */
using Kjs.AppLife.Update.Controller;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.BridalorControls;
using drateTro.LohnEinstellungenModel.Planung;
using privoRo.Lohn.Gehaltsplanung;
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Planung
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenGehaltsplanungModelle.xaml
    /// </summary>
    public partial class PageLohnEinstellungenGehaltsplanungModelle : MyPageEinstellungen
    {
        private ModelLohnEinstellungenGehaltsplanungModelle _model;

        public PageLohnEinstellungenGehaltsplanungModelle()
        {
            // The model is created before InitializeComponent and bound as DataContext.
            _model = new ModelLohnEinstellungenGehaltsplanungModelle();

            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;
            GridVariablen.ItemsSource = _model.TableVariablen;

            // The combo columns are found by position. If the column order in the XAML changes,
            // the cast gives null and the combo is left without its list.
            GridViewComboBoxColumn colComboDatenherkunft = GridVariablen.Columns[4] as GridViewComboBoxColumn;
            if (colComboDatenherkunft != null)
            {
                colComboDatenherkunft.ItemsSource = DataBridalorGehaltsplanungStammVariable.TableDatenherkunft;
            }
            GridViewComboBoxColumn colComboZeitraum = GridVariablen.Columns[5] as GridViewComboBoxColumn;
            if (colComboZeitraum != null)
            {
                colComboZeitraum.ItemsSource = DataBridalorGehaltsplanungStammVariable.TableZeitraum;
            }
            // The Loaded handler is attached but empty.
            this.Loaded += PageLohnEinstellungenGehaltsplanungModelle_Loaded;
        }

        private void PageLohnEinstellungenGehaltsplanungModelle_Loaded(object sender, RoutedEventArgs e)
        {
        }


        private void OnAuswahlClick(object sender, RoutedEventArgs e)
        {
            // The current master record is stored before the dialog opens. The details are
            // refreshed after the dialog closes, however it was closed.
            _model.SaveAktStamm();
            DlgGehaltsplanungModellAuswaehlen dlg = new DlgGehaltsplanungModellAuswaehlen(_model);
            dlg.ShowDialog();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnNummerierenClick(object sender, RoutedEventArgs e)
        {
            _model.ExecuteRenum();
        }

        /// <summary>
        /// Same export pattern as elsewhere: store the path on the model, then run the parent
        /// page's Export action.
        /// </summary>
        private void OnExcelExportClick(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dlg = new SaveFileDialog();
            dlg.Filter = "Excel Files|*.xlsx";
            dlg.FileName = "Gehaltsplanung Modell.xlsx";
            dlg.FilterIndex = 0;
            dlg.CreatePrompt = false;
            // An existing file with the same name is replaced without a prompt.
            dlg.OverwritePrompt = false;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "xlsx";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (dlg.ShowDialog() == true)
            {
                _model.Dateiname = dlg.FileName;
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
            }
        }

        private void OnFelderExternClick(object sender, RoutedEventArgs e)
        {
            // A master record numbered below 1 has no stored number yet, so the external-fields
            // dialog is not opened.
            if (_model.AktStamm.BridalorGehaltsplanungStammLfdNr<1)
            {
                return;
            }

            DlgGehaltsplanungModellFelderExtern dlg = new DlgGehaltsplanungModellFelderExtern(_model);
            dlg.ShowDialog();
        }

        private void OnClickNewVariable(object sender, RoutedEventArgs e)
        {
                                    // In read-only mode, no new variable is created.
                                    if (!_model.IsReadWrite) { return; }

            _model.SaveAktStamm();
            // The model creates the variable. The dialog's true flag opens it as new, while row
            // activation passes false to edit an existing one.
            DataBridalorGehaltsplanungStammVariable variable = _model.NewVariable();
            DlgGehaltsplanungModellVariableEdit dlg = new DlgGehaltsplanungModellVariableEdit(_model, variable, true);
            dlg.ShowDialog();
        }

        private void GridVariablen_RowActivated(object sender, RowEventArgs e)
        {
                                    if (!_model.IsReadWrite) { return; }

            // Activation of a row that does not hold a variable is ignored.
            DataBridalorGehaltsplanungStammVariable variable = (e.Row as RadRowItem)?.Item as DataBridalorGehaltsplanungStammVariable;
            if (variable != null)
            {
                _model.SaveAktStamm();
                DlgGehaltsplanungModellVariableEdit dlg = new DlgGehaltsplanungModellVariableEdit(_model, variable, false);
                dlg.ShowDialog();
            }
        }

        /// <summary>
        /// Removal is driven by a selection event: every item added to the selection is removed
        /// through the model.
        /// </summary>
        private void OnClickRemoveVariable(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach(DataBridalorGehaltsplanungStammVariable variable in e.AddedItems)
            {
                _model.RemoveVariable(variable);
            }
        }


        /// <summary>
        /// The background worker's refresh steps are handed to the model.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }



    }
}
