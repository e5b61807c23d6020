/*
 * Holds the settings for one evaluation field: texts, flags, ordering numbers, aggregation enums
 * and parameter values, each kept in a private field and assigned through the base SetProperty.
 * The public constructor calls Clear, so every new instance starts from Clear's defaults,
 * including those Json.NET builds while deserializing. CopyFrom rebuilds an instance value by
 * value from another instance or from the first entry of a list, and falls back to Clear when
 * there is nothing to copy. The Json.NET attributes on the properties decide which values are
 * written to JSON even when they equal their defaults, and which are left out.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    /// <summary>
    /// The name state comes from BindableBaseBezeichnung: Clear resets it with ClearBezeichnung,
    /// and CopyFrom copies it with base.CopyFrom before this class's own values.
    /// </summary>
    public class DataLohnAuswertungEinstellungenFeld : BindableBaseBezeichnung
    {
        #region Declarations
        /// <summary>
        /// These initializers hold the same values Clear writes. The one exception is _parameter,
        /// which has none, so for the other fields the constructor's Clear call changes nothing.
        /// </summary>
        string _kategorieName = "";
        string _feldName = "";
        string _feldBeschreibung = "";
        bool _isAusgewaehlt = false;
        bool _isFilterBenutzer = false;
        bool _isSortierbarBenutzer = false;
        bool _isMussFeld = false;
        bool _isDefaultFeld = false;
        bool _isFeldNichtInAuswahllisteAnzeigen = false;
        bool _isUmrechnungVollzeitaequivalent = false;
        bool _isEinstellungenAnzeigen = false;
        bool _isSpalteAusblenden = false;
        int _reihenfolgeDefault = 0;
        int _reihenfolgeBenutzer = 0;
        int _fkDatevLohnAggregationKategorieLfdNr = 0;
        int _fkDatevLohnFehlzeitenKategorieLfdNr = 0;
        int _fkBridalorFunktionsmatrixGruppeLfdNr = 0;
        string _feldUeberschriftAbweichend1 = "";
        string _feldUeberschriftAbweichend2 = "";
        string _staticText = "";

        eFeldAggregationBerechnen _feldAggregation = eFeldAggregationBerechnen.Ohne;
        eFeldAggregationFilter _feldAggregationFilter = eFeldAggregationFilter.Keiner;
        eFeldAggregationSubFilter _feldAggregationSubFilter = eFeldAggregationSubFilter.Keiner;
        eFeldAggregationHerkunft _feldAggregationHerkunft = eFeldAggregationHerkunft.Keine;
        eFeldAggregationHerkunftLohnart _feldAggregationHerkunftLohnart = eFeldAggregationHerkunftLohnart.Bruttobetrag;
        string _feldAggregationFeldNameDetail = "";

        eZeileAggregationBerechnen _zeileAggregation = eZeileAggregationBerechnen.Ohne;
        string _zeileAggregationReferenzfeld = "";

        DataLohnAuswertungAttributeAuswertung.eKategorie _kategorie = DataLohnAuswertungAttributeAuswertung.eKategorie.Keine;

        DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen _einstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine;
        /// <summary>
        /// JSON never carries this value (see the JsonIgnore on its property), but CopyFrom still
        /// copies it.
        /// </summary>
        string _einstellungenAnzeigenName = "";
        string _formel = "";

        eSpalteFormatierung _spalteFormatierung = eSpalteFormatierung.Text;
        /// <summary>
        /// There is no initializer, so the field starts at the enum's zero value. A new instance
        /// still reads eParameter.Keine, because the constructor's Clear assigns it.
        /// </summary>
        DataLohnAuswertungAttributeAuswertung.eParameter _parameter;
        decimal _parameterDecimal1 = 0;
        decimal _parameterDecimal2 = 0;
        /// <summary>
        /// There is no initializer. default(DateTime) equals DateTime.MinValue, which is also the
        /// value Clear assigns, so both paths give the same starting date.
        /// </summary>
        DateTime _parameterDate1;

        string _bezeichnungParameter1Key = "";
        string _bezeichnungParameter2Key = "";
        #endregion

        #region Public Methods
        /// <summary>
        /// Json.NET uses this public parameterless constructor when deserializing. Because it calls
        /// Clear, any property missing from the JSON keeps Clear's default instead of a language
        /// default.
        /// </summary>
        public DataLohnAuswertungEinstellungenFeld() { Clear(); }

        /// <summary>
        /// Resets the base name state first, then every own property through its setter. CopyFrom
        /// falls back to this method for null or empty input, so Clear defines the state of an
        /// empty copy as well as of a new instance.
        /// </summary>
        public void Clear()
        {
            // Resets only the state held by the base class. Every line after this touches this
            // class's own properties.
            ClearBezeichnung();

            FkDatevLohnAggregationKategorieLfdNr = 0;
            FkDatevLohnFehlzeitenKategorieLfdNr = 0;
            FkBridalorFunktionsmatrixGruppeLfdNr = 0;
            FeldName = "";
            FeldBeschreibung = "";
            KategorieName = "";
            FeldUeberschriftAbweichend1 = "";
            FeldUeberschriftAbweichend2 = "";
            StaticText = "";
            Kategorie = DataLohnAuswertungAttributeAuswertung.eKategorie.Keine;
            EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine;
            EinstellungenAnzeigenName = "";
            IsAusgewaehlt = false;
            IsMussFeld = false;
            IsDefaultFeld = false;
            ReihenfolgeDefault = 0;
            ReihenfolgeBenutzer = 0;
            IsSortierbarBenutzer = false;
            IsFilterBenutzer = false;
            IsSpalteAusblenden = false;
            IsFeldNichtInAuswahllisteAnzeigen = false;
            IsUmrechnungVollzeitaequivalent= false;
            IsEinstellungenAnzeigen = false;
            Formel = "";
            SpalteFormatierung = eSpalteFormatierung.Text;
            FeldAggregation = eFeldAggregationBerechnen.Ohne;
            FeldAggregationFilter= eFeldAggregationFilter.Keiner;
            FeldAggregationSubFilter= eFeldAggregationSubFilter.Keiner;
            FeldAggregationHerkunft = eFeldAggregationHerkunft.Keine;
            FeldAggregationHerkunftLohnart = eFeldAggregationHerkunftLohnart.Bruttobetrag;
            FeldAggregationFeldNameDetail = "";
            ZeileAggregation= eZeileAggregationBerechnen.Ohne;
            ZeileAggregationReferenzfeld = "";

            // This explicit reset matters more than the others, because _parameter has no field
            // initializer that already holds this value.
            Parameter = DataLohnAuswertungAttributeAuswertung.eParameter.Keine;
            ParameterDecimal1 = 0;
            ParameterDecimal2 = 0;
            ParameterDate1 = DateTime.MinValue;

            BezeichnungParameter1Key = "";
            BezeichnungParameter2Key = "";
        }

        /// <summary>
        /// Copies the names and this class's own properties one by one. A null source counts as
        /// "nothing to copy" and resets this instance instead of throwing. Every property set in
        /// Clear needs a matching line here, or a copied column keeps stale values.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungEinstellungenFeld source)
        {
            if (source == null) { Clear(); return; }

            // The base part is copied first from the same source, seen as its base type, and then
            // the own properties follow.
            base.CopyFrom(source);
            FkDatevLohnAggregationKategorieLfdNr = source.FkDatevLohnAggregationKategorieLfdNr;
            FkDatevLohnFehlzeitenKategorieLfdNr = source.FkDatevLohnFehlzeitenKategorieLfdNr;
            FkBridalorFunktionsmatrixGruppeLfdNr = source.FkBridalorFunktionsmatrixGruppeLfdNr;
            FeldName = source.FeldName;
            FeldBeschreibung = source.FeldBeschreibung;
            KategorieName = source.KategorieName;
            FeldUeberschriftAbweichend1 = source.FeldUeberschriftAbweichend1;
            FeldUeberschriftAbweichend2 = source.FeldUeberschriftAbweichend2;
            StaticText = source.StaticText;
            Kategorie = source.Kategorie;
            EinstellungenAnzeigen = source.EinstellungenAnzeigen;
            // This is copied even though JSON never carries it. An in-memory copy therefore keeps
            // a name that a deserialized instance would not have.
            EinstellungenAnzeigenName = source.EinstellungenAnzeigenName;
            IsAusgewaehlt = source.IsAusgewaehlt;
            IsMussFeld = source.IsMussFeld;
            IsDefaultFeld = source.IsDefaultFeld;
            IsEinstellungenAnzeigen = source.IsEinstellungenAnzeigen;
            ReihenfolgeDefault = source.ReihenfolgeDefault;
            ReihenfolgeBenutzer = source.ReihenfolgeBenutzer;
            IsSortierbarBenutzer = source.IsSortierbarBenutzer;
            IsFilterBenutzer = source.IsFilterBenutzer;
            IsSpalteAusblenden= source.IsSpalteAusblenden;
            IsFeldNichtInAuswahllisteAnzeigen = source.IsFeldNichtInAuswahllisteAnzeigen;
            IsUmrechnungVollzeitaequivalent = source.IsUmrechnungVollzeitaequivalent;
            SpalteFormatierung = source.SpalteFormatierung;
            FeldAggregation = source.FeldAggregation;
            FeldAggregationFilter = source.FeldAggregationFilter;
            FeldAggregationSubFilter = source.FeldAggregationSubFilter;
            FeldAggregationHerkunft = source.FeldAggregationHerkunft;
            FeldAggregationHerkunftLohnart = source.FeldAggregationHerkunftLohnart;
            FeldAggregationFeldNameDetail = source.FeldAggregationFeldNameDetail;
            Formel = source.Formel;
            ZeileAggregation = source.ZeileAggregation;
            ZeileAggregationReferenzfeld= source.ZeileAggregationReferenzfeld;
            Parameter = source.Parameter;
            ParameterDecimal1 = source.ParameterDecimal1;
            ParameterDecimal2 = source.ParameterDecimal2;
            // DateTime and decimal are value types, so the target gets independent values. The
            // string properties share references, but strings are immutable.
            ParameterDate1 = source.ParameterDate1;
            BezeichnungParameter1Key = source.BezeichnungParameter1Key;
            BezeichnungParameter2Key = source.BezeichnungParameter2Key;
        }

        /// <summary>
        /// Only the first entry is used. For a list of three items, the items at index 1 and 2 are
        /// ignored. A null or empty list clears this instance. If the first entry is null, the
        /// single-object overload also ends in Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenFeld> liste)
        {
            if (liste == null || liste.Count < 1) { Clear(); return; }

            CopyFrom(liste[0]);
        }
        #endregion

        #region Getter/Setter
        /// <summary>
        /// DefaultValueHandling.Include makes Json.NET write FeldName even when it equals the
        /// declared default "", whatever the serializer settings say. The same pair of attributes
        /// works the same way on the other string properties and on SpalteFormatierung.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FeldName
        {
            get => _feldName;
            set => SetProperty(ref _feldName, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FeldBeschreibung
        {
            get => _feldBeschreibung;
            set => SetProperty(ref _feldBeschreibung, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Formel
        {
            get => _formel;
            set => SetProperty(ref _formel, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string KategorieName
        {
            get => _kategorieName;
            set => SetProperty(ref _kategorieName, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FeldUeberschriftAbweichend1
        {
            get => _feldUeberschriftAbweichend1;
            set => SetProperty(ref _feldUeberschriftAbweichend1, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FeldUeberschriftAbweichend2
        {
            get => _feldUeberschriftAbweichend2;
            set => SetProperty(ref _feldUeberschriftAbweichend2, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string StaticText
        {
            get => _staticText;
            set => SetProperty(ref _staticText, value);
        }

        /// <summary>
        /// There is no JsonProperty attribute here. Unlike the string properties above, whether a
        /// default value is written depends only on the serializer's settings.
        /// </summary>
        public DataLohnAuswertungAttributeAuswertung.eKategorie Kategorie
        {
            get => _kategorie;
            set => SetProperty(ref _kategorie, value);
        }

        public DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen EinstellungenAnzeigen
        {
            get => _einstellungenAnzeigen;
            set => SetProperty(ref _einstellungenAnzeigen, value);
        }

        /// <summary>
        /// The DefaultValue Text matches both the field initializer and Clear. Include still writes
        /// the value when it is Text.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(eSpalteFormatierung.Text)]
        public eSpalteFormatierung SpalteFormatierung
        {
            get => _spalteFormatierung;
            set => SetProperty(ref _spalteFormatierung, value);
        }

        /// <summary>
        /// JsonIgnore keeps this out of JSON in both directions. After deserialization it holds the
        /// "" set by the constructor's Clear until other code assigns it.
        /// </summary>
        [JsonIgnore]
        public string EinstellungenAnzeigenName
        {
            get => _einstellungenAnzeigenName;
            set => SetProperty(ref _einstellungenAnzeigenName, value);
        }

        /// <summary>
        /// The flag properties below carry no JSON attributes, so writing false follows the
        /// serializer settings. A new or cleared instance has all of them false.
        /// </summary>
        public bool IsAusgewaehlt
        {
            get => _isAusgewaehlt;
            set => SetProperty(ref _isAusgewaehlt, value);
        }

        public bool IsSortierbarBenutzer
        {
            get => _isSortierbarBenutzer;
            set => SetProperty(ref _isSortierbarBenutzer, value);
        }

        public bool IsFilterBenutzer
        {
            get => _isFilterBenutzer;
            set => SetProperty(ref _isFilterBenutzer, value);
        }

        public bool IsSpalteAusblenden
        {
            get => _isSpalteAusblenden;
            set => SetProperty(ref _isSpalteAusblenden, value);
        }

        public bool IsUmrechnungVollzeitaequivalent
        {
            get => _isUmrechnungVollzeitaequivalent;
            set => SetProperty(ref _isUmrechnungVollzeitaequivalent, value);
        }

        public bool IsMussFeld
        {
            get => _isMussFeld;
            set => SetProperty(ref _isMussFeld, value);
        }

        public bool IsFeldNichtInAuswahllisteAnzeigen
        {
            get => _isFeldNichtInAuswahllisteAnzeigen;
            set => SetProperty(ref _isFeldNichtInAuswahllisteAnzeigen, value);
        }

        public bool IsDefaultFeld
        {
            get => _isDefaultFeld;
            set => SetProperty(ref _isDefaultFeld, value);
        }

        public bool IsEinstellungenAnzeigen
        {
            get => _isEinstellungenAnzeigen;
            set => SetProperty(ref _isEinstellungenAnzeigen, value);
        }

        /// <summary>
        /// ReihenfolgeDefault and ReihenfolgeBenutzer are plain ints with no range or uniqueness
        /// check in this class. Both are 0 after construction or Clear, so two fresh fields have
        /// equal order values.
        /// </summary>
        public int ReihenfolgeDefault
        {
            get => _reihenfolgeDefault;
            set => SetProperty(ref _reihenfolgeDefault, value);
        }

        public int ReihenfolgeBenutzer
        {
            get => _reihenfolgeBenutzer;
            set => SetProperty(ref _reihenfolgeBenutzer, value);
        }

        /// <summary>
        /// The three integer link values here reset to 0 in Clear and copy straight across in
        /// CopyFrom. This class does no lookup or validation on them.
        /// </summary>
        public int FkDatevLohnAggregationKategorieLfdNr
        {
            get => _fkDatevLohnAggregationKategorieLfdNr;
            set => SetProperty(ref _fkDatevLohnAggregationKategorieLfdNr, value);
        }

        public int FkDatevLohnFehlzeitenKategorieLfdNr
        {
            get => _fkDatevLohnFehlzeitenKategorieLfdNr;
            set => SetProperty(ref _fkDatevLohnFehlzeitenKategorieLfdNr, value);
        }

        public int FkBridalorFunktionsmatrixGruppeLfdNr
        {
            get => _fkBridalorFunktionsmatrixGruppeLfdNr;
            set => SetProperty(ref _fkBridalorFunktionsmatrixGruppeLfdNr, value);
        }

        /// <summary>
        /// FeldAggregation and its filter, sub-filter, origin and Lohnart companions are
        /// independent enums. Nothing here checks their combinations. Clear sets them back to Ohne,
        /// Keiner, Keiner, Keine and Bruttobetrag.
        /// </summary>
        public eFeldAggregationBerechnen FeldAggregation
        {
            get => _feldAggregation;
            set => SetProperty(ref _feldAggregation, value);
        }

        public eFeldAggregationFilter FeldAggregationFilter
        {
            get => _feldAggregationFilter;
            set => SetProperty(ref _feldAggregationFilter, value);
        }

        public eFeldAggregationSubFilter FeldAggregationSubFilter
        {
            get => _feldAggregationSubFilter;
            set => SetProperty(ref _feldAggregationSubFilter, value);
        }

        public eFeldAggregationHerkunft FeldAggregationHerkunft
        {
            get => _feldAggregationHerkunft;
            set => SetProperty(ref _feldAggregationHerkunft, value);
        }

        /// <summary>
        /// Unlike the other aggregation enums, this one resets to Bruttobetrag rather than to a
        /// none-style member. A cleared instance therefore still names a concrete Lohnart value.
        /// </summary>
        public eFeldAggregationHerkunftLohnart FeldAggregationHerkunftLohnart
        {
            get => _feldAggregationHerkunftLohnart;
            set => SetProperty(ref _feldAggregationHerkunftLohnart, value);
        }

        /// <summary>
        /// ZeileAggregation resets to Ohne, and its reference field name below resets to "". The
        /// two are set independently, and no check ties one to the other.
        /// </summary>
        public eZeileAggregationBerechnen ZeileAggregation
        {
            get => _zeileAggregation;
            set => SetProperty(ref _zeileAggregation, value);
        }

        /// <summary>
        /// Written to JSON even when it is "", like the other strings with the Include attribute.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FeldAggregationFeldNameDetail
        {
            get => _feldAggregationFeldNameDetail;
            set => SetProperty(ref _feldAggregationFeldNameDetail, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string ZeileAggregationReferenzfeld
        {
            get => _zeileAggregationReferenzfeld;
            set => SetProperty(ref _zeileAggregationReferenzfeld, value);
        }

        /// <summary>
        /// New instances read Keine because of the constructor's Clear call, not because of the
        /// backing field, which has no initializer.
        /// </summary>
        public DataLohnAuswertungAttributeAuswertung.eParameter Parameter
        {
            get => _parameter;
            set => SetProperty(ref _parameter, value);
        }

        /// <summary>
        /// Both decimal parameters reset to 0 in Clear. This class enforces no scale or range on
        /// them.
        /// </summary>
        public decimal ParameterDecimal1
        {
            get => _parameterDecimal1;
            set => SetProperty(ref _parameterDecimal1, value);
        }

        public decimal ParameterDecimal2
        {
            get => _parameterDecimal2;
            set => SetProperty(ref _parameterDecimal2, value);
        }

        /// <summary>
        /// A new or cleared instance holds DateTime.MinValue here, from Clear and from the field's
        /// default alike.
        /// </summary>
        public DateTime ParameterDate1
        {
            get => _parameterDate1;
            set => SetProperty(ref _parameterDate1, value);
        }

        /// <summary>
        /// Both key strings are written to JSON even when empty, reset to "" by Clear and copied by
        /// CopyFrom.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungParameter1Key
        {
            get => _bezeichnungParameter1Key;
            set => SetProperty(ref _bezeichnungParameter1Key, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungParameter2Key
        {
            get => _bezeichnungParameter2Key;
            set => SetProperty(ref _bezeichnungParameter2Key, value);
        }
        #endregion
    }
}
