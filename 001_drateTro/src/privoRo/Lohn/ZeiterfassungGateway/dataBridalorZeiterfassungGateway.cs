/*
 * Holds the configuration of one gateway connection as a bindable object. It stores the chosen
 * connection type, remote SQL source, catalog and table names, a login, certificate and API key
 * string, two groups of five external key strings, five paired key slots, and five decimal-field
 * mappings with their labels. Every setter goes through SetProperty of the base class. Clear and
 * CopyFrom each touch every field declared here, so a new field must be added to the field list,
 * Clear and CopyFrom together. Read-only flags derived from the connection type tell callers which
 * features apply, and a static list supplies the connection types as selection entries.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.ZeiterfassungGateway
{
    /// <summary>
    /// Builds on BindableBaseBezeichnung: the inherited description part is reset by
    /// ClearBezeichnung and copied by the base CopyFrom, while everything declared below is handled
    /// in this class.
    /// </summary>
    public class DataBridalorZeiterfassungGateway : BindableBaseBezeichnung
    {
        /// <summary>
        /// Two integer record numbers, both 0 by default and after Clear; the second refers to
        /// another record by its number and is copied unchanged by CopyFrom.
        /// </summary>
        private int _bridalorZeiterfassungGatewayLfdNr = 0;
        private int _fkBridalorMandantGruppeLfdNr = 0;

        /// <summary>
        /// Five mapping slots, each holding one eMappingFeld value; KeinMapping (0) is both the
        /// initial value and the value Clear restores.
        /// </summary>
        private eMappingFeld _mappingFeldDecimal01 = eMappingFeld.KeinMapping;
        private eMappingFeld _mappingFeldDecimal02 = eMappingFeld.KeinMapping;
        private eMappingFeld _mappingFeldDecimal03 = eMappingFeld.KeinMapping;
        private eMappingFeld _mappingFeldDecimal04 = eMappingFeld.KeinMapping;
        private eMappingFeld _mappingFeldDecimal05 = eMappingFeld.KeinMapping;
        /// <summary>
        /// Connection type that the computed Is... flags further down read on every get, so setting
        /// it is the only way to change what those flags report.
        /// </summary>
        private eZeiterfassungAnbindung _zeiterfassungAnbindung = eZeiterfassungAnbindung.Keine;

        /// <summary>
        /// All string fields start as empty strings, not null, and Clear puts empty strings back;
        /// CopyFrom copies whatever the source holds, so a null in the source arrives here as null.
        /// </summary>
        private string _loginRemoteGateway = "";
        private string _zertifikat = "";

        private string _table1NameRemoteSql = "";
        private string _table2NameRemoteSql = "";

        private string _table1BeschreibungRemoteSql = "";
        private string _table2BeschreibungRemoteSql = "";

        private string _initialCatalogRemoteSql = "";
        private string _datasourceRemoteSql = "";

        /// <summary>
        /// Group of five external key strings; the K6 group below uses the same five names with a 6
        /// suffix and is stored, cleared and copied independently of this one.
        /// </summary>
        private string _schluesselExternOhneBescheinigungK = "";
        private string _schluesselExternArbeitsunfaehigkeitsbescheinigungK = "";
        private string _schluesselExternEauAngefordertK = "";
        private string _schluesselExternEauVorhandenK = "";
        private string _schluesselExternEauAbgelehntK = "";

        private string _schluesselExternOhneBescheinigungK6 = "";
        private string _schluesselExternArbeitsunfaehigkeitsbescheinigungK6 = "";
        private string _schluesselExternEauAngefordertK6 = "";
        private string _schluesselExternEauVorhandenK6 = "";
        private string _schluesselExternEauAbgelehntK6 = "";

        /// <summary>
        /// Key slots 01 to 05 pair up by number: the Bridalor key at position n belongs with the
        /// Extern key at the same position.
        /// </summary>
        private string _schuessel01MapBridalor = "";
        private string _schuessel02MapBridalor = "";
        private string _schuessel03MapBridalor = "";
        private string _schuessel04MapBridalor = "";
        private string _schuessel05MapBridalor = "";

        /// <summary>
        /// An empty string in either slot of a pair is the cleared state; nothing in this class
        /// checks that both halves of a pair are filled or that keys differ from each other.
        /// </summary>
        private string _schuessel01MapExtern = "";
        private string _schuessel02MapExtern = "";
        private string _schuessel03MapExtern = "";
        private string _schuessel04MapExtern = "";
        private string _schuessel05MapExtern = "";

        /// <summary>
        /// Five label strings for the decimal fields, empty by default and after Clear.
        /// </summary>
        private string _beschriftungFeldDecimal01 = "";
        private string _beschriftungFeldDecimal02 = "";
        private string _beschriftungFeldDecimal03 = "";
        private string _beschriftungFeldDecimal04 = "";
        private string _beschriftungFeldDecimal05 = "";
        private string _apiKey = "";

        //**************************************************************

        public DataBridalorZeiterfassungGateway()
        {
            // Starts every new instance in the cleared state; because Clear is virtual, an
            // override in a subclass runs here before that subclass's own constructor body has
            // executed.
            Clear();
        }

        /// <summary>
        /// Resets the object to its defaults through the property setters rather than the backing
        /// fields, so each reset passes through SetProperty just like an ordinary assignment.
        /// </summary>
        public virtual void Clear()
        {
            // Inherited description data goes first, then every field declared in this class, ints
            // to 0, strings to empty and enums to their 0 members.
            ClearBezeichnung();

            BridalorZeiterfassungGatewayLfdNr = 0;

            FkBridalorMandantGruppeLfdNr = 0;

            // Keine (0) switches off every TimeCard10-only flag below.
            ZeiterfassungAnbindung = eZeiterfassungAnbindung.Keine;

            LoginRemoteGateway = "";

            DatasourceRemoteSql = "";
            InitialCatalogRemoteSql = "";

            Table1NameRemoteSql = "";
            Table2NameRemoteSql = "";

            Table1BeschreibungRemoteSql = "";
            Table2BeschreibungRemoteSql = "";

            Zertifikat = "";
            ApiKey = "";

            SchluesselExternOhneBescheinigungK = "";
            SchluesselExternArbeitsunfaehigkeitsbescheinigungK = "";
            SchluesselExternEauAngefordertK = "";
            SchluesselExternEauVorhandenK = "";
            SchluesselExternEauAbgelehntK = "";

            SchluesselExternOhneBescheinigungK6 = "";
            SchluesselExternArbeitsunfaehigkeitsbescheinigungK6 = "";
            SchluesselExternEauAngefordertK6 = "";
            SchluesselExternEauVorhandenK6 = "";
            SchluesselExternEauAbgelehntK6 = "";


            Schuessel01MapBridalor = "";
            Schuessel02MapBridalor = "";
            Schuessel03MapBridalor = "";
            Schuessel04MapBridalor = "";
            Schuessel05MapBridalor = "";

            Schuessel01MapExtern = "";
            Schuessel02MapExtern = "";
            Schuessel03MapExtern = "";
            Schuessel04MapExtern = "";
            Schuessel05MapExtern = "";

            BeschriftungFeldDecimal01 = "";
            BeschriftungFeldDecimal02 = "";
            BeschriftungFeldDecimal03 = "";
            BeschriftungFeldDecimal04 = "";
            BeschriftungFeldDecimal05 = "";

            // Mapping slots go back to KeinMapping rather than to any decimal target.
            MappingFeldDecimal01 = eMappingFeld.KeinMapping;
            MappingFeldDecimal02 = eMappingFeld.KeinMapping;
            MappingFeldDecimal03 = eMappingFeld.KeinMapping;
            MappingFeldDecimal04 = eMappingFeld.KeinMapping;
            MappingFeldDecimal05 = eMappingFeld.KeinMapping;
        }

        /// <summary>
        /// Overwrites every value of this instance with the values of source, one property at all
        /// times via its setter; a null source clears this instance instead of throwing. All copied
        /// fields are ints, enums or strings, so afterwards the two objects share no mutable state
        /// from this class.
        /// </summary>
        public void CopyFrom(DataBridalorZeiterfassungGateway source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The cast is needed to reach the base-class overload for the inherited description
            // data; without it, overload resolution would pick this same method again and recurse
            // until the stack overflows.
            CopyFrom((BindableBaseBezeichnung)source);

            BridalorZeiterfassungGatewayLfdNr = source.BridalorZeiterfassungGatewayLfdNr;

            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;

            // Copying the connection type also carries over every computed flag, since those flags
            // derive from it alone.
            ZeiterfassungAnbindung = source.ZeiterfassungAnbindung;

            LoginRemoteGateway = source.LoginRemoteGateway;

            Zertifikat = source.Zertifikat;
            // Certificate and API key strings are copied along with everything else, so a copy
            // holds the same values as its source.
            ApiKey = source.ApiKey;

            DatasourceRemoteSql = source.DatasourceRemoteSql;
            InitialCatalogRemoteSql = source.InitialCatalogRemoteSql;

            Table1NameRemoteSql = source.Table1NameRemoteSql;
            Table2NameRemoteSql = source.Table2NameRemoteSql;

            Table1BeschreibungRemoteSql = source.Table1BeschreibungRemoteSql;
            Table2BeschreibungRemoteSql = source.Table2BeschreibungRemoteSql;

            // Both external key groups are copied slot by slot; missing one line would leave this
            // instance's previous value in that slot.
            SchluesselExternOhneBescheinigungK = source.SchluesselExternOhneBescheinigungK;
            SchluesselExternArbeitsunfaehigkeitsbescheinigungK = source.SchluesselExternArbeitsunfaehigkeitsbescheinigungK;
            SchluesselExternEauAngefordertK = source.SchluesselExternEauAngefordertK;
            SchluesselExternEauVorhandenK = source.SchluesselExternEauVorhandenK;
            SchluesselExternEauAbgelehntK = source.SchluesselExternEauAbgelehntK;

            SchluesselExternOhneBescheinigungK6 = source.SchluesselExternOhneBescheinigungK6;
            SchluesselExternArbeitsunfaehigkeitsbescheinigungK6 = source.SchluesselExternArbeitsunfaehigkeitsbescheinigungK6;
            SchluesselExternEauAngefordertK6 = source.SchluesselExternEauAngefordertK6;
            SchluesselExternEauVorhandenK6 = source.SchluesselExternEauVorhandenK6;
            SchluesselExternEauAbgelehntK6 = source.SchluesselExternEauAbgelehntK6;

            // Key pairs are copied as two separate groups, and each Bridalor slot still lines up
            // with the Extern slot of the same number afterwards.
            Schuessel01MapBridalor = source.Schuessel01MapBridalor;
            Schuessel02MapBridalor = source.Schuessel02MapBridalor;
            Schuessel03MapBridalor = source.Schuessel03MapBridalor;
            Schuessel04MapBridalor = source.Schuessel04MapBridalor;
            Schuessel05MapBridalor = source.Schuessel05MapBridalor;

            Schuessel01MapExtern = source.Schuessel01MapExtern;
            Schuessel02MapExtern = source.Schuessel02MapExtern;
            Schuessel03MapExtern = source.Schuessel03MapExtern;
            Schuessel04MapExtern = source.Schuessel04MapExtern;
            Schuessel05MapExtern = source.Schuessel05MapExtern;

            BeschriftungFeldDecimal01 = source.BeschriftungFeldDecimal01;
            BeschriftungFeldDecimal02 = source.BeschriftungFeldDecimal02;
            BeschriftungFeldDecimal03 = source.BeschriftungFeldDecimal03;
            BeschriftungFeldDecimal04 = source.BeschriftungFeldDecimal04;
            BeschriftungFeldDecimal05 = source.BeschriftungFeldDecimal05;

            // Mapping slots come last; their order relative to the other assignments does not
            // matter here because none of the setters read other fields.
            MappingFeldDecimal01 = source.MappingFeldDecimal01;
            MappingFeldDecimal02 = source.MappingFeldDecimal02;
            MappingFeldDecimal03 = source.MappingFeldDecimal03;
            MappingFeldDecimal04 = source.MappingFeldDecimal04;
            MappingFeldDecimal05 = source.MappingFeldDecimal05;
        }

        /// <summary>
        /// Uses only the first element: for a list of three entries it copies liste[0] and ignores
        /// the other two. A null or empty list clears this instance, and a null first element also
        /// ends in Clear through the single-object overload.
        /// </summary>
        public void CopyFrom(List<DataBridalorZeiterfassungGateway> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        //****************************************************************

        public enum eMappingFeld
        {
            /// <summary>
            /// Values are numbered explicitly: 0 means no mapping and 1 to 20 name twenty decimal
            /// targets, so casting the integer 3 to this enum yields WertDecimal03 regardless of
            /// member order.
            /// </summary>
            KeinMapping = 0,
            WertDecimal01 = 1,
            WertDecimal02 = 2,
            WertDecimal03 = 3,
            WertDecimal04 = 4,
            WertDecimal05 = 5,
            WertDecimal06 = 6,
            WertDecimal07 = 7,
            WertDecimal08 = 8,
            WertDecimal09 = 9,
            WertDecimal10 = 10,
            WertDecimal11 = 11,
            WertDecimal12 = 12,
            WertDecimal13 = 13,
            WertDecimal14 = 14,
            WertDecimal15 = 15,
            WertDecimal16 = 16,
            WertDecimal17 = 17,
            WertDecimal18 = 18,
            WertDecimal19 = 19,
            WertDecimal20 = 20,
        }

        public enum eZeiterfassungAnbindung
        {
            /// <summary>
            /// Explicit integer values keep each connection type's number fixed if members are
            /// reordered or added; Keine (0) is the default after construction and after Clear.
            /// </summary>
            Keine = 0,
            TimeCard10 = 1,
            Vemas = 2,
            AtossTimeControl = 3,
            Planday = 4,
            Tempvision = 5,
            Papershift = 6,
            FileBased = 7,
        }

        //****************************************************************

        public int BridalorZeiterfassungGatewayLfdNr
        {
            get => _bridalorZeiterfassungGatewayLfdNr;
            // Each property setter in this block passes its backing field by reference to
            // SetProperty; assigning a backing field directly would skip whatever SetProperty
            // does, which is why Clear and CopyFrom use the properties.
            set => SetProperty(ref _bridalorZeiterfassungGatewayLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        public eZeiterfassungAnbindung ZeiterfassungAnbindung
        {
            get => _zeiterfassungAnbindung;
            // Changing the connection type changes every computed Is... flag at once, since they
            // keep no state of their own and read this value on each get.
            set => SetProperty(ref _zeiterfassungAnbindung, value);
        }

        public string LoginRemoteGateway
        {
            get => _loginRemoteGateway;
            set => SetProperty(ref _loginRemoteGateway, value);
        }

        public string DatasourceRemoteSql
        {
            get => _datasourceRemoteSql;
            set => SetProperty(ref _datasourceRemoteSql, value);
        }

        public string InitialCatalogRemoteSql
        {
            get => _initialCatalogRemoteSql;
            set => SetProperty(ref _initialCatalogRemoteSql, value);
        }

        public string Table1NameRemoteSql
        {
            get => _table1NameRemoteSql;
            set => SetProperty(ref _table1NameRemoteSql, value);
        }

        public string Table2NameRemoteSql
        {
            get => _table2NameRemoteSql;
            set => SetProperty(ref _table2NameRemoteSql, value);
        }

        public string Table1BeschreibungRemoteSql
        {
            get => _table1BeschreibungRemoteSql;
            set => SetProperty(ref _table1BeschreibungRemoteSql, value);
        }

        public string Table2BeschreibungRemoteSql
        {
            get => _table2BeschreibungRemoteSql;
            set => SetProperty(ref _table2BeschreibungRemoteSql, value);
        }

        public string SchluesselExternOhneBescheinigungK
        {
            get => _schluesselExternOhneBescheinigungK;
            set => SetProperty(ref _schluesselExternOhneBescheinigungK, value);
        }

        public string SchluesselExternArbeitsunfaehigkeitsbescheinigungK
        {
            get => _schluesselExternArbeitsunfaehigkeitsbescheinigungK;
            set => SetProperty(ref _schluesselExternArbeitsunfaehigkeitsbescheinigungK, value);
        }

        public string SchluesselExternEauAngefordertK
        {
            get => _schluesselExternEauAngefordertK;
            set => SetProperty(ref _schluesselExternEauAngefordertK, value);
        }

        public string SchluesselExternEauVorhandenK
        {
            get => _schluesselExternEauVorhandenK;
            set => SetProperty(ref _schluesselExternEauVorhandenK, value);
        }

        public string SchluesselExternEauAbgelehntK
        {
            get => _schluesselExternEauAbgelehntK;
            set => SetProperty(ref _schluesselExternEauAbgelehntK, value);
        }

        public string SchluesselExternOhneBescheinigungK6
        {
            get => _schluesselExternOhneBescheinigungK6;
            set => SetProperty(ref _schluesselExternOhneBescheinigungK6, value);
        }

        public string SchluesselExternArbeitsunfaehigkeitsbescheinigungK6
        {
            get => _schluesselExternArbeitsunfaehigkeitsbescheinigungK6;
            set => SetProperty(ref _schluesselExternArbeitsunfaehigkeitsbescheinigungK6, value);
        }

        public string SchluesselExternEauAngefordertK6
        {
            get => _schluesselExternEauAngefordertK6;
            set => SetProperty(ref _schluesselExternEauAngefordertK6, value);
        }

        public string SchluesselExternEauVorhandenK6
        {
            get => _schluesselExternEauVorhandenK6;
            set => SetProperty(ref _schluesselExternEauVorhandenK6, value);
        }

        public string SchluesselExternEauAbgelehntK6
        {
            get => _schluesselExternEauAbgelehntK6;
            set => SetProperty(ref _schluesselExternEauAbgelehntK6, value);
        }

        public string Schuessel01MapBridalor
        {
            get => _schuessel01MapBridalor;
            set => SetProperty(ref _schuessel01MapBridalor, value);
        }

        public string Schuessel02MapBridalor
        {
            get => _schuessel02MapBridalor;
            set => SetProperty(ref _schuessel02MapBridalor, value);
        }

        public string Schuessel03MapBridalor
        {
            get => _schuessel03MapBridalor;
            set => SetProperty(ref _schuessel03MapBridalor, value);
        }

        public string Schuessel04MapBridalor
        {
            get => _schuessel04MapBridalor;
            set => SetProperty(ref _schuessel04MapBridalor, value);
        }

        public string Schuessel05MapBridalor
        {
            get => _schuessel05MapBridalor;
            set => SetProperty(ref _schuessel05MapBridalor, value);
        }

        public string Schuessel01MapExtern
        {
            get => _schuessel01MapExtern;
            set => SetProperty(ref _schuessel01MapExtern, value);
        }

        public string Schuessel02MapExtern
        {
            get => _schuessel02MapExtern;
            set => SetProperty(ref _schuessel02MapExtern, value);
        }

        public string Schuessel03MapExtern
        {
            get => _schuessel03MapExtern;
            set => SetProperty(ref _schuessel03MapExtern, value);
        }

        public string Schuessel04MapExtern
        {
            get => _schuessel04MapExtern;
            set => SetProperty(ref _schuessel04MapExtern, value);
        }

        public string Schuessel05MapExtern
        {
            get => _schuessel05MapExtern;
            set => SetProperty(ref _schuessel05MapExtern, value);
        }

        public string BeschriftungFeldDecimal01
        {
            get => _beschriftungFeldDecimal01;
            set => SetProperty(ref _beschriftungFeldDecimal01, value);
        }

        public string BeschriftungFeldDecimal02
        {
            get => _beschriftungFeldDecimal02;
            set => SetProperty(ref _beschriftungFeldDecimal02, value);
        }

        public string BeschriftungFeldDecimal03
        {
            get => _beschriftungFeldDecimal03;
            set => SetProperty(ref _beschriftungFeldDecimal03, value);
        }

        public string BeschriftungFeldDecimal04
        {
            get => _beschriftungFeldDecimal04;
            set => SetProperty(ref _beschriftungFeldDecimal04, value);
        }

        public string BeschriftungFeldDecimal05
        {
            get => _beschriftungFeldDecimal05;
            set => SetProperty(ref _beschriftungFeldDecimal05, value);
        }

        public eMappingFeld MappingFeldDecimal01
        {
            get => _mappingFeldDecimal01;
            set => SetProperty(ref _mappingFeldDecimal01, value);
        }

        public eMappingFeld MappingFeldDecimal02
        {
            get => _mappingFeldDecimal02;
            set => SetProperty(ref _mappingFeldDecimal02, value);
        }

        public eMappingFeld MappingFeldDecimal03
        {
            get => _mappingFeldDecimal03;
            set => SetProperty(ref _mappingFeldDecimal03, value);
        }

        public eMappingFeld MappingFeldDecimal04
        {
            get => _mappingFeldDecimal04;
            set => SetProperty(ref _mappingFeldDecimal04, value);
        }

        public eMappingFeld MappingFeldDecimal05
        {
            get => _mappingFeldDecimal05;
            set => SetProperty(ref _mappingFeldDecimal05, value);
        }

        public string ApiKey
        {
            get => _apiKey;
            // Stored and exposed as a plain string; the class performs no checks or transformation
            // on it.
            set => SetProperty(ref _apiKey, value);
        }

        public string Zertifikat
        {
            get => _zertifikat;
            set => SetProperty(ref _zertifikat, value);
        }

        //****************************************************************

        /// <summary>
        /// ZIGateway Funktion für die DB abhängig
        /// </summary>
        [JsonIgnore]
        public bool IsFehlzeitenZuordnen
        {
            get
            {
                // True only for TimeCard10; every other value, Keine included, yields false, so
                // with Vemas selected this returns false. JsonIgnore keeps this derived value out
                // of Json.NET output.
                if (ZeiterfassungAnbindung == eZeiterfassungAnbindung.TimeCard10)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// ZIGateway Funktion für die DB abhängig
        /// </summary>
        [JsonIgnore]
        public bool IsBuchungKommenGehen
        {
            get
            {
                // Same rule as the flag above: true only when the connection type is TimeCard10,
                // false for all others.
                if (ZeiterfassungAnbindung == eZeiterfassungAnbindung.TimeCard10)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// ZIGateway Funktion für die DB abhängig
        /// </summary>
        public bool IsSyncEinzelneBuchung
        {
            get
            {
                // Follows the same TimeCard10-only rule as the neighbouring flags.
                if (ZeiterfassungAnbindung == eZeiterfassungAnbindung.TimeCard10)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// Für Dotnet übergreifende Relevanz
        /// </summary>
        [JsonIgnore]
        public bool IsUseGateway
        {
            get
            {
                // The switch has only a default branch, so every connection type, including Keine,
                // returns true.
                switch (ZeiterfassungAnbindung)
                {
                    default:
                        return true;
                }
            }
        }

        /// <summary>
        /// ZIGateway Funktion für die DB abhängig
        /// </summary>
        [JsonIgnore]
        public bool IsListeFehlzeitenarten
        {
            get
            {
                // True only for TimeCard10, like the other feature flags in this section.
                if (ZeiterfassungAnbindung == eZeiterfassungAnbindung.TimeCard10)
                    return true;
                else
                    return false;
            }
        }

        /// <summary>
        /// ZIGateway Funktion für die DB abhängig
        /// </summary>
        [JsonIgnore]
        public bool IsListeMitarbeiter
        {
            get
            {
                // True only for TimeCard10; recomputed on every get from the current connection
                // type.
                if (ZeiterfassungAnbindung == eZeiterfassungAnbindung.TimeCard10)
                    return true;
                else
                    return false;
            }
        }

        //****************************************************************

        [JsonIgnore]
        public static List<DataCombobox<eZeiterfassungAnbindung>> TableZeiterfassungAnbindung
        {
            get
            {
                // Builds a new list on every get, so a caller may sort or change it without
                // affecting what later reads return; entries appear in the order written here.
                var liste = new List<DataCombobox<eZeiterfassungAnbindung>>()
                        {
                            new DataCombobox<eZeiterfassungAnbindung>
                            {
                                // Each entry pairs an enum value in Wert with a German caption and
                                // a key string; the enum value, not either string, identifies the
                                // connection type.
                                Wert = eZeiterfassungAnbindung.Keine,
                                BezeichnungDeutsch = "Keine",
                                BezeichnungKey = "Combobox-Keine"
                            },
                            new DataCombobox<eZeiterfassungAnbindung>
                            {
                                Wert = eZeiterfassungAnbindung.TimeCard10,
                                BezeichnungDeutsch = "TimeCard 10",
                                BezeichnungKey = "Combobox-TimeCard10"
                            },
                            new DataCombobox<eZeiterfassungAnbindung>
                            {
                                Wert = eZeiterfassungAnbindung.Vemas,
                                BezeichnungDeutsch = "Vemas",
                                BezeichnungKey = "Combobox-Vemas"
                            },
                            new DataCombobox<eZeiterfassungAnbindung>
                            {
                                Wert = eZeiterfassungAnbindung.AtossTimeControl,
                                BezeichnungDeutsch = "Atoss Time Control",
                                BezeichnungKey = "Combobox-AtossTimeControl"
                            },
                            new DataCombobox<eZeiterfassungAnbindung>
                            {
                                Wert = eZeiterfassungAnbindung.Planday,
                                BezeichnungDeutsch = "Planday",
                                BezeichnungKey = "Combobox-Planday"
                            },
                            new DataCombobox<eZeiterfassungAnbindung>
                            {
                                Wert = eZeiterfassungAnbindung.Tempvision,
                                BezeichnungDeutsch = "Tempvision",
                                BezeichnungKey = "Combobox-Tempvision"
                            },
                            new DataCombobox<eZeiterfassungAnbindung>
                            {
                                Wert = eZeiterfassungAnbindung.FileBased,
                                BezeichnungDeutsch = "FileBased",
                                BezeichnungKey = "Combobox-FileBased"
                            },
                        };

                return liste;
            }
        }
    }
}
