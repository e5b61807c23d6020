/*
 * Turns a workflow task's list of changed employee fields into rows of old, requested and new
 * values, then saves or discards them through the payroll web service. BeginRefresh builds a
 * request from the task and the bound master-data objects, then stores the select or update reply
 * in _result. For a load, EndRefresh copies that reply into the same bound objects and rebuilds
 * AenderungsZeilen. Saving removes unchanged fields and then runs the save action, which ends with
 * a task-list refresh. Discarding sends a remove request at once after confirmation and then
 * refreshes the task list.
 */
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using static privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges;
using privoRo.Lohn.Workflow;
using drateTro.WebApi;
using drateTro.GlobalPages;
using drateTro.Global;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowMitarbeiterstammdatenA1StammdatenGeaendert : ModelLohnAufgabenAenderungenBase
    {
		#region DataBinding
		/// <summary>
		/// Holds the reply of the last select or update call made in BeginRefresh. EndRefresh reads
		/// it for a load, so BeginRefresh must have run first with the same action.
		/// </summary>
		private LohnResult _result;

		private DataLohnMandantMitarbeiterDatevStamm _mandantMitarbeiterStammDatev;
		public DataLohnMandantMitarbeiterDatevStamm MandantMitarbeiterStammDatev
		{
			get { return _mandantMitarbeiterStammDatev; }
			set { SetProperty(ref _mandantMitarbeiterStammDatev, value); }
		}

		private DataMitarbeiterportalMitarbeiterstammdaten _mitarbeiterStammdaten;
		public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten
		{
			get { return _mitarbeiterStammdaten; }
			set { SetProperty(ref _mitarbeiterStammdaten, value); }
		}

		private DelegateCommand _commandUpload;
		public DelegateCommand CommandUpload
		{
			// Created on first access and then reused, so every binding gets the same command
			// instance.
			get { return _commandUpload ?? (_commandUpload = new DelegateCommand(ExecuteUploadDocument)); }
		}
		private DataLohnMandantMitarbeiterStammClient _mandantMitarbeiterStammClient;
		public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient
		{
			get { return _mandantMitarbeiterStammClient; }
			set { SetProperty(ref _mandantMitarbeiterStammClient, value); }
		}
		#endregion
		/// <summary>
		/// The bound objects are created once here and later filled in place by CopyFrom, so views
		/// bound to them keep the same references across loads.
		/// </summary>
		public ModelWorkflowMitarbeiterstammdatenA1StammdatenGeaendert(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
			MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
			MandantMitarbeiterStammDatev = new DataLohnMandantMitarbeiterDatevStamm();
			Document = new privoRo.Lohn.Dashboard.DataDashboardDokument();
			MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();

			// Clears the button list so it holds just a save button bound to CommandSave and a
			// discard button handled by ResetButton_Click.
			DynamicButtons.Clear();
			RadButton buttonSpeichern = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-Speichern"), true);
			buttonSpeichern.Command = CommandSave;
			RadButton resetButton = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-AenderungenVerwerfen"), false);
			resetButton.Click += ResetButton_Click;
			resetButton.Width = 150;
			DynamicButtons.Add(buttonSpeichern);
			DynamicButtons.Add(resetButton);

		}

		//Buttons-------------------------------------------------------------------

		private void ResetButton_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// Nothing is sent unless the user confirms. The remove request carries the task and
			// Document, its reply is not read, and the task list is reloaded instead.
			if (TelerikExtensions.MyRadWindow.Confirm("GlobalQuestion-AenderungenVerwerfen"))
			{
				LohnRequest request = new LohnRequest()
				{
					WorkflowAufgabe = AktAufgabe, LohnPersonalakteDatei = Document
				};

				WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterstammdatenA1StammdatenAendernWorkflow, request);

				//Bei Neuberechnung lesen
				RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
			}
		}		

		//Background----------------------------------------------------------------

		public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
			base.BeginRefresh(action);

			// The request always carries the current bound objects, so a save sends the edits that
			// RemoveFelderOhneAenderung left in place.
			LohnRequest request = new LohnRequest()
			{
				WorkflowAufgabe = AktAufgabe, MandantMitarbeiterStammDatev = MandantMitarbeiterStammDatev, MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten
			};

			// Actions other than load and save send nothing and leave _result as it was.
			switch (action)
			{
				case MyPageBackgroundWorker.eAction.LoadAufgabe:
					_result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterstammdatenA1StammdatenAendernWorkflow, request);
					break;
				case MyPageBackgroundWorker.eAction.SaveAufgabe:
					_result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterstammdatenA1StammdatenAendernWorkflow, request);
					break;
			}
		}

		public override void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
			base.EndRefresh(action);

			if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
			{
				// Clearing first stops rows from an earlier load from piling up.
				AenderungsZeilen.Clear();
				AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
				MitarbeiterportalMitarbeiterstammdaten.CopyFrom(_result?.MitarbeiterportalMitarbeiterstammdaten);
				MandantMitarbeiterStammDatev.CopyFrom(_result?.MandantMitarbeiterStammDatev);
				MandantMitarbeiterStammClient.CopyFrom(_result?.MandantMitarbeiterStammClient);


				// A missing change list is treated as empty and gives no rows.
				List<DataPersonalakteFeld> felder = MitarbeiterportalMitarbeiterstammdaten.ListFelderGeaendert == null ? new List<DataPersonalakteFeld>() : MitarbeiterportalMitarbeiterstammdaten.ListFelderGeaendert;
				// SingleOrDefault throws if more than one entry has this field name and yields
				// null if none does.
				var geburtsland = felder.SingleOrDefault(a => a.Feldname == "GlobalHeader-Geburtsland");



				foreach (DataPersonalakteFeld feld in felder)
				{
					// Null entries are skipped and produce no row.
					if (feld != null)
					{
						ModelAenderungsElement zeile = new ModelAenderungsElement() {
							FeldName = feld.Feldname, DisplayFeldName = MyGlobal.GetTranslation(feld.Feldname), AlterWert = feld.WertAlt, AngefragterWert = feld.WertAngefordert
						};
						// Every non-null field gets a row. Only these three names also get a new
						// value; rows for other names keep NeuerWert unset.
						switch (feld.Feldname)
						{
							case "GlobalHeader-Geburtsname":
							case "GlobalHeader-Geburtsort":
								zeile.NeuerWert = feld.WertNeu;
								break;
							case "GlobalHeader-Geburtsland":
								// Birth country is shown as a choice: the new value is the integer
								// key of the entry found above, and the options come from
								// ListeStaatsname2.
								zeile.NeuerWert = geburtsland?.WertInt;
								zeile.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeStaatsname2);
								break;
						}

						AenderungsZeilen.Add(zeile);
					}					
				}

				// The row set has changed, so the save command re-evaluates whether it can run.
				CommandSave.InvalidateCanExecute();
			}
			else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
			{
				// After a save the task list is reloaded rather than this task.
				RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
			}
		}

		//Tabellen-Dokument-Upload

		private void ExecuteUploadDocument(object obj)
		{
		}

		//Save

		public override void ExecuteCommandSave(object obj)
		{
			// Unchanged fields are removed from the bound data before BeginRefresh puts that data
			// into the update request.
			RemoveFelderOhneAenderung(MitarbeiterportalMitarbeiterstammdaten);

			RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
		}
	}
}
