/*
 * Holds the settings of one Bridalor–Personio link as private fields behind setters that all go
 * through SetProperty, and is read and written with Json.NET. Three enums fix the choices for
 * leading system, master-data sync mode and employee matching criterion, and each enum has a
 * static list that pairs every value with a display key. Clear puts every setting to its start
 * value, and both CopyFrom overloads fall back to Clear when they are given nothing to copy. The
 * settings fall into general sync options, sick-leave keys and delete flags, and the take-over
 * start dates and delete flags for sick leave, vacation and other absences.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

using privoRo.Global;

namespace privoRo.Lohn.Integrationen.Personio
{
  /// <summary>
  /// Settings record for one link between Bridalor and Personio. The constructor runs Clear, so a
  /// fresh instance and a JSON document that lacks a key both start from the same defaults. Keep
  /// Clear, the DefaultValue attributes and CopyFrom in step whenever a setting is added.
  /// </summary>
  public class DataBridalorIntegrationPersonio : BindableBaseBezeichnung, IIntegrationGatewayKrankheit
  {
    #region Enums

    #region "eFuehrendesSystem"

    /// <summary>
    /// Member order fixes the underlying values: Bridalor is 0 and Personio is 1. Bridalor is
    /// therefore also default(eFuehrendesSystem), the value the field holds before Clear runs, and
    /// it matches both Clear and the DefaultValue attribute.
    /// </summary>
    public enum eFuehrendesSystem
    {
      Bridalor,
      Personio
    }

    /// <summary>
    /// The expression body builds a new list on every read, so a caller can change the returned
    /// list without affecting later reads. Entries appear in enum order.
    /// </summary>
    [JsonIgnore]
    public static List<DataCombobox<eFuehrendesSystem>> TableFuehrendesSystem =>
    [
      new DataCombobox<eFuehrendesSystem>
      ()
      {
        // Wert holds the enum value itself, and BezeichnungKey is the fixed string "Combobox-"
        // followed by the member name, so Bridalor gets "Combobox-Bridalor". Every entry in all
        // three tables follows this pattern.
        Wert           = eFuehrendesSystem.Bridalor,
        BezeichnungKey = "Combobox-Bridalor"
      },
      new DataCombobox<eFuehrendesSystem>
      ()
      {
        Wert           = eFuehrendesSystem.Personio,
        BezeichnungKey = "Combobox-Personio"
      },
    ];

    #endregion

    #region "eStammdatenAbgleichen"

    /// <summary>
    /// Values run from KeinAbgleich = 0 to OnlineUndBatch = 3. KeinAbgleich, value 0, is the type's
    /// default and also the start value set by Clear and by DefaultValue.
    /// </summary>
    public enum eStammdatenAbgleichen
    {
      KeinAbgleich,
      Online,
      Batch,
      /// <summary>
      /// OnlineUndBatch is its own member with value 3, not a combination of flags; the enum has no
      /// [Flags]. Online | Batch gives 3 only as a number, so a test for both modes has to compare
      /// against OnlineUndBatch itself.
      /// </summary>
      OnlineUndBatch
    }

    /// <summary>
    /// Same pattern as TableFuehrendesSystem: a fresh list on every read, with four entries in enum
    /// order.
    /// </summary>
    [JsonIgnore]
    public static List<DataCombobox<eStammdatenAbgleichen>> TableStammdatenAbgleichen =>
    [
      new DataCombobox<eStammdatenAbgleichen>
      ()
      {
        Wert           = eStammdatenAbgleichen.KeinAbgleich,
        BezeichnungKey = "Combobox-KeinAbgleich"
      },
      new DataCombobox<eStammdatenAbgleichen>
      ()
      {
        Wert           = eStammdatenAbgleichen.Online,
        BezeichnungKey = "Combobox-Online"
      },
      new DataCombobox<eStammdatenAbgleichen>
      ()
      {
        Wert           = eStammdatenAbgleichen.Batch,
        BezeichnungKey = "Combobox-Batch"
      },
      new DataCombobox<eStammdatenAbgleichen>
      ()
      {
        Wert           = eStammdatenAbgleichen.OnlineUndBatch,
        BezeichnungKey = "Combobox-OnlineUndBatch"
      }
    ];

    #endregion

    #region "eKriteriumAbgleichMitarbeiter"

    /// <summary>
    /// Values: PersonalnummerFormat00000 = 0, PersonalnummerFormat0 = 1, BetrieblicheEmailAdresse =
    /// 2, BetrieblicheEmailAdresseWennPersonalnummerLeer = 3, PersonalnummerFormat0000 = 4.
    /// PersonalnummerFormat0000 comes last, so its number does not follow its place among the other
    /// Personalnummer members, and inserting a member before it would shift its value.
    /// </summary>
    public enum eKriteriumAbgleichMitarbeiter
    {
      /// <summary>
      /// Value 0 makes this member the type default, and it is also the start value in Clear and
      /// the DefaultValue of KriteriumAbgleichMitarbeiter.
      /// </summary>
      PersonalnummerFormat00000,
      PersonalnummerFormat0,
      BetrieblicheEmailAdresse,
      /// <summary>
      /// A separate member (3) from BetrieblicheEmailAdresse (2), so a comparison against one of
      /// them never matches the other.
      /// </summary>
      BetrieblicheEmailAdresseWennPersonalnummerLeer,
      PersonalnummerFormat0000
    }

    /// <summary>
    /// A fresh list on every read, with five entries in the same order as the enum, so
    /// PersonalnummerFormat0000 comes last here as well.
    /// </summary>
    public static List<DataCombobox<eKriteriumAbgleichMitarbeiter>> TableKriteriumAbgleichMitarbeiter =>
    [
      new DataCombobox<eKriteriumAbgleichMitarbeiter>
      ()
      {
        Wert           = eKriteriumAbgleichMitarbeiter.PersonalnummerFormat00000,
        BezeichnungKey = "Combobox-PersonalnummerFormat00000"
      },
      new DataCombobox<eKriteriumAbgleichMitarbeiter>
      ()
      {
        Wert           = eKriteriumAbgleichMitarbeiter.PersonalnummerFormat0,
        BezeichnungKey = "Combobox-PersonalnummerFormat0"
      },
      new DataCombobox<eKriteriumAbgleichMitarbeiter>
      ()
      {
        Wert           = eKriteriumAbgleichMitarbeiter.BetrieblicheEmailAdresse,
        BezeichnungKey = "Combobox-BetrieblicheEmailAdresse"
      },
      new DataCombobox<eKriteriumAbgleichMitarbeiter>
      ()
      {
        Wert           = eKriteriumAbgleichMitarbeiter.BetrieblicheEmailAdresseWennPersonalnummerLeer,
        BezeichnungKey = "Combobox-BetrieblicheEmailAdresseWennPersonalnummerLeer"
      },
      new DataCombobox<eKriteriumAbgleichMitarbeiter>
      ()
      {
        Wert           = eKriteriumAbgleichMitarbeiter.PersonalnummerFormat0000,
        BezeichnungKey = "Combobox-PersonalnummerFormat0000"
      }
    ];

    #endregion

    #endregion

    #region Felder

    /// <summary>
    /// Both int fields start at 0 and Clear also sets 0. Neither property carries DefaultValue, so
    /// a JSON document without their keys leaves whatever value the instance held before reading.
    /// </summary>
    int _bridalorIntegrationPersonioLfdNr;
    int _fkBridalorMandantGruppeLfdNr;

    #region Allgemein

    /// <summary>
    /// The enum fields start at their member 0, and Clear sets each one to the same value that the
    /// property's DefaultValue names.
    /// </summary>
    eFuehrendesSystem _fuehrendesSystem;
    eStammdatenAbgleichen _stammdatenAbgleichen;
    eKriteriumAbgleichMitarbeiter _kriteriumAbgleichMitarbeiter;
    /// <summary>
    /// Clear sets 0 here and there is no DefaultValue, whereas _mitarbeiternummerSynchronisierenBis
    /// gets 99999 from both Clear and DefaultValue. After Clear the pair therefore reads Von = 0,
    /// Bis = 99999.
    /// </summary>
    int _mitarbeiternummerSynchronisierenVon;
    int _mitarbeiternummerSynchronisierenBis;
    /// <summary>
    /// Plain flags: false after Clear, and none of their properties has DefaultValue, so for keys
    /// absent from JSON only the constructor's Clear decides their value.
    /// </summary>
    bool _isDokumenteAbgleichen;
    bool _isNeuanlageMitarbeiterInPersonio;
    bool _isDokumentennameKonventionPersonio;
    bool _isBetrieblichePersonalnummerVerwenden;
    bool _isDatenabgleichBeimOnboarding;
    bool _isNeuanlageInPersonioPrivateEmail;
    /// <summary>
    /// Clear and DefaultValue("") both give the empty string, so after construction, or after
    /// reading JSON that lacks the key, this field holds "" rather than null.
    /// </summary>
    string _clientId;
    string _clientSecret;

    #endregion

    #region Krankheiten
    /// <summary>
    /// The K and K6 strings form parallel sets with one key of each kind per sick-leave case
    /// (OhneBescheinigung, Arbeitsunfaehigkeitsbescheinigung, EauAngefordert, EauVorhanden,
    /// EauAbgelehnt, AuUngueltig), six per set. Each one starts as "" in Clear and in its
    /// DefaultValue.
    /// </summary>
    string _schluesselExternOhneBescheinigungK;
    string _schluesselExternArbeitsunfaehigkeitsbescheinigungK;
    string _schluesselExternEauAngefordertK;
    string _schluesselExternEauVorhandenK;
    string _schluesselExternEauAbgelehntK;

    string _schluesselExternOhneBescheinigungK6;
    string _schluesselExternArbeitsunfaehigkeitsbescheinigungK6;
    string _schluesselExternEauAngefordertK6;
    string _schluesselExternEauVorhandenK6;
    string _schluesselExternEauAbgelehntK6;
    /// <summary>
    /// The AuUngueltig pair comes after the K6 block but follows the same K and K6 pattern as the
    /// five cases above.
    /// </summary>
    string _schluesselExternAuUngueltigK;
    string _schluesselExternAuUngueltigK6;

    /// <summary>
    /// One delete flag per sick-leave case, named like the six key pairs. All of them start false
    /// and none has a DefaultValue attribute.
    /// </summary>
    bool _isLoeschenOhneBescheinigung;
    bool _isLoeschenArbeitsunfaehigkeitsbescheinigung;
    bool _isLoeschenEauAngefordert;
    bool _isLoeschenEauVorhanden;
    bool _isLoeschenEauAbgelehnt;
    bool _isLoeschenAuUngueltig;

    /// <summary>
    /// Start date from which sick leave is taken over from Bridalor. Clear sets DateTime.MinValue,
    /// so with no date set there is no lower limit.
    /// </summary>
    DateTime _krankheitenAusBridalorUebernehmenAb;
    /// <summary>
    /// False after Clear, like its counterparts for vacation and other absences.
    /// </summary>
    bool _isInBridalorNichtVorhandeneKrankheitenLoeschen;
    bool _isStundenweiseKrankInPersonioNichtLoeschen;

    #endregion

    #region Urlaub

    /// <summary>
    /// As with the sick-leave date, Clear sets DateTime.MinValue and there is no DefaultValue, so a
    /// new instance read from JSON without this key keeps MinValue.
    /// </summary>
    DateTime _urlaubAusBridalorUebernehmenAb;
    bool _isInBridalorNichtVorhandenenUrlaubLoeschen;

    #endregion

    #region Sonstige Fehlzeiten

    /// <summary>
    /// Same start value and JSON handling as the vacation date: DateTime.MinValue from Clear, with
    /// no DefaultValue attribute.
    /// </summary>
    DateTime _sonstigeFehlzeitenAusBridalorUebernehmenAb;
    bool _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen;

    #endregion

    #endregion

    #region Properties

    #region (int) BridalorIntegrationPersonioLfdNr
    public int BridalorIntegrationPersonioLfdNr
    {
      get { return _bridalorIntegrationPersonioLfdNr; }
      set { SetProperty(ref _bridalorIntegrationPersonioLfdNr, value); }
    }
    #endregion
    #region (int) FkBridalorMandantGruppeLfdNr
    public int FkBridalorMandantGruppeLfdNr
    {
      get { return _fkBridalorMandantGruppeLfdNr; }
      set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
    }
    #endregion

    #region (string) ClientId
    /// <summary>
    /// With Populate, Json.NET writes "" into this property when the key is missing, which matches
    /// Clear. On writing, the key is still emitted even when it holds "", because Populate alone
    /// does not include the Ignore flag.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string ClientId
    {
      get { return _clientId; }
      set { SetProperty(ref _clientId, value); }
    }
    #endregion
    #region (string) ClientSecret
    /// <summary>
    /// Same default handling as ClientId: "" for a missing key, and the key is still written when
    /// empty.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string ClientSecret
    {
      get { return _clientSecret; }
      set { SetProperty(ref _clientSecret, value); }
    }
    #endregion
    #region (eFuehrendesSystem) FuehrendesSystem
    /// <summary>
    /// A missing key loads Bridalor as the leading system. This must stay equal to the value set in
    /// Clear.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue(eFuehrendesSystem.Bridalor)]
    public eFuehrendesSystem FuehrendesSystem
    {
      get { return _fuehrendesSystem; }
      set { SetProperty(ref _fuehrendesSystem, value); }
    }
    #endregion

    #region (eStammdatenAbgleichen) StammdatenAbgleichen
    /// <summary>
    /// The DefaultValue names KeinAbgleich, which equals Clear's value and the enum's member 0.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue(eStammdatenAbgleichen.KeinAbgleich)]
    public eStammdatenAbgleichen StammdatenAbgleichen
    {
      get { return _stammdatenAbgleichen; }
      set { SetProperty(ref _stammdatenAbgleichen, value); }
    }
    #endregion

    #region (bool) IsDokumenteAbgleichen
    /// <summary>
    /// A plain bool property without DefaultValue: a JSON document missing this key leaves the
    /// value the instance had before reading.
    /// </summary>
    public bool IsDokumenteAbgleichen
    {
      get { return _isDokumenteAbgleichen; }
      set { SetProperty(ref _isDokumenteAbgleichen, value); }
    }
    #endregion
    #region (bool) IsBetrieblichePersonalnummerVerwenden
    public bool IsBetrieblichePersonalnummerVerwenden
    {
      get { return _isBetrieblichePersonalnummerVerwenden; }
      set { SetProperty(ref _isBetrieblichePersonalnummerVerwenden, value); }
    }
    #endregion
    #region (bool) IsDokumentennameKonventionPersonio
    public bool IsDokumentennameKonventionPersonio
    {
      get { return _isDokumentennameKonventionPersonio; }
      set { SetProperty(ref _isDokumentennameKonventionPersonio, value); }
    }
    #endregion
    #region (bool) IsNeuanlageMitarbeiterInPersonio
    public bool IsNeuanlageMitarbeiterInPersonio
    {
      get { return _isNeuanlageMitarbeiterInPersonio; }
      set { SetProperty(ref _isNeuanlageMitarbeiterInPersonio, value); }
    }
    #endregion
    #region (bool) IsNeuanlageInPersonioPrivateEmail
    public bool IsNeuanlageInPersonioPrivateEmail
    {
      get { return _isNeuanlageInPersonioPrivateEmail; }
      set { SetProperty(ref _isNeuanlageInPersonioPrivateEmail, value); }
    }
    #endregion
    #region (bool) IsDatenabgleichBeimOnboarding
    public bool IsDatenabgleichBeimOnboarding
    {
      get { return _isDatenabgleichBeimOnboarding; }
      set { SetProperty(ref _isDatenabgleichBeimOnboarding, value); }
    }
    #endregion

    #region (int) MitarbeiternummerSynchronisierenVon
    /// <summary>
    /// Unlike MitarbeiternummerSynchronisierenBis, this property has no DefaultValue, so a missing
    /// key keeps the prior value, which is 0 on a fresh instance.
    /// </summary>
    public int MitarbeiternummerSynchronisierenVon
    {
      get { return _mitarbeiternummerSynchronisierenVon; }
      set { SetProperty(ref _mitarbeiternummerSynchronisierenVon, value); }
    }
    #endregion
    #region (int) MitarbeiternummerSynchronisierenBis
    /// <summary>
    /// Populate writes 99999 when the key is absent, the same number that Clear sets. If one
    /// changed without the other, a record created in code and one loaded without this key would
    /// start from different upper values.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue(99999)]
    public int MitarbeiternummerSynchronisierenBis
    {
      get { return _mitarbeiternummerSynchronisierenBis; }
      set { SetProperty(ref _mitarbeiternummerSynchronisierenBis, value); }
    }
    #endregion
    #region (eKriteriumAbgleichMitarbeiter) KriteriumAbgleichMitarbeiter
    /// <summary>
    /// The DefaultValue is PersonalnummerFormat00000, value 0, matching Clear.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue(eKriteriumAbgleichMitarbeiter.PersonalnummerFormat00000)]
    public eKriteriumAbgleichMitarbeiter KriteriumAbgleichMitarbeiter
    {
      get { return _kriteriumAbgleichMitarbeiter; }
      set { SetProperty(ref _kriteriumAbgleichMitarbeiter, value); }
    }
    #endregion

    #region (string) SchluesselExternOhneBescheinigungK
    /// <summary>
    /// Populate fills in "" for a missing key, and the same holds for every SchluesselExtern
    /// property that follows, both K and K6.
    /// </summary>
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string SchluesselExternOhneBescheinigungK
    {
      get { return _schluesselExternOhneBescheinigungK; }
      set { SetProperty(ref _schluesselExternOhneBescheinigungK, value); }
    }
    #endregion
    #region (string) SchluesselExternArbeitsunfaehigkeitsbescheinigungK
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string SchluesselExternArbeitsunfaehigkeitsbescheinigungK
    {
      get { return _schluesselExternArbeitsunfaehigkeitsbescheinigungK; }
      set { SetProperty(ref _schluesselExternArbeitsunfaehigkeitsbescheinigungK, value); }
    }
    #endregion
    #region (string) SchluesselExternEauAngefordertK
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string SchluesselExternEauAngefordertK
    {
      get { return _schluesselExternEauAngefordertK; }
      set { SetProperty(ref _schluesselExternEauAngefordertK, value); }
    }
    #endregion
    #region (string) SchluesselExternEauVorhandenK
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string SchluesselExternEauVorhandenK
    {
      get { return _schluesselExternEauVorhandenK; }
      set { SetProperty(ref _schluesselExternEauVorhandenK, value); }
    }
    #endregion
    #region (string) SchluesselExternEauAbgelehntK
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string SchluesselExternEauAbgelehntK
    {
      get { return _schluesselExternEauAbgelehntK; }
      set { SetProperty(ref _schluesselExternEauAbgelehntK, value); }
    }
    #endregion
    #region (string) SchluesselExternAuUngueltigK
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string SchluesselExternAuUngueltigK
    {
      get { return _schluesselExternAuUngueltigK; }
      set { SetProperty(ref _schluesselExternAuUngueltigK, value); }
    }
    #endregion
    #region (string) SchluesselExternOhneBescheinigungK6
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string SchluesselExternOhneBescheinigungK6
    {
      get { return _schluesselExternOhneBescheinigungK6; }
      set { SetProperty(ref _schluesselExternOhneBescheinigungK6, value); }
    }
    #endregion
    #region (string) SchluesselExternArbeitsunfaehigkeitsbescheinigungK6
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string SchluesselExternArbeitsunfaehigkeitsbescheinigungK6
    {
      get { return _schluesselExternArbeitsunfaehigkeitsbescheinigungK6; }
      set { SetProperty(ref _schluesselExternArbeitsunfaehigkeitsbescheinigungK6, value); }
    }
    #endregion
    #region (string) SchluesselExternEauAngefordertK6
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string SchluesselExternEauAngefordertK6
    {
      get { return _schluesselExternEauAngefordertK6; }
      set { SetProperty(ref _schluesselExternEauAngefordertK6, value); }
    }
    #endregion
    #region (string) SchluesselExternEauVorhandenK6
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string SchluesselExternEauVorhandenK6
    {
      get { return _schluesselExternEauVorhandenK6; }
      set { SetProperty(ref _schluesselExternEauVorhandenK6, value); }
    }
    #endregion
    #region (string) SchluesselExternEauAbgelehntK6
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string SchluesselExternEauAbgelehntK6
    {
      get { return _schluesselExternEauAbgelehntK6; }
      set { SetProperty(ref _schluesselExternEauAbgelehntK6, value); }
    }
    #endregion
    #region (string) SchluesselExternAuUngueltigK6
    [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate), DefaultValue("")]
    public string SchluesselExternAuUngueltigK6
    {
      get { return _schluesselExternAuUngueltigK6; }
      set { SetProperty(ref _schluesselExternAuUngueltigK6, value); }
    }
    #endregion

    #region (bool) IsLoeschenOhneBescheinigung
    /// <summary>
    /// No DefaultValue, so like every IsLoeschen flag it is false on a loaded record only because
    /// the constructor's Clear already set it.
    /// </summary>
    public bool IsLoeschenOhneBescheinigung
    {
      get { return _isLoeschenOhneBescheinigung; }
      set { SetProperty(ref _isLoeschenOhneBescheinigung, value); }
    }
    #endregion
    #region (bool) IsLoeschenArbeitsunfaehigkeitsbescheinigung
    public bool IsLoeschenArbeitsunfaehigkeitsbescheinigung
    {
      get { return _isLoeschenArbeitsunfaehigkeitsbescheinigung; }
      set { SetProperty(ref _isLoeschenArbeitsunfaehigkeitsbescheinigung, value); }
    }
    #endregion
    #region (bool) IsLoeschenEauAngefordert
    public bool IsLoeschenEauAngefordert
    {
      get { return _isLoeschenEauAngefordert; }
      set { SetProperty(ref _isLoeschenEauAngefordert, value); }
    }
    #endregion
    #region (bool) IsLoeschenEauVorhanden
    public bool IsLoeschenEauVorhanden
    {
      get { return _isLoeschenEauVorhanden; }
      set { SetProperty(ref _isLoeschenEauVorhanden, value); }
    }
    #endregion
    #region (bool) IsLoeschenEauAbgelehnt
    public bool IsLoeschenEauAbgelehnt
    {
      get { return _isLoeschenEauAbgelehnt; }
      set { SetProperty(ref _isLoeschenEauAbgelehnt, value); }
    }
    #endregion
    #region (bool) IsLoeschenAuUngueltig
    public bool IsLoeschenAuUngueltig
    {
      get { return _isLoeschenAuUngueltig; }
      set { SetProperty(ref _isLoeschenAuUngueltig, value); }
    }
    #endregion

    #region (DateTime) KrankheitenAusBridalorUebernehmenAb
    /// <summary>
    /// The three take-over date properties carry no DefaultValue. A document without the key keeps
    /// the DateTime.MinValue that Clear set on the new instance.
    /// </summary>
    public DateTime KrankheitenAusBridalorUebernehmenAb
    {
      get { return _krankheitenAusBridalorUebernehmenAb; }
      set { SetProperty(ref _krankheitenAusBridalorUebernehmenAb, value); }
    }
    #endregion
    #region (bool) IsInBridalorNichtVorhandeneKrankheitenLoeschen
    public bool IsInBridalorNichtVorhandeneKrankheitenLoeschen
    {
      get { return _isInBridalorNichtVorhandeneKrankheitenLoeschen; }
      set { SetProperty(ref _isInBridalorNichtVorhandeneKrankheitenLoeschen, value); }
    }
    #endregion
    #region (bool) IsStundenweiseKrankInPersonioNichtLoeschen
    public bool IsStundenweiseKrankInPersonioNichtLoeschen
    {
      get { return _isStundenweiseKrankInPersonioNichtLoeschen; }
      set { SetProperty(ref _isStundenweiseKrankInPersonioNichtLoeschen, value); }
    }
    #endregion

    #region (DateTime) UrlaubAusBridalorUebernehmenAb
    /// <summary>
    /// Same handling as KrankheitenAusBridalorUebernehmenAb: DateTime.MinValue from Clear, with no
    /// DefaultValue attribute.
    /// </summary>
    public DateTime UrlaubAusBridalorUebernehmenAb
    {
      get { return _urlaubAusBridalorUebernehmenAb; }
      set { SetProperty(ref _urlaubAusBridalorUebernehmenAb, value); }
    }
    #endregion
    #region (bool) IsInBridalorNichtVorhandenenUrlaubLoeschen
    public bool IsInBridalorNichtVorhandenenUrlaubLoeschen
    {
      get { return _isInBridalorNichtVorhandenenUrlaubLoeschen; }
      set { SetProperty(ref _isInBridalorNichtVorhandenenUrlaubLoeschen, value); }
    }
    #endregion

    #region (DateTime) SonstigeFehlzeitenAusBridalorUebernehmenAb
    /// <summary>
    /// Same handling as the other two take-over dates.
    /// </summary>
    public DateTime SonstigeFehlzeitenAusBridalorUebernehmenAb
    {
      get { return _sonstigeFehlzeitenAusBridalorUebernehmenAb; }
      set { SetProperty(ref _sonstigeFehlzeitenAusBridalorUebernehmenAb, value); }
    }
    #endregion
    #region (bool) IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen
    public bool IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen
    {
      get { return _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen; }
      set { SetProperty(ref _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen, value); }
    }
    #endregion

    #endregion

    #region Konstruktoren und Methoden

    /// <summary>
    /// Calling Clear here gives every field, including the base part reset by ClearBezeichnung, its
    /// start value before Json.NET or a caller sets anything. Json.NET uses this public
    /// parameterless constructor when it creates the object.
    /// </summary>
    public DataBridalorIntegrationPersonio()
    {
      Clear();
    }

    /// <summary>
    /// Assigns through the properties rather than the fields, so each reset runs through
    /// SetProperty like any other change. The start values are 0, "", false, DateTime.MinValue,
    /// Bridalor, KeinAbgleich and PersonalnummerFormat00000, with 99999 for
    /// MitarbeiternummerSynchronisierenBis.
    /// </summary>
    public void Clear()
    {
      // Resets the base part first. This makes Clear a full reset and mirrors CopyFrom, which
      // starts with base.CopyFrom.
      ClearBezeichnung();
      BridalorIntegrationPersonioLfdNr          = 0;
      FkBridalorMandantGruppeLfdNr              = 0;
      ClientId                                  = "";
      ClientSecret                              = "";
      FuehrendesSystem                          = eFuehrendesSystem.Bridalor;
      StammdatenAbgleichen                      = eStammdatenAbgleichen.KeinAbgleich;
      IsDokumenteAbgleichen                     = false;
      IsDokumentennameKonventionPersonio        = false;
      IsNeuanlageMitarbeiterInPersonio          = false;
      IsNeuanlageInPersonioPrivateEmail         = false;
      IsDatenabgleichBeimOnboarding             = false;
      IsBetrieblichePersonalnummerVerwenden     = false;
      MitarbeiternummerSynchronisierenVon       = 0;
      // 99999 is the only non-zero number among Clear's start values, and it is the same number as
      // the DefaultValue on MitarbeiternummerSynchronisierenBis.
      MitarbeiternummerSynchronisierenBis       = 99999;
      KriteriumAbgleichMitarbeiter              = eKriteriumAbgleichMitarbeiter.PersonalnummerFormat00000;
      IsInBridalorNichtVorhandeneKrankheitenLoeschen         = false;
      IsInBridalorNichtVorhandenenUrlaubLoeschen             = false;
      IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen  = false;
      IsLoeschenArbeitsunfaehigkeitsbescheinigung            = false;
      IsStundenweiseKrankInPersonioNichtLoeschen             = false;
      IsLoeschenAuUngueltig                                  = false;
      IsLoeschenEauAbgelehnt                                 = false;
      IsLoeschenEauAngefordert                               = false;
      IsLoeschenEauVorhanden                                 = false;
      IsLoeschenOhneBescheinigung                            = false;
      // All three take-over dates get DateTime.MinValue: this one here, and the vacation and
      // other-absence dates at the end of the method.
      KrankheitenAusBridalorUebernehmenAb                    = DateTime.MinValue;
      SchluesselExternArbeitsunfaehigkeitsbescheinigungK     = "";
      SchluesselExternArbeitsunfaehigkeitsbescheinigungK6    = "";
      SchluesselExternAuUngueltigK                           = "";
      SchluesselExternAuUngueltigK6                          = "";
      SchluesselExternEauAbgelehntK                          = "";
      SchluesselExternEauAbgelehntK6                         = "";
      SchluesselExternEauAngefordertK                        = "";
      SchluesselExternEauAngefordertK6                       = "";
      SchluesselExternEauVorhandenK                          = "";
      SchluesselExternEauVorhandenK6                         = "";
      SchluesselExternOhneBescheinigungK                     = "";
      SchluesselExternOhneBescheinigungK6                    = "";
      SonstigeFehlzeitenAusBridalorUebernehmenAb             = DateTime.MinValue;
      UrlaubAusBridalorUebernehmenAb                         = DateTime.MinValue;
    }

    /// <summary>
    /// A null source resets this instance through Clear instead of throwing, so CopyFrom(null) and
    /// Clear() leave the same state. Every setting declared here is a string, bool, int, DateTime
    /// or enum, so after the copy this instance shares no changeable object with source.
    /// </summary>
    public void CopyFrom(DataBridalorIntegrationPersonio source)
    {
      if (source == null)
      {
        Clear();
        return;
      }
      // Runs before the settings declared here, so the base part is taken from source too,
      // mirroring ClearBezeichnung at the start of Clear.
      base.CopyFrom(source);

      // The assignments cover the same properties, in the same order, as Clear. A setting left out
      // here would keep this instance's old value after a copy instead of taking source's value.
      BridalorIntegrationPersonioLfdNr          = source.BridalorIntegrationPersonioLfdNr;
      FkBridalorMandantGruppeLfdNr              = source.FkBridalorMandantGruppeLfdNr;
      ClientId                                  = source.ClientId;
      ClientSecret                              = source.ClientSecret;
      FuehrendesSystem                          = source.FuehrendesSystem;
      StammdatenAbgleichen                      = source.StammdatenAbgleichen;
      IsDokumenteAbgleichen                     = source.IsDokumenteAbgleichen;
      IsDokumentennameKonventionPersonio        = source.IsDokumentennameKonventionPersonio;
      IsNeuanlageMitarbeiterInPersonio          = source.IsNeuanlageMitarbeiterInPersonio;
      IsNeuanlageInPersonioPrivateEmail         = source.IsNeuanlageInPersonioPrivateEmail;
      IsDatenabgleichBeimOnboarding             = source.IsDatenabgleichBeimOnboarding;
      IsBetrieblichePersonalnummerVerwenden     = source.IsBetrieblichePersonalnummerVerwenden;
      MitarbeiternummerSynchronisierenVon       = source.MitarbeiternummerSynchronisierenVon;
      MitarbeiternummerSynchronisierenBis       = source.MitarbeiternummerSynchronisierenBis;
      KriteriumAbgleichMitarbeiter              = source.KriteriumAbgleichMitarbeiter;
      IsInBridalorNichtVorhandeneKrankheitenLoeschen         = source.IsInBridalorNichtVorhandeneKrankheitenLoeschen;
      IsInBridalorNichtVorhandenenUrlaubLoeschen             = source.IsInBridalorNichtVorhandenenUrlaubLoeschen;
      IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen  = source.IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen;
      IsLoeschenArbeitsunfaehigkeitsbescheinigung            = source.IsLoeschenArbeitsunfaehigkeitsbescheinigung;
      IsStundenweiseKrankInPersonioNichtLoeschen             = source.IsStundenweiseKrankInPersonioNichtLoeschen;
      IsLoeschenAuUngueltig                                  = source.IsLoeschenAuUngueltig;
      IsLoeschenEauAbgelehnt                                 = source.IsLoeschenEauAbgelehnt;
      IsLoeschenEauAngefordert                               = source.IsLoeschenEauAngefordert;
      IsLoeschenEauVorhanden                                 = source.IsLoeschenEauVorhanden;
      IsLoeschenOhneBescheinigung                            = source.IsLoeschenOhneBescheinigung;
      KrankheitenAusBridalorUebernehmenAb                    = source.KrankheitenAusBridalorUebernehmenAb;
      SchluesselExternArbeitsunfaehigkeitsbescheinigungK     = source.SchluesselExternArbeitsunfaehigkeitsbescheinigungK;
      SchluesselExternArbeitsunfaehigkeitsbescheinigungK6    = source.SchluesselExternArbeitsunfaehigkeitsbescheinigungK6;
      SchluesselExternAuUngueltigK                           = source.SchluesselExternAuUngueltigK;
      SchluesselExternAuUngueltigK6                          = source.SchluesselExternAuUngueltigK6;
      SchluesselExternEauAbgelehntK                          = source.SchluesselExternEauAbgelehntK;
      SchluesselExternEauAbgelehntK6                         = source.SchluesselExternEauAbgelehntK6;
      SchluesselExternEauAngefordertK                        = source.SchluesselExternEauAngefordertK;
      SchluesselExternEauAngefordertK6                       = source.SchluesselExternEauAngefordertK6;
      SchluesselExternEauVorhandenK                          = source.SchluesselExternEauVorhandenK;
      SchluesselExternEauVorhandenK6                         = source.SchluesselExternEauVorhandenK6;
      SchluesselExternOhneBescheinigungK                     = source.SchluesselExternOhneBescheinigungK;
      SchluesselExternOhneBescheinigungK6                    = source.SchluesselExternOhneBescheinigungK6;
      SonstigeFehlzeitenAusBridalorUebernehmenAb             = source.SonstigeFehlzeitenAusBridalorUebernehmenAb;
      UrlaubAusBridalorUebernehmenAb                         = source.UrlaubAusBridalorUebernehmenAb;
    }

    /// <summary>
    /// A null or empty list resets through Clear. Otherwise only liste[0] is copied and any further
    /// entries are ignored. For example, a list of three records copies just the first, and a list
    /// whose first entry is null also ends in Clear through the null check of the other overload.
    /// </summary>
    public void CopyFrom(List<DataBridalorIntegrationPersonio> liste)
    {
      // The null test comes first, and || short-circuits, so Count is never read on a null list.
      // Count < 1 is the empty-list case.
      if (liste == null || liste.Count < 1)
      {
        Clear();
        return;
      }
      CopyFrom(liste[0]);
    }
    #endregion

  }
}
