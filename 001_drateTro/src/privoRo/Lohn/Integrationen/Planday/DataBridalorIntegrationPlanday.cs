/*
 * Holds one set of settings for the Planday integration as a bindable object. The record is keyed
 * by BridalorIntegrationPlandayLfdNr and carries the foreign keys FkBridalorMandantGruppeLfdNr and
 * FkFehlzeitenStammAusfallschluesselGruppeLfdNr. Every property writes through the base class's
 * SetProperty. The constructor runs Clear, so a new instance starts with zero numbers, empty AppId
 * and Token strings, false flags and DateTime.MinValue dates. CopyFrom takes over all values from
 * another instance, with the base class's CopyFrom handling the inherited part, and the list
 * overload copies only the first entry. A null source, or a null or empty list, resets the object
 * through Clear instead of leaving earlier values in place.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen.Planday
{
	/// <summary>
	/// Inherits from BindableBaseBezeichnung. Clear calls its ClearBezeichnung and CopyFrom calls
	/// its CopyFrom, so the inherited part is reset and copied together with the fields declared
	/// here.
	/// </summary>
	public class DataBridalorIntegrationPlanday : privoRo.Global.BindableBaseBezeichnung
	{
		#region  privte Felder

		/// <summary>
		/// These are the identity and foreign-key numbers of the record. Clear sets each of them to
		/// 0, so 0 is what an unset or reset instance carries.
		/// </summary>
		private int _bridalorIntegrationPlandayLfdNr;
		private int _fkBridalorMandantGruppeLfdNr;
		/// <summary>
		/// AppId and Token are strings that Clear sets to an empty string rather than null. The
		/// JSON attributes on their properties keep them in serialized output even when they are
		/// empty.
		/// </summary>
		private string _appId;
		private string _token;
		/// <summary>
		/// DatenabgleichAb and DatenabgleichMonate are a date and a month count, reset by Clear to
		/// DateTime.MinValue and 0. This class stores them without checking them or combining them.
		/// </summary>
		private DateTime _datenabgleichAb;
		private int _datenabgleichMonate;
		private Boolean _isDatenabgleichBeiAufrufFehlzeitenseiten;
		/// <summary>
		/// The three groups sonstige Fehlzeiten, Urlaub and Krankheiten each pair a DateTime named
		/// ...UebernehmenAb with a Boolean ...Loeschen flag. Clear gives each of these dates
		/// DateTime.MinValue and each of these flags false.
		/// </summary>
		private Boolean _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen;
		private DateTime _sonstigeFehlzeitenAusBridalorUebernehmenAb;
		private Boolean _isInBridalorNichtVorhandenenUrlaubLoeschen;
		private DateTime _urlaubAusBridalorUebernehmenAb;
		private Boolean _isInBridalorNichtVorhandeneKrankheitenLoeschen;
		private DateTime _krankheitenAusBridalorUebernehmenAb;
		/// <summary>
		/// Six categories each have an integer named ...K and one named ...K6, plus an IsLoeschen
		/// flag: OhneBescheinigung, Arbeitsunfaehigkeitsbescheinigung, EauAngefordert,
		/// EauVorhanden, EauAbgelehnt and AuUngueltig. The fields are not declared in category
		/// order. When adding or renaming one, match Clear, CopyFrom and the properties by name,
		/// not by position.
		/// </summary>
		private Boolean _isLoeschenAuUngueltig;
		private int _bridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungK6LfdNr;
		private int _bridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungKLfdNr;
		private int _bridalorSyncPlandayShiftTypeOhneBescheinigungKLfdNr;
		private int _bridalorSyncPlandayShiftTypeAuUngueltigK6LfdNr;
		private int _bridalorSyncPlandayShiftTypeAuUngueltigKLfdNr;
		private int _bridalorSyncPlandayShiftTypeEauAbgelehntKLfdNr;
		private int _bridalorSyncPlandayShiftTypeEauVorhandenK6LfdNr;
		private int _bridalorSyncPlandayShiftTypeEauVorhandenKLfdNr;
		private int _bridalorSyncPlandayShiftTypeEauAbgelehntK6LfdNr;
		private int _bridalorSyncPlandayShiftTypeEauAngefordertK6LfdNr;
		private int _bridalorSyncPlandayShiftTypeEauAngefordertKLfdNr;
		private int _bridalorSyncPlandayShiftTypeOhneBescheinigungK6LfdNr;
		private Boolean _isLoeschenEauAbgelehnt;
		private Boolean _isLoeschenEauVorhanden;
		private Boolean _isLoeschenEauAngefordert;
		private Boolean _isLoeschenArbeitsunfaehigkeitsbescheinigung;
		private Boolean _isLoeschenOhneBescheinigung;
		/// <summary>
		/// Two more flags follow. Below them are the Fehlzeiten group key and two integer Planday
		/// ids, and all of these are false or 0 after Clear.
		/// </summary>
		private Boolean _isNeuanlageMitarbeiterInPlanday;
		private Boolean _isDatenabgleichBeimOnboarding;
		private int _fkFehlzeitenStammAusfallschluesselGruppeLfdNr;
		private int _plandayDepartmentId;
		private int _plandayUeberstundenKontoId;
		#endregion

		/// <summary>
		/// Running Clear here means no field is left at its language default. In particular, AppId
		/// and Token start as empty strings instead of null.
		/// </summary>
		public DataBridalorIntegrationPlanday()
		{
			Clear();
		}

		#region Methoden

		/// <summary>
		/// Resets the inherited part through ClearBezeichnung first, then every field of this class
		/// through its property setter, so whatever SetProperty does on assignment also happens for
		/// the reset values. Each of the 36 fields declared above has exactly one line here. A new
		/// field needs a line here, one in CopyFrom and a property, or it will keep stale values
		/// after a reset or a copy.
		/// </summary>
		public void Clear()
		{
			ClearBezeichnung();

			BridalorIntegrationPlandayLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			FkFehlzeitenStammAusfallschluesselGruppeLfdNr = 0;
			// Set to an empty string, not null, which matches the DefaultValue("") declared on the
			// property.
			AppId = "";
			Token = "";
			// DateTime.MinValue is the reset value used for every date in this class.
			DatenabgleichAb = DateTime.MinValue;
			DatenabgleichMonate = 0;
			IsDatenabgleichBeiAufrufFehlzeitenseiten = false;
			BridalorSyncPlandayShiftTypeOhneBescheinigungKLfdNr = 0;
			BridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungKLfdNr = 0;
			IsLoeschenOhneBescheinigung = false;
			BridalorSyncPlandayShiftTypeOhneBescheinigungK6LfdNr = 0;
			BridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungK6LfdNr = 0;
			IsLoeschenArbeitsunfaehigkeitsbescheinigung = false;
			BridalorSyncPlandayShiftTypeEauAngefordertKLfdNr = 0;
			BridalorSyncPlandayShiftTypeEauAngefordertK6LfdNr = 0;
			IsLoeschenEauAngefordert = false;
			BridalorSyncPlandayShiftTypeEauVorhandenKLfdNr = 0;
			BridalorSyncPlandayShiftTypeEauVorhandenK6LfdNr = 0;
			IsLoeschenEauVorhanden = false;
			BridalorSyncPlandayShiftTypeEauAbgelehntKLfdNr = 0;
			BridalorSyncPlandayShiftTypeEauAbgelehntK6LfdNr = 0;
			IsLoeschenEauAbgelehnt = false;
			BridalorSyncPlandayShiftTypeAuUngueltigKLfdNr = 0;
			BridalorSyncPlandayShiftTypeAuUngueltigK6LfdNr = 0;
			IsLoeschenAuUngueltig = false;
			KrankheitenAusBridalorUebernehmenAb = DateTime.MinValue;
			IsInBridalorNichtVorhandeneKrankheitenLoeschen = false;
			UrlaubAusBridalorUebernehmenAb = DateTime.MinValue;
			IsInBridalorNichtVorhandenenUrlaubLoeschen = false;
			SonstigeFehlzeitenAusBridalorUebernehmenAb = DateTime.MinValue;
			IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen = false;
			IsNeuanlageMitarbeiterInPlanday = false;
			IsDatenabgleichBeimOnboarding = false;
			PlandayDepartmentId = 0;
			PlandayUeberstundenKontoId = 0;
		}

		/// <summary>
		/// Copies every value of source into this instance: the inherited part through
		/// base.CopyFrom, then each field through its setter. With a null source the object is
		/// cleared instead, so a lookup that found nothing leaves the same state as a new instance.
		/// </summary>
		public void CopyFrom(DataBridalorIntegrationPlanday source)
		{
			if (source == null)
			{
				Clear();
				return;
			}

			// Handles the part declared in the base class. The assignments below cover only the
			// fields of this class.
			base.CopyFrom(source);

			BridalorIntegrationPlandayLfdNr = source.BridalorIntegrationPlandayLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			FkFehlzeitenStammAusfallschluesselGruppeLfdNr = source.FkFehlzeitenStammAusfallschluesselGruppeLfdNr;
			AppId = source.AppId;
			Token = source.Token;
			DatenabgleichAb = source.DatenabgleichAb;
			DatenabgleichMonate = source.DatenabgleichMonate;
			IsDatenabgleichBeiAufrufFehlzeitenseiten = source.IsDatenabgleichBeiAufrufFehlzeitenseiten;
			BridalorSyncPlandayShiftTypeOhneBescheinigungKLfdNr = source.BridalorSyncPlandayShiftTypeOhneBescheinigungKLfdNr;
			BridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungKLfdNr = source.BridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungKLfdNr;
			IsLoeschenOhneBescheinigung = source.IsLoeschenOhneBescheinigung;
			BridalorSyncPlandayShiftTypeOhneBescheinigungK6LfdNr = source.BridalorSyncPlandayShiftTypeOhneBescheinigungK6LfdNr;
			BridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungK6LfdNr = source.BridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungK6LfdNr;
			IsLoeschenArbeitsunfaehigkeitsbescheinigung = source.IsLoeschenArbeitsunfaehigkeitsbescheinigung;
			BridalorSyncPlandayShiftTypeEauAngefordertKLfdNr = source.BridalorSyncPlandayShiftTypeEauAngefordertKLfdNr;
			BridalorSyncPlandayShiftTypeEauAngefordertK6LfdNr = source.BridalorSyncPlandayShiftTypeEauAngefordertK6LfdNr;
			IsLoeschenEauAngefordert = source.IsLoeschenEauAngefordert;
			BridalorSyncPlandayShiftTypeEauVorhandenKLfdNr = source.BridalorSyncPlandayShiftTypeEauVorhandenKLfdNr;
			BridalorSyncPlandayShiftTypeEauVorhandenK6LfdNr = source.BridalorSyncPlandayShiftTypeEauVorhandenK6LfdNr;
			IsLoeschenEauVorhanden = source.IsLoeschenEauVorhanden;
			BridalorSyncPlandayShiftTypeEauAbgelehntKLfdNr = source.BridalorSyncPlandayShiftTypeEauAbgelehntKLfdNr;
			BridalorSyncPlandayShiftTypeEauAbgelehntK6LfdNr = source.BridalorSyncPlandayShiftTypeEauAbgelehntK6LfdNr;
			IsLoeschenEauAbgelehnt = source.IsLoeschenEauAbgelehnt;
			BridalorSyncPlandayShiftTypeAuUngueltigKLfdNr = source.BridalorSyncPlandayShiftTypeAuUngueltigKLfdNr;
			BridalorSyncPlandayShiftTypeAuUngueltigK6LfdNr = source.BridalorSyncPlandayShiftTypeAuUngueltigK6LfdNr;
			IsLoeschenAuUngueltig = source.IsLoeschenAuUngueltig;
			KrankheitenAusBridalorUebernehmenAb = source.KrankheitenAusBridalorUebernehmenAb;
			IsInBridalorNichtVorhandeneKrankheitenLoeschen = source.IsInBridalorNichtVorhandeneKrankheitenLoeschen;
			UrlaubAusBridalorUebernehmenAb = source.UrlaubAusBridalorUebernehmenAb;
			IsInBridalorNichtVorhandenenUrlaubLoeschen = source.IsInBridalorNichtVorhandenenUrlaubLoeschen;
			SonstigeFehlzeitenAusBridalorUebernehmenAb = source.SonstigeFehlzeitenAusBridalorUebernehmenAb;
			IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen = source.IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen;
			IsNeuanlageMitarbeiterInPlanday = source.IsNeuanlageMitarbeiterInPlanday;
			IsDatenabgleichBeimOnboarding = source.IsDatenabgleichBeimOnboarding;
			PlandayDepartmentId = source.PlandayDepartmentId;
			PlandayUeberstundenKontoId = source.PlandayUeberstundenKontoId;
		}

		/// <summary>
		/// Takes the first element of a list, for example a list of rows returned by a query. With
		/// three entries, only liste[0] is copied and the other two are ignored. A null or empty
		/// list clears the object.
		/// </summary>
		public void CopyFrom(List<DataBridalorIntegrationPlanday> liste)
		{
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}
			// If liste[0] is itself null, the single-object overload clears the object as well.
			CopyFrom(liste[0]);
		}
		#endregion

		#region Daten

		/// <summary>
		/// Each property reads its field directly and writes through the base class's SetProperty.
		/// The field is passed by reference so that the base class can assign it.
		/// </summary>
		public int BridalorIntegrationPlandayLfdNr
		{
			get { return _bridalorIntegrationPlandayLfdNr; }
			set { SetProperty(ref _bridalorIntegrationPlandayLfdNr, value); }
		}

		public int FkBridalorMandantGruppeLfdNr
		{
			get { return _fkBridalorMandantGruppeLfdNr; }
			set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
		}

		public int FkFehlzeitenStammAusfallschluesselGruppeLfdNr
		{
			get { return _fkFehlzeitenStammAusfallschluesselGruppeLfdNr; }
			set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselGruppeLfdNr, value); }
		}

		/// <summary>
		/// DefaultValueHandling.Include makes Json.NET write AppId even when it equals its declared
		/// default of an empty string. This property-level setting takes precedence over any
		/// serializer setting that would drop default values.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string AppId
		{
			get { return _appId; }
			set { SetProperty(ref _appId, value); }
		}

		/// <summary>
		/// Token follows the same serialization rule as AppId, so an empty Token is still written
		/// out.
		/// </summary>
		[Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
		[System.ComponentModel.DefaultValue("")]
		public string Token
		{
			get { return _token; }
			set { SetProperty(ref _token, value); }
		}

		/// <summary>
		/// No range is enforced here, so DateTime.MinValue from Clear passes through unchanged.
		/// </summary>
		public DateTime DatenabgleichAb
		{
			get { return _datenabgleichAb; }
			set { SetProperty(ref _datenabgleichAb, value); }
		}

		public int DatenabgleichMonate
		{
			get { return _datenabgleichMonate; }
			set { SetProperty(ref _datenabgleichMonate, value); }
		}

		public Boolean IsDatenabgleichBeiAufrufFehlzeitenseiten
		{
			get { return _isDatenabgleichBeiAufrufFehlzeitenseiten; }
			set { SetProperty(ref _isDatenabgleichBeiAufrufFehlzeitenseiten, value); }
		}

		public Boolean IsLoeschenOhneBescheinigung
		{
			get { return _isLoeschenOhneBescheinigung; }
			set { SetProperty(ref _isLoeschenOhneBescheinigung, value); }
		}

		public Boolean IsLoeschenArbeitsunfaehigkeitsbescheinigung
		{
			get { return _isLoeschenArbeitsunfaehigkeitsbescheinigung; }
			set { SetProperty(ref _isLoeschenArbeitsunfaehigkeitsbescheinigung, value); }
		}

		public int BridalorSyncPlandayShiftTypeOhneBescheinigungKLfdNr
		{
			get { return _bridalorSyncPlandayShiftTypeOhneBescheinigungKLfdNr; }
			set { SetProperty(ref _bridalorSyncPlandayShiftTypeOhneBescheinigungKLfdNr, value); }
		}

		public int BridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungKLfdNr
		{
			get { return _bridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungKLfdNr; }
			set { SetProperty(ref _bridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungKLfdNr, value); }
		}

		public int BridalorSyncPlandayShiftTypeOhneBescheinigungK6LfdNr
		{
			get { return _bridalorSyncPlandayShiftTypeOhneBescheinigungK6LfdNr; }
			set { SetProperty(ref _bridalorSyncPlandayShiftTypeOhneBescheinigungK6LfdNr, value); }
		}

		public int BridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungK6LfdNr
		{
			get { return _bridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungK6LfdNr; }
			set { SetProperty(ref _bridalorSyncPlandayShiftTypeArbeitsunfaehigkeitsbescheinigungK6LfdNr, value); }
		}

		public int BridalorSyncPlandayShiftTypeEauAngefordertKLfdNr
		{
			get { return _bridalorSyncPlandayShiftTypeEauAngefordertKLfdNr; }
			set { SetProperty(ref _bridalorSyncPlandayShiftTypeEauAngefordertKLfdNr, value); }
		}

		public int BridalorSyncPlandayShiftTypeEauAngefordertK6LfdNr
		{
			get { return _bridalorSyncPlandayShiftTypeEauAngefordertK6LfdNr; }
			set { SetProperty(ref _bridalorSyncPlandayShiftTypeEauAngefordertK6LfdNr, value); }
		}

		public int BridalorSyncPlandayShiftTypeEauVorhandenKLfdNr
		{
			get { return _bridalorSyncPlandayShiftTypeEauVorhandenKLfdNr; }
			set { SetProperty(ref _bridalorSyncPlandayShiftTypeEauVorhandenKLfdNr, value); }
		}

		public int BridalorSyncPlandayShiftTypeEauVorhandenK6LfdNr
		{
			get { return _bridalorSyncPlandayShiftTypeEauVorhandenK6LfdNr; }
			set { SetProperty(ref _bridalorSyncPlandayShiftTypeEauVorhandenK6LfdNr, value); }
		}

		public int BridalorSyncPlandayShiftTypeEauAbgelehntKLfdNr
		{
			get { return _bridalorSyncPlandayShiftTypeEauAbgelehntKLfdNr; }
			set { SetProperty(ref _bridalorSyncPlandayShiftTypeEauAbgelehntKLfdNr, value); }
		}

		public int BridalorSyncPlandayShiftTypeEauAbgelehntK6LfdNr
		{
			get { return _bridalorSyncPlandayShiftTypeEauAbgelehntK6LfdNr; }
			set { SetProperty(ref _bridalorSyncPlandayShiftTypeEauAbgelehntK6LfdNr, value); }
		}

		public int BridalorSyncPlandayShiftTypeAuUngueltigKLfdNr
		{
			get { return _bridalorSyncPlandayShiftTypeAuUngueltigKLfdNr; }
			set { SetProperty(ref _bridalorSyncPlandayShiftTypeAuUngueltigKLfdNr, value); }
		}

		public int BridalorSyncPlandayShiftTypeAuUngueltigK6LfdNr
		{
			get { return _bridalorSyncPlandayShiftTypeAuUngueltigK6LfdNr; }
			set { SetProperty(ref _bridalorSyncPlandayShiftTypeAuUngueltigK6LfdNr, value); }
		}

		public Boolean IsLoeschenEauAngefordert
		{
			get { return _isLoeschenEauAngefordert; }
			set { SetProperty(ref _isLoeschenEauAngefordert, value); }
		}

		public Boolean IsLoeschenEauVorhanden
		{
			get { return _isLoeschenEauVorhanden; }
			set { SetProperty(ref _isLoeschenEauVorhanden, value); }
		}

		public Boolean IsLoeschenEauAbgelehnt
		{
			get { return _isLoeschenEauAbgelehnt; }
			set { SetProperty(ref _isLoeschenEauAbgelehnt, value); }
		}

		public Boolean IsLoeschenAuUngueltig
		{
			get { return _isLoeschenAuUngueltig; }
			set { SetProperty(ref _isLoeschenAuUngueltig, value); }
		}

		/// <summary>
		/// For each of Krankheiten, Urlaub and sonstige Fehlzeiten, the date and the delete flag
		/// are separate properties. The class does not check one against the other.
		/// </summary>
		public DateTime KrankheitenAusBridalorUebernehmenAb
		{
			get { return _krankheitenAusBridalorUebernehmenAb; }
			set { SetProperty(ref _krankheitenAusBridalorUebernehmenAb, value); }
		}

		public Boolean IsInBridalorNichtVorhandeneKrankheitenLoeschen
		{
			get { return _isInBridalorNichtVorhandeneKrankheitenLoeschen; }
			set { SetProperty(ref _isInBridalorNichtVorhandeneKrankheitenLoeschen, value); }
		}

		public DateTime UrlaubAusBridalorUebernehmenAb
		{
			get { return _urlaubAusBridalorUebernehmenAb; }
			set { SetProperty(ref _urlaubAusBridalorUebernehmenAb, value); }
		}

		public Boolean IsInBridalorNichtVorhandenenUrlaubLoeschen
		{
			get { return _isInBridalorNichtVorhandenenUrlaubLoeschen; }
			set { SetProperty(ref _isInBridalorNichtVorhandenenUrlaubLoeschen, value); }
		}

		public DateTime SonstigeFehlzeitenAusBridalorUebernehmenAb
		{
			get { return _sonstigeFehlzeitenAusBridalorUebernehmenAb; }
			set { SetProperty(ref _sonstigeFehlzeitenAusBridalorUebernehmenAb, value); }
		}

		public Boolean IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen
		{
			get { return _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen; }
			set { SetProperty(ref _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen, value); }
		}

		public Boolean IsNeuanlageMitarbeiterInPlanday
		{
			get { return _isNeuanlageMitarbeiterInPlanday; }
			set { SetProperty(ref _isNeuanlageMitarbeiterInPlanday, value); }
		}

		public Boolean IsDatenabgleichBeimOnboarding
		{
			get { return _isDatenabgleichBeimOnboarding; }
			set { SetProperty(ref _isDatenabgleichBeimOnboarding, value); }
		}

		/// <summary>
		/// PlandayDepartmentId and PlandayUeberstundenKontoId are plain integers, 0 after Clear and
		/// copied as-is. No range is enforced here.
		/// </summary>
		public int PlandayDepartmentId
		{
			get { return _plandayDepartmentId; }
			set { SetProperty(ref _plandayDepartmentId, value); }
		}

		public int PlandayUeberstundenKontoId
		{
			get { return _plandayUeberstundenKontoId; }
			set { SetProperty(ref _plandayUeberstundenKontoId, value); }
		}

		#endregion
	}
}
