/*
 * View model for a settings page that lists Timecard10 integration records and edits one selected
 * record. `BeginRefresh` fetches data from the web API into `_result`, and `EndRefresh` applies it
 * to the bound list or to the current record. The two must be paired with the same action and
 * called in that order. Insert, update and delete go straight to the API. `AktIntegration` is one
 * instance filled through `CopyFrom`, and the editing flags combine its key with the rights loaded
 * on a list refresh.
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
	public class ModelLohnEinstellungenIntegrationTimecard10 : BindableBase {
		/// <summary>
		/// Filled only by a list refresh and then queried by `CheckButtons`.
		/// </summary>
		MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte ();
		/// <summary>
		/// Shared between the two refresh steps and cleared at the start of every `BeginRefresh`.
		/// </summary>
		LohnResult _result = null;
		bool _isWriteAccess;

		public ModelLohnEinstellungenIntegrationTimecard10 () {
			TableIntegrationen = new RadObservableCollection<DataBridalorIntegrationTimecard10> ();
			// Kept as a single object that selection and refresh copy into, so bound controls keep
			// pointing at it.
			AktIntegration = new DataBridalorIntegrationTimecard10 ();
		}

		public void BeginRefresh (MyPageBackgroundWorker.eAction action) {
			_result = null;

			if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
				LohnRequest req = new LohnRequest ();
				_result = WebApiLohn.Execute (LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenTimecard10, req);
				_zugriffsrechte.Init (_result);
			}

			if (action == MyPageBackgroundWorker.eAction.RefreshDetails) {
				LohnRequest req = new LohnRequest ();
				// The current record's key selects the server-side row. The reply is copied back
				// into it in `EndRefresh`.
				req.BridalorIntegrationTimecard10 = AktIntegration;
				_result = WebApiLohn.Execute (LohnRequestXamarin.eCommand.SelectBridalorIntegrationTimecard10, req);
			}
		}

		public void EndRefresh (MyPageBackgroundWorker.eAction action) {
			if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
				TableIntegrationen.Replace (_result?.BridalorIntegrationTimecard10);
				// The rights were just reloaded, so the flags are recomputed here.
				CheckButtons ();
			}

			if (action == MyPageBackgroundWorker.eAction.RefreshDetails) {
				AktIntegration.CopyFrom (_result?.BridalorIntegrationTimecard10);
				CheckButtons ();
			}
		}

		/// <summary>
		/// Creates a server record linked to the current Mandant group, copies the returned data
		/// back, and appends it locally without a reload.
		/// </summary>
		public DataBridalorIntegrationTimecard10 NewIntegration () {
			LohnRequest req = new LohnRequest ();
			req.BridalorIntegrationTimecard10 = new DataBridalorIntegrationTimecard10 ();
			req.BridalorIntegrationTimecard10.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
			LohnResult result = WebApiLohn.Execute (LohnRequestXamarin.eCommand.InsertBridalorIntegrationTimecard10, req);
			req.BridalorIntegrationTimecard10.CopyFrom (result?.BridalorIntegrationTimecard10);
			TableIntegrationen.Add (req.BridalorIntegrationTimecard10);
			return req.BridalorIntegrationTimecard10;
		}

		public void SelectIntegration (DataBridalorIntegrationTimecard10 integration) {
			// Copying first makes the following `RefreshDetails` request use this record's key.
			AktIntegration.CopyFrom (integration);
			Parent.ParentPage.RefreshData (MyPageBackgroundWorker.eAction.RefreshDetails);
		}

		public void SaveIntegration (DataBridalorIntegrationTimecard10 integration) {
			// Unsaved records (key below 1) are not sent for update.
			if (integration == null || integration.BridalorIntegrationTimecard10LfdNr < 1)
				return;

			LohnRequest req = new LohnRequest ();
			req.BridalorIntegrationTimecard10 = integration;
			WebApiLohn.Execute (LohnRequestXamarin.eCommand.UpdateBridalorIntegrationTimecard10, req);
		}

		public void RemoveIntegration (DataBridalorIntegrationTimecard10 integration) {
			if (integration == null || integration.BridalorIntegrationTimecard10LfdNr < 1)
				return;

			if (!MyRadWindow.Confirm ("GlobalHeader-IntegrationLoeschen"))
				return;

			LohnRequest req = new LohnRequest ();
			req.BridalorIntegrationTimecard10 = integration;
			WebApiLohn.Execute (LohnRequestXamarin.eCommand.RemoveBridalorIntegrationTimecard10, req);

			// Setting the key to 0 makes later save or remove calls on this same object return
			// early at their guard.
			integration.BridalorIntegrationTimecard10LfdNr = 0;
			// The current record is cleared whichever item was removed, so `OnPageExit` will not
			// try to save it afterwards.
			AktIntegration.Clear ();
			// The flags switch to read-only at once, before the list reload finishes.
			CheckButtons ();

			Parent.ParentPage.RefreshData (MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		public void CheckButtons () {
			// If the rights object is missing, write access is denied.
			_isWriteAccess = _zugriffsrechte?.IsAccess ("Lohn#Einstellungen#Integrationen#Timecard#Schreiben") ?? false;
			OnPropertyChanged ("IsReadWrite");
			OnPropertyChanged ("IsReadOnly");
			OnPropertyChanged ("IsEnabled");
			OnPropertyChanged ("IsWriteAccess");
		}

		public void OnPageExit () {
			// Writes the current record back when leaving the page, unless its key is below 1.
			SaveIntegration (AktIntegration);
		}

		public bool IsReadOnly {
			get {
				// Read-only when the user lacks write access or no stored record is selected. For
				// example, write access with key 0 gives true.
				return !_isWriteAccess || AktIntegration.BridalorIntegrationTimecard10LfdNr == 0;
			}
		}

		public bool IsReadWrite {
			get {
				return _isWriteAccess && AktIntegration.BridalorIntegrationTimecard10LfdNr > 0;
			}
		}

		public bool IsWriteAccess {
			get {
				return _isWriteAccess;
			}
		}

		public bool IsEnabled {
			get {
				// Ignores access rights and only checks that a stored record is selected.
				return (AktIntegration.BridalorIntegrationTimecard10LfdNr > 0);
			}
		}

		public RadObservableCollection<DataBridalorIntegrationTimecard10> TableIntegrationen { get; set; }
		public DataBridalorIntegrationTimecard10 AktIntegration { get; set; }
		public PageLohnEinstellungenIntegrationenTimecard10 Parent { get; set; }
	}
}
