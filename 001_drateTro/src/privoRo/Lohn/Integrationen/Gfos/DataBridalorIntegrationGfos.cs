/*
 * Holds the settings of one GFOS integration as a bindable object. These are the connection values
 * (endpoint, token, mandant and the Rest* credentials), the switches and start dates for data
 * sync, the deletion flags, and a set of external keys. Every property writes its backing field
 * through the inherited SetProperty, so changes go through the base class and not straight into
 * the field. The constructor calls Clear, so a new instance and a cleared one hold the same
 * values. CopyFrom overwrites every property, either from another instance or from the first entry
 * of a list. Newtonsoft.Json attributes on the string properties and on DatenabgleichMonate decide
 * which values are written when an instance is serialized.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Integrationen.Gfos;

/// <summary>
/// Implements IIntegrationGatewayKrankheit and inherits ClearBezeichnung and a base CopyFrom from
/// BindableBaseBezeichnung. The members below cover only the GFOS part, so Clear and CopyFrom both
/// hand the inherited part to the base before handling their own properties.
/// </summary>
public class DataBridalorIntegrationGfos : BindableBaseBezeichnung, IIntegrationGatewayKrankheit
{
    /// <summary>
    /// Backing fields for the properties below. Apart from their initializers they are only touched
    /// inside their own property, so every change passes through SetProperty.
    /// </summary>
    private bool _isDatevPersonalnummerVerwenden;
    private int _fkBridalorMandantGruppeLfdNr;
    private int _bridalorIntegrationGfosLfdNr;
    private bool _isDatenabgleichBeiAufrufFehlzeitenseiten;
    private bool _isInBridalorNichtVorhandeneKrankheitenLoeschen;
    private bool _isInBridalorNichtVorhandenenUrlaubLoeschen;
    private bool _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen;
    private bool _isLoeschenArbeitsunfaehigkeitsbescheinigung;
    private bool _isLoeschenAuUngueltig;
    private bool _isLoeschenEauAbgelehnt;
    private bool _isLoeschenEauAngefordert;
    private bool _isLoeschenEauVorhanden;
    private bool _isLoeschenOhneBescheinigung;
    private bool _isStundenweiseKrankInGfosNichtLoeschen;
    private bool _isDatenabgleichBeimOnboarding;
    private bool _isDatenabgleichMitarbeiterstammdaten;
    private bool _isKostenstelleAusDatevUebernehmen;
    private bool _isAbteilungAusDatevUebernehmen;
    /// <summary>
    /// The four dates start at default(DateTime), which equals DateTime.MinValue, the same value
    /// Clear assigns. An unset date and a cleared one therefore look the same.
    /// </summary>
    private DateTime _datenabgleichAb;
    private DateTime _krankheitenAusBridalorUebernehmenAb;
    private DateTime _sonstigeFehlzeitenAusBridalorUebernehmenAb;
    private DateTime _urlaubAusBridalorUebernehmenAb;
    /// <summary>
    /// Strings start as empty, not null, matching both Clear and the DefaultValue("") attributes on
    /// their properties.
    /// </summary>
    private string _endPoint = "";
    private string _mandant = "";
    private string _restMandant = "";
    private string _restPasswort = "";
    private string _restPers = "";
    private string _restProgrammname = "";
    private string _restWerk = "";
    private string _token = "";
    /// <summary>
    /// Six is the default month count. The same 6 appears in Clear and in the DefaultValue
    /// attribute of DatenabgleichMonate. The JSON handling on that property compares against the
    /// attribute value, so if one of the three changes alone, a cleared instance no longer counts
    /// as default.
    /// </summary>
    private int _datenabgleichMonate = 6;
    /// <summary>
    /// Twelve external keys in K/K6 pairs, one pair for each name used by the six IsLoeschen flags
    /// (OhneBescheinigung, Arbeitsunfaehigkeitsbescheinigung, EauAngefordert, EauVorhanden,
    /// EauAbgelehnt, AuUngueltig). This class only stores them and never links a key to its flag.
    /// </summary>
    private string _schluesselExternArbeitsunfaehigkeitsbescheinigungK = "";
    private string _schluesselExternArbeitsunfaehigkeitsbescheinigungK6 = "";
    private string _schluesselExternAuUngueltigK = "";
    private string _schluesselExternAuUngueltigK6 = "";
    private string _schluesselExternEauAbgelehntK = "";
    private string _schluesselExternEauAbgelehntK6 = "";
    private string _schluesselExternEauAngefordertK = "";
    private string _schluesselExternEauAngefordertK6 = "";
    private string _schluesselExternEauVorhandenK = "";
    private string _schluesselExternEauVorhandenK6 = "";
    private string _schluesselExternOhneBescheinigungK = "";
    private string _schluesselExternOhneBescheinigungK6 = "";


    /// <summary>
    /// Calling Clear here, instead of relying on the field initializers alone, gives construction
    /// the same reset path as later resets. It also runs ClearBezeichnung for the base part.
    /// </summary>
    public DataBridalorIntegrationGfos()
    {
        Clear();
    }

    /// <summary>
    /// Resets every property declared in this class plus the inherited part. Each of the 43 fields
    /// gets the same value as its initializer: 0, false, an empty string, DateTime.MinValue, or 6
    /// for DatenabgleichMonate. A new property must be added both here and in CopyFrom, or a
    /// cleared or copied instance keeps a stale value.
    /// </summary>
    public void Clear()
    {
        // The inherited part goes first; it holds the members not declared in this class.
        ClearBezeichnung();

        BridalorIntegrationGfosLfdNr = 0;
        FkBridalorMandantGruppeLfdNr = 0;
        EndPoint = "";
        Token = "";
        Mandant = "";
        RestMandant = "";
        RestWerk = "";
        RestPers = "";
        RestPasswort = "";
        RestProgrammname = "";
        DatenabgleichAb = DateTime.MinValue;
        // Not zero: six matches the field initializer and the DefaultValue attribute of the
        // property.
        DatenabgleichMonate = 6;
        IsDatenabgleichBeiAufrufFehlzeitenseiten = false;
        IsDatevPersonalnummerVerwenden = false;
        IsInBridalorNichtVorhandeneKrankheitenLoeschen = false;
        IsInBridalorNichtVorhandenenUrlaubLoeschen = false;
        IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen = false;
        IsLoeschenArbeitsunfaehigkeitsbescheinigung = false;
        IsStundenweiseKrankInGfosNichtLoeschen = false;
        IsLoeschenAuUngueltig = false;
        IsLoeschenEauAbgelehnt = false;
        IsLoeschenEauAngefordert = false;
        IsLoeschenEauVorhanden = false;
        IsLoeschenOhneBescheinigung = false;
        IsDatenabgleichBeimOnboarding = false;
        IsDatenabgleichMitarbeiterstammdaten = false;
        IsKostenstelleAusDatevUebernehmen = false;
        IsAbteilungAusDatevUebernehmen = false;
        KrankheitenAusBridalorUebernehmenAb = DateTime.MinValue;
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
    /// Copies every property of this class from source, after the base class copies its own part. A
    /// null source does not throw; it resets this instance through Clear, so copying from nothing
    /// yields the defaults. Strings are immutable, so sharing the string values with source still
    /// leaves the two instances independent.
    /// </summary>
    public void CopyFrom(DataBridalorIntegrationGfos? source)
    {
        if (source == null)
        {
            Clear();
            return;
        }

        // Only reached with a non-null source. The base copies its own members, and the lines
        // below copy the GFOS ones in one pass through the setters.
        base.CopyFrom(source);

        BridalorIntegrationGfosLfdNr = source.BridalorIntegrationGfosLfdNr;
        FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
        EndPoint = source.EndPoint;
        Token = source.Token;
        Mandant = source.Mandant;
        RestMandant = source.RestMandant;
        RestWerk = source.RestWerk;
        RestPers = source.RestPers;
        RestPasswort = source.RestPasswort;
        RestProgrammname = source.RestProgrammname;
        DatenabgleichAb = source.DatenabgleichAb;
        DatenabgleichMonate = source.DatenabgleichMonate;
        IsDatenabgleichBeimOnboarding = source.IsDatenabgleichBeimOnboarding;
        IsDatenabgleichMitarbeiterstammdaten = source.IsDatenabgleichMitarbeiterstammdaten;
        IsDatenabgleichBeiAufrufFehlzeitenseiten = source.IsDatenabgleichBeiAufrufFehlzeitenseiten;
        IsDatevPersonalnummerVerwenden = source.IsDatevPersonalnummerVerwenden;
        IsInBridalorNichtVorhandeneKrankheitenLoeschen = source.IsInBridalorNichtVorhandeneKrankheitenLoeschen;
        IsInBridalorNichtVorhandenenUrlaubLoeschen = source.IsInBridalorNichtVorhandenenUrlaubLoeschen;
        IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen =
            source.IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen;
        IsLoeschenArbeitsunfaehigkeitsbescheinigung = source.IsLoeschenArbeitsunfaehigkeitsbescheinigung;
        IsStundenweiseKrankInGfosNichtLoeschen = source.IsStundenweiseKrankInGfosNichtLoeschen;
        IsLoeschenAuUngueltig = source.IsLoeschenAuUngueltig;
        IsLoeschenEauAbgelehnt = source.IsLoeschenEauAbgelehnt;
        IsLoeschenEauAngefordert = source.IsLoeschenEauAngefordert;
        IsLoeschenEauVorhanden = source.IsLoeschenEauVorhanden;
        IsLoeschenOhneBescheinigung = source.IsLoeschenOhneBescheinigung;
        IsKostenstelleAusDatevUebernehmen = source.IsKostenstelleAusDatevUebernehmen;
        IsAbteilungAusDatevUebernehmen = source.IsAbteilungAusDatevUebernehmen;
        KrankheitenAusBridalorUebernehmenAb = source.KrankheitenAusBridalorUebernehmenAb;
        SchluesselExternArbeitsunfaehigkeitsbescheinigungK = source.SchluesselExternArbeitsunfaehigkeitsbescheinigungK;
        SchluesselExternArbeitsunfaehigkeitsbescheinigungK6 =
            source.SchluesselExternArbeitsunfaehigkeitsbescheinigungK6;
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
    /// Takes only the first entry of the list and ignores the rest; a null or empty list resets
    /// through Clear. Example: a list of three settings objects makes this instance a copy of
    /// element 0. If element 0 is itself null, the single-object overload's null check turns the
    /// call into a Clear as well.
    /// </summary>
    public void CopyFrom(List<DataBridalorIntegrationGfos>? liste)
    {
        // The Count < 1 check guards liste[0], which would throw ArgumentOutOfRangeException on an
        // empty list.
        if (liste == null || liste.Count < 1)
        {
            Clear();
            return;
        }

        CopyFrom(liste[0]);
    }


    public int BridalorIntegrationGfosLfdNr
    {
        get => _bridalorIntegrationGfosLfdNr;
        set => SetProperty(ref _bridalorIntegrationGfosLfdNr, value);
    }

    public int FkBridalorMandantGruppeLfdNr
    {
        get => _fkBridalorMandantGruppeLfdNr;
        set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
    }

    /// <summary>
    /// Include writes the value into serialized JSON even when it equals the declared default of an
    /// empty string. It overrides a serializer-wide setting that would drop default values. The
    /// same pair of attributes is repeated on every string property below.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string EndPoint
    {
        get => _endPoint;
        set => SetProperty(ref _endPoint, value);
    }

    /// <summary>
    /// Serialized like the other strings, so an empty token is written as an empty string and not
    /// left out.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string Token
    {
        get => _token;
        set => SetProperty(ref _token, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string Mandant
    {
        get => _mandant;
        set => SetProperty(ref _mandant, value);
    }

    /// <summary>
    /// Unlike the strings, the bool properties carry no JSON attributes. Whether a false value is
    /// written therefore depends on the serializer's own DefaultValueHandling setting.
    /// </summary>
    public bool IsDatevPersonalnummerVerwenden
    {
        get => _isDatevPersonalnummerVerwenden;
        set => SetProperty(ref _isDatevPersonalnummerVerwenden, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string RestMandant
    {
        get => _restMandant;
        set => SetProperty(ref _restMandant, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string RestWerk
    {
        get => _restWerk;
        set => SetProperty(ref _restWerk, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string RestPers
    {
        get => _restPers;
        set => SetProperty(ref _restPers, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string RestPasswort
    {
        get => _restPasswort;
        set => SetProperty(ref _restPasswort, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string RestProgrammname
    {
        get => _restProgrammname;
        set => SetProperty(ref _restProgrammname, value);
    }

    public bool IsDatenabgleichBeiAufrufFehlzeitenseiten
    {
        get => _isDatenabgleichBeiAufrufFehlzeitenseiten;
        set => SetProperty(ref _isDatenabgleichBeiAufrufFehlzeitenseiten, value);
    }

    /// <summary>
    /// No JSON attribute here either. After Clear the value is DateTime.MinValue, and it is written
    /// or left out according to the serializer's default handling.
    /// </summary>
    public DateTime DatenabgleichAb
    {
        get => _datenabgleichAb;
        set => SetProperty(ref _datenabgleichAb, value);
    }

    /// <summary>
    /// Ignore drops the value from JSON when it equals the DefaultValue of 6, so a stored 6 and a
    /// missing value look the same. When JSON without this property is read, the 6 set by the
    /// constructor's Clear stays. A value of 12 is written and read back as 12.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
    [System.ComponentModel.DefaultValue(6)]
    public int DatenabgleichMonate
    {
        get => _datenabgleichMonate;
        set => SetProperty(ref _datenabgleichMonate, value);
    }

    /// <summary>
    /// First of the six K keys. Each has a matching K6 key further down, and both halves of a pair
    /// are reset in Clear and copied in CopyFrom.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string SchluesselExternOhneBescheinigungK
    {
        get => _schluesselExternOhneBescheinigungK;
        set => SetProperty(ref _schluesselExternOhneBescheinigungK, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string SchluesselExternArbeitsunfaehigkeitsbescheinigungK
    {
        get => _schluesselExternArbeitsunfaehigkeitsbescheinigungK;
        set => SetProperty(ref _schluesselExternArbeitsunfaehigkeitsbescheinigungK, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string SchluesselExternEauAngefordertK
    {
        get => _schluesselExternEauAngefordertK;
        set => SetProperty(ref _schluesselExternEauAngefordertK, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string SchluesselExternEauVorhandenK
    {
        get => _schluesselExternEauVorhandenK;
        set => SetProperty(ref _schluesselExternEauVorhandenK, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string SchluesselExternEauAbgelehntK
    {
        get => _schluesselExternEauAbgelehntK;
        set => SetProperty(ref _schluesselExternEauAbgelehntK, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string SchluesselExternAuUngueltigK
    {
        get => _schluesselExternAuUngueltigK;
        set => SetProperty(ref _schluesselExternAuUngueltigK, value);
    }

    /// <summary>
    /// The K6 counterparts of the K keys above, in the same order: OhneBescheinigung,
    /// Arbeitsunfaehigkeitsbescheinigung, EauAngefordert, EauVorhanden, EauAbgelehnt, AuUngueltig.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string SchluesselExternOhneBescheinigungK6
    {
        get => _schluesselExternOhneBescheinigungK6;
        set => SetProperty(ref _schluesselExternOhneBescheinigungK6, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string SchluesselExternArbeitsunfaehigkeitsbescheinigungK6
    {
        get => _schluesselExternArbeitsunfaehigkeitsbescheinigungK6;
        set => SetProperty(ref _schluesselExternArbeitsunfaehigkeitsbescheinigungK6, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string SchluesselExternEauAngefordertK6
    {
        get => _schluesselExternEauAngefordertK6;
        set => SetProperty(ref _schluesselExternEauAngefordertK6, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string SchluesselExternEauVorhandenK6
    {
        get => _schluesselExternEauVorhandenK6;
        set => SetProperty(ref _schluesselExternEauVorhandenK6, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string SchluesselExternEauAbgelehntK6
    {
        get => _schluesselExternEauAbgelehntK6;
        set => SetProperty(ref _schluesselExternEauAbgelehntK6, value);
    }

    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
    [System.ComponentModel.DefaultValue("")]
    public string SchluesselExternAuUngueltigK6
    {
        get => _schluesselExternAuUngueltigK6;
        set => SetProperty(ref _schluesselExternAuUngueltigK6, value);
    }

    /// <summary>
    /// Six deletion flags, one for each key pair name, all false after Clear. They are plain
    /// settings, and nothing in this class acts on them.
    /// </summary>
    public bool IsLoeschenOhneBescheinigung
    {
        get => _isLoeschenOhneBescheinigung;
        set => SetProperty(ref _isLoeschenOhneBescheinigung, value);
    }

    public bool IsLoeschenArbeitsunfaehigkeitsbescheinigung
    {
        get => _isLoeschenArbeitsunfaehigkeitsbescheinigung;
        set => SetProperty(ref _isLoeschenArbeitsunfaehigkeitsbescheinigung, value);
    }

    public bool IsLoeschenEauAngefordert
    {
        get => _isLoeschenEauAngefordert;
        set => SetProperty(ref _isLoeschenEauAngefordert, value);
    }

    public bool IsLoeschenEauVorhanden
    {
        get => _isLoeschenEauVorhanden;
        set => SetProperty(ref _isLoeschenEauVorhanden, value);
    }

    public bool IsLoeschenEauAbgelehnt
    {
        get => _isLoeschenEauAbgelehnt;
        set => SetProperty(ref _isLoeschenEauAbgelehnt, value);
    }

    public bool IsLoeschenAuUngueltig
    {
        get => _isLoeschenAuUngueltig;
        set => SetProperty(ref _isLoeschenAuUngueltig, value);
    }

    /// <summary>
    /// Each of the three categories (Krankheiten, Urlaub, SonstigeFehlzeiten) has a start date with
    /// its deletion switch declared right after it. The dates are DateTime.MinValue after Clear.
    /// </summary>
    public DateTime KrankheitenAusBridalorUebernehmenAb
    {
        get => _krankheitenAusBridalorUebernehmenAb;
        set => SetProperty(ref _krankheitenAusBridalorUebernehmenAb, value);
    }

    public bool IsInBridalorNichtVorhandeneKrankheitenLoeschen
    {
        get => _isInBridalorNichtVorhandeneKrankheitenLoeschen;
        set => SetProperty(ref _isInBridalorNichtVorhandeneKrankheitenLoeschen, value);
    }

    public bool IsStundenweiseKrankInGfosNichtLoeschen
    {
        get => _isStundenweiseKrankInGfosNichtLoeschen;
        set => SetProperty(ref _isStundenweiseKrankInGfosNichtLoeschen, value);
    }

    public DateTime UrlaubAusBridalorUebernehmenAb
    {
        get => _urlaubAusBridalorUebernehmenAb;
        set => SetProperty(ref _urlaubAusBridalorUebernehmenAb, value);
    }

    public bool IsInBridalorNichtVorhandenenUrlaubLoeschen
    {
        get => _isInBridalorNichtVorhandenenUrlaubLoeschen;
        set => SetProperty(ref _isInBridalorNichtVorhandenenUrlaubLoeschen, value);
    }

    public DateTime SonstigeFehlzeitenAusBridalorUebernehmenAb
    {
        get => _sonstigeFehlzeitenAusBridalorUebernehmenAb;
        set => SetProperty(ref _sonstigeFehlzeitenAusBridalorUebernehmenAb, value);
    }

    public bool IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen
    {
        get => _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen;
        set => SetProperty(ref _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen, value);
    }

    /// <summary>
    /// The remaining switches are false in both the field initializer and Clear, so an instance
    /// copied from a null source has all of them off.
    /// </summary>
    public bool IsDatenabgleichBeimOnboarding
    {
        get => _isDatenabgleichBeimOnboarding;
        set => SetProperty(ref _isDatenabgleichBeimOnboarding, value);
    }

    public bool IsDatenabgleichMitarbeiterstammdaten
    {
        get => _isDatenabgleichMitarbeiterstammdaten;
        set => SetProperty(ref _isDatenabgleichMitarbeiterstammdaten, value);
    }

    public bool IsKostenstelleAusDatevUebernehmen
    {
        get => _isKostenstelleAusDatevUebernehmen;
        set => SetProperty(ref _isKostenstelleAusDatevUebernehmen, value);
    }

    public bool IsAbteilungAusDatevUebernehmen
    {
        get => _isAbteilungAusDatevUebernehmen;
        set => SetProperty(ref _isAbteilungAusDatevUebernehmen, value);
    }
}
