/*
 * View model for a workflow task that shows the answer to a ticket and lets the user send a
 * follow-up question. BeginRefresh makes the web call for the requested action and keeps the reply
 * in _result. EndRefresh then copies that reply into the bound objects, so the two must run as a
 * pair for the same action. Loading fills AktTicketAntwort and the document types used by the
 * viewer dialog. Saving posts RueckfrageText and then reloads the task list.
 */
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using System.ComponentModel;
using System.Collections.Generic;
using drateTro.GlobalPages;
using drateTro.LohnTicketPages;
using drateTro.WebApi;
using drateTro.Global;
using drateTro.Session;
using System;
using privoRo.Zugriff;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowAufgabeTicketAntwort : ModelLohnAufgabenBase
    {
        DataWorkflowAufgabeTicketAntwortClient _aktTicketAntwort = null;
        public DataWorkflowAufgabeTicketAntwortClient AktTicketAntwort { get => _aktTicketAntwort; set => SetProperty(ref _aktTicketAntwort, value); }

        string _rueckfrageText = null;
        /// <summary>
        /// The getter turns null into an empty string, so bindings and the blank check in
        /// CanExecuteRueckfrage never see null.
        /// </summary>
        public string RueckfrageText { get => _rueckfrageText ?? ""; set => SetProperty(ref _rueckfrageText, value); }

        /// <summary>
        /// Document types handed to the viewer dialog; replaced on each load, with an empty list
        /// when the reply carries none.
        /// </summary>
        public List<DataLohnBridalorDokumenttyp> TableDokumenttypen { get; private set; }


        DelegateCommand _commandOpenReferenzDokument = null;
        public DelegateCommand CommandOpenReferenzDokument => _commandOpenReferenzDokument ?? (_commandOpenReferenzDokument = new DelegateCommand(ExecuteOpenReferenzDokument));

        DelegateCommand _commandOpenErgebnisDokument = null;
        public DelegateCommand CommandOpenErgebnisDokument => _commandOpenErgebnisDokument ?? (_commandOpenErgebnisDokument = new DelegateCommand(ExecuteOpenErgebnisDokument));

        DelegateCommand _commandRueckfrage = null;
        public DelegateCommand CommandRueckfrage => _commandRueckfrage ?? (_commandRueckfrage = new DelegateCommand(ExecuteRueckfrage, CanExecuteRueckfrage));

        DelegateCommand _commandOpenVerlaufDokument = null;
        public DelegateCommand CommandOpenVerlaufDokument => _commandOpenVerlaufDokument ?? (_commandOpenVerlaufDokument = new DelegateCommand(ExecuteOpenVerlaufDokument));


        /// <summary>
        /// Reply of the last web call made in BeginRefresh, read afterwards by EndRefresh for the
        /// same action.
        /// </summary>
        LohnResult _result = null;

        public ModelWorkflowAufgabeTicketAntwort(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            this.AktTicketAntwort = new DataWorkflowAufgabeTicketAntwortClient();
            this.TableDokumenttypen = new List<privoRo.Lohn.DataLohnBridalorDokumenttyp>();
            
            this.HasOuterBorder = false;
            this.DynamicButtons.Clear();
            this.DynamicButtons.Add(CreateDefaultReadButton());
            // The send button is bound to CommandRueckfrage rather than to a click handler, so it
            // greys out whenever CanExecuteRueckfrage returns false.
            RadButton btnRueckfragen = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-RueckfrageSenden"), false);
            btnRueckfragen.Command = this.CommandRueckfrage;
            this.DynamicButtons.Add(btnRueckfragen);
            this.PropertyChanged += ModelWorkflowAufgabeTicketAntwort_PropertyChanged;
        }

        private void ModelWorkflowAufgabeTicketAntwort_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Typing a question changes the outcome of CanExecuteRueckfrage, so the command is
            // re-evaluated on each text change; other property names are ignored.
            if(e.PropertyName == "RueckfrageText")
            {
                this.CommandRueckfrage.InvalidateCanExecute();
            }
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                LohnRequest lohnRequest = new LohnRequest();
                lohnRequest.WorkflowAufgabe = this.AktAufgabe;
                this._result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAufgabeTicketAntwortWorkflow, lohnRequest);
            }
            else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
            {
                LohnRequest lohnRequest = new LohnRequest();
                lohnRequest.WorkflowAufgabe = this.AktAufgabe;
                // The question text travels in the generic QueryParamString field of the request.
                lohnRequest.QueryParamString = this.RueckfrageText;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertAufgabeTicketAntwortRueckfrageWorkflow, lohnRequest);
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);
            
            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                this.AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
                this.AktTicketAntwort.CopyFrom(_result?.WorkflowAufgabeTicketAntwort);
                this.TableDokumenttypen = _result?.BridalorDokumenttypen ?? new List<DataLohnBridalorDokumenttyp>();
                
                // Clearing the text drops a question typed for an earlier task. The explicit
                // invalidate is still needed because CopyFrom changes CanRueckfrage and
                // BridalorTicketLfdNr inside the same AktTicketAntwort instance, which raises no
                // change on this model.
                this.RueckfrageText = "";
                this.CommandRueckfrage.InvalidateCanExecute();
            }
            else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe && _result != null)
            {
                // If the save produced no reply, _result is null and the task list is not
                // reloaded.
                this.RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
            }

        }

        public override void OnRead()
        {
            base.OnRead();
            LohnRequest lohnRequest = new LohnRequest();
            lohnRequest.WorkflowAufgabe = this.AktAufgabe;
            // Marks the answer as read on the server; the reply is not inspected, and the task
            // list is reloaded right after.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateAufgabeTicketAntwortWorkflow, lohnRequest);
            this.RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }



        void ExecuteOpenReferenzDokument(object obj) {
            this.OeffneDokument(this.AktTicketAntwort?.ReferenzDokument);
        }

        void ExecuteOpenErgebnisDokument(object obj) {
            this.OeffneDokument(this.AktTicketAntwort?.ErgebnisDokument);
        }

        void ExecuteOpenVerlaufDokument(object obj)
        {
            // The command parameter is expected to be a history entry; any other object yields
            // null and nothing opens.
            this.OeffneDokument((obj as DataWorkflowAufgabeTicketAntwortEintrag)?.Dokument);
        }

        /// <summary>
        /// Returns without a dialog for null, for an empty Guid, or when the cache yields no bytes;
        /// for example, cached content of length 0 shows nothing.
        /// </summary>
        private void OeffneDokument(DataDmsDocumentLohn dokument)
        {
            if (dokument == null) return;
            if (dokument.Id == Guid.Empty) return;
            var doc = MyDocumentCache.GetDocument(dokument);
            if (doc != null && doc.Length >= 1)
            {
                DlgBridalorDocumentViewer dlg = new DlgBridalorDocumentViewer(TableDokumenttypen, dokument, doc, true, false);
                dlg.ShowDialog();
            }
        }


        void ExecuteRueckfrage(object obj) {
            this.RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
        }

        bool CanExecuteRueckfrage(object obj) {
            // Sending needs a loaded answer that allows questions, a ticket number above zero and
            // non-blank text; for example, CanRueckfrage true, ticket 17 and text "   " still give
            // false.
            return this.AktTicketAntwort != null && this.AktTicketAntwort.CanRueckfrage && this.AktTicketAntwort.BridalorTicketLfdNr > 0 && !String.IsNullOrWhiteSpace(this.RueckfrageText);
        }



    }

}
