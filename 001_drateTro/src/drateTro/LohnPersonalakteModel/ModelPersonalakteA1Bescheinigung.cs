/*
 * View model for a page that lists the current employee's A1 posting records and edits them
 * through dialogs. During a background refresh, BeginRefresh fetches the records over the web API
 * into _result. EndRefresh then fills TableDokumente and the extra info from that result and sets
 * IsReadOnly. Create, edit and remove each end by asking the main page for another child-page
 * refresh, so the list is reloaded after every change.
 */
using System;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Solratia;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel {
	public class ModelPersonalakteA1Bescheinigung : ModelPersonalakteBase {
		private bool isReadOnly;
		public RadObservableCollection<DataSolratiaA1ClientEntsendung> TableDokumente { get; set; }
		public DataSolratiaZusatzinfo AktSolratiaZusatzinfo { get; set; }

		/// <summary>
		/// Last server response. It stays null until the first child-page refresh and is shared
		/// with each edit dialog's model through Init.
		/// </summary>
		private LohnResult _result;
		private readonly MyZugriffsrechte _zugriffsrechte;

		/// <summary>
		/// Must be assigned before any create, edit or remove call, because each one ends with
		/// ParentPage.MainPage.RefreshData.
		/// </summary>
		public PageLohnPersonalakteA1Bescheinigung ParentPage;

		public ModelPersonalakteA1Bescheinigung() {
			_zugriffsrechte = new MyZugriffsrechte();
			_result = null;
			TableDokumente = new RadObservableCollection<DataSolratiaA1ClientEntsendung>();
			AktSolratiaZusatzinfo = new DataSolratiaZusatzinfo();
			// Starting read-only makes edit and remove do nothing until EndRefresh has loaded data
			// without a missing-data hint.
			IsReadOnly = true;
		}

		public override void BeginRefresh(MyPageBackgroundWorker.eAction action) {
			// A refresh for any other action keeps the result that the shown rows came from, so
			// the edit dialogs are initialised from it.
			if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
				// Cleared before the request so that if Execute throws, no stale result from an
				// earlier load remains.
				_result = null;
				var request = new LohnRequest()
					{ InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr};
				_result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllPersonalakteA1Entsendung,
					request);
				_zugriffsrechte.Init(_result);
			}
		}

		public override void EndRefresh(MyPageBackgroundWorker.eAction action) {
			if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
				TableDokumente.Clear();
				// The result may be null here, so it is passed on with a null-conditional.
				AktSolratiaZusatzinfo.CopyFrom(_result?.SolratiaZusatzinfo);
				TableDokumente.Replace(_result?.SolratiaA1ClientEntsendung);
				// Any hint text that is not blank makes the page read-only and is shown as an
				// alert; an empty or whitespace-only hint leaves it editable.
				IsReadOnly = !string.IsNullOrWhiteSpace(AktSolratiaZusatzinfo.HinweistextA1FehlendeAngaben);
				if (IsReadOnly)
					MyRadWindow.AlertAsync(AktSolratiaZusatzinfo.HinweistextA1FehlendeAngaben, true);
			}
		}

		/// <summary>
		/// Unlike edit and remove, creating does not check IsReadOnly. The dialog is modal, so the
		/// refresh runs only after it closes, whatever the user did.
		/// </summary>
		public void CreateA1Entsendung() {
			var model = new ModelPersonalakteA1BescheinigungEdit();
			model.Init(_result);
			new DlgPersonalakteA1BescheinigungEdit(model) {
				Owner = (System.Windows.Controls.ContentControl) System.Windows.Application.Current.MainWindow,
			}.ShowDialog();
			ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		public void EditA1Entsendung(DataSolratiaA1ClientEntsendung a1Entsendung) {
			// Rows whose running number is below 1, for example 0, are ignored.
			if (a1Entsendung == null || a1Entsendung.SolratiaA1EntsendungLfdNr < 1 || IsReadOnly)
				return;
			var model = new ModelPersonalakteA1BescheinigungEdit();
			model.Init(_result);
			model.Select(a1Entsendung);
			new DlgPersonalakteA1BescheinigungEdit(model) {
				Owner = (System.Windows.Controls.ContentControl) System.Windows.Application.Current.MainWindow,
			}.ShowDialog();
			ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		public void RemoveA1Entsendung(DataSolratiaA1ClientEntsendung a1Entsendung) {
			// Because of short-circuiting, the confirmation prompt appears only for a valid row on
			// an editable page.
			if (a1Entsendung == null || a1Entsendung.SolratiaA1EntsendungLfdNr < 1 || IsReadOnly ||
			    !MyRadWindow.Confirm("GlobalHeader-AntragLoeschen", false))
				return;
			var request = new LohnRequest() {
				SolratiaA1ClientEntsendung = a1Entsendung,
			};
			// The response is not inspected; the refresh that follows reloads the list either way.
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteA1Entsendung, request);
			ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		public override void CheckButtons() {
			base.CheckButtons();
		}

		public override void OnPageExit() {
			base.OnPageExit();
		}

		public bool IsReadOnly {
			get { return isReadOnly; }
			set { this.SetProperty(ref isReadOnly, value); }
		}
	}
}
