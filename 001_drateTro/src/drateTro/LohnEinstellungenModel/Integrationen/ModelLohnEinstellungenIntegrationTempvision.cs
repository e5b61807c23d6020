/*
 * View model for a settings page that lists Tempvision integration records and edits one selected
 * record. Each refresh runs in two steps that share `_result`: `BeginRefresh` fetches data from
 * the web API, and `EndRefresh` applies it to the bound list or to the current record. Both must
 * be called in that order with the same action. Insert, update and delete go straight to the API.
 * `AktIntegration` is one long-lived instance filled through `CopyFrom`, and the read/write flags
 * depend on both its key and the access rights loaded on a list refresh.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Integrationen;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen;
using System;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Integrationen {
	public class ModelLohnEinstellungenIntegrationTempvision : BindableBase {
		/// <summary>
		/// Access rights are filled only when the list is refreshed, and `CheckButtons` reads them
		/// from here.
		/// </summary>
		MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte ();
		/// <summary>
		/// Holds the API reply between `BeginRefresh` and `EndRefresh`, and is reset at the start
		/// of every `BeginRefresh`.
		/// </summary>
		LohnResult _result = null;
		bool _isWriteAccess;

		public ModelLohnEinstellungenIntegrationTempvision () {
			TableIntegrationen = new RadObservableCollection<DataBridalorIntegrationTempvision> ();
			// This instance is never replaced. Selection and refresh copy into it, so bindings to
			// it stay valid.
			AktIntegration = new DataBridalorIntegrationTempvision ();
		}

		public void BeginRefresh (MyPageBackgroundWorker.eAction action) {
			_result = null;

			if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
				LohnRequest req = new LohnRequest ();
				_result = WebApiLohn.Execute (LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenTempvision, req);
				_zugriffsrechte.Init (_result);
			}

			if (action == MyPageBackgroundWorker.eAction.RefreshDetails) {
				LohnRequest req = new LohnRequest ();
				// Sends the current record so the server can look it up by its key. `EndRefresh`
				// then copies the reply back into the same object.
				req.BridalorIntegrationTempvision = AktIntegration;
				_result = WebApiLohn.Execute (LohnRequestXamarin.eCommand.SelectBridalorIntegrationTempvision, req);
			}
		}

		public void EndRefresh (MyPageBackgroundWorker.eAction action) {
			if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
				TableIntegrationen.Replace (_result?.BridalorIntegrationTempvision);
				// A list refresh also re-read the access rights, so the flags are recomputed here.
				CheckButtons ();
			}

			if (action == MyPageBackgroundWorker.eAction.RefreshDetails) {
				AktIntegration.CopyFrom (_result?.BridalorIntegrationTempvision);
				CheckButtons ();
			}
		}

		/// <summary>
		/// Inserts an empty record tied to the session's Mandant group. The server reply, including
		/// its assigned key, is copied back into it. The record is appended locally without
		/// reloading the list and returned to the caller.
		/// </summary>
		public DataBridalorIntegrationTempvision NewIntegration () {
			LohnRequest req = new LohnRequest ();
			req.BridalorIntegrationTempvision = new DataBridalorIntegrationTempvision ();
			req.BridalorIntegrationTempvision.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
			LohnResult result = WebApiLohn.Execute (LohnRequestXamarin.eCommand.InsertBridalorIntegrationTempvision, req);
			req.BridalorIntegrationTempvision.CopyFrom (result?.BridalorIntegrationTempvision);
			TableIntegrationen.Add (req.BridalorIntegrationTempvision);
			return req.BridalorIntegrationTempvision;
		}

		public void SelectIntegration (DataBridalorIntegrationTempvision integration) {
			// `AktIntegration` is filled first so that the `RefreshDetails` request sends this
			// record's key.
			AktIntegration.CopyFrom (integration);
			Parent.ParentPage.RefreshData (MyPageBackgroundWorker.eAction.RefreshDetails);
		}

		public void SaveIntegration (DataBridalorIntegrationTempvision integration) {
			// A key below 1 means the record was never stored, so nothing is sent.
			if (integration == null || integration.BridalorIntegrationTempvisionLfdNr < 1)
				return;

			LohnRequest req = new LohnRequest ();
			req.BridalorIntegrationTempvision = integration;
			WebApiLohn.Execute (LohnRequestXamarin.eCommand.UpdateBridalorIntegrationTempvision, req);
		}

		public void RemoveIntegration (DataBridalorIntegrationTempvision integration) {
			if (integration == null || integration.BridalorIntegrationTempvisionLfdNr < 1)
				return;

			if (!MyRadWindow.Confirm ("GlobalHeader-IntegrationLoeschen"))
				return;

			LohnRequest req = new LohnRequest ();
			req.BridalorIntegrationTempvision = integration;
			WebApiLohn.Execute (LohnRequestXamarin.eCommand.RemoveBridalorIntegrationTempvision, req);
			// Keys are compared rather than references, because `AktIntegration` is a copy and not
			// the list item.
			if (integration.BridalorIntegrationTempvisionLfdNr == AktIntegration.BridalorIntegrationTempvisionLfdNr)
				AktIntegration.Clear ();
			// Only the list is reloaded here; a deleted current entry is cleared from AktIntegration.
			Parent.ParentPage.RefreshData (MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		public void CheckButtons () {
			// If there is no rights object, access falls back to false.
			_isWriteAccess = _zugriffsrechte?.IsAccess ("Lohn#Einstellungen#Integrationen#Tempvision#Schreiben") ?? false;
			OnPropertyChanged ("IsReadWrite");
			OnPropertyChanged ("IsReadOnly");
			OnPropertyChanged ("IsEnabled");
			OnPropertyChanged ("IsWriteAccess");
		}

		public void OnPageExit () {
			// Saves the current record on page exit. If nothing is selected, its key is below 1
			// and the save is skipped.
			SaveIntegration (AktIntegration);
		}

		/// <summary>
		/// With write access but an unsaved record (key 0), the editor is still read-only.
		/// `IsReadWrite` needs both a key above 0 and write access.
		/// </summary>
		public bool IsReadOnly {
			get {
				return !_isWriteAccess || AktIntegration.BridalorIntegrationTempvisionLfdNr == 0;
			}
		}

		public bool IsReadWrite {
			get {
				return _isWriteAccess && AktIntegration.BridalorIntegrationTempvisionLfdNr > 0;
			}
		}

		public bool IsWriteAccess {
			get {
				return _isWriteAccess;
			}
		}

		/// <summary>
		/// Depends only on whether a stored record is selected, regardless of access rights.
		/// </summary>
		public bool IsEnabled {
			get {
				return (AktIntegration.BridalorIntegrationTempvisionLfdNr > 0);
			}
		}

		public RadObservableCollection<DataBridalorIntegrationTempvision> TableIntegrationen { get; set; }
		public DataBridalorIntegrationTempvision AktIntegration { get; set; }
		/// <summary>
		/// Must be set before `SelectIntegration` or `RemoveIntegration` is called, because both
		/// trigger refreshes through this page.
		/// </summary>
		public PageLohnEinstellungenIntegrationenTempvision Parent { get; set; }
	}
}
