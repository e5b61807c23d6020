/*
 * Holds the state of a dialog that ends a period of work incapacity by recording one line of kind
 * Ende. It also keeps supplementary info that CheckButtons uses to validate the line's end date.
 * The constructor pre-fills a new line, Select replaces that line with a row fetched through the
 * web API, and InsertUpdate sends the line back. CheckButtons sets the dialog's save button
 * directly, so it only has an effect once ParentPage is assigned.
 */
using System;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;

namespace drateTro.LohnMitarbeiterportalModel
{
	public class ModelMitarbeiterportalArbeitsunfaehigBeenden : BindableBase, IMyModelBackgroundWorker
	{
		private bool _isSpeichernEnabled;

		private bool _isReadOnly;

		public DataFehlzeitenArbeitsunfaehigZusatzinfo AktZusatzinfo { get; set; }

		public DataFehlzeitenArbeitsunfaehigZeileClient AktArbeitsunfaehigkeitZeile { get; set; }

		public string Error => null;

		public bool IsReadOnly
		{
			get
			{
				return _isReadOnly;
			}
			set
			{
				// The derived property names are passed along because IsReadWrite and both
				// visibilities read _isReadOnly; without them, bindings to those properties would
				// keep showing the old mode.
				SetPropertyEx(ref _isReadOnly, value, "IsReadWrite", "WriteVisibility", "ReadOnlyVisibility", "IsReadOnly");
			}
		}

		public bool IsSpeichernEnabled
		{
			get
			{
				return _isSpeichernEnabled;
			}
			set
			{
				SetProperty(ref _isSpeichernEnabled, value, "IsSpeichernEnabled");
			}
		}

		public bool IsReadWrite => !_isReadOnly;

		public Visibility WriteVisibility
		{
			get
			{
				if (!_isReadOnly)
				{
					return Visibility.Visible;
				}
				return Visibility.Collapsed;
			}
		}

		public Visibility ReadOnlyVisibility
		{
			get
			{
				if (!_isReadOnly)
				{
					return Visibility.Collapsed;
				}
				return Visibility.Visible;
			}
		}

		public DlgMitarbeiterportalArbeitsunfaehigkeitBeenden ParentPage { get; set; }

		public ModelMitarbeiterportalArbeitsunfaehigBeenden()
		{
			AktZusatzinfo = new DataFehlzeitenArbeitsunfaehigZusatzinfo();
			AktArbeitsunfaehigkeitZeile = new DataFehlzeitenArbeitsunfaehigZeileClient();
			AktArbeitsunfaehigkeitZeile.ArtArbeitsunfaehigkeitZeile = DataFehlzeitenArbeitsunfaehigZeile.eArtArbeitsunfaehigkeitZeile.Ende;
			// The end date defaults to the day before today at midnight, for example today minus
			// one day, as a plain date with no time part.
			AktArbeitsunfaehigkeitZeile.DatumBisIst = DateTime.Now.Date.AddDays(-1.0);
			// Ties a newly created line to the Mandant currently held in the session.
			AktArbeitsunfaehigkeitZeile.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
			IsReadOnly = false;
			IsSpeichernEnabled = true;
		}

		public void BeginRefresh(MyPageBackgroundWorker.eAction action)
		{
		}

		public void EndRefresh(MyPageBackgroundWorker.eAction action)
		{
		}

		public void Select(DataFehlzeitenArbeitsunfaehigZeileClient data)
		{
			LohnRequest lohnRequest = new LohnRequest();
			lohnRequest.FehlzeitenArbeitsunfaehigZeileClient = data;
			LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalArbeitsunfaehigkeitZeile, lohnRequest);
			// The dialog then shows the server's copy of the row, not the passed object; data only
			// supplies the read-only flag below.
			AktArbeitsunfaehigkeitZeile.CopyFrom(lohnResult?.FehlzeitenArbeitsunfaehigZeileClient, true);
			// This assigns the field and not the property, so no change notification is raised for
			// IsReadOnly, IsReadWrite or the two visibilities.
			_isReadOnly = data.IsReadOnly;
			CheckButtons();
		}

		public void InsertUpdate()
		{
			LohnRequest lohnRequest = new LohnRequest();
			lohnRequest.FehlzeitenArbeitsunfaehigZeileClient = AktArbeitsunfaehigkeitZeile;
			// A running number below 1 is treated as a row that has not been stored yet, so it is
			// inserted; any stored row is updated. The result of either call is not read.
			if (AktArbeitsunfaehigkeitZeile.FehlzeitenArbeitsunfaehigZeileLfdNr < 1)
			{
				WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertMitarbeiterportalArbeitsunfaehigkeit, lohnRequest);
			}
			else
			{
				WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateMitarbeiterportalArbeitsunfaehigkeit, lohnRequest);
			}
		}

		public void CheckButtons()
		{
			bool isDatumGueltig = true;
			// This compares full DateTime values, including the time of day. For example, an
			// incapacity recorded since the 5th with an end date on the 4th is invalid.
			if (AktArbeitsunfaehigkeitZeile.DatumBisIst < AktZusatzinfo.ArbeitsunfaehigSeit)
			{
				isDatumGueltig = false;
			}
			// An Austritt of DateTime.MinValue counts as no exit date, so the upper bound is
			// skipped; otherwise an end date after the exit day is rejected.
			if (AktArbeitsunfaehigkeitZeile.DatumBisIst.Date > AktZusatzinfo.Austritt.Date && AktZusatzinfo.Austritt != DateTime.MinValue)
			{
				isDatumGueltig = false;
			}
			// Only the button is switched; IsSpeichernEnabled is left unchanged by the validation.
			if (ParentPage?.BtnSpeichern != null)
			{
				ParentPage.BtnSpeichern.IsEnabled = isDatumGueltig;
			}
		}
	}
}
