/*
 * Lists a workflow task's changed employee fields as editable rows, many with choice lists,
 * alongside the task's uploaded documents, and saves or discards them through the payroll web
 * service. BeginRefresh builds a request from the task and the bound master-data objects and
 * stores the select or update reply in Result. For a load, EndRefresh copies that reply into the
 * same bound objects, builds one row per recognised field name, loads the documents and sets
 * whether they show. Saving prunes unchanged fields, sends the update with Document attached and
 * then refreshes the task list. Discarding sends a remove request after confirmation and then
 * refreshes as well.
 */
using System.Collections.Generic;
using System.Linq;
using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Mitarbeiterportal;
using privoRo.Lohn.Workflow;
using Telerik.Windows.Controls;
using UploadCancellingEventArgs = Telerik.Windows.Controls.UploadCancellingEventArgs;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using static privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowMitarbeiterstammdatenAdresseGeaendert : ModelLohnAufgabenAenderungenBase
    {
		#region DataBinding
		private DataMitarbeiterportalMitarbeiterstammdaten _mitarbeiterStammdaten;
		public DataMitarbeiterportalMitarbeiterstammdaten MitarbeiterportalMitarbeiterstammdaten
		{
			get { return _mitarbeiterStammdaten; }
			set { SetProperty(ref _mitarbeiterStammdaten, value); }
		}

		private DataLohnMandantMitarbeiterDatevStamm _mandantMitarbeiterStammDatev;
		public DataLohnMandantMitarbeiterDatevStamm MandantMitarbeiterStammDatev
		{
			get { return _mandantMitarbeiterStammDatev; }
			set { SetProperty(ref _mandantMitarbeiterStammDatev, value); }
		}

		private DataLohnMandantMitarbeiterStammClient _mandantMitarbeiterStammClient;
		public DataLohnMandantMitarbeiterStammClient MandantMitarbeiterStammClient
		{
			get { return _mandantMitarbeiterStammClient; }
			set { SetProperty(ref _mandantMitarbeiterStammClient, value); }
		}

		private DelegateCommand _commandClickKategorieDelete;
		public DelegateCommand CommandClickKategorieDelete
		{
			// Created on first access and reused afterwards.
			get { return _commandClickKategorieDelete ?? (_commandClickKategorieDelete = new DelegateCommand(ExecuteClickKategorieDelete)); }
		}
		#endregion
		public ModelWorkflowMitarbeiterstammdatenAdresseGeaendert(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
			// Starts with an empty row collection, which EndRefresh clears and refills on each
			// load.
			AenderungsZeilen = new RadObservableCollection<ModelAenderungsElement>();
			MitarbeiterportalMitarbeiterstammdaten = new DataMitarbeiterportalMitarbeiterstammdaten();
			MandantMitarbeiterStammDatev = new DataLohnMandantMitarbeiterDatevStamm();
			MandantMitarbeiterStammClient = new DataLohnMandantMitarbeiterStammClient();
			// Leaves exactly two buttons: save, bound to CommandSave, and discard, handled by
			// ResetButton_Click.
			DynamicButtons.Clear();
			RadButton buttonSpeichern = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-Speichern"), true);
			buttonSpeichern.Command = CommandSave;
			RadButton resetButton = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-AenderungenVerwerfen"), false);
			resetButton.Click += ResetButton_Click;
			resetButton.Width = 180;
			DynamicButtons.Add(buttonSpeichern);
			DynamicButtons.Add(resetButton);
		}

		private void ResetButton_Click(object sender, System.Windows.RoutedEventArgs e)
		{
			// The remove request is sent with the task and Document only after confirmation. Its
			// reply is ignored and the task list is refreshed instead.
			if (TelerikExtensions.MyRadWindow.Confirm("GlobalQuestion-AenderungenVerwerfen"))
			{
				LohnRequest request = new LohnRequest()
				{
					WorkflowAufgabe = AktAufgabe, LohnPersonalakteDatei = Document
				};

				WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalStammdatenAdresseAendernWorkflow, request);

				//Bei Neuberechnung lesen
				RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
			}
		}

		//Background----------------------------------------------------------------

		public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
			base.BeginRefresh(action);

			// Both commands receive the current bound objects. For a save, these hold only the
			// values left after RemoveFelderOhneAenderung.
			LohnRequest request = new LohnRequest()
			{
				WorkflowAufgabe = AktAufgabe, MandantMitarbeiterStammDatev = MandantMitarbeiterStammDatev, MitarbeiterportalMitarbeiterstammdaten = MitarbeiterportalMitarbeiterstammdaten
			};

			// Other actions send nothing and leave Result unchanged.
			switch (action)
			{
				case MyPageBackgroundWorker.eAction.LoadAufgabe:
					Result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalStammdatenAendernWorkflow, request);
					break;
				case MyPageBackgroundWorker.eAction.SaveAufgabe:
					// Only the update request carries the document; the select request does not.
					request.LohnPersonalakteDatei = Document;
					Result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalStammdatenAendernWorkflow, request);
					break;
			}
		}

		/// <summary>
		/// Reads the Result stored by BeginRefresh for the same action, so BeginRefresh must run
		/// first. Actions other than load and save do nothing here.
		/// </summary>
		public override void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
			if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
			{
				AenderungsZeilen.Clear();
				AktAufgabe.CopyFrom(Result?.WorkflowAufgabe);
				MitarbeiterportalMitarbeiterstammdaten.CopyFrom(Result?.MitarbeiterportalMitarbeiterstammdaten);
				MandantMitarbeiterStammDatev.CopyFrom(Result?.MandantMitarbeiterStammDatev);
				MandantMitarbeiterStammClient.CopyFrom(Result?.MandantMitarbeiterStammClient);


				// A null change list counts as empty, so no rows are built, but documents are
				// still loaded below.
				List<privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges.DataPersonalakteFeld> felder = MitarbeiterportalMitarbeiterstammdaten.ListFelderGeaendert ?? new List<privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges.DataPersonalakteFeld>();
				// Each lookup throws if two entries share the field name and gives null if none
				// matches. The choice cases below take their integer value from these entries.
				var land = felder.SingleOrDefault(a => a.Feldname == "GlobalHeader-Land");
				var geburtsland = felder.SingleOrDefault(a => a.Feldname == "GlobalHeader-Geburtsland");
				var staatsangehoerigkeit = felder.SingleOrDefault(a => a.Feldname == "GlobalHeader-Staatsangehoerigkeit");
				var familienstand = felder.SingleOrDefault(a => a.Feldname == "GlobalHeader-Familienstand");

				foreach (privoRo.Lohn.Personalstammdaten.DataPersonalakteTrackChanges.DataPersonalakteFeld feld in felder)
				{
					ModelAenderungsElement zeile = new ModelAenderungsElement() {
						FeldName = feld.Feldname, DisplayFeldName = MyGlobal.GetTranslation(feld.Feldname), AlterWert = feld.WertAlt, AngefragterWert = feld.WertAngefordert
					};
					// Names not listed fall to default, where continue skips the Add, so only
					// recognised names become rows. For example, a list with one Plz entry and one
					// unknown name yields a single row.
					switch (feld.Feldname)
					{
						case "GlobalHeader-Name":
						case "GlobalHeader-Vorname":
						case "GlobalHeader-Strasse":
						case "GlobalHeader-Geburtsname":
						case "GlobalHeader-Geburtsort":
						case "GlobalHeader-Hausnummer":
						case "GlobalHeader-Plz":
						case "GlobalHeader-Ort":
						case "GlobalHeader-Anschriftenzusatz":
							// Text fields take the new value as entered.
							zeile.NeuerWert = feld.WertNeu;
							zeile.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeStaatsnameWohnort);
							break;
						case "GlobalHeader-Geburtsland":
							// Choice fields take the integer key of the entry found above as the
							// new value. Their options come from the client list for that field:
							// ListeStaatsname2 here, ListeStaatsnameWohnort for Land,
							// ListeStaatsangehoerigkeit and ListeFamilienstand for the next two.
							zeile.NeuerWert = geburtsland?.WertInt;
							zeile.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeStaatsname2);
							break;
						case "GlobalHeader-Land":
							zeile.NeuerWert = land?.WertInt;
							zeile.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeStaatsnameWohnort);
							break;
						case "GlobalHeader-Staatsangehoerigkeit":
							zeile.NeuerWert = staatsangehoerigkeit?.WertInt;
							zeile.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeStaatsangehoerigkeit);
							break;
						case "GlobalHeader-Familienstand":
							zeile.NeuerWert = familienstand?.WertInt;
							zeile.ItemsSource = new RadObservableCollection<DataComboboxAuswahl<int>>(MandantMitarbeiterStammClient?.ListeFamilienstand);
							break;
						default:
							continue;
					}

					AenderungsZeilen.Add(zeile);
				}

				// Documents are reloaded on every load, after the rows are built.
				LoadDokumente();

				// Whether uploaded documents show depends on UploadAdresse in the reply; a missing
				// reply or missing nested object passes null.
				ShowUploadedDocuments = IsUploadedDocumentsVisible(Result?.WorkflowStammdatenpflegeMitarbeiter?.UploadAdresse);

				// The null-conditional call skips a missing command; otherwise the save button
				// re-evaluates against the new rows.
				CommandSave?.InvalidateCanExecute();
			}
			else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
			{
				// After a save the task list is reloaded rather than this task.
				RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
			}
		}

		public override void ExecuteCommandSave(object obj)
		{
			// Unchanged fields are removed from the bound data before BeginRefresh sends it in the
			// update request.
			RemoveFelderOhneAenderung(MitarbeiterportalMitarbeiterstammdaten);

			RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
		}

		/// <summary>
		/// Resets the selected document category to empty and reloads the document types for that
		/// empty category.
		/// </summary>
		private void ExecuteClickKategorieDelete(object obj)
		{
			Kategorie = "";
			RefreshDokumenttypen();
		}
	}
}
