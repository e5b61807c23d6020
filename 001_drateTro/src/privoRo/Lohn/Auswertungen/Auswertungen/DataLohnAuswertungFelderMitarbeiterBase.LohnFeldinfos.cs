/*
 * Holds one employee row of a payroll evaluation report, split into a social-insurance block and
 * an employee master-data block. Each value sits in its own property, and most properties also
 * carry a DataLohnAuswertungAttributeAuswertung, which can only be read through reflection. That
 * attribute supplies the column's caption and tooltip keys, its screen and Excel widths, its cell
 * format and the display settings it offers. Every setter passes its backing field by ref to a
 * BindableBase setter method, so all stores go through the base class. Several coded values are
 * enum or int properties, and their readable labels are separate string properties; nothing in
 * this class keeps a code and its label in step.
 */
using System;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {
        #region "Lohn"

        #region "Feldinfos - id 101 - VmsKrankenkasseBezeichnung"
        /// <summary>
        /// Each DataLohnAuswertungAttributeAuswertung on a property gives the report column for
        /// that field: caption key, category, tooltip key, width in pixels, Excel column width, cell format
        /// and which display settings are offered. PropertyName is always written with nameof, so
        /// renaming a property also updates the attribute and the two cannot drift apart. Every
        /// string property in this class pairs JsonProperty with DefaultValueHandling.Include and
        /// DefaultValue(""), so Newtonsoft.Json writes the value even when it is empty.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-KrankenkasseBezeichnung",
                   PropertyName: nameof(VmsKrankenkasseBezeichnung),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   eTooltip: "Tooltip-KrankenkasseBezeichnung",
                   iBreiteInPixel: 250,
                   iBreiteExcel: 6000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsKrankenkasseBezeichnung
        {
            // The getter returns the stored field unchanged. The DefaultValue("") attribute above
            // does not assign the field, so a property never set reads back as the field's own
            // initial value, not as an empty string.
            get => _vmsKrankenkasseBezeichnung;
            // The backing field is passed by ref so that SetProperty in BindableBase does the
            // assignment itself. Every property in this class follows this pattern, and writing to
            // a backing field directly would skip that method entirely.
            set => SetProperty(ref _vmsKrankenkasseBezeichnung, value);
        }
        #endregion
        #region "Feldinfos - id 97 - VmsKrankenkasseGeschaeftsstelle"
        /// <summary>
        /// An int code with Integer formatting. Unlike the string columns, it has no JsonProperty
        /// or DefaultValue attribute, so its serialization follows whatever DefaultValueHandling
        /// the serializer settings use. Under Newtonsoft.Json's default of Include, a 0 is still
        /// written; under Ignore, a 0 would be left out.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-KrankenkasseGeschäftsstelle",
                   PropertyName: nameof(VmsKrankenkasseGeschaeftsstelle),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   eTooltip: "Tooltip-KrankenkasseGeschäftsstelle",
                   iBreiteInPixel: 100,
                   iBreiteExcel: 2500,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Integer,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        
        public int VmsKrankenkasseGeschaeftsstelle
        {
            // Reads the int as stored; an instance that never had this set returns the field's
            // initial value, and for an int field with no initializer that is 0.
            get => _vmsKrankenkasseGeschaeftsstelle;
            set => SetProperty(ref _vmsKrankenkasseGeschaeftsstelle, value);
        }
        #endregion
        #region "Feldinfos - id 98 - VmsKrankenkasseHauptversicherungBetriebsnummer"
        /// <summary>
        /// Same 100-pixel and 2500-Excel Integer layout as the Geschaeftsstelle column. Because the
        /// value is an int, any leading zeros in a source value are lost on assignment and cannot
        /// appear in the report.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-KrankenkasseHauptversicherungBetriebsnummer",
                   PropertyName: nameof(VmsKrankenkasseHauptversicherungBetriebsnummer),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   eTooltip: "Tooltip-KrankenkasseHauptversicherungBetriebsnummer",
                   iBreiteInPixel: 100,
                   iBreiteExcel: 2500,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Integer,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]

        public int VmsKrankenkasseHauptversicherungBetriebsnummer
        {
            get => _vmsKrankenkasseHauptversicherungBetriebsnummer;
            // Same SetProperty pattern as the other setters; the int is stored exactly as given,
            // with no range check in this class.
            set => SetProperty(ref _vmsKrankenkasseHauptversicherungBetriebsnummer, value);
        }
        #endregion
        #region "Feldinfos - id 106 - VmsKrankenkasseHauptversicherungBezeichnung"
        /// <summary>
        /// This text column omits eTooltip, so the attribute constructor's default for that
        /// parameter applies. Its caption key is "GlobalHeader-KrankenkasseMinijob" and is not
        /// derived from the property name, so the header text comes from that resource entry.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-KrankenkasseMinijob",
                   PropertyName: nameof(VmsKrankenkasseHauptversicherungBezeichnung),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   iBreiteInPixel: 250,
                   iBreiteExcel: 6000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsKrankenkasseHauptversicherungBezeichnung
        {
            get => _vmsKrankenkasseHauptversicherungBezeichnung;
            // Stores the label as given. Setting VmsKrankenkasseHauptversicherungBetriebsnummer
            // does not fill this text, so the caller sets both.
            set => SetProperty(ref _vmsKrankenkasseHauptversicherungBezeichnung, value);
        }
        #endregion
        #region "Feldinfos - id 102 - VmsPersonengruppenschluessel"
        /// <summary>
        /// The code is held as an int for an Integer column. The readable label lives in
        /// VmsPersonengruppenschluesselBezeichnung, and this setter does not update that label.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-Personengruppenschluessel",
                   PropertyName: nameof(VmsPersonengruppenschluessel),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   eTooltip: "Tooltip-Personengruppenschluessel",
                   iBreiteInPixel: 100,
                   iBreiteExcel: 2500,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Integer,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]

        public int VmsPersonengruppenschluessel
        {
            get => _vmsPersonengruppenschluessel;
            // Assigning a new code leaves VmsPersonengruppenschluesselBezeichnung as it was. A row
            // whose code changes after filling keeps its old label unless the caller also rewrites
            // it.
            set => SetProperty(ref _vmsPersonengruppenschluessel, value);
        }
        #endregion
        #region "Feldinfos - id 103 - VmsPersonengruppenschluesselBezeichnung"
        /// <summary>
        /// At 275 pixels and Excel width 9000, this is among the widest columns
        /// in the class.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-Personengruppenschlüssel",
                   PropertyName: nameof(VmsPersonengruppenschluesselBezeichnung),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   iBreiteInPixel: 275,
                   iBreiteExcel: 9000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsPersonengruppenschluesselBezeichnung
        {
            get => _vmsPersonengruppenschluesselBezeichnung;
            set => SetProperty(ref _vmsPersonengruppenschluesselBezeichnung, value);
        }
        #endregion
        #region "Feldinfos - id 84 - VmsSchulabschluss"
        /// <summary>
        /// An Integer column at 120 pixels and Excel width 3000, wider than the other int code
        /// columns in this block, which use 100 and 2500.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-SchulabschlussAbkuerzung",
                   PropertyName: nameof(VmsSchulabschluss),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   eTooltip: "Tooltip-SchulabschlussAbkuerzung",
                   iBreiteInPixel: 120,
                   iBreiteExcel: 3000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Integer,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]

        public int VmsSchulabschluss
        {
            get => _vmsSchulabschluss;
            // Stores only the numeric code; VmsSchulabschlussBezeichnung has to be set separately
            // to show matching text.
            set => SetProperty(ref _vmsSchulabschluss, value);
        }
        #endregion
        #region "Feldinfos - id 119 - VmsSchulabschlussBezeichnung"
        /// <summary>
        /// This property shares width 120 and Excel width 3000 with the numeric VmsSchulabschluss.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-HoechsterSchulabschluss",
                   PropertyName: nameof(VmsSchulabschlussBezeichnung),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   eTooltip: "Tooltip-HoechsterSchulabschluss",
                   iBreiteInPixel: 120,
                   iBreiteExcel: 3000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsSchulabschlussBezeichnung
        {
            get => _vmsSchulabschlussBezeichnung;
            set => SetProperty(ref _vmsSchulabschlussBezeichnung, value);
        }
        #endregion
        #region "Feldinfos - id 80 - VmsSozialversicherungsnummer"
        /// <summary>
        /// Held as a string with Text formatting, so letters and leading zeros are kept as entered.
        /// Its 200 pixels map to Excel width 6000, the same Excel width as the 250-pixel
        /// VmsKrankenkasseBezeichnung column. The two widths are set independently here, not
        /// computed from each other.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-Sozialversicherungsnummer",
                   PropertyName: nameof(VmsSozialversicherungsnummer),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   eTooltip: "Tooltip-Sozialversicherungsnummer",
                   iBreiteInPixel: 200,
                   iBreiteExcel: 6000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsSozialversicherungsnummer
        {
            get => _vmsSozialversicherungsnummer;
            // No format check or normalisation happens here; whatever string is assigned is what
            // the Text column shows.
            set => SetProperty(ref _vmsSozialversicherungsnummer, value);
        }
        #endregion
        #region "Feldinfos - id 116 - VmsTaetigkeitsschluesselNummerBezeichnung"
        /// <summary>
        /// Like VmsKrankenkasseHauptversicherungBezeichnung and
        /// VmsPersonengruppenschluesselBezeichnung, this column passes no eTooltip, so it gets the
        /// attribute's default tooltip argument.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-Taetigkeitsschluessel",
                   PropertyName: nameof(VmsTaetigkeitsschluesselNummerBezeichnung),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   iBreiteInPixel: 250,
                   iBreiteExcel: 6000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsTaetigkeitsschluesselNummerBezeichnung
        {
            get => _vmsTaetigkeitsschluesselNummerBezeichnung;
            set => SetProperty(ref _vmsTaetigkeitsschluesselNummerBezeichnung, value);
        }
        #endregion
        #region "Feldinfos - id 108 - VmsVersorgungswerkMitgliedsnummer"
        /// <summary>
        /// The membership number is a string in a Text column, while VmsVersorgungswerkNummer
        /// beside it is an int in an Integer column. Each column is formatted only by its own
        /// attribute, so changing one property's type means changing its eSpaltenFormatierung to
        /// match.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-VersorgungswerkMitgliedsnummer",
                   PropertyName: nameof(VmsVersorgungswerkMitgliedsnummer),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   eTooltip: "Tooltip-VersorgungswerkMitgliedsnummer",
                   iBreiteInPixel: 120,
                   iBreiteExcel: 3000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsVersorgungswerkMitgliedsnummer
        {
            get => _vmsVersorgungswerkMitgliedsnummer;
            // Stores the string unchanged through SetProperty; an empty or null value is passed on
            // just as it is.
            set => SetProperty(ref _vmsVersorgungswerkMitgliedsnummer, value);
        }
        #endregion
        #region "Feldinfos - id 107 - VmsVersorgungswerkNummer"
        /// <summary>
        /// Excel width 2500 is shared by several integer columns in this class.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-VersorgungswerkNummer",
                   PropertyName: nameof(VmsVersorgungswerkNummer),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   eTooltip: "Tooltip-VersorgungswerkNummer",
                   iBreiteInPixel: 100,
                   iBreiteExcel: 2500,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Integer,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]

        public int VmsVersorgungswerkNummer
        {
            get => _vmsVersorgungswerkNummer;
            // Stores the int code; with no JsonProperty attribute, whether a 0 here is serialized
            // depends on the serializer settings in use.
            set => SetProperty(ref _vmsVersorgungswerkNummer, value);
        }
        #endregion
        #region "Feldinfos - id 112 - VmsVertragsform"
        /// <summary>
        /// Another int code in the 100-pixel, 2500-Excel Integer layout. VmsVertragsformBezeichnung
        /// holds the matching label and has to be filled separately.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-Vertragsform",
                   PropertyName: nameof(VmsVertragsform),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   eTooltip: "Tooltip-Vertragsform",
                   iBreiteInPixel: 100,
                   iBreiteExcel: 2500,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Integer,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]

        public int VmsVertragsform
        {
            get => _vmsVertragsform;
            // Changing the contract code does not touch VmsVertragsformBezeichnung; both are
            // written independently through their own SetProperty calls.
            set => SetProperty(ref _vmsVertragsform, value);
        }
        #endregion
        #region "Feldinfos - id 113 - VmsVertragsformBezeichnung"
        /// <summary>
        /// This attribute uses the same width and Excel width as the other text columns at 3000.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-VertragsformBezeichnung",
                   PropertyName: nameof(VmsVertragsformBezeichnung),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   eTooltip: "Tooltip-VertragsformBezeichnung",
                   iBreiteInPixel: 120,
                   iBreiteExcel: 3000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsVertragsformBezeichnung
        {
            get => _vmsVertragsformBezeichnung;
            set => SetProperty(ref _vmsVertragsformBezeichnung, value);
        }
        #endregion

        #region "Feldinfos - id 129 - VmsPkvBasisabsicherung"
        /// <summary>
        /// A decimal amount with Betrag formatting. This property and VmsPkvGesamtbeitrag are the
        /// only decimals in the file and the only columns that offer the DatevStunden display
        /// settings. Decimal keeps base-10 amounts exact, so 0.10m plus 0.20m sums to 0.30m with no
        /// rounding drift.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-VmsPkvBasisabsicherung",
                   PropertyName: nameof(VmsPkvBasisabsicherung),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   eTooltip: "Tooltip-VmsPkvBasisabsicherung",
                   iBreiteInPixel: 120,
                   iBreiteExcel: 3000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]
        
        public decimal VmsPkvBasisabsicherung
        {
            get => _vmsPkvBasisabsicherung;
            // Stores the amount unchanged; no rounding to two places happens in this setter, so
            // any scale the caller supplies is kept.
            set => SetProperty(ref _vmsPkvBasisabsicherung, value);
        }
        #endregion
        #region "Feldinfos - id 130 - VmsPkvGesamtbeitrag"
        /// <summary>
        /// Shares every layout value with VmsPkvBasisabsicherung: 120 pixels, Excel width 3000,
        /// Betrag format and DatevStunden settings. The two amount columns therefore line up with
        /// equal widths.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-VmsPkvGesamtbeitrag",
                   PropertyName: nameof(VmsPkvGesamtbeitrag),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung,
                   eTooltip: "Tooltip-VmsPkvGesamtbeitrag",
                   iBreiteInPixel: 120,
                   iBreiteExcel: 3000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Betrag,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.DatevStunden)]

        public decimal VmsPkvGesamtbeitrag
        {
            get => _vmsPkvGesamtbeitrag;
            // Stored independently of VmsPkvBasisabsicherung; this class does not check how the
            // two amounts relate to each other.
            set => SetProperty(ref _vmsPkvGesamtbeitrag, value);
        }
        #endregion

        #region "Feldinfos - id 120 - CalcNameVorname"
        /// <summary>
        /// First column in the StammdatenMitarbeiter category; every attributed property above it
        /// is Sozialversicherung and every one from here down is StammdatenMitarbeiter. The three
        /// Calc columns share 250 pixels and Excel width 7500.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-NameVorname",
                   PropertyName: nameof(CalcNameVorname),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
                   eTooltip: "Tooltip-NameVorname",
                   iBreiteInPixel: 250,
                   iBreiteExcel: 7500,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string CalcNameVorname
        {
            // The combined name is stored, not built in the getter. Later changes to
            // VmsFamilienname do not refresh it, so whoever fills the row must set both.
            get => _calcNameVorname;
            set => SetProperty(ref _calcNameVorname, value);
        }
        #endregion
        #region "Feldinfos - id 110 - CalcPlzOrt"
        /// <summary>
        /// Same 250-pixel, 7500-Excel Text layout as CalcNameVorname and CalcStrasseHausnummer,
        /// giving the combined address columns equal widths.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-PlzOrt",
                   PropertyName: nameof(CalcPlzOrt),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
                   eTooltip: "Tooltip-PlzOrt",
                   iBreiteInPixel: 250,
                   iBreiteExcel: 7500,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string CalcPlzOrt
        {
            get => _calcPlzOrt;
            // Like CalcNameVorname, this holds a precomputed string; nothing in this class builds
            // it from separate postcode or town values.
            set => SetProperty(ref _calcPlzOrt, value);
        }
        #endregion
        #region "Feldinfos - id 109 - CalcStrasseHausnummer"
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-StrasseHausnummer",
                   PropertyName: nameof(CalcStrasseHausnummer),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
                   eTooltip: "Tooltip-StrasseHausnummer",
                   iBreiteInPixel: 250,
                   iBreiteExcel: 7500,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string CalcStrasseHausnummer
        {
            get => _calcStrasseHausnummer;
            // Stores the combined street text as given; VmsAnschriftenzusatz is a separate column
            // and is not merged into this value here.
            set => SetProperty(ref _calcStrasseHausnummer, value);
        }
        #endregion
        #region "Feldinfos - id 3 - MsMitarbeiterKuerzel"
        /// <summary>
        /// At width 80 and Excel width 2000 this column sits with the other short columns.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-MitarbeiterKuerzel",
                   PropertyName: nameof(MsMitarbeiterKuerzel),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
                   eTooltip: "Tooltip-MitarbeiterKuerzel",
                   iBreiteInPixel: 80,
                   iBreiteExcel: 2000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsMitarbeiterKuerzel
        {
            get => _msMitarbeiterKuerzel;
            // Stores the short code as given; the 80-pixel column does not shorten a longer value
            // stored here.
            set => SetProperty(ref _msMitarbeiterKuerzel, value);
        }

        #endregion
        #region "Feldinfos - id 72 - MsSprache"
        /// <summary>
        /// This enum carries no column attribute, so it has no caption or width data of its
        /// own. The report column for language is MsSpracheBezeichnung, which the caller must fill
        /// to match.
        /// </summary>
        public MyGlobal.eSprache MsSprache
        {
            get => _msSprache;
            // Setting the enum does not write MsSpracheBezeichnung, so the enum and its text can
            // differ until the caller updates both.
            set => SetProperty(ref _msSprache, value);
        }
        #endregion
        #region "Feldinfos - id 269 - MsSpracheBezeichnung"
        /// <summary>
        /// The only column in this file formatted as Auswahl. It offers Gruppierung, so report rows
        /// can be grouped by the language text held here rather than by the MsSprache enum.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-SpracheBezeichnung",
                   PropertyName: nameof(MsSpracheBezeichnung),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
                   eTooltip: "Tooltip-SpracheBezeichnung",
                   iBreiteInPixel: 80,
                   iBreiteExcel: 2000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Auswahl,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsSpracheBezeichnung
        {
            get => _msSpracheBezeichnung;
            // Stores the label string through SetProperty; it is independent of the MsSprache enum
            // value.
            set => SetProperty(ref _msSpracheBezeichnung, value);
        }
        #endregion
        #region "Feldinfos - id 121 - MsStatusDerAushilfe"
        /// <summary>
        /// An enum with no column attribute, so it carries no caption, width or format.
        /// MsStatusDerAushilfeBezeichnung is the attributed text column for this status, and this
        /// setter does not write it.
        /// </summary>
        public DataLohnMandantMitarbeiterStamm.eStatusDerAushilfe MsStatusDerAushilfe
        {
            get => _msStatusDerAushilfe;
            set => SetProperty(ref _msStatusDerAushilfe, value);
        }

        #endregion
        #region "Feldinfos - id 126 - MsStatusDerAushilfeBezeichnung"
        /// <summary>
        /// At 300 pixels this is the widest screen column in the file, yet its Excel width is 6000,
        /// below the 7500 of the Calc columns. This again shows that the two width values are
        /// independent.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-StatusDerAushilfeBezeichnung",
                   PropertyName: nameof(MsStatusDerAushilfeBezeichnung),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
                   eTooltip: "Tooltip-StatusDerAushilfeBezeichnung",
                   iBreiteInPixel: 300,
                   iBreiteExcel: 6000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsStatusDerAushilfeBezeichnung
        {
            get => _msStatusDerAushilfeBezeichnung;
            // Stores the status text only; the MsStatusDerAushilfe enum is not changed by this
            // assignment.
            set => SetProperty(ref _msStatusDerAushilfeBezeichnung, value);
        }
        #endregion
        #region "Feldinfos - id 83 - MsStatusMitarbeiter"
        /// <summary>
        /// An enum without a column attribute; its readable form is MsStatusMitarbeiterBezeichnung,
        /// which this class does not derive from it.
        /// </summary>
        public DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter MsStatusMitarbeiter
        {
            get => _msStatusMitarbeiter;
            // Unlike most properties here, this status uses SetPropertyEx and passes null for all
            // three trailing arguments, as MsStatusMitarbeiterBezeichnung does too. What those
            // arguments select is defined by SetPropertyEx, so switching either setter to
            // SetProperty can change behaviour.
            set => SetPropertyEx(ref _msStatusMitarbeiter, value, null, null, null);
        }
        #endregion
        #region "Feldinfos - id 132 - MsStatusMitarbeiterBezeichnung"
        /// <summary>
        /// The only column using 130 pixels and Excel width 3250. It offers Gruppierung, so rows
        /// can be grouped by employee status text.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-StatusMitarbeiterBezeichnung",
                   PropertyName: nameof(MsStatusMitarbeiterBezeichnung),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
                   eTooltip: "Tooltip-StatusMitarbeiterBezeichnung",
                   iBreiteInPixel: 130,
                   iBreiteExcel: 3250,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsStatusMitarbeiterBezeichnung
        {
            get => _msStatusMitarbeiterBezeichnung;
            // Uses SetPropertyEx with three null arguments, matching the MsStatusMitarbeiter
            // setter, so the enum and its label are stored through the same method.
            set => SetPropertyEx(ref _msStatusMitarbeiterBezeichnung, value, null, null, null);
        }
        #endregion
        #region "Feldinfos - id 1 - VmsAkademischerGrad"
        /// <summary>
        /// The academic degree column is 80 pixels wide and shares Excel width 2000 with the other
        /// short columns.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-AkademischerGrad",
                   PropertyName: nameof(VmsAkademischerGrad),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
                   eTooltip: "Tooltip-AkademischerGrad",
                   iBreiteInPixel: 80,
                   iBreiteExcel: 2000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsAkademischerGrad
        {
            get => _vmsAkademischerGrad;
            // Stores the degree text unchanged; an empty value simply leaves the 80-pixel column
            // blank.
            set => SetProperty(ref _vmsAkademischerGrad, value);
        }
        #endregion
        #region "Feldinfos - id 6 - VmsAnschriftenzusatz"
        /// <summary>
        /// The address supplement column has Excel width 7000, just below the combined address
        /// columns at 7500.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-Anschriftenzusatz",
                   PropertyName: nameof(VmsAnschriftenzusatz),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
                   eTooltip: "Tooltip-Anschriftenzusatz",
                   iBreiteInPixel: 275,
                   iBreiteExcel: 7000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsAnschriftenzusatz
        {
            get => _vmsAnschriftenzusatz;
            // Stores the supplement as a separate value; it is not folded into
            // CalcStrasseHausnummer here.
            set => SetProperty(ref _vmsAnschriftenzusatz, value);
        }
        #endregion
        #region "Feldinfos - id 4 - VmsBetrieblichePersonalnummer"
        /// <summary>
        /// Kept as a string, so letters and leading zeros survive, for example "00123" stays as it
        /// is. The 80 pixels pair with Excel width 3000 instead of the 2000 used by the other
        /// 80-pixel columns. Gruppierung is offered, so rows can be grouped per personnel number.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-BetrieblichePersonalnummer",
                   PropertyName: nameof(VmsBetrieblichePersonalnummer),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
                   eTooltip: "Tooltip-BetrieblichePersonalnummer",
                   iBreiteInPixel: 80,
                   iBreiteExcel: 3000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsBetrieblichePersonalnummer
        {
            get => _vmsBetrieblichePersonalnummer;
            // Whatever the caller stores is what grouping compares, so differently spaced or cased
            // numbers form separate groups.
            set => SetProperty(ref _vmsBetrieblichePersonalnummer, value);
        }
        #endregion
        #region "Feldinfos - id 7 - VmsFamilienname"
        /// <summary>
        /// The family name column is 250 pixels with Excel width 5000 and offers Gruppierung, so
        /// rows sharing a surname can be grouped.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-Familienname",
                   PropertyName: nameof(VmsFamilienname),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
                   eTooltip: "Tooltip-Familienname",
                   iBreiteInPixel: 250,
                   iBreiteExcel: 5000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsFamilienname
        {
            get => _vmsFamilienname;
            // Stores the surname independently; CalcNameVorname does not update when this changes.
            set => SetProperty(ref _vmsFamilienname, value);
        }
        #endregion
        #region "Feldinfos - id 87 - VmsGeburtsdatum"
        /// <summary>
        /// The only Datum column in the file and the only one offering GruppierungEinheit. A
        /// DateTime cannot be null, so a birth date that was never set reads as default(DateTime),
        /// which is DateTime.MinValue. With no JsonProperty attribute, serialization of that value
        /// follows the serializer settings in use.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-Geburtsdatum",
                   PropertyName: nameof(VmsGeburtsdatum),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
                   eTooltip: "Tooltip-Geburtsdatum",
                   iBreiteInPixel: 125,
                   iBreiteExcel: 3500,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Datum,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.GruppierungEinheit)]
        

        public DateTime VmsGeburtsdatum
        {
            get => _vmsGeburtsdatum;
            // Stores the DateTime unchanged, including its Kind and any time part; this setter
            // does not strip the time.
            set => SetProperty(ref _vmsGeburtsdatum, value);
        }
        #endregion
        #region "Feldinfos - id 90 - VmsGeburtslandIso3166Kz3stellig"
        /// <summary>
        /// The country of birth is held as a three-letter ISO 3166 text code in a Text column. It
        /// offers Gruppierung, so rows can be grouped by country code.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung(eBeschriftungid: "GlobalHeader-VmsGeburtslandIso3166Kz3stellig",
                   PropertyName: nameof(VmsGeburtslandIso3166Kz3stellig),
                   eKategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter,
                   eTooltip: "Tooltip-VmsGeburtslandIso3166Kz3stellig",
                   iBreiteInPixel: 150,
                   iBreiteExcel: 3000,
                   eSpaltenFormatierung: MyGlobalEnums.eSpalteFormatierung.Text,
                   eEinstellungenAnzeigen: DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsGeburtslandIso3166Kz3stellig
        {
            get => _vmsGeburtslandIso3166Kz3stellig;
            // Stores the code string as given; this class does not check its length or case.
            set => SetProperty(ref _vmsGeburtslandIso3166Kz3stellig, value);
        }
        #endregion
        #region "Feldinfos - id 100 - VmsGeburtslandLfdNr"
        /// <summary>
        /// An int with no column attribute, so it carries no report layout. It sits beside
        /// VmsGeburtslandIso3166Kz3stellig, but nothing in this class sets one from the other.
        /// </summary>
        public int VmsGeburtslandLfdNr
        {
            get => _vmsGeburtslandLfdNr;
            // Same SetProperty pattern as every other setter here; the int is stored without any
            // lookup or validation.
            set => SetProperty(ref _vmsGeburtslandLfdNr, value);
        }
        #endregion
        #endregion
    }
}
