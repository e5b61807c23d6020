/*
 * Edits an Onboarding-category workflow, its list of actions and its required Code in a dialog.
 * The constructor creates the record with the passed workflow's number and client key, plus empty
 * lookup collections that the action grid and three group combo boxes bind to. On load, one
 * SelectWorkflowStamm call supplies the stored record and every lookup list. Code is then seeded
 * from the record and watched, so that an empty value registers a validation error and disables
 * the save button. Actions are edited in DlgEditWorkflowAction against TableAction, and on save
 * TableAction is written back into the record before the insert or update call.
 */
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using drateTro.Global;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Termine;
using privoRo.Lohn.Workflow;
using System.Collections.Generic;
using privoRo.Lohn.Compliance;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using System;
using ReactiveUI;
using ReactiveUI.Primitives;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgEditWorkflowOnboarding : Workflow.EditWorkflowBaseView, INotifyDataErrorInfo
    {
        /// <summary>
        /// Backing field for AktWorkflow, whose setter raises a change notification.
        /// </summary>
        private DataWorkflowOnboarding _aktWorkflow;
        /// <summary>
        /// Validation messages keyed by property name. A key is present only while that property
        /// has at least one message, because AddError always adds to a new list and ClearErrors
        /// removes the key.
        /// </summary>
        private readonly Dictionary<string, List<string>> _errorsByPropertyName = new Dictionary<string, List<string>>();

        public DlgEditWorkflowOnboarding(DataWorkflow workflow, bool isReadWrite)
            : base(workflow, isReadWrite)
        {
            AktWorkflow = new DataWorkflowOnboarding();
            AktWorkflow.Category = norbeVo.Workflows.eWorkflowCategory.Onboarding;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;

            TableGruppen = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            TableGruppenkategorien = new Telerik.Windows.Data.RadObservableCollection<DataCombobox<int>>();
            TableStammAction = new Telerik.Windows.Data.RadObservableCollection<DataBridalorWorkflowStammAction>();
            TableAction = new Telerik.Windows.Data.RadObservableCollection<DataWorkflowAction>();
            TableTermintypen = new Telerik.Windows.Data.RadObservableCollection<DataBridalorTermintyp>();
            TableAufgabentypen = new Telerik.Windows.Data.RadObservableCollection<DataBridalorAufgabenEinstellungen>();
            TableComplianceDokumente = new Telerik.Windows.Data.RadObservableCollection<DataComplianceStammDokument>();
            TableZugriffsrechteRollen = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorZugriffRolle>();

            InitializeComponent();
            DataContext = this;

            // The grid and combo boxes are bound to these collection objects here; the Loaded
            // handler refills them in place with Replace, so the bindings stay valid.
            GridActions.ItemsSource = TableAction;
            GridActions.RowActivated += GridActions_RowActivated;

            cbGruppe1.ItemsSource = TableGruppen;
            cbGruppe2.ItemsSource = TableGruppen;
            cbGruppe3.ItemsSource = TableGruppen;

            Loaded += DlgEditWorkflowOnboarding_Loaded;

            Save += OnSpeichernClick;


        }

        /// <summary>
        /// The setter raises a notification, so bindings refresh when the whole record object is
        /// replaced.
        /// </summary>
        public DataWorkflowOnboarding AktWorkflow
        {
            get { return _aktWorkflow; }
            set
            {
                _aktWorkflow = value;
                OnPropertyChanged(nameof(AktWorkflow));
            }
        }

        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataCombobox<int>> TableGruppenkategorien { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<DataBridalorWorkflowStammAction> TableStammAction { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<DataWorkflowAction> TableAction { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<DataBridalorTermintyp> TableTermintypen { get; set; }
        public Telerik.Windows.Data.RadObservableCollection<DataBridalorAufgabenEinstellungen> TableAufgabentypen { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<DataComplianceStammDokument> TableComplianceDokumente { get; set; }

        public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorZugriffRolle> TableZugriffsrechteRollen { get; set; }



        private void DlgEditWorkflowOnboarding_Loaded(object sender, RoutedEventArgs e)
        {
            var req = new LohnRequest();
            req.Workflow = AktWorkflow;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, req);


            // A number of 0 marks a new workflow, so the fetched record is not copied in.
            if (AktWorkflow.WorkflowLfdNr > 0)
            {
                AktWorkflow.CopyFrom(result?.WorkflowOnboarding);
            }
            TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
            TableGruppenkategorien.Replace(result?.Mitarbeitergruppenkategorie);
            TableStammAction.Replace(result?.BridalorWorkflowStammAction);
            // This list is read from AktWorkflow after the copy above, so for an existing workflow
            // it shows the stored actions.
            TableAction.Replace(AktWorkflow.WorkflowActions);
            TableTermintypen.Replace(result.BridalorTermintyp);
            TableAufgabentypen.Replace(result.BridalorAufgabenEinstellungen);
            TableComplianceDokumente.Replace(result.ComplianceStammDokument);
            TableZugriffsrechteRollen.Replace(result.LohnBridalorZugriffRolle);

            WorkflowStammLoaded(result);
            ToggleDatenaustauschSwitch(AktWorkflow);

            // Code is held on the dialog, not bound directly to the record; OnSpeichernClick
            // copies it back onto the record.
            Code = AktWorkflow.Code;
            // WhenAnyValue emits the current value on subscription and again on every change.
            // Example: an empty Code from a new record at once adds the required-field message and
            // disables ButtonSave. Typing any character then clears the error and enables the
            // button.
            this.WhenAnyValue(x => x.Code)
                .Subscribe(x =>
                {
                    if (string.IsNullOrEmpty(x))
                    {
                        AddError(nameof(Code), MyGlobal.GetTranslation("GlobalHeader-GenericPflichtfeld"));
                    }
                    else
                    {
                        ClearErrors(nameof(Code));
                    }

                    ButtonSave.IsEnabled = (!string.IsNullOrEmpty(x));
                });
        }

        private void GridActions_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Anything other than a GridViewRow holding a DataWorkflowAction is ignored.
            var action = (e.Row as Telerik.Windows.Controls.GridView.GridViewRow)?.Item as DataWorkflowAction;
            if (action != null)
            {
                // The editor receives the lookup tables, TableAction and a read-only flag that is
                // the inverse of IsReadWrite. Unlike in OnClickAddAction, the result of ShowDialog
                // is not examined here.
                var dlg = new DlgEditWorkflowAction(action, TableGruppen, TableGruppenkategorien, TableStammAction, (Header as string), TableAction, TableDocumentLohnAblageFile, TableTermintypen.ToList(), TableAufgabentypen.ToList(), TableComplianceDokumente.ToList(), !IsReadWrite, TableZugriffsrechteRollen.ToList());
                dlg.AktWorkflowAction.CopyFrom(action);
                dlg.ShowDialog();
            }
        }
        private void OnClickAddAction(object sender, RoutedEventArgs e)
        {
            // A new action gets a fresh Guid before the editor opens and is added to TableAction
            // only when the editor reports IsOk.
            DataWorkflowAction action = new DataWorkflowAction();
            action.WorkflowActionGuid = Guid.NewGuid();

            var dlg = new DlgEditWorkflowAction(action, TableGruppen, TableGruppenkategorien, TableStammAction, (Header as String), TableAction, TableDocumentLohnAblageFile, TableTermintypen.ToList(), TableAufgabentypen.ToList(), TableComplianceDokumente.ToList(), !IsReadWrite, TableZugriffsrechteRollen.ToList());
            dlg.AktWorkflowAction.CopyFrom(action);
            dlg.ShowDialog();

            if (dlg.IsOk)
            {
                // The object added is the action created above, not the editor's
                // AktWorkflowAction.
                TableAction.Add(action);
            }
        }
        private void OnClickRemoveAction(object sender, SelectionChangedEventArgs e)
        {
            // Each newly selected item is offered for deletion with its own confirmation; an item
            // whose confirmation is declined stays in the list.
            foreach (DataWorkflowAction action in e.AddedItems)
            {
                if (drateTro.TelerikExtensions.MyRadWindow.Confirm("GlobalHeader-WorkflowAktionLoeschen", false))
                {
                    TableAction.Remove(action);
                }
            }
        }

        #region --------------------  Buttons ------------------------------------------



        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // The record's action list is rebuilt from TableAction, so additions and removals made
            // in the grid reach the request. Clearing first keeps existing entries from being
            // duplicated.
            AktWorkflow.WorkflowActions.Clear();
            AktWorkflow.WorkflowActions.AddRange(TableAction);
            AktWorkflow.NoDataExchange = NoDataExchange;

            var newId = AktWorkflow.WorkflowLfdNr == 0
                ? (int)LohnRequestXamarin.eCommand.InsertWorkflowStamm
                : (int)LohnRequestXamarin.eCommand.UpdateWorkflowStamm;

            var req = new LohnRequest();
            req.WorkflowOnboarding = AktWorkflow;
            // req.WorkflowOnboarding refers to the same object as AktWorkflow, so this also sets
            // Code on the dialog's record.
            req.WorkflowOnboarding.Code = Code;
            WebApiLohn.Execute((LohnRequestXamarin.eCommand)newId, req);

            Close();
        }




        #endregion

        #region -----------------------   Validation ------------------------------------


        /// <summary>
        /// Raised through OnErrorsChanged whenever a property gains a new message or loses its
        /// entry, so that WPF bindings query GetErrors again.
        /// </summary>
        public event EventHandler<DataErrorsChangedEventArgs> ErrorsChanged;


        public string _code;
        private void LookupText_Click(object sender, RoutedEventArgs e)
        {
            // Opens the message editor on the record's EreignisNachricht object; the editor's
            // result is not read here.
            var dlg = new DlgEditWorkflowActionNachricht(AktWorkflow.EreignisNachricht);
            dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Nachricht");
            dlg.ShowDialog();
        }


        /// <summary>
        /// Creates the property's list on first use and adds each message only once, and a repeated
        /// message raises no event. Example: two empty Code values in a row leave one entry and
        /// fire ErrorsChanged once.
        /// </summary>
        private void AddError(string propertyName, string error)
        {
            if (!_errorsByPropertyName.ContainsKey(propertyName))
                _errorsByPropertyName[propertyName] = new List<string>();

            if (!_errorsByPropertyName[propertyName].Contains(error))
            {
                _errorsByPropertyName[propertyName].Add(error);
                OnErrorsChanged(propertyName);
            }
        }

        private void OnErrorsChanged(string propertyName)
        {
            ErrorsChanged?.Invoke(this, new DataErrorsChangedEventArgs(propertyName));
        }

        /// <summary>
        /// Removes the whole entry for the property, so a later AddError starts a new list. Nothing
        /// is raised when the property had no entry.
        /// </summary>
        private void ClearErrors(string propertyName)
        {
            if (_errorsByPropertyName.ContainsKey(propertyName))
            {
                _errorsByPropertyName.Remove(propertyName);
                OnErrorsChanged(propertyName);
            }
        }
        public string Code
        {
            get { return _code; }
            set
            {
                _code = value;
                OnPropertyChanged(nameof(Code));
            }
        }

        /// <summary>
        /// Returns null for an empty name, when no property has errors, or when this property has
        /// none. Otherwise it returns the live list of messages.
        /// </summary>
        public System.Collections.IEnumerable GetErrors(string propertyName)
        {
            if (string.IsNullOrEmpty(propertyName) || !HasErrors)
            {
                return default;
            }

            if (!_errorsByPropertyName.ContainsKey(propertyName))
            {
                return null;
            }

            return _errorsByPropertyName[propertyName];
        }

        /// <summary>
        /// True while any key is present; because ClearErrors removes keys rather than emptying
        /// lists, this matches whether any message is pending.
        /// </summary>
        public bool HasErrors => _errorsByPropertyName.Any();





        #endregion -------------------------------------------------------------------------
    }
}
