/*
 * View model for a task whose checklist of subtasks is ticked off one by one and then finalized.
 * Loading fetches the group checklist, copies it into MandantGruppeAufgabenliste and mirrors its
 * subtasks into the observable Teilaufgaben collection the view binds to. The Done and Undo
 * commands change each subtask's approval record locally, stamping the current user and time, and
 * re-evaluate whether finalizing is allowed. Nothing reaches the server until the save button or
 * the finalize command sends the checklist with the same update command. After either one, the
 * task list is reloaded.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using privoRo.WorkflowsShared;
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowAufgabenlisteBearbeiten : ModelLohnAufgabenBase
    {
        LohnResult _result = null;
        private RadObservableCollection<privoRo.Lohn.Workflow.DataWorkflowMandantGruppeAufgabenliste.DataTeilaufgabe> _teilaufgaben = null;
        private DataWorkflowMandantGruppeAufgabenliste _mandantGruppeAufgabenliste = null;
        public DataWorkflowMandantGruppeAufgabenliste MandantGruppeAufgabenliste { get => _mandantGruppeAufgabenliste; set => SetProperty(ref _mandantGruppeAufgabenliste, value); }
        public RadObservableCollection<privoRo.Lohn.Workflow.DataWorkflowMandantGruppeAufgabenliste.DataTeilaufgabe> Teilaufgaben { get => _teilaufgaben; set => SetProperty(ref _teilaufgaben, value); }

        DelegateCommand _commandDone = null;
        DelegateCommand _commandUndo = null;
        DelegateCommand _commandFinalize = null;
        public DelegateCommand CommandDone => _commandDone ?? (_commandDone = new DelegateCommand(ExecuteDone));
        public DelegateCommand CommandUndo => _commandUndo ?? (_commandUndo = new DelegateCommand(ExecuteUndo, CanExecuteUndo));
        public DelegateCommand CommandFinalize => _commandFinalize ?? (_commandFinalize = new DelegateCommand(ExecuteFinalize, CanExecuteFinalize));

        public ModelWorkflowAufgabenlisteBearbeiten(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            this.MandantGruppeAufgabenliste = new();
            this.Teilaufgaben = new();
            this.DynamicButtons.Clear();
            
            RadButton btnSave = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-Speichern"), true);
            // Saving is a plain click handler, not a command, so its button follows no CanExecute
            // check.
            btnSave.Click += SaveButton_Click;
            
            RadButton btnFinal = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-ButtonAbschliessen"), false);
            // Bound to CommandFinalize, so the button stays disabled until CanExecuteFinalize
            // allows it.
            btnFinal.Command = this.CommandFinalize;

            this.DynamicButtons.Add(btnSave);
            this.DynamicButtons.Add(btnFinal);

        }

        private void FinalButton_Click(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("Not implemented");
        }

        /// <summary>
        /// Sends MandantGruppeAufgabenliste as it stands. Unlike ExecuteFinalize, it does not copy
        /// Teilaufgaben into ListeTeilaufgaben first and leaves QueryParamBool1 unset. The reply is
        /// not inspected.
        /// </summary>
        private void SaveButton_Click(object sender, RoutedEventArgs e)
        {
            LohnRequest lohnRequest = new LohnRequest();
            lohnRequest.WorkflowAufgabe = this.AktAufgabe;
            lohnRequest.WorkflowMandantGruppeAufgabenliste = MandantGruppeAufgabenliste;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateAufgabenlisteBearbeitenWorkflow, lohnRequest);
            this.RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                LohnRequest lohnRequest = new LohnRequest();
                lohnRequest.WorkflowAufgabe = this.AktAufgabe;
                this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAufgabenlisteBearbeitenWorkflow, lohnRequest);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);

            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                this.MandantGruppeAufgabenliste.CopyFrom(_result?.WorkflowMandantGruppeAufgabenliste);
                // The bound collection is refilled from the list just copied, so the view shows
                // the subtasks of the loaded checklist.
                this.Teilaufgaben.Replace(this.MandantGruppeAufgabenliste.ListeTeilaufgaben);
                this.AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
            }
        }

        /// <summary>
        /// Stamps the approval record with the current employee number, login, local time and user
        /// name, then rebuilds its display text. Undo goes through here too, so the stamp names
        /// whoever changed the status last.
        /// </summary>
        public void UpdateGenehmigung(privoRo.WorkflowsShared.DataWorkflowGenehmigung data)
        {            
            data.FkInternetMandantMitarbeiterLfdNr = MySession.AktMandant.CurrentUserMitarbeiterLfdNr;
            data.FkZugriffLoginLfdNr = MySession.ZugriffLoginLfdNr;
            data.GenehmigtAm = System.DateTime.Now;
            data.GenehmigtDurch = MySession.CurrentUserName;

            InitGenehmigungText(data);
        }

        /// <summary>
        /// Builds the display text from the status. Unbekannt and Unbearbeitet give an empty text.
        /// Genehmigt and Abgelehnt give four parts joined by single spaces: the translated done-on
        /// label, GenehmigtAm in the "g" short date-time format of the current culture, the
        /// translated approved-by label, and GenehmigtDurch. Any other status leaves the text
        /// unchanged.
        /// </summary>
        public void InitGenehmigungText(privoRo.WorkflowsShared.DataWorkflowGenehmigung data)
        {
            if (data.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Unbekannt || data.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Unbearbeitet)
            {
                data.GenehmigungText = "";   
            }

            if (data.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt)
            {
                data.GenehmigungText = MyGlobal.GetTranslation("GlobalHeader-ErledigtAm") + " " + data.GenehmigtAm.ToString("g") + " " + MyGlobal.GetTranslation("GlobalHeader-GenehmigtDurch") + " " + data.GenehmigtDurch;
            }

            if (data.GenehmigungStatus == DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt)
            {
                data.GenehmigungText = MyGlobal.GetTranslation("GlobalHeader-ErledigtAm") + " " + data.GenehmigtAm.ToString("g") + " " + MyGlobal.GetTranslation("GlobalHeader-GenehmigtDurch") + " " + data.GenehmigtDurch;
            }
        }

        private void ExecuteDone(object obj)
        {
            // Parameters of any other type are ignored. The subtask's approval record is changed
            // in place and only sent when the user saves or finalizes.
            if (obj is privoRo.Lohn.Workflow.DataWorkflowMandantGruppeAufgabenliste.DataTeilaufgabe)
            {
                privoRo.Lohn.Workflow.DataWorkflowMandantGruppeAufgabenliste.DataTeilaufgabe taufgabe = (privoRo.Lohn.Workflow.DataWorkflowMandantGruppeAufgabenliste.DataTeilaufgabe)obj;
                privoRo.WorkflowsShared.DataWorkflowGenehmigung data = taufgabe.TeilaufgabeErledigt;
                data.GenehmigungStatus = privoRo.WorkflowsShared.DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
                this.UpdateGenehmigung(data);
                this.UpdateFinalizeButton();
            }
        }

        private void UpdateFinalizeButton()
        {
            this.CommandFinalize.InvalidateCanExecute();
        }

        private bool CanExecuteUndo(object obj)
        {
            if (obj is privoRo.Lohn.Workflow.DataWorkflowMandantGruppeAufgabenliste.DataTeilaufgabe)
            {
                privoRo.Lohn.Workflow.DataWorkflowMandantGruppeAufgabenliste.DataTeilaufgabe taufgabe = (privoRo.Lohn.Workflow.DataWorkflowMandantGruppeAufgabenliste.DataTeilaufgabe)obj;
                // Only the employee recorded on the approval can undo it; for example, a subtask
                // stamped by employee 12 cannot be undone while employee 15 is logged in.
                return taufgabe.TeilaufgabeErledigt.FkInternetMandantMitarbeiterLfdNr == MySession.AktMandant.CurrentUserMitarbeiterLfdNr;
            }

            return false;
        }

        private void ExecuteUndo(object obj)
        {
            if (obj is privoRo.Lohn.Workflow.DataWorkflowMandantGruppeAufgabenliste.DataTeilaufgabe)
            {
                privoRo.Lohn.Workflow.DataWorkflowMandantGruppeAufgabenliste.DataTeilaufgabe taufgabe = (privoRo.Lohn.Workflow.DataWorkflowMandantGruppeAufgabenliste.DataTeilaufgabe)obj;
                privoRo.WorkflowsShared.DataWorkflowGenehmigung data = taufgabe.TeilaufgabeErledigt;
                // Undo resets the status to Unbearbeitet, which empties the display text through
                // InitGenehmigungText.
                data.GenehmigungStatus = privoRo.WorkflowsShared.DataWorkflowGenehmigung.eGenehmigungStatus.Unbearbeitet;
                this.UpdateGenehmigung(data);
                this.UpdateFinalizeButton();
            }
        }

        private void ExecuteFinalize(object obj)
        {
            LohnRequest lohnRequest = new LohnRequest();
            lohnRequest.WorkflowAufgabe = this.AktAufgabe;
            // The bound collection is copied back into the checklist before sending, so the server
            // gets the subtasks as shown.
            this.MandantGruppeAufgabenliste.ListeTeilaufgaben = this.Teilaufgaben.ToList();
            
            lohnRequest.WorkflowMandantGruppeAufgabenliste = MandantGruppeAufgabenliste;
            // Finalizing uses the same update command as saving; this flag set to true is what
            // sets the two requests apart.
            lohnRequest.QueryParamBool1 = true;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateAufgabenlisteBearbeitenWorkflow, lohnRequest);
            this.RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }

        private bool CanExecuteFinalize(object obj)
        {
            if (this.MandantGruppeAufgabenliste?.ListeTeilaufgaben != null)
            {   
                // Finalizing is allowed only when no subtask has a status other than Genehmigt. A
                // missing approval record counts as not approved, and an empty list allows it. For
                // example, two approved subtasks and one Unbearbeitet give false.
                return (this.MandantGruppeAufgabenliste.ListeTeilaufgaben.Where((privoRo.Lohn.Workflow.DataWorkflowMandantGruppeAufgabenliste.DataTeilaufgabe a) => (a.TeilaufgabeErledigt?.GenehmigungStatus != DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt)).Any() == false);
            }

            // Before the checklist or its list exists, finalizing stays disabled.
            return false;
        }
    }
}
