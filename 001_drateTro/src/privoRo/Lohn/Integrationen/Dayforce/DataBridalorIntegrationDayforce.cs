/*
 * Holds one settings record: two integer keys, user name, password and SFTP host and login
 * strings, a target database, a master-data sync mode, an employee-number window, and per-category
 * flags, start dates and external key strings. The constructor runs Clear, so every property
 * starts at a fixed value, and where a property carries a DefaultValue attribute Clear assigns
 * that same value. CopyFrom overwrites every property from another instance or from the first list
 * element, and falls back to Clear when there is nothing to copy. Each property writes through the
 * inherited SetProperty. Two static tables pair enum values with text keys for combo boxes.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using privoRo.Global;

namespace privoRo.Lohn.Integrationen.Dayforce
{
    /// <summary>
    /// Apart from Clear, CopyFrom and the two UI tables there is no logic here, so how these values
    /// are used is decided by the code that reads them. ClearBezeichnung, CopyFrom and SetProperty
    /// are called without being declared in this class, so they come from the base class.
    /// </summary>
    public class DataBridalorIntegrationDayforce : BindableBaseBezeichnung, IIntegrationGatewayKrankheit
    {
        #region Public Constructor
        /// <summary>
        /// Calling Clear here gives the non-nullable string fields empty strings before anyone
        /// reads them. Without it they would stay null. Database and StammdatenAbgleichen would
        /// then read Production and KeinAbgleich only because those members are numbered 0.
        /// Newtonsoft also builds instances through this constructor, so members missing from the
        /// JSON keep the values Clear set.
        /// </summary>
        public DataBridalorIntegrationDayforce()
        {
            Clear();
        }
        #endregion

        #region Public Methods
        /// <summary>
        /// Resets the record by calling the inherited ClearBezeichnung first and then assigning
        /// each property declared here through its setter. The values match the DefaultValue
        /// attributes where one exists: empty strings, Production, KeinAbgleich, 2 and 99999.
        /// CopyFrom(null) and CopyFrom with an empty list rely on this method to wipe everything,
        /// so a property left out of it would survive a reset.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();

            BridalorIntegrationDayforceLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            ClientNamespace = "";
            Username = "";
            Password = "";
            SftpHost = "";
            SftpUser = "";
            SftpPassword = "";
            // Production is also the enum's zero value, so the field already read Production
            // before this line. Assigning it explicitly means the reset does not depend on that
            // numbering.
            Database = eDatabase.Production;
            StammdatenAbgleichen = eStammdatenAbgleichen.KeinAbgleich;
            IsDokumenteAbgleichen = false;
            IsNeuanlageMitarbeiterInDayforce = false;
            IsDatenabgleichBeimOnboarding = false;
            IsBetrieblichePersonalnummerVerwenden = false;
            // The default employee-number window is 0 to 99999. Both setters take any int and
            // neither checks the other. Only the upper bound has a matching DefaultValue
            // attribute.
            MitarbeiternummerSynchronisierenVon = 0;
            MitarbeiternummerSynchronisierenBis = 99999;
            // This 2 matches DefaultValue(2) on AnzahlMonateRecruitingVergangenheit. Because of
            // the Include handling, that property is written to JSON even while it still holds 2.
            AnzahlMonateRecruitingVergangenheit = 2;
            IsInBridalorNichtVorhandeneKrankheitenLoeschen = false;
            IsInBridalorNichtVorhandenenUrlaubLoeschen = false;
            IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen = false;
            IsLoeschenArbeitsunfaehigkeitsbescheinigung = false;
            IsStundenweiseKrankInDayforceNichtLoeschen = false;
            IsLoeschenAuUngueltig = false;
            IsLoeschenEauAbgelehnt = false;
            IsLoeschenEauAngefordert = false;
            IsLoeschenEauVorhanden = false;
            IsLoeschenOhneBescheinigung = false;
            // All three ...UebernehmenAb dates start at DateTime.MinValue, the smallest DateTime,
            // so any date compares as on or after it until a real start date is set.
            KrankheitenAusBridalorUebernehmenAb = DateTime.MinValue;
            // The twelve external key strings come in pairs, one ...K and one ...K6 per category,
            // and all start empty. Each has DefaultValue("") with Include handling, so JSON
            // carries them even when empty.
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
        /// Makes this instance a copy of source, property by property. A null source counts as a
        /// reset and calls Clear, so CopyFrom(null) returns normally. Every member is an int, bool,
        /// DateTime, enum or immutable string, so afterwards neither instance can change the other
        /// through a shared object.
        /// </summary>
        public void CopyFrom(DataBridalorIntegrationDayforce? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The inherited members are copied first, then the fields declared here. base.CopyFrom
            // gets the same source, which the check above has already ruled out as null.
            base.CopyFrom(source);

            // Every property that Clear assigns is copied here too, with
            // AnzahlMonateRecruitingVergangenheit last. A property added to the class needs a line
            // in both methods, or a copy will keep the target's old value for it.
            BridalorIntegrationDayforceLfdNr = source.BridalorIntegrationDayforceLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            ClientNamespace = source.ClientNamespace;
            Username = source.Username;
            Password = source.Password;
            SftpHost = source.SftpHost;
            SftpUser = source.SftpUser;
            SftpPassword = source.SftpPassword;
            Database = source.Database;
            StammdatenAbgleichen = source.StammdatenAbgleichen;
            IsDokumenteAbgleichen = source.IsDokumenteAbgleichen;
            IsNeuanlageMitarbeiterInDayforce = source.IsNeuanlageMitarbeiterInDayforce;
            IsDatenabgleichBeimOnboarding = source.IsDatenabgleichBeimOnboarding;
            IsBetrieblichePersonalnummerVerwenden = source.IsBetrieblichePersonalnummerVerwenden;
            MitarbeiternummerSynchronisierenVon = source.MitarbeiternummerSynchronisierenVon;
            MitarbeiternummerSynchronisierenBis = source.MitarbeiternummerSynchronisierenBis;
            IsInBridalorNichtVorhandeneKrankheitenLoeschen = source.IsInBridalorNichtVorhandeneKrankheitenLoeschen;
            IsInBridalorNichtVorhandenenUrlaubLoeschen = source.IsInBridalorNichtVorhandenenUrlaubLoeschen;
            IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen = source.IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen;
            IsLoeschenArbeitsunfaehigkeitsbescheinigung = source.IsLoeschenArbeitsunfaehigkeitsbescheinigung;
            IsStundenweiseKrankInDayforceNichtLoeschen = source.IsStundenweiseKrankInDayforceNichtLoeschen;
            IsLoeschenAuUngueltig = source.IsLoeschenAuUngueltig;
            IsLoeschenEauAbgelehnt = source.IsLoeschenEauAbgelehnt;
            IsLoeschenEauAngefordert = source.IsLoeschenEauAngefordert;
            IsLoeschenEauVorhanden = source.IsLoeschenEauVorhanden;
            IsLoeschenOhneBescheinigung = source.IsLoeschenOhneBescheinigung;
            KrankheitenAusBridalorUebernehmenAb = source.KrankheitenAusBridalorUebernehmenAb;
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
            AnzahlMonateRecruitingVergangenheit = source.AnzahlMonateRecruitingVergangenheit;
        }

        /// <summary>
        /// Copies from the first element of a list and ignores the rest. A null list, an empty
        /// list, or a list whose first element is null all end in Clear. Example: for [a, b, c] the
        /// result equals a. For [null, b], liste[0] is null, so the single-object overload calls
        /// Clear and b is never read.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationDayforce?>? liste)
        {

            // Count < 1 catches the empty list. The check must come before liste[0], which would
            // throw ArgumentOutOfRangeException on an empty list.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        #region Public Properties
        public int BridalorIntegrationDayforceLfdNr
        {
            get { return _bridalorIntegrationDayforceLfdNr; }
            // Every property follows this pattern: the getter returns the backing field, and the
            // setter passes that field by ref, the new value and the property's own name to the
            // inherited SetProperty. nameof keeps the name string in step if the property is
            // renamed.
            set { SetProperty(ref _bridalorIntegrationDayforceLfdNr, value, nameof(BridalorIntegrationDayforceLfdNr)); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, nameof(FkBridalorMandantGruppeLfdNr)); }
        }

        /// <summary>
        /// DefaultValueHandling.Include on a property overrides the serializer-wide setting, so
        /// Newtonsoft writes ClientNamespace even when it equals the empty string named by
        /// DefaultValue. Properties without this attribute, such as the two key numbers and the
        /// bool flags, follow whatever DefaultValueHandling the serializer is given.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ClientNamespace
        {
            get { return _clientNamespace; }
            set { SetProperty(ref _clientNamespace, value, nameof(ClientNamespace)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Username
        {
            get { return _username; }
            set { SetProperty(ref _username, value, nameof(Username)); }
        }

        /// <summary>
        /// Password, like SftpPassword, is an ordinary string property. CopyFrom copies it, Clear
        /// resets it to empty, and it is written to JSON even when empty.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Password
        {
            get { return _password; }
            set { SetProperty(ref _password, value, nameof(Password)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SftpHost
        {
            get { return _sftpHost; }
            set { SetProperty(ref _sftpHost, value, nameof(SftpHost)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SftpUser
        {
            get { return _sftpUser; }
            set { SetProperty(ref _sftpUser, value, nameof(SftpUser)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SftpPassword
        {
            get { return _sftpPassword; }
            set { SetProperty(ref _sftpPassword, value, nameof(SftpPassword)); }
        }

        /// <summary>
        /// Newtonsoft writes enums as numbers unless a string enum converter is configured. Stored
        /// JSON for Database then holds 0, 1 or 2, the explicit values declared in eDatabase.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(eDatabase.Production)]
        public eDatabase Database
        {
            get { return _database; }
            set { SetProperty(ref _database, value, nameof(Database)); }
        }

        /// <summary>
        /// The selectable values for StammdatenAbgleichen and their text keys come from
        /// TableStammdatenAbgleichen. KeinAbgleich (0) is the reset value.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(eStammdatenAbgleichen.KeinAbgleich)]
        public eStammdatenAbgleichen StammdatenAbgleichen
        {
            get { return _stammdatenAbgleichen; }
            set { SetProperty(ref _stammdatenAbgleichen, value, nameof(StammdatenAbgleichen)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(2)]
        public int AnzahlMonateRecruitingVergangenheit
        {
            get { return _anzahlMonateRecruitingVergangenheit; }
            set { SetProperty(ref _anzahlMonateRecruitingVergangenheit, value, nameof(AnzahlMonateRecruitingVergangenheit)); }
        }

        public bool IsDokumenteAbgleichen
        {
            get { return _isDokumenteAbgleichen; }
            set { SetProperty(ref _isDokumenteAbgleichen, value, nameof(IsDokumenteAbgleichen)); }
        }

        public bool IsBetrieblichePersonalnummerVerwenden
        {
            get { return _isBetrieblichePersonalnummerVerwenden; }
            set { SetProperty(ref _isBetrieblichePersonalnummerVerwenden, value, nameof(IsBetrieblichePersonalnummerVerwenden)); }
        }

        public bool IsNeuanlageMitarbeiterInDayforce
        {
            get { return _isNeuanlageMitarbeiterInDayforce; }
            set { SetProperty(ref _isNeuanlageMitarbeiterInDayforce, value, nameof(IsNeuanlageMitarbeiterInDayforce)); }
        }

        public bool IsDatenabgleichBeimOnboarding
        {
            get { return _isDatenabgleichBeimOnboarding; }
            set { SetProperty(ref _isDatenabgleichBeimOnboarding, value, nameof(IsDatenabgleichBeimOnboarding)); }
        }

        /// <summary>
        /// Unlike Bis, Von has no JsonProperty or DefaultValue attribute. A serializer that omits
        /// default values may leave a 0 here out of the JSON. It still reads back as 0, because the
        /// constructor's Clear sets 0 before deserialization fills in the other members.
        /// </summary>
        public int MitarbeiternummerSynchronisierenVon
        {
            get { return _mitarbeiternummerSynchronisierenVon; }
            set { SetProperty(ref _mitarbeiternummerSynchronisierenVon, value, nameof(MitarbeiternummerSynchronisierenVon)); }
        }

        /// <summary>
        /// DefaultValue(99999) matches the value Clear assigns, and the Include setting writes
        /// 99999 out explicitly instead of relying on the reader to know the default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(99999)]
        public int MitarbeiternummerSynchronisierenBis
        {
            get { return _mitarbeiternummerSynchronisierenBis; }
            set { SetProperty(ref _mitarbeiternummerSynchronisierenBis, value, nameof(MitarbeiternummerSynchronisierenBis)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselExternOhneBescheinigungK
        {
            get { return _schluesselExternOhneBescheinigungK; }
            set { SetProperty(ref _schluesselExternOhneBescheinigungK, value, nameof(SchluesselExternOhneBescheinigungK)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselExternArbeitsunfaehigkeitsbescheinigungK
        {
            get { return _schluesselExternArbeitsunfaehigkeitsbescheinigungK; }
            set { SetProperty(ref _schluesselExternArbeitsunfaehigkeitsbescheinigungK, value, nameof(SchluesselExternArbeitsunfaehigkeitsbescheinigungK)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselExternEauAngefordertK
        {
            get { return _schluesselExternEauAngefordertK; }
            set { SetProperty(ref _schluesselExternEauAngefordertK, value, nameof(SchluesselExternEauAngefordertK)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselExternEauVorhandenK
        {
            get { return _schluesselExternEauVorhandenK; }
            set { SetProperty(ref _schluesselExternEauVorhandenK, value, nameof(SchluesselExternEauVorhandenK)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselExternEauAbgelehntK
        {
            get { return _schluesselExternEauAbgelehntK; }
            set { SetProperty(ref _schluesselExternEauAbgelehntK, value, nameof(SchluesselExternEauAbgelehntK)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselExternAuUngueltigK
        {
            get { return _schluesselExternAuUngueltigK; }
            set { SetProperty(ref _schluesselExternAuUngueltigK, value, nameof(SchluesselExternAuUngueltigK)); }
        }

        /// <summary>
        /// The ...K6 keys parallel the ...K keys above, one for each of the same six categories.
        /// Clear and CopyFrom handle each string on its own, so the two members of a pair can hold
        /// different values.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselExternOhneBescheinigungK6
        {
            get { return _schluesselExternOhneBescheinigungK6; }
            set { SetProperty(ref _schluesselExternOhneBescheinigungK6, value, nameof(SchluesselExternOhneBescheinigungK6)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselExternArbeitsunfaehigkeitsbescheinigungK6
        {
            get { return _schluesselExternArbeitsunfaehigkeitsbescheinigungK6; }
            set { SetProperty(ref _schluesselExternArbeitsunfaehigkeitsbescheinigungK6, value, nameof(SchluesselExternArbeitsunfaehigkeitsbescheinigungK6)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselExternEauAngefordertK6
        {
            get { return _schluesselExternEauAngefordertK6; }
            set { SetProperty(ref _schluesselExternEauAngefordertK6, value, nameof(SchluesselExternEauAngefordertK6)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselExternEauVorhandenK6
        {
            get { return _schluesselExternEauVorhandenK6; }
            set { SetProperty(ref _schluesselExternEauVorhandenK6, value, nameof(SchluesselExternEauVorhandenK6)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselExternEauAbgelehntK6
        {
            get { return _schluesselExternEauAbgelehntK6; }
            set { SetProperty(ref _schluesselExternEauAbgelehntK6, value, nameof(SchluesselExternEauAbgelehntK6)); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SchluesselExternAuUngueltigK6
        {
            get { return _schluesselExternAuUngueltigK6; }
            set { SetProperty(ref _schluesselExternAuUngueltigK6, value, nameof(SchluesselExternAuUngueltigK6)); }
        }

        /// <summary>
        /// The six IsLoeschen... flags are plain bools without JSON attributes and reset to false.
        /// There is exactly one flag for each category that also has a ...K and ...K6 key pair.
        /// </summary>
        public bool IsLoeschenOhneBescheinigung
        {
            get { return _isLoeschenOhneBescheinigung; }
            set { SetProperty(ref _isLoeschenOhneBescheinigung, value, nameof(IsLoeschenOhneBescheinigung)); }
        }

        public bool IsLoeschenArbeitsunfaehigkeitsbescheinigung
        {
            get { return _isLoeschenArbeitsunfaehigkeitsbescheinigung; }
            set { SetProperty(ref _isLoeschenArbeitsunfaehigkeitsbescheinigung, value, nameof(IsLoeschenArbeitsunfaehigkeitsbescheinigung)); }
        }

        public bool IsLoeschenEauAngefordert
        {
            get { return _isLoeschenEauAngefordert; }
            set { SetProperty(ref _isLoeschenEauAngefordert, value, nameof(IsLoeschenEauAngefordert)); }
        }

        public bool IsLoeschenEauVorhanden
        {
            get { return _isLoeschenEauVorhanden; }
            set { SetProperty(ref _isLoeschenEauVorhanden, value, nameof(IsLoeschenEauVorhanden)); }
        }

        public bool IsLoeschenEauAbgelehnt
        {
            get { return _isLoeschenEauAbgelehnt; }
            set { SetProperty(ref _isLoeschenEauAbgelehnt, value, nameof(IsLoeschenEauAbgelehnt)); }
        }

        public bool IsLoeschenAuUngueltig
        {
            get { return _isLoeschenAuUngueltig; }
            set { SetProperty(ref _isLoeschenAuUngueltig, value, nameof(IsLoeschenAuUngueltig)); }
        }

        /// <summary>
        /// KrankheitenAusBridalorUebernehmenAb, UrlaubAusBridalorUebernehmenAb and
        /// SonstigeFehlzeitenAusBridalorUebernehmenAb each have a matching
        /// IsInBridalorNichtVorhanden...Loeschen flag. None of the six has a JSON attribute, the
        /// dates reset to DateTime.MinValue and the flags to false.
        /// </summary>
        public DateTime KrankheitenAusBridalorUebernehmenAb
        {
            get { return _krankheitenAusBridalorUebernehmenAb; }
            set { SetProperty(ref _krankheitenAusBridalorUebernehmenAb, value, nameof(KrankheitenAusBridalorUebernehmenAb)); }
        }

        public bool IsInBridalorNichtVorhandeneKrankheitenLoeschen
        {
            get { return _isInBridalorNichtVorhandeneKrankheitenLoeschen; }
            set { SetProperty(ref _isInBridalorNichtVorhandeneKrankheitenLoeschen, value, nameof(IsInBridalorNichtVorhandeneKrankheitenLoeschen)); }
        }

        public bool IsStundenweiseKrankInDayforceNichtLoeschen
        {
            get { return _isStundenweiseKrankInDayforceNichtLoeschen; }
            set { SetProperty(ref _isStundenweiseKrankInDayforceNichtLoeschen, value, nameof(IsStundenweiseKrankInDayforceNichtLoeschen)); }
        }

        public DateTime UrlaubAusBridalorUebernehmenAb
        {
            get { return _urlaubAusBridalorUebernehmenAb; }
            set { SetProperty(ref _urlaubAusBridalorUebernehmenAb, value, nameof(UrlaubAusBridalorUebernehmenAb)); }
        }

        public bool IsInBridalorNichtVorhandenenUrlaubLoeschen
        {
            get { return _isInBridalorNichtVorhandenenUrlaubLoeschen; }
            set { SetProperty(ref _isInBridalorNichtVorhandenenUrlaubLoeschen, value, nameof(IsInBridalorNichtVorhandenenUrlaubLoeschen)); }
        }

        public DateTime SonstigeFehlzeitenAusBridalorUebernehmenAb
        {
            get { return _sonstigeFehlzeitenAusBridalorUebernehmenAb; }
            set { SetProperty(ref _sonstigeFehlzeitenAusBridalorUebernehmenAb, value, nameof(SonstigeFehlzeitenAusBridalorUebernehmenAb)); }
        }

        public bool IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen
        {
            get { return _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen; }
            set { SetProperty(ref _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen, value, nameof(IsInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen)); }
        }
        #endregion

        #region Public Properties - Tabellen fuer UI
        /// <summary>
        /// This static property is expression-bodied, so every read builds a new four-entry list. A
        /// caller can sort or edit the result without affecting other callers, at the cost of one
        /// allocation per access. JsonIgnore keeps the table out of serialized records. The entries
        /// cover all four eStammdatenAbgleichen members in numeric order.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eStammdatenAbgleichen>> TableStammdatenAbgleichen =>
            new List<DataCombobox<eStammdatenAbgleichen>>()
            {
                new DataCombobox<eStammdatenAbgleichen>(){ Wert = eStammdatenAbgleichen.KeinAbgleich, BezeichnungKey = "Combobox-KeinAbgleich"},
                new DataCombobox<eStammdatenAbgleichen>(){ Wert = eStammdatenAbgleichen.Online, BezeichnungKey = "Combobox-Online" },
                new DataCombobox<eStammdatenAbgleichen>(){ Wert= eStammdatenAbgleichen.Batch, BezeichnungKey = "Combobox-Batch" },
                new DataCombobox<eStammdatenAbgleichen>(){ Wert = eStammdatenAbgleichen.OnlineUndBatch, BezeichnungKey = "Combobox-OnlineUndBatch" }
            };
        #endregion

        #region Public - Enums
        /// <summary>
        /// When enums are written as numbers, these explicit values are what the JSON holds.
        /// Renumbering or reordering the members would change what already stored values mean.
        /// </summary>
        public enum eStammdatenAbgleichen
        {
            KeinAbgleich = 0,
            Online = 1,
            Batch = 2,
            OnlineUndBatch = 3
        }

        /// <summary>
        /// Like TableStammdatenAbgleichen, each read builds a new list, here with three entries,
        /// one per eDatabase member in numeric order. The Test member's entry uses a text key whose
        /// wording differs from the member's name.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eDatabase>> TableDatabase =>
            new List<DataCombobox<eDatabase>>()
            {
                new DataCombobox<eDatabase>(){ Wert = eDatabase.Production, BezeichnungKey="Combobox-Production" },
                new DataCombobox<eDatabase>(){ Wert = eDatabase.Test, BezeichnungKey = "Combobox-Stage" },
                new DataCombobox<eDatabase>(){ Wert = eDatabase.Config, BezeichnungKey ="Combobox-Config" }
            }; 

        /// <summary>
        /// Production is 0, so it is both default(eDatabase) and the value Clear assigns. The Test
        /// and Config numbers matter for the same reason as in eStammdatenAbgleichen.
        /// </summary>
        public enum eDatabase
        {
            Production = 0,
            Test = 1, //STAGE
            Config = 2
        }
        #endregion

        #region Private Variables
        /// <summary>
        /// The backing fields have no initializers, so the constructor's call to Clear is what
        /// gives the string fields a non-null start and the numeric, enum and date fields their
        /// reset values.
        /// </summary>
        private eStammdatenAbgleichen _stammdatenAbgleichen;
        private eDatabase _database;
        private int _bridalorIntegrationDayforceLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _mitarbeiternummerSynchronisierenVon;
        private int _mitarbeiternummerSynchronisierenBis;
        private bool _isDokumenteAbgleichen;
        private bool _isNeuanlageMitarbeiterInDayforce;
        private bool _isBetrieblichePersonalnummerVerwenden;
        private bool _isDatenabgleichBeimOnboarding;

        private string _clientNamespace;
        private string _username;
        private string _password;
        private string _sftpHost;
        private string _sftpUser;
        private string _sftpPassword;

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
        private DateTime _krankheitenAusBridalorUebernehmenAb;
        private bool _isInBridalorNichtVorhandeneKrankheitenLoeschen;
        private DateTime _urlaubAusBridalorUebernehmenAb;
        private bool _isInBridalorNichtVorhandenenUrlaubLoeschen;
        private DateTime _sonstigeFehlzeitenAusBridalorUebernehmenAb;
        private bool _isInBridalorNichtVorhandeneSonstigeFehlzeitenLoeschen;
        private bool _isStundenweiseKrankInDayforceNichtLoeschen;
        private int _anzahlMonateRecruitingVergangenheit;
        #endregion

    }
}
