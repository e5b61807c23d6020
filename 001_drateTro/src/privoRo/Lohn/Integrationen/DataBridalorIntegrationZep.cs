/*
 * Holds one record of Bridalor–ZEP integration settings as a bindable data object. It stores
 * endpoints and tokens, a data-sync window, twelve external key strings in K and K6 variants, one
 * delete switch per key category, and start dates and delete switches per absence kind. Every
 * property writes its backing field through the inherited SetProperty, so writes from callers,
 * Clear and CopyFrom all take the same path. The constructor calls Clear, so a new instance starts
 * with empty strings, zeros, false, DateTime.MinValue and a six-month window instead of nulls.
 * CopyFrom accepts one record or a list and falls back to Clear when there is nothing to copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;

using Newtonsoft.Json;
using System.ComponentModel;

using privoRo.Global;

namespace privoRo.Lohn.Integrationen
{
	/// <summary>
	/// The description part and its ClearBezeichnung and CopyFrom come from
	/// BindableBaseBezeichnung. All other state lives in the private fields below, each with
	/// exactly one public property.
	/// </summary>
	public class DataBridalorIntegrationZep : BindableBaseBezeichnung, IIntegrationGatewayKrankheit
	{
		/// <summary>
		/// When adding a field here, also reset it in Clear and copy it in CopyFrom, or instances
		/// reused through those methods keep stale values.
		/// </summary>
		private bool _isDatevPersonalnummerVerwenden;
		private bool _isDatenabgleichBeiAufrufFehlzeitenseiten;
		private int _bridalorIntegrationZepLfdNr;
		private int _fkBridalorMandantGruppeLfdNr;
		private int _datenabgleichMonate;
		private string _endPoint;
		private string _token;
		private string _bearerTokenRestApi;
		private string _endpointRestApi;
    /// <summary>
    /// Six key categories, each in a K and a K6 variant, give twelve strings. The six IsLoeschen
    /// flags below carry the same category names.
    /// </summary>
    private string _schluesselExternOhneBescheinigungK;
    private string _schluesselExternArbeitsunfaehigkeitsbescheinigungK;
    private string _schluesselExternEauAngefordertK;
    private string _schluesselExternEauVorhandenK;
    private string _schluesselExternEauAbgelehntK;
    private string _schluesselExternOhneBescheinigungK6;
    private string _schluesselExternArbeitsunfaehigkeitsbescheinigungK6;
    private string _schluesselExternEauAngefordertK6;
    private string _schluesselExternEauVorhandenK6;
    private string _schluesselExternEauAbgelehntK6;
    private string _schluesselExternAuUngueltigK;
    private string _schluesselExternAuUngueltigK6;
    private bool _isLoeschenOhneBescheinigung;
    private bool _isLoeschenArbeitsunfaehigkeitsbescheinigung;
    private bool _isLoeschenEauAngefordert;
    private bool _isLoeschenEauVorhanden;
    private bool _isLoeschenEauAbgelehnt;
    private bool _isLoeschenAuUngueltig;
    /// <summary>
    /// Three pairs of a start date and a delete switch, one each for Krankheiten, Urlaub and
    /// sonstige Fehlzeiten.
    /// </summary>
    private DateTime _krankheitenAusBridalorUebernehmenAb;
    private bool _isInBridalorNichtVorhandeneKrankheitenLoeschen;
    private DateTime _urlaubAusBridalorUebernehmenAb;
    private bool _isInBridalorNichtVorhandenenUrlaubLoeschen;
    private DateTime _sonstigeFehlzeitenAusBridalorUebernehmenAb;
    private bool _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen;
    private bool _isZepUsernameVerwenden;
    private bool _isStundenweiseKrankInZepNichtLoeschen;

    /// <summary>
    /// These two are declared apart from the rest but are reset and copied like every other field.
    /// </summary>
    private DateTime _datenabgleichAb;
    private DateTime _lastSyncMitarbeiterDatum;

		/// <summary>
		/// Json.NET builds the object through this parameterless constructor before it sets
		/// members, so members absent from the JSON keep the Clear defaults instead of null.
		/// </summary>
		public DataBridalorIntegrationZep()
		{
			Clear();
		}

		/// <summary>
		/// Resets the whole record to the same values a new instance gets, and it is also the
		/// fallback of both CopyFrom overloads. Strings are set to empty rather than null.
		/// </summary>
		public void Clear()
		{
			// The inherited part is reset by the base class before the properties declared here.
			ClearBezeichnung();
			// Both integer numbers are 0 after Clear and change only through callers or CopyFrom.
			BridalorIntegrationZepLfdNr = 0;
			FkBridalorMandantGruppeLfdNr = 0;
			BearerTokenRestApi = "";
			EndPoint = "";
			EndpointRestApi = "";
			Token = "";
			// All five DateTime properties are reset to DateTime.MinValue, the smallest value the
			// type can hold.
			DatenabgleichAb = DateTime.MinValue;
			// This is the only number not reset to 0: a cleared record gets a six-month window,
			// the same value its DefaultValue(6) attribute declares.
			DatenabgleichMonate = 6;
			IsDatenabgleichBeiAufrufFehlzeitenseiten = false;
			IsDatevPersonalnummerVerwenden = false;
			IsInBridalorNichtVorhandeneKrankheitenLoeschen = false;
			IsInBridalorNichtVorhandenenUrlaubLoeschen = false;
      IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen = false;
      IsLoeschenArbeitsunfaehigkeitsbescheinigung = false;
      IsStundenweiseKrankInZepNichtLoeschen = false;
      IsLoeschenAuUngueltig = false;
			IsLoeschenEauAbgelehnt = false;
			IsLoeschenEauAngefordert = false;
			IsLoeschenEauVorhanden = false;
			IsLoeschenOhneBescheinigung = false;
      IsZepUsernameVerwenden = false;
			KrankheitenAusBridalorUebernehmenAb = DateTime.MinValue;
			LastSyncMitarbeiterDatum = DateTime.MinValue;
			SchluesselExternArbeitsunfaehigkeitsbescheinigungK = "";
			SchluesselExternArbeitsunfaehigkeitsbescheinigungK6 = "";
			SchluesselExternAuUngueltigK = "";
			SchluesselExternAuUngueltigK6 = "";
			SchluesselExternEauAbgelehntK = "";
			SchluesselExternEauAbgelehntK6 = "";
			SchluesselExternEauAngefordertK = "";
			SchluesselExternEauAngefordertK6 = "";
			SchluesselExternEauVorhandenK = "";
			SchluesselExternEauVorhandenK6 = "";
			SchluesselExternOhneBescheinigungK = "";
			SchluesselExternOhneBescheinigungK6 = "";
			SonstigeFehlzeitenAusBridalorUebernehmenAb = DateTime.MinValue;
			UrlaubAusBridalorUebernehmenAb = DateTime.MinValue;
		}

    /// <summary>
    /// Copies every property of source into this instance one by one, so the two stay separate
    /// objects afterwards. The list of assignments mirrors Clear and has to be kept in step with
    /// it.
    /// </summary>
    public void CopyFrom(DataBridalorIntegrationZep source)
    {
      // A null source clears this record instead of throwing, so CopyFrom(null) and Clear() end in
      // the same state.
      if (source == null)
      {
				Clear();
        return;
      }

			// The base class copies the inherited part before the fields declared here.
			base.CopyFrom(source);
			BridalorIntegrationZepLfdNr = source.BridalorIntegrationZepLfdNr;
			FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
			BearerTokenRestApi = source.BearerTokenRestApi;
			EndPoint = source.EndPoint;
			EndpointRestApi = source.EndpointRestApi;
			Token = source.Token;
			DatenabgleichAb = source.DatenabgleichAb;
			DatenabgleichMonate = source.DatenabgleichMonate;
			IsDatenabgleichBeiAufrufFehlzeitenseiten = source.IsDatenabgleichBeiAufrufFehlzeitenseiten;
			IsDatevPersonalnummerVerwenden = source.IsDatevPersonalnummerVerwenden;
			IsInBridalorNichtVorhandeneKrankheitenLoeschen = source.IsInBridalorNichtVorhandeneKrankheitenLoeschen;
			IsInBridalorNichtVorhandenenUrlaubLoeschen = source.IsInBridalorNichtVorhandenenUrlaubLoeschen;
      IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen = source.IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen;
      IsLoeschenArbeitsunfaehigkeitsbescheinigung = source.IsLoeschenArbeitsunfaehigkeitsbescheinigung;
      IsStundenweiseKrankInZepNichtLoeschen = source.IsStundenweiseKrankInZepNichtLoeschen;
      IsLoeschenAuUngueltig = source.IsLoeschenAuUngueltig;
			IsLoeschenEauAbgelehnt = source.IsLoeschenEauAbgelehnt;
			IsLoeschenEauAngefordert = source.IsLoeschenEauAngefordert;
			IsLoeschenEauVorhanden = source.IsLoeschenEauVorhanden;
			IsLoeschenOhneBescheinigung = source.IsLoeschenOhneBescheinigung;
      IsZepUsernameVerwenden = source.IsZepUsernameVerwenden;
      KrankheitenAusBridalorUebernehmenAb = source.KrankheitenAusBridalorUebernehmenAb;
			LastSyncMitarbeiterDatum = source.LastSyncMitarbeiterDatum;
			SchluesselExternArbeitsunfaehigkeitsbescheinigungK = source.SchluesselExternArbeitsunfaehigkeitsbescheinigungK;
			SchluesselExternArbeitsunfaehigkeitsbescheinigungK6 = source.SchluesselExternArbeitsunfaehigkeitsbescheinigungK6;
			SchluesselExternAuUngueltigK = source.SchluesselExternAuUngueltigK;
			SchluesselExternAuUngueltigK6 = source.SchluesselExternAuUngueltigK6;
			SchluesselExternEauAbgelehntK = source.SchluesselExternEauAbgelehntK;
			SchluesselExternEauAbgelehntK6 = source.SchluesselExternEauAbgelehntK6;
			SchluesselExternEauAngefordertK = source.SchluesselExternEauAngefordertK;
			SchluesselExternEauAngefordertK6 = source.SchluesselExternEauAngefordertK6;
			SchluesselExternEauVorhandenK = source.SchluesselExternEauVorhandenK;
			SchluesselExternEauVorhandenK6 = source.SchluesselExternEauVorhandenK6;
			SchluesselExternOhneBescheinigungK = source.SchluesselExternOhneBescheinigungK;
			SchluesselExternOhneBescheinigungK6 = source.SchluesselExternOhneBescheinigungK6;
			SonstigeFehlzeitenAusBridalorUebernehmenAb = source.SonstigeFehlzeitenAusBridalorUebernehmenAb;
			UrlaubAusBridalorUebernehmenAb = source.UrlaubAusBridalorUebernehmenAb;
		}

		/// <summary>
		/// Copies from the first element only and ignores any further elements. For example, a list
		/// of three records loads liste[0] and drops the other two, and a list whose first element
		/// is null ends up cleared through the single-record overload.
		/// </summary>
		public void CopyFrom(List<DataBridalorIntegrationZep> liste)
		{
			// A null list and an empty list both clear the record, so the caller always gets a
			// defined state.
			if (liste == null || liste.Count < 1)
			{
				Clear();
				return;
			}

			CopyFrom(liste[0]);
		}

		public int BridalorIntegrationZepLfdNr
    {
      get
      {
        return _bridalorIntegrationZepLfdNr;
      }
      set
      {
        SetProperty(ref _bridalorIntegrationZepLfdNr, value);
      }
    }

    public int FkBridalorMandantGruppeLfdNr
    {
      get
      {
        return _fkBridalorMandantGruppeLfdNr;
      }
      set
      {
        SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
      }
    }

		public bool IsDatevPersonalnummerVerwenden
    {
      get
      {
				return _isDatevPersonalnummerVerwenden;
      }
      set
      {
				SetProperty(ref _isDatevPersonalnummerVerwenden, value);
      }
    }

		public bool IsZepUsernameVerwenden
		{
			get
			{
				return _isZepUsernameVerwenden;
			}
			set
			{
				SetProperty(ref _isZepUsernameVerwenden, value);
			}
		}

		public bool IsDatenabgleichBeiAufrufFehlzeitenseiten
    {
      get
      {
				return _isDatenabgleichBeiAufrufFehlzeitenseiten;
      }
      set
      {
				SetProperty(ref _isDatenabgleichBeiAufrufFehlzeitenseiten, value);
      }
		}

    /// <summary>
    /// DefaultValueHandling.Include makes Json.NET write this property even when it equals the
    /// declared default, so an empty EndPoint still appears in the JSON output. The same holds for
    /// every property that carries this attribute pair.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string EndPoint
    {
      get
      {
        return _endPoint;
      }
      set
      {
        SetProperty(ref _endPoint, value);
      }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue("")]
    public string Token
    {
      get
      {
        return _token;
      }
      set
      {
        SetProperty(ref _token, value);
      }
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string BearerTokenRestApi
		{
			get
			{
				return _bearerTokenRestApi;
			}
			set
			{
				SetProperty(ref _bearerTokenRestApi, value);
			}
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string EndpointRestApi
		{
			get
			{
				return _endpointRestApi;
			}
			set
			{
				SetProperty(ref _endpointRestApi, value);
			}
		}

		public DateTime LastSyncMitarbeiterDatum
    {
      get
      {
        return _lastSyncMitarbeiterDatum;
      }
      set
      {
        SetProperty(ref _lastSyncMitarbeiterDatum, value);
      }
    }

    public DateTime DatenabgleichAb
    {
      get
      {
        return _datenabgleichAb;
      }
      set
      {
        SetProperty(ref _datenabgleichAb, value);
      }
    }

    /// <summary>
    /// With Include, a value of 6 is written out like any other. When the member is missing on
    /// reading, the 6 set by Clear in the constructor stays.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [DefaultValue(6)]
    public int DatenabgleichMonate
    {
      get
      {
        return _datenabgleichMonate;
      }
      set
      {
        SetProperty(ref _datenabgleichMonate, value);
      }
    }

		/// <summary>
		/// The twelve key strings below all follow one pattern: empty after Clear, and serialized
		/// even when empty.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string SchluesselExternOhneBescheinigungK
		{
			get
			{
				return _schluesselExternOhneBescheinigungK;
			}
			set
			{
				SetProperty(ref _schluesselExternOhneBescheinigungK, value);
			}
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string SchluesselExternArbeitsunfaehigkeitsbescheinigungK
		{
			get
			{
				return _schluesselExternArbeitsunfaehigkeitsbescheinigungK;
			}
			set
			{
				SetProperty(ref _schluesselExternArbeitsunfaehigkeitsbescheinigungK, value);
			}
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string SchluesselExternEauAngefordertK
		{
			get
			{
				return _schluesselExternEauAngefordertK;
			}
			set
			{
				SetProperty(ref _schluesselExternEauAngefordertK, value);
			}
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string SchluesselExternEauVorhandenK
		{
			get
			{
				return _schluesselExternEauVorhandenK;
			}
			set
			{
				SetProperty(ref _schluesselExternEauVorhandenK, value);
			}
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string SchluesselExternEauAbgelehntK
		{
			get
			{
				return _schluesselExternEauAbgelehntK;
			}
			set
			{
				SetProperty(ref _schluesselExternEauAbgelehntK, value);
			}
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string SchluesselExternAuUngueltigK
		{
			get
			{
				return _schluesselExternAuUngueltigK;
			}
			set
			{
				SetProperty(ref _schluesselExternAuUngueltigK, value);
			}
		}

		/// <summary>
		/// These are the K6 counterparts of the six K keys above, in the same category order.
		/// </summary>
		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string SchluesselExternOhneBescheinigungK6
		{
			get
			{
				return _schluesselExternOhneBescheinigungK6;
			}
			set
			{
				SetProperty(ref _schluesselExternOhneBescheinigungK6, value);
			}
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string SchluesselExternArbeitsunfaehigkeitsbescheinigungK6
		{
			get
			{
				return _schluesselExternArbeitsunfaehigkeitsbescheinigungK6;
			}
			set
			{
				SetProperty(ref _schluesselExternArbeitsunfaehigkeitsbescheinigungK6, value);
			}
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string SchluesselExternEauAngefordertK6
		{
			get
			{
				return _schluesselExternEauAngefordertK6;
			}
			set
			{
				SetProperty(ref _schluesselExternEauAngefordertK6, value);
			}
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string SchluesselExternEauVorhandenK6
		{
			get
			{
				return _schluesselExternEauVorhandenK6;
			}
			set
			{
				SetProperty(ref _schluesselExternEauVorhandenK6, value);
			}
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string SchluesselExternEauAbgelehntK6
		{
			get
			{
				return _schluesselExternEauAbgelehntK6;
			}
			set
			{
				SetProperty(ref _schluesselExternEauAbgelehntK6, value);
			}
		}

		[JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
		[DefaultValue("")]
		public string SchluesselExternAuUngueltigK6
		{
			get
			{
				return _schluesselExternAuUngueltigK6;
			}
			set
			{
				SetProperty(ref _schluesselExternAuUngueltigK6, value);
			}
		}

		/// <summary>
		/// The IsLoeschen flags have no serializer attributes, so whether a false value is written
		/// depends on the default-value handling of the serializer settings.
		/// </summary>
		public bool IsLoeschenOhneBescheinigung
    {
      get
      {
				return _isLoeschenOhneBescheinigung;
      }
      set
      {
				SetProperty(ref _isLoeschenOhneBescheinigung, value);
      }
    }

    public bool IsLoeschenArbeitsunfaehigkeitsbescheinigung
    {
      get
      {
				return _isLoeschenArbeitsunfaehigkeitsbescheinigung;
      }
      set
      {
				SetProperty(ref _isLoeschenArbeitsunfaehigkeitsbescheinigung, value);
      }
    }

    public bool IsLoeschenEauAngefordert
    {
      get
      {
				return _isLoeschenEauAngefordert;
      }
      set
      {
				SetProperty(ref _isLoeschenEauAngefordert, value);
      }
    }

    public bool IsLoeschenEauVorhanden
    {
      get
      {
				return _isLoeschenEauVorhanden;
      }
      set
      {
				SetProperty(ref _isLoeschenEauVorhanden, value);
      }
    }

    public bool IsLoeschenEauAbgelehnt
    {
      get
      {
				return _isLoeschenEauAbgelehnt;
      }
      set
      {
				SetProperty(ref _isLoeschenEauAbgelehnt, value);
      }
    }

    public bool IsLoeschenAuUngueltig
    {
      get
      {
				return _isLoeschenAuUngueltig;
      }
      set
      {
				SetProperty(ref _isLoeschenAuUngueltig, value);
      }
    }

    /// <summary>
    /// Start date for Krankheiten, paired with the delete switch that follows. The Urlaub and
    /// sonstige Fehlzeiten pairs below repeat this layout.
    /// </summary>
    public DateTime KrankheitenAusBridalorUebernehmenAb
    {
      get
      {
        return _krankheitenAusBridalorUebernehmenAb;
      }
      set
      {
        SetProperty(ref _krankheitenAusBridalorUebernehmenAb, value);
      }
    }

		public bool IsInBridalorNichtVorhandeneKrankheitenLoeschen
    {
      get
      {
				return _isInBridalorNichtVorhandeneKrankheitenLoeschen;
      }
      set
      {
				SetProperty(ref _isInBridalorNichtVorhandeneKrankheitenLoeschen, value);
      }
    }

    /// <summary>
    /// This switch sits between the Krankheiten pair and the Urlaub pair but stands on its own; it
    /// is reset and copied like the others.
    /// </summary>
    public bool IsStundenweiseKrankInZepNichtLoeschen
    {
      get
      {
        return _isStundenweiseKrankInZepNichtLoeschen;
      }
      set
      {
        SetProperty(ref _isStundenweiseKrankInZepNichtLoeschen, value);
      }
    }

    public DateTime UrlaubAusBridalorUebernehmenAb
    {
      get
      {
        return _urlaubAusBridalorUebernehmenAb;
      }
      set
      {
        SetProperty(ref _urlaubAusBridalorUebernehmenAb, value);
      }
    }

		public bool IsInBridalorNichtVorhandenenUrlaubLoeschen
    {
      get
      {
				return _isInBridalorNichtVorhandenenUrlaubLoeschen;
      }
      set
      {
				SetProperty(ref _isInBridalorNichtVorhandenenUrlaubLoeschen, value);
      }
    }

    public DateTime SonstigeFehlzeitenAusBridalorUebernehmenAb
    {
      get
      {
        return _sonstigeFehlzeitenAusBridalorUebernehmenAb;
      }
      set
      {
        SetProperty(ref _sonstigeFehlzeitenAusBridalorUebernehmenAb, value);
      }
    }

		/// <summary>
		/// Last of the three delete switches; like the other two, it is false after Clear and
		/// carries no serializer attribute.
		/// </summary>
		public bool IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen
    {
      get
      {
				return _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen;
      }
      set
      {
				SetProperty(ref _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen, value);
      }
    }

	}
}
