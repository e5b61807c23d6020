/*
 * Drives one workflow task in which an absence request is only acknowledged. It has two flavours,
 * chosen once from the task's Art: the deleted-request flavour and the default one, each with its
 * own select and update commands. BeginRefresh with LoadAufgabe fetches the task and keeps the
 * reply in _result. EndRefresh for the same action copies that reply into the task and the two
 * absence objects, so it has to run after BeginRefresh. OnRead sends the acknowledgement and then
 * asks for a refresh of the task list.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.WebApi;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Workflow;
using privoRo.Lohn;
using privoRo.WorkflowsShared;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Calendar;
using System.Windows.Controls;
using System.Windows;

namespace drateTro.LohnAufgabenModel
{
    // ---------------------------------------------------------------------
    public class ModelWorkflowFehlzeitZurKenntnis
		: ModelLohnAufgabenBase
	{
		// -------------------------------------------------------
        private bool _isAntragGeloescht;
		// ------------------------------------------ public members ------------------------
		// -------------------------------------------------------------------------
		// Constructor

		public ModelWorkflowFehlzeitZurKenntnis(DataWorkflowAufgabeClient aufgabe)
		    : base(aufgabe)
		{
            // Both objects exist before any load, so EndRefresh can copy into them with CopyFrom
            // instead of replacing them.
            AktAntragFehlzeit = new DataFehlzeitenAntragFehlzeit();
            AktAntragFehlzeitZusatzinfo = new DataFehlzeitenAntragFehlzeitZusatzinfo();

			// Fixed here for the life of the model: only Art FehlzeitenGeloescht selects the
			// Geloescht commands, and every other Art selects the ZurKenntnis ones.
			IsAntragGeloescht = aufgabe.Art == DataWorkflowAufgabe.eAufgabeArt.FehlzeitenGeloescht;

            // Drops whatever buttons the base added and leaves the read button as the task's only
            // button.
            DynamicButtons.Clear();
            DynamicButtons.Add(CreateDefaultReadButton());
        }

        // -------------------------------------------------------------------------
        // Load

        private LohnResult _result;

        // -------------------------------------------------------------------------

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);

            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                LohnRequestXamarin.eCommand command =
                        IsAntragGeloescht
                      ? LohnRequestXamarin.eCommand.SelectFehlzeitenGeloeschtWorkflow
                      : LohnRequestXamarin.eCommand.SelectFehlzeitenZurKenntnisWorkflow;

                var request = new LohnRequest();
                request.WorkflowAufgabe = AktAufgabe;
                _result = WebApiLohn.Execute(command, request);
            }
        }

        // -------------------------------------------------------------------------

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);

            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                // With no stored reply, the ?. hands null to each CopyFrom; the three targets stay
                // the same objects either way.
                AktAntragFehlzeit.CopyFrom(_result?.FehlzeitenAntragFehlzeit);
                AktAntragFehlzeitZusatzinfo.CopyFrom(_result?.FehlzeitenAntragFehlzeitZusatzinfo);
                AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
            }
        }

        // -------------------------------------------------------------------------
        // ConfirmButton

        public override void OnRead()
        {
            base.OnRead();

            LohnRequestXamarin.eCommand command =
                    IsAntragGeloescht
                  ? LohnRequestXamarin.eCommand.UpdateFehlzeitenGeloeschtWorkflow
                  : LohnRequestXamarin.eCommand.UpdateFehlzeitenZurKenntnisWorkflow;

            var request = new LohnRequest();
            request.WorkflowAufgabe = AktAufgabe;
            request.FehlzeitenAntragFehlzeit = AktAntragFehlzeit;
            // The reply is discarded, so the task-list refresh below runs whatever the update
            // returned.
            WebApiLohn.Execute(command, request);

            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }

        // -------------------------------------------------------------------------
        // Properties

        public bool IsAntragGeloescht
        {
            get { return _isAntragGeloescht; }
            set { _isAntragGeloescht = value; }
        }

        public DataFehlzeitenAntragFehlzeit AktAntragFehlzeit { get; set; }

        public DataFehlzeitenAntragFehlzeitZusatzinfo AktAntragFehlzeitZusatzinfo { get; set; }

        // ------------------------------------------ private members -----------------------
		// ------------------------------------------ internal members ----------------------
	}
}
