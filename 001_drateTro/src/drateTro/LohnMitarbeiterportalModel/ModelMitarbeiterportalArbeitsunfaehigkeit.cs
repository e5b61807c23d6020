/*
 * Page model that lists an employee's incapacity records and the lines of the selected record, and
 * opens the dialogs that add, edit, remove or end lines. Loading runs in two steps that share
 * _result and are chosen by BackgroundAction. In the first step, BeginRefresh fetches data through
 * the web API. In the second, EndRefresh copies the fetched data into the bound collections and
 * the header text. RefreshMitarbeiter reloads the record list and the supplementary info and
 * clears the lines. RefreshDetails loads the lines and the employee list for
 * AktArbeitsunfaehigkeit. Each dialog handler pre-fills a new line model for one kind, shows it
 * modally and then asks ParentPage to reload, so ParentPage must be set first.
 */
using System;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnMitarbeiterportalModel
{
	public class ModelMitarbeiterportalArbeitsunfaehigkeit : BindableBase, IMyBackgroundModel
	{
		/// <summary>
		/// Must be assigned before RefreshDetails, EditZeile, RemoveZeile or any click handler
		/// runs, because each of these calls RefreshData on it without a null check.
		/// </summary>
		public PageLohnMitarbeiterportalArbeitsunfaehigkeit ParentPage;

		/// <summary>
		/// Written by BeginRefresh and read by EndRefresh; it is only valid between those two calls
		/// for the same BackgroundAction.
		/// </summary>
		private LohnResult _result;

		private string _bezeichnungArbeitsunfaehigkeit;

		/// <summary>
		/// Selects the branch in both BeginRefresh and EndRefresh. Any value other than
		/// RefreshMitarbeiter or RefreshDetails fetches nothing and changes nothing.
		/// </summary>
		public MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }

		public DataFehlzeitenArbeitsunfaehigZusatzinfo AktZusatzinfo { get; set; }

		public DataFehlzeitenArbeitsunfaehigClient AktArbeitsunfaehigkeit { get; set; }

		public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter { get; set; }

		public RadObservableCollection<DataFehlzeitenArbeitsunfaehigClient> TableArbeitsunfaehig { get; set; }

		public RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient> TableArbeitsunfaehigZeilen { get; set; }

		public string BezeichnungArbeitsunfaehigkeit
		{
			get
			{
				return _bezeichnungArbeitsunfaehigkeit;
			}
			set
			{
				SetProperty(ref _bezeichnungArbeitsunfaehigkeit, value, "BezeichnungArbeitsunfaehigkeit");
			}
		}

		public ModelMitarbeiterportalArbeitsunfaehigkeit()
		{
			TableArbeitsunfaehig = new RadObservableCollection<DataFehlzeitenArbeitsunfaehigClient>();
			TableArbeitsunfaehigZeilen = new RadObservableCollection<DataFehlzeitenArbeitsunfaehigZeileClient>();
			TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
			AktZusatzinfo = new DataFehlzeitenArbeitsunfaehigZusatzinfo();
			AktArbeitsunfaehigkeit = new DataFehlzeitenArbeitsunfaehigClient();
			BezeichnungArbeitsunfaehigkeit = "";
		}

		public void BeginRefresh()
		{
			// The result is reset first so that an action matching neither branch cannot leave an
			// earlier response for EndRefresh to apply.
			_result = null;
			if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMitarbeiter)
			{
				LohnRequest request = new LohnRequest();
				_result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterportalArbeitsunfaehigkeit, request);
			}
			if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDetails)
			{
				LohnRequest request2 = new LohnRequest();
				// Sends the record that RefreshDetails copied into AktArbeitsunfaehigkeit, so the
				// server returns only that record's lines.
				request2.FehlzeitenArbeitsunfaehig = AktArbeitsunfaehigkeit;
				_result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterportalArbeitsunfaehigkeitZeilen, request2);
			}
		}

		public void EndRefresh()
		{
			if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshMitarbeiter)
			{
				// The lines are emptied because the selected record is cleared below, leaving no
				// record whose lines could be shown.
				TableArbeitsunfaehigZeilen.Clear();
				TableArbeitsunfaehig.Replace(_result?.FehlzeitenArbeitsunfaehigClient);
				AktZusatzinfo.CopyFrom(_result?.FehlzeitenArbeitsunfaehigZusatzinfo);
				AktArbeitsunfaehigkeit.Clear();
				// Builds the header from a translated "from" label, the start date, a translated
				// "to" label and the end date. Each date is formatted with "d", the current
				// culture's short date pattern.
				BezeichnungArbeitsunfaehigkeit = MyGlobal.GetTranslation("GlobalHeader-KrankVom") + " " + AktZusatzinfo.ArbeitsunfaehigSeit.ToString("d") + " " + MyGlobal.GetTranslation("GlobalHeader-bis") + " " + AktZusatzinfo.ArbeitsunfaehigBis.ToString("d");
				CheckButtons();
			}
			if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshDetails)
			{
				TableArbeitsunfaehigZeilen.Replace(_result?.FehlzeitenArbeitsunfaehigZeileClient);
				TableMitarbeiter.Replace(_result?.MitarbeiterlisteEnterprise);
				CheckButtons();
			}
		}

		public void RefreshDetails(DataFehlzeitenArbeitsunfaehig aktArbeitsunfaehig)
		{
			((DataFehlzeitenArbeitsunfaehig)AktArbeitsunfaehigkeit).CopyFrom(aktArbeitsunfaehig);
			ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
		}

		public void EditZeile(DataFehlzeitenArbeitsunfaehigZeileClient data)
		{
			// The dialog is chosen by the line kind: the two document-based kinds, the two kinds
			// without a document, and Ende. A kind not listed opens nothing, but the list is still
			// reloaded below.
			switch (data.ArtArbeitsunfaehigkeitZeile)
			{
			case DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.Arbeitsunfaehigkeitsbescheinigung:
			case DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.KrankmeldungKindKrank:
			{
				ModelMitarbeiterportalArbeitsunfaehigMitDokument vm2 = new ModelMitarbeiterportalArbeitsunfaehigMitDokument();
				vm2.Select(data);
				new DlgMitarbeiterportalArbeitsunfaehigkeitMitDokument(vm2).ShowDialog();
				break;
			}
			case DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.KrankmeldungOhneArbeitsunfaehigkeitsbescheinigung:
			case DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.ElektronischeArbeitsunfaehigkeitsbescheinigung:
			{
				ModelMitarbeiterportalArbeitsunfaehigOhneDokument vm = new ModelMitarbeiterportalArbeitsunfaehigOhneDokument();
				vm.Select(data);
				new DlgMitarbeiterportalArbeitsunfaehigkeitOhneDokument(vm).ShowDialog();
				break;
			}
			case DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.Ende:
			{
				ModelMitarbeiterportalArbeitsunfaehigBeenden vm3 = new ModelMitarbeiterportalArbeitsunfaehigBeenden();
				vm3.Select(data);
				new DlgMitarbeiterportalArbeitsunfaehigkeitBeenden(vm3).ShowDialog();
				break;
			}
			}
			// The reload runs after the modal dialog closes, whether or not anything was saved,
			// because the ShowDialog result is ignored.
			ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
		}

		public void RemoveZeile(DataFehlzeitenArbeitsunfaehigZeileClient data)
		{
			// A line is removed only when it exists, has been stored (running number of at least
			// 1) and is not read-only. Because the conditions short-circuit, the confirmation
			// prompt appears only for such lines.
			if (data != null && data.FehlzeitenArbeitsunfaehigZeileLfdNr >= 1 && !data.IsReadOnly && MyRadWindow.Confirm("GlobalHeader-ArbeitsunfaehigkeitLoeschen"))
			{
				LohnRequest request = new LohnRequest();
				request.FehlzeitenArbeitsunfaehigZeileClient = data;
				WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveMitarbeiterportalArbeitsunfaehigkeitZeile, request);
				ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
			}
		}

		public void OnKrankOhneArztbesuchClicked()
		{
			ModelMitarbeiterportalArbeitsunfaehigOhneDokument modelMitarbeiterportalArbeitsunfaehigOhneDokument = new ModelMitarbeiterportalArbeitsunfaehigOhneDokument();
			// Sick without a doctor's visit starts as a one-day entry, with both actual dates set
			// to today.
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.DatumVonIst = DateTime.Now.Date;
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.DatumBisIst = DateTime.Now.Date;
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.ArtArbeitsunfaehigkeitZeile = DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.KrankmeldungOhneArbeitsunfaehigkeitsbescheinigung;
			new DlgMitarbeiterportalArbeitsunfaehigkeitOhneDokument(modelMitarbeiterportalArbeitsunfaehigOhneDokument).ShowDialog();
			ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
		}

		public void OnAuZukunftClicked()
		{
			ModelMitarbeiterportalArbeitsunfaehigOhneDokument modelMitarbeiterportalArbeitsunfaehigOhneDokument = new ModelMitarbeiterportalArbeitsunfaehigOhneDokument();
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.DatumVonIst = DateTime.Now.Date;
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.DatumBisIst = DateTime.Now.Date;
			// This matches the sick-without-doctor handler except that the line is marked as a new
			// sick report.
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.IsNeueKrankmeldung = true;
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.ArtArbeitsunfaehigkeitZeile = DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.KrankmeldungOhneArbeitsunfaehigkeitsbescheinigung;
			new DlgMitarbeiterportalArbeitsunfaehigkeitOhneDokument(modelMitarbeiterportalArbeitsunfaehigOhneDokument).ShowDialog();
			ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
		}

		public void OnKrankMitArztbesuchClicked()
		{
			ModelMitarbeiterportalArbeitsunfaehigMitDokument modelMitarbeiterportalArbeitsunfaehigMitDokument = new ModelMitarbeiterportalArbeitsunfaehigMitDokument();
			// The start date continues an existing incapacity when one is known. DateTime.MinValue
			// means none is known, and today is used in that case.
			modelMitarbeiterportalArbeitsunfaehigMitDokument.AktArbeitsunfaehigkeitZeile.DatumVonIst = ((AktZusatzinfo.ArbeitsunfaehigSeit == DateTime.MinValue) ? DateTime.Now.Date : AktZusatzinfo.ArbeitsunfaehigSeit);
			modelMitarbeiterportalArbeitsunfaehigMitDokument.AktArbeitsunfaehigkeitZeile.DatumBisIst = DateTime.Now.Date;
			modelMitarbeiterportalArbeitsunfaehigMitDokument.AktArbeitsunfaehigkeitZeile.ArtArbeitsunfaehigkeitZeile = DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.Arbeitsunfaehigkeitsbescheinigung;
			// Pre-selects a first certificate as the kind of document.
			modelMitarbeiterportalArbeitsunfaehigMitDokument.AktArbeitsunfaehigkeitZeile.ArtBescheinigung = DataFehlzeitenArbeitsunfaehigZeile.eArtBescheinigung.Erstbescheinigung;
			new DlgMitarbeiterportalArbeitsunfaehigkeitMitDokument(modelMitarbeiterportalArbeitsunfaehigMitDokument).ShowDialog();
			ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
		}

		public void OnKindKrankClicked()
		{
			ModelMitarbeiterportalArbeitsunfaehigMitDokument modelMitarbeiterportalArbeitsunfaehigMitDokument = new ModelMitarbeiterportalArbeitsunfaehigMitDokument();
			modelMitarbeiterportalArbeitsunfaehigMitDokument.AktArbeitsunfaehigkeitZeile.DatumVonIst = DateTime.Now.Date;
			modelMitarbeiterportalArbeitsunfaehigMitDokument.AktArbeitsunfaehigkeitZeile.DatumBisIst = DateTime.Now.Date;
			modelMitarbeiterportalArbeitsunfaehigMitDokument.AktArbeitsunfaehigkeitZeile.ArtArbeitsunfaehigkeitZeile = DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.KrankmeldungKindKrank;
			// Child sickness also starts as a one-day first certificate dated today, regardless of
			// any current incapacity.
			modelMitarbeiterportalArbeitsunfaehigMitDokument.AktArbeitsunfaehigkeitZeile.ArtBescheinigung = DataFehlzeitenArbeitsunfaehigZeile.eArtBescheinigung.Erstbescheinigung;
			new DlgMitarbeiterportalArbeitsunfaehigkeitMitDokument(modelMitarbeiterportalArbeitsunfaehigMitDokument).ShowDialog();
			ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
		}

		public void OnEauArztClicked()
		{
			ModelMitarbeiterportalArbeitsunfaehigOhneDokument modelMitarbeiterportalArbeitsunfaehigOhneDokument = new ModelMitarbeiterportalArbeitsunfaehigOhneDokument();
			// The electronic certificate handlers fill the planned (Soll) dates instead of the
			// actual (Ist) dates. They differ from one another only in the GrundAbfrage they set.
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.DatumVonSoll = DateTime.Now.Date;
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.DatumBisSoll = DateTime.Now.Date;
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.ArtArbeitsunfaehigkeitZeile = DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.ElektronischeArbeitsunfaehigkeitsbescheinigung;
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.GrundAbfrage = DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage.KrankheitVertragsarztVertragszahnarzt;
			new DlgMitarbeiterportalArbeitsunfaehigkeitOhneDokument(modelMitarbeiterportalArbeitsunfaehigOhneDokument).ShowDialog();
			ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
		}

		public void OnEauKrankenhausClicked()
		{
			ModelMitarbeiterportalArbeitsunfaehigOhneDokument modelMitarbeiterportalArbeitsunfaehigOhneDokument = new ModelMitarbeiterportalArbeitsunfaehigOhneDokument();
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.DatumVonSoll = DateTime.Now.Date;
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.DatumBisSoll = DateTime.Now.Date;
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.ArtArbeitsunfaehigkeitZeile = DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.ElektronischeArbeitsunfaehigkeitsbescheinigung;
			// This differs from the doctor and accident variants only in the hospital-treatment
			// reason.
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.GrundAbfrage = DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage.StationaereKrankenhausbehandlung;
			new DlgMitarbeiterportalArbeitsunfaehigkeitOhneDokument(modelMitarbeiterportalArbeitsunfaehigOhneDokument).ShowDialog();
			ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
		}

		public void OnEauUnfallClicked()
		{
			ModelMitarbeiterportalArbeitsunfaehigOhneDokument modelMitarbeiterportalArbeitsunfaehigOhneDokument = new ModelMitarbeiterportalArbeitsunfaehigOhneDokument();
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.DatumVonSoll = DateTime.Now.Date;
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.DatumBisSoll = DateTime.Now.Date;
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.ArtArbeitsunfaehigkeitZeile = DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.ElektronischeArbeitsunfaehigkeitsbescheinigung;
			// This differs from the doctor and hospital variants only in the accident or
			// occupational-disease reason.
			modelMitarbeiterportalArbeitsunfaehigOhneDokument.AktArbeitsunfaehigkeitZeile.GrundAbfrage = DataFehlzeitenArbeitsunfaehigZeile.eGrundAbfrage.ArbeitsunfallBerufskrankheit;
			new DlgMitarbeiterportalArbeitsunfaehigkeitOhneDokument(modelMitarbeiterportalArbeitsunfaehigOhneDokument).ShowDialog();
			ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
		}

		public void OnGesundClicked()
		{
			ModelMitarbeiterportalArbeitsunfaehigBeenden modelMitarbeiterportalArbeitsunfaehigBeenden = new ModelMitarbeiterportalArbeitsunfaehigBeenden();
			// The start date follows the same rule as the sick-with-doctor handler. The end date
			// keeps the Beenden model's default of yesterday.
			modelMitarbeiterportalArbeitsunfaehigBeenden.AktArbeitsunfaehigkeitZeile.DatumVonIst = ((AktZusatzinfo.ArbeitsunfaehigSeit == DateTime.MinValue) ? DateTime.Now.Date : AktZusatzinfo.ArbeitsunfaehigSeit);
			new DlgMitarbeiterportalArbeitsunfaehigkeitBeenden(modelMitarbeiterportalArbeitsunfaehigBeenden).ShowDialog();
			ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshMitarbeiter);
		}

		/// <summary>
		/// This method is empty, so the calls from EndRefresh change no button state on this page.
		/// </summary>
		public void CheckButtons()
		{
		}

		public void OnPageExit()
		{
		}
	}
}
