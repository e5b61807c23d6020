/*
 * Shows a form-review workflow task and confirms it. BeginRefresh fetches the task into _result on
 * load, and EndRefresh then copies that response onto AktAufgabe. OnConfirm sends the task back
 * synchronously, then reloads the task list.
 */
using zendedor.Controls;
using zendedor.Controls.PdfControl;
using zendedor.PdfModel;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenPages;
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Workflow;

namespace drateTro.LohnAufgabenModel
{
	public class ModelWorkflowSolratiaFormularPruefen : ModelLohnAufgabenBase
	{
		public ModelWorkflowSolratiaFormularPruefen(privoRo.Lohn.Workflow.DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
		{

		}

		public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
		{
			base.BeginRefresh(action);
			if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
			{
				var request = new LohnRequest();
				request.WorkflowAufgabe = AktAufgabe;
				_result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowSolratiaFormularPruefen, request);
			}
		}

		public override void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
			base.EndRefresh(action);
			if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
			{
				AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
			}
		}


		/// <summary>
		/// The update runs on the calling thread before the list refresh starts, so the refreshed
		/// list reflects the confirmed task.
		/// </summary>
		public override void OnConfirm()
		{
			base.OnConfirm();
            var request = new LohnRequest();
			request.WorkflowAufgabe = AktAufgabe;
			WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowSolratiaFormularPruefen, request);
			RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
		}

		private LohnResult _result;

	}
}
