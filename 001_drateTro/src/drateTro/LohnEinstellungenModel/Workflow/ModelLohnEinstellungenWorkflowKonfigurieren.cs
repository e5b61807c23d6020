/*
 * Lists the workflow templates that the server returns, optionally including inactive ones, and
 * opens a modal edit dialog that depends on each workflow's category. BeginRefresh stores the
 * server result and the access rights in _result, and EndRefresh copies that result into the bound
 * TableWorkflow. New and existing workflows both go through the private EditWorkflow, which only
 * differs in whether the dialog opens read-write. The delete, copy and reload commands are created
 * on first use, and each one that changes or reloads data finishes by asking the parent page for a
 * child refresh, which runs BeginRefresh and EndRefresh again.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Termine;
using privoRo.WorkflowsShared.Templates;
using norbeVo.Workflows.Templates;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using norbeVo.Workflows;
using static drateTro.WebApi.WebApiLohn;

namespace drateTro.LohnEinstellungenModel.Workflow
{
    public class ModelLohnEinstellungenWorkflowKonfigurieren : BindableBase
    {
        /// <summary>
        /// These three command fields are created on first access of their properties and then
        /// reused.
        /// </summary>
        private DelegateCommand _commandCopyWorkflowsFrom;
        private DelegateCommand _commandLoadWorkflows;
        private DelegateCommand _commandDeleteWorkflow;

        private MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
        /// <summary>
        /// Holds the list result between BeginRefresh and EndRefresh.
        /// </summary>
        private LohnResult? _result = null;

        /// <summary>
        /// Backing field for IsInklInaktiveWorkflows; the value only takes effect on the next
        /// refresh.
        /// </summary>
        private bool _isInklInaktiveWorkflows;

        public ModelLohnEinstellungenWorkflowKonfigurieren()
        {
            TableWorkflow = new Telerik.Windows.Data.RadObservableCollection<DataWorkflowClient>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset for every action, so an EndRefresh that follows a different action never
            // reuses the previous load.
            _result = null;

            //---------------------------------------------------
            if(action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The include-inactive flag is sent to the server in QueryParamBool1.
                LohnRequest request = new()           
                {
                    QueryParamBool1 = IsInklInaktiveWorkflows
                };
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllWorkflowStamm, request);

                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            //---------------------------------------------------
            if(action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Only a child-page refresh replaces the table contents with the loaded workflow
                // list.
                TableWorkflow.Replace(_result?.WorkflowClient);
            }
        }

        /// <summary>
        /// A new, unsaved workflow gets the chosen category and the current mandant. It opens
        /// read-write without any access check, and MySession.AktMandant must be set.
        /// </summary>
        public void NewWorkflow(eWorkflowCategory category)
        {
            DataWorkflow workflow = new();
            workflow.Category = category;
            workflow.FkMandantLfdNr = MySession.AktMandant!.MandantLfdNr;

            EditWorkflow(workflow, true);
        }

        public void EditWorkflow(DataWorkflow workflow)
        {
            // Existing workflows open read-write only with the right
            // "Lohn#Einstellungen#Workflow#Schreiben", and read-only otherwise.
            bool isReadWrite= _zugriffsrechte.IsAccess("Lohn#Einstellungen#Workflow#Schreiben");
            EditWorkflow(workflow, isReadWrite);
        }

        private void EditWorkflow(DataWorkflow workflow, bool isReadWrite)
        {
            // Each category has its own dialog class. ShowDialog blocks until the dialog closes,
            // and a category without a case here opens no dialog at all.
            switch (workflow.Category)
            {
                case eWorkflowCategory.A1Bescheinigung:
                    new DlgEditWorkflowA1Bescheinigung(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Arbeitsunfaehigkeit:
                    new DlgEditWorkflowArbeitsunfaehigkeit(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Fehlzeiten:
                    new DlgEditWorkflowFehlzeit(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Probezeit:
                    new DlgEditWorkflowProbezeit(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.ElternzeitBeginn:
                    new DlgEditWorkflowElternzeitBeginn(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.ElternzeitEnde:
                    new DlgEditWorkflowElternzeitEnde(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Posteingang:
                    new DlgEditWorkflowPostEingang(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.BefristungArbeitsverhaeltnis:
                    new DlgEditWorkflowArbeitsverhaeltnis(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.BefristungArbeitserlaubnis:
                    new DlgEditWorkflowBefristungArbeitserlaubnis(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Geburtstag:
                    new DlgEditWorkflowGeburtstag(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Jubilaeum:
                    new DlgEditWorkflowJubilaeum(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Onboarding:
                    new DlgEditWorkflowOnboarding(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Offboarding:
                    new DlgEditWorkflowOffboarding(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Reisekostenabrechnung:
                    new DlgEditWorkflowReisekostenabrechnung(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Monatsfreigabe:
                    new DlgEditWorkflowMonatsfreigabe(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.StammdatenpflegeMitarbeiter:
                    new DlgEditWorkflowStammdatenpflegeMitarbeiter(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Sofortmeldung:
                    new DlgEditWorkflowSofortmeldung(workflow, isReadWrite).ShowDialog();
                    break;
                
                case eWorkflowCategory.AbfrageVersicherungsnummer:
                    new DlgEditWorkflowAbfrageversicherungsnummer(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Office365:
                    new DlgEditWorkflowOffice365(workflow, isReadWrite).ShowDialog();
                    break;


                case eWorkflowCategory.ZeiterfassungSync:
                    new DlgEditZeiterfassungSync(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.StammdatenSync:
                    new DlgEditStammdatenSync(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.FreieAufgabe:
                    new DlgEditWorkflowFreieAufgabe(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.DokumentUnterschrift:
                    new DlgEditWorkflowDokumentZurUnterschrift(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Ticketsystem:
                    new DlgEditWorkflowTicketsystem(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.ZeiterfassungGFOS:
                    new DlgEditWorkflowZeiterfassungGFOS(workflow, isReadWrite).ShowDialog();
                    break;

                case eWorkflowCategory.Qualitaetssicherung:
                    new DlgEditWorkflowQualitaetssicherung(workflow, isReadWrite).ShowDialog();
                    break;
            }

            // Runs after the dialog closes. The workflow list itself is not reloaded here.
            CheckButtons();
        }

        private void ExecuteDeleteWorkflow(object? obj)
        {
            // Acts only when the grid's selected item is a DataWorkflow, and nothing happens if
            // the user declines the confirmation.
            if(Parent?.GridWorkflows?.SelectedItem is DataWorkflow workflow)
            {
                if (!MyRadWindow.Confirm("GlobalHeader-WorkflowLoeschen"))
                {
                    return;
                }

                LohnRequest request = new()
                {
                    Workflow = workflow
                };
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveWorkflowStamm, request);

                // Reloads the list so the removed workflow disappears from the grid.
                Parent.ParentPage!.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
            }
        }

        public void LoescheWorkflow(DataWorkflow workflow)
        {
        }

        private void ExecuteCopyWorkflowsFrom(object? obj)
        {
            // The list is reloaded after the dialog closes, whatever the user did in it.
            DlgCopyWorkflowsFrom dlg = new();
            dlg.ShowDialog();
            Parent!.ParentPage!.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void ExecuteLoadWorkflows(object? obj)
        {
            // Re-runs the load, which also picks up a changed IsInklInaktiveWorkflows.
            Parent!.ParentPage!.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private bool CanExecuteDeleteWorkflow(object? obj)
        {
            // The access right is checked on every evaluation, before the selection test.
            bool isReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Workflow#Schreiben");
            // Allows deletion only of a selected DataWorkflow that has zero running instances, and
            // only with write access. A workflow with 2 running instances cannot be deleted even
            // with full rights.
            return Parent?.GridWorkflows?.SelectedItem is DataWorkflow workflow && workflow.RunningInstancesCount == 0 & isReadWrite;
        }

        public void CheckButtons()
        {
        }

        //-----------------------------------------------------------
        // Bringt die Seite in einen ordentlichen Exit-Zustand
        //-----------------------------------------------------------
        public void OnPageExit()
        {
        }

        //*********************************************
        // Übergabe-Methoden
        //*********************************************
        public DelegateCommand CommandCopyWorkflowsFrom
        {
            get
            {
                return _commandCopyWorkflowsFrom ?? (_commandCopyWorkflowsFrom = new DelegateCommand(ExecuteCopyWorkflowsFrom));
            }
        }

        public DelegateCommand CommandLoadWorkflows
        {
            get
            {
                return _commandLoadWorkflows ?? (_commandLoadWorkflows = new DelegateCommand(ExecuteLoadWorkflows));
            }
        }

        public DelegateCommand CommandDeleteWorkflow
        {
            get
            {
                // The delete command's enabled state comes from CanExecuteDeleteWorkflow.
                return _commandDeleteWorkflow ?? (_commandDeleteWorkflow = new DelegateCommand(ExecuteDeleteWorkflow, CanExecuteDeleteWorkflow));
            }
        }
        public bool IsInklInaktiveWorkflows
        {
            get { return _isInklInaktiveWorkflows; }
            set { SetProperty(ref _isInklInaktiveWorkflows, value); }
        }

        public Telerik.Windows.Data.RadObservableCollection<DataWorkflowClient> TableWorkflow
        {
            get;
            set;
        }

        /// <summary>
        /// Set by the page; the copy and reload commands dereference it and its ParentPage without
        /// checking.
        /// </summary>
        public PageLohnEinstellungenWorkflowKonfigurieren Parent
        {
            get;
            set;
        }
    }
}
