/*
 * Holds one transformation rule for a posting document. It keeps fields ending in Filter,
 * replacement fields ending in Neu, and seven Is...Austauschen flags, one for each Neu field
 * except SollHabenKennzeichenNeu and FormelNeu. ArtTransformation takes one of Keine, Folgebuchung
 * or BuchungErsetzen, and the two static tables turn both enums into combobox entries. Clear and
 * CopyFrom walk through all 31 stored properties after handling the base Bezeichnung part, so a
 * new stored field must be added to both methods. The three formula parameters at the end are
 * excluded from JSON and are touched by neither method.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Finanzbuchhaltung
{
    /// <summary>
    /// A rule is tied to other records only through the two Fk...LfdNr ints, and its own key is the
    /// LfdNr property marked as primary key. All three clear to 0.
    /// </summary>
    public class DataBridalorFinanzbuchhaltungBuchungsbelegTransformation : BindableBaseBezeichnung
    {
        #region Declarations
        /// <summary>
        /// Keine is value 0, so it is both default(eArtTransformation) and the value Clear sets.
        /// Reordering the members would change what an unset or zero value means.
        /// </summary>
        public enum eArtTransformation
        {
            Keine,
            Folgebuchung,
            BuchungErsetzen,
        }

        /// <summary>
        /// Soll is value 0, which is also the value Clear sets, so every fresh instance starts with
        /// Soll.
        /// </summary>
        public enum eSollHabenKennzeichen
        {
            Soll,
            Haben,
        }

        private int _bridalorFinanzbuchhaltungBuchungsbelegTransformationLfdNr;
        private int _fkBridalorFinanzbuchhaltungBuchungsbelegLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private eArtTransformation _artTransformation;
        /// <summary>
        /// The int filter fields clear to 0, the string ones to an empty string. The initializers
        /// and Clear agree, so no string property is null on a new instance.
        /// </summary>
        private int _kontoFilter;
        private int _gegenkontoFilter;
        private int _lohnartFilter;
        private int _mitarbeiternummerFilter;
        private string _familiennameVonFilter = "";
        private string _familiennameBisFilter = "";
        private string _kost1Filter = "";
        private string _lohnartBeschriftungFilter = "";
        private string _buchungstextFilter = "";
        /// <summary>
        /// Replacement values follow the same rule: ints clear to 0, strings to an empty string,
        /// and the enum to Soll.
        /// </summary>
        private eSollHabenKennzeichen _sollHabenKennzeichenNeu;
        private int _kontoNeu;
        private int _gegenkontoNeu;
        private string _kost1Neu = "";
        private int _lohnartNeu;
        private string _lohnartBeschriftungNeu = "";
        private int _mitarbeiternummerNeu;
        private string _buchungstextNeu = "";
        /// <summary>
        /// All eight bool fields clear to false.
        /// </summary>
        private bool _isKontoAustauschen;
        private bool _isGegenkontoAustauschen;
        private bool _isBuchungstextAustauschen;
        private bool _isLohnartAustauschen;
        private bool _isMitarbeiternummerAustauschen;
        private bool _isLohnartBeschriftungAustauschen;
        private bool _isKost1Austauschen;
        private bool _isFilterLohnart;
        private string _formelNeu = "";
        private string _formelFilter = "";
        #endregion Declarations

        #region Constructors
        public DataBridalorFinanzbuchhaltungBuchungsbelegTransformation()
        {
            // The constructor runs Clear, so the base Bezeichnung part is reset through
            // ClearBezeichnung as well as this class's fields.
            Clear();
        }
        #endregion

        #region Clear/CopyFrom
        /// <summary>
        /// Clear and CopyFrom list the same 31 stored properties in slightly different orders. A
        /// property missing from either one would keep a stale value when an instance is reused.
        /// </summary>
        public void Clear()
        {
            ClearBezeichnung();
            BridalorFinanzbuchhaltungBuchungsbelegTransformationLfdNr = 0;
            FkBridalorFinanzbuchhaltungBuchungsbelegLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            ArtTransformation = eArtTransformation.Keine;
            KontoFilter = 0;
            GegenkontoFilter = 0;
            LohnartFilter = 0;
            MitarbeiternummerFilter = 0;
            FamiliennameVonFilter = "";
            FamiliennameBisFilter = "";
            Kost1Filter = "";
            SollHabenKennzeichenNeu = eSollHabenKennzeichen.Soll;
            FormelNeu = "";
            FormelFilter = "";
            MitarbeiternummerNeu = 0;
            KontoNeu = 0;
            GegenkontoNeu = 0;
            Kost1Neu = "";
            LohnartBeschriftungFilter = "";
            LohnartNeu = 0;
            LohnartBeschriftungNeu = "";
            BuchungstextFilter = "";
            BuchungstextNeu = "";
            IsKontoAustauschen = false;
            IsGegenkontoAustauschen = false;
            IsBuchungstextAustauschen = false;
            IsKost1Austauschen = false;
            IsLohnartAustauschen = false;
            IsLohnartBeschriftungAustauschen = false;
            IsMitarbeiternummerAustauschen = false;
            IsFilterLohnart = false;
        }

        /// <summary>
        /// A null source clears the whole rule, including the base part. A non-null source copies
        /// the base part and then every own stored property. BetragSoll, BetragHaben and
        /// Mitarbeiternummer are left as they were, just as Clear leaves them.
        /// </summary>
        public void CopyFrom(DataBridalorFinanzbuchhaltungBuchungsbelegTransformation? source)
        {
            if (source is null)
            {
                Clear();
                return;
            }

            // The base. prefix is required: without it, C# overload resolution picks this class's
            // own CopyFrom overload, and the call would recurse into itself.
            base.CopyFrom(source);

            BridalorFinanzbuchhaltungBuchungsbelegTransformationLfdNr = source.BridalorFinanzbuchhaltungBuchungsbelegTransformationLfdNr;
            FkBridalorFinanzbuchhaltungBuchungsbelegLfdNr = source.FkBridalorFinanzbuchhaltungBuchungsbelegLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            ArtTransformation = source.ArtTransformation;
            KontoFilter = source.KontoFilter;
            GegenkontoFilter = source.GegenkontoFilter;
            LohnartFilter = source.LohnartFilter;
            MitarbeiternummerFilter = source.MitarbeiternummerFilter;
            FamiliennameVonFilter = source.FamiliennameVonFilter;
            FamiliennameBisFilter = source.FamiliennameBisFilter;
            Kost1Filter = source.Kost1Filter;
            SollHabenKennzeichenNeu = source.SollHabenKennzeichenNeu;
            FormelNeu = source.FormelNeu;
            FormelFilter = source.FormelFilter;
            KontoNeu = source.KontoNeu;
            GegenkontoNeu = source.GegenkontoNeu;
            Kost1Neu = source.Kost1Neu;
            LohnartNeu = source.LohnartNeu;
            LohnartBeschriftungFilter = source.LohnartBeschriftungFilter;
            LohnartBeschriftungNeu = source.LohnartBeschriftungNeu;
            MitarbeiternummerNeu = source.MitarbeiternummerNeu;
            BuchungstextFilter = source.BuchungstextFilter;
            BuchungstextNeu = source.BuchungstextNeu;
            IsKontoAustauschen = source.IsKontoAustauschen;
            IsGegenkontoAustauschen = source.IsGegenkontoAustauschen;
            IsBuchungstextAustauschen = source.IsBuchungstextAustauschen;
            IsKost1Austauschen = source.IsKost1Austauschen;
            IsLohnartAustauschen = source.IsLohnartAustauschen;
            IsLohnartBeschriftungAustauschen = source.IsLohnartBeschriftungAustauschen;
            IsMitarbeiternummerAustauschen = source.IsMitarbeiternummerAustauschen;
            IsFilterLohnart = source.IsFilterLohnart;
        }

        public void CopyFrom(List<DataBridalorFinanzbuchhaltungBuchungsbelegTransformation?>? liste)
        {
            if (liste is null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // A null or empty list clears the rule; otherwise only the first element is copied,
            // and a null first element also leads to Clear.
            CopyFrom(liste[0]);
        }
        #endregion

        #region Get/Set
        // Primary Key
        public int BridalorFinanzbuchhaltungBuchungsbelegTransformationLfdNr
        {
            get { return _bridalorFinanzbuchhaltungBuchungsbelegTransformationLfdNr; }
            set { SetProperty(ref _bridalorFinanzbuchhaltungBuchungsbelegTransformationLfdNr, value); }
        }

        // Normal fields
        public int FkBridalorFinanzbuchhaltungBuchungsbelegLfdNr
        {
            get { return _fkBridalorFinanzbuchhaltungBuchungsbelegLfdNr; }
            set { SetProperty(ref _fkBridalorFinanzbuchhaltungBuchungsbelegLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        public eArtTransformation ArtTransformation
        {
            get { return _artTransformation; }
            // The two enum properties, ArtTransformation and SollHabenKennzeichenNeu, go through
            // SetPropertyEx; every other property uses SetProperty.
            set { SetPropertyEx(ref _artTransformation, value); }
        }

        public int KontoFilter
        {
            get { return _kontoFilter; }
            set { SetProperty(ref _kontoFilter, value); }
        }

        public int GegenkontoFilter
        {
            get { return _gegenkontoFilter; }
            set { SetProperty(ref _gegenkontoFilter, value); }
        }

        public int LohnartFilter
        {
            get { return _lohnartFilter; }
            set { SetProperty(ref _lohnartFilter, value); }
        }

        /// <summary>
        /// In Newtonsoft.Json, DefaultValueHandling.Include on the property overrides a
        /// serializer-wide Ignore setting. An empty string, which equals the declared
        /// DefaultValue(""), is therefore still written to JSON instead of being dropped. All ten
        /// string properties carry this pair, while the int, bool and enum properties do not.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string LohnartBeschriftungFilter
        {
            get { return _lohnartBeschriftungFilter; }
            set { SetProperty(ref _lohnartBeschriftungFilter, value); }
        }


        public int MitarbeiternummerFilter
        {
            get { return _mitarbeiternummerFilter; }
            set { SetProperty(ref _mitarbeiternummerFilter, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string FamiliennameVonFilter
        {
            get { return _familiennameVonFilter; }
            set { SetProperty(ref _familiennameVonFilter, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string FamiliennameBisFilter
        {
            get { return _familiennameBisFilter; }
            set { SetProperty(ref _familiennameBisFilter, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Kost1Filter
        {
            get { return _kost1Filter; }
            set { SetProperty(ref _kost1Filter, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string BuchungstextFilter
        {
            get { return _buchungstextFilter; }
            set { SetProperty(ref _buchungstextFilter, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string FormelNeu
        {
            get { return _formelNeu; }
            set { SetProperty(ref _formelNeu, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string FormelFilter
        {
            get { return _formelFilter; }
            set { SetProperty(ref _formelFilter, value); }
        }

        public eSollHabenKennzeichen SollHabenKennzeichenNeu
        {
            get { return _sollHabenKennzeichenNeu; }
            set { SetPropertyEx(ref _sollHabenKennzeichenNeu, value); }
        }

        public int KontoNeu
        {
            get { return _kontoNeu; }
            set { SetProperty(ref _kontoNeu, value); }
        }

        public int GegenkontoNeu
        {
            get { return _gegenkontoNeu; }
            set { SetProperty(ref _gegenkontoNeu, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Kost1Neu
        {
            get { return _kost1Neu; }
            set { SetProperty(ref _kost1Neu, value); }
        }

        public int LohnartNeu
        {
            get { return _lohnartNeu; }
            set { SetProperty(ref _lohnartNeu, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string LohnartBeschriftungNeu
        {
            get { return _lohnartBeschriftungNeu; }
            set { SetProperty(ref _lohnartBeschriftungNeu, value); }
        }


        public int MitarbeiternummerNeu
        {
            get { return _mitarbeiternummerNeu; }
            set { SetProperty(ref _mitarbeiternummerNeu, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string BuchungstextNeu
        {
            get { return _buchungstextNeu; }
            set { SetProperty(ref _buchungstextNeu, value); }
        }

        public bool IsFilterLohnart
        {
            get { return _isFilterLohnart; }
            set { SetProperty(ref _isFilterLohnart, value); }
        }

        public bool IsKontoAustauschen
        {
            get { return _isKontoAustauschen; }
            set { SetProperty(ref _isKontoAustauschen, value); }
        }

        public bool IsGegenkontoAustauschen
        {
            get { return _isGegenkontoAustauschen; }
            set { SetProperty(ref _isGegenkontoAustauschen, value); }
        }

        public bool IsBuchungstextAustauschen
        {
            get { return _isBuchungstextAustauschen; }
            set { SetProperty(ref _isBuchungstextAustauschen, value); }
        }

        public bool IsKost1Austauschen
        {
            get { return _isKost1Austauschen; }
            set { SetProperty(ref _isKost1Austauschen, value); }
        }

        public bool IsLohnartAustauschen
        {
            get { return _isLohnartAustauschen; }
            set { SetProperty(ref _isLohnartAustauschen, value); }
        }

        public bool IsLohnartBeschriftungAustauschen
        {
            get { return _isLohnartBeschriftungAustauschen; }
            set { SetProperty(ref _isLohnartBeschriftungAustauschen, value); }
        }

        public bool IsMitarbeiternummerAustauschen
        {
            get { return _isMitarbeiternummerAustauschen; }
            set { SetProperty(ref _isMitarbeiternummerAustauschen, value); }
        }
        #endregion

        #region Tabellen fuer Comboboxen
        /// <summary>
        /// A new list is built on every get, so a caller that sorts or edits it changes only its
        /// own copy. Entries hold a BezeichnungKey rather than display text, and their order
        /// follows the enum order with Keine first.
        /// </summary>
        public static List<DataCombobox<eArtTransformation>> TableArtTransformation
        {
            get
            {
                return new List<DataCombobox<eArtTransformation>>()
                {
                    new DataCombobox<eArtTransformation>(){ Wert = eArtTransformation.Keine, BezeichnungKey = "Combobox-Keine" },
                    new DataCombobox<eArtTransformation>(){ Wert = eArtTransformation.Folgebuchung, BezeichnungKey = "Combobox-Folgebuchung" },
                    new DataCombobox<eArtTransformation>(){ Wert = eArtTransformation.BuchungErsetzen, BezeichnungKey = "Combobox-BuchungErsetzen" },
                };
            }
        }

        /// <summary>
        /// Built fresh on each get as well; Soll comes first, matching both the enum order and the
        /// cleared value.
        /// </summary>
        public static List<DataCombobox<eSollHabenKennzeichen>> TableSollHabenKennzeichen
        {
            get
            {
                return new List<DataCombobox<eSollHabenKennzeichen>>()
                {
                    new DataCombobox<eSollHabenKennzeichen>(){ Wert = eSollHabenKennzeichen.Soll, BezeichnungKey = "Combobox-Soll" },
                    new DataCombobox<eSollHabenKennzeichen>(){ Wert = eSollHabenKennzeichen.Haben, BezeichnungKey = "Combobox-Haben" },
                };
            }
        }

        #endregion Tabellen fuer Comboboxen

        #region Formelparameter
        /// <summary>
        /// The values of the posting entry a rule's formulas (FormelNeu, FormelFilter) are worked
        /// out over; the formulas name them by these property names. They are not stored.
        /// </summary>
        [JsonIgnore]
        public decimal BetragSoll { get; set; }
        /// <summary>
        /// Neither Clear nor CopyFrom touches these three values, and JsonIgnore keeps them out of
        /// serialization and deserialization. Values set for one posting stay on a reused instance
        /// until they are overwritten.
        /// </summary>
        [JsonIgnore]
        public decimal BetragHaben { get; set; }
        /// <summary>
        /// This is separate from MitarbeiternummerFilter and MitarbeiternummerNeu: it is neither
        /// stored nor copied, and only carries a value for formula evaluation.
        /// </summary>
        [JsonIgnore]
        public int Mitarbeiternummer { get; set; }
        #endregion Formelparameter
    }
}
