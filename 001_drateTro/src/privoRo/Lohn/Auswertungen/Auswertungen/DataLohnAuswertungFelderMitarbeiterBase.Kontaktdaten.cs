/*
 * Declares bindable per-employee report columns on a partial class: seven individual document
 * boolean slots, sixteen contact fields, six social-insurance values, one family text and two
 * integer codes without columns of their own. Each getter returns its backing field and each
 * setter hands the value to SetProperty, with no validation or conversion. All column metadata
 * sits in the attribute: key, header and tooltip resource keys, grid width, Excel width, format
 * and category. String properties also carry JsonProperty with Include and DefaultValue(""), so
 * Newtonsoft writes them even when empty. Setters are independent, so no call order is required,
 * and paired code and description properties are not synchronised here.
 */
using Newtonsoft.Json;
using System.ComponentModel;
using privoRo.Global;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    /// <summary>
    /// Auswertungen Felderoberklasse
    /// </summary>
    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {
        #region Auswertungsfelder

        #region Mitarbeiter/Stammdaten

        /// <summary>
        /// The first attribute argument matches the property name on every field here. Keep the two
        /// in step when renaming, since it is the column's key.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertBool04", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertBool04)]
        public bool MsDokumentWertBool04
        {
            // Being a plain bool, the slot has no unset state. A row whose slot was never filled
            // reads false, exactly like an explicit no.
            get => _msDokumentWertBool04;
            // All setters go through SetProperty from BindableBase so that grids bound to this
            // object hear about changes. Assigning the backing field directly would skip that
            // notification.
            set => SetProperty(ref _msDokumentWertBool04, value);
        }

        /// <summary>
        /// Bool05 follows the same pattern as Bool04. Only the slot number changes, and it must
        /// match the enum member passed to IndividuellesFeld.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertBool05", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertBool05)]
        public bool MsDokumentWertBool05
        {
            get => _msDokumentWertBool05;
            // The slot number also appears in the backing field name. Adding or renumbering a slot
            // therefore means changing the property name, the attribute key, the enum member and
            // the field together.
            set => SetProperty(ref _msDokumentWertBool05, value);
        }

        /// <summary>
        /// These slot attributes use the positional form and pass an empty string where the contact
        /// columns name a GlobalHeader resource key. No header or tooltip key is supplied by this
        /// attribute.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertBool06", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertBool06)]
        public bool MsDokumentWertBool06
        {
            // The getter and setter touch only _msDokumentWertBool06. The other slots are stored
            // in separate fields and never affect it.
            get => _msDokumentWertBool06;
            set => SetProperty(ref _msDokumentWertBool06, value);
        }

        /// <summary>
        /// The attribute key is a string literal rather than nameof. Renaming the property with a
        /// refactoring tool leaves the key unchanged, and a typo in it still compiles.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertBool07", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertBool07)]
        public bool MsDokumentWertBool07
        {
            // Like every slot getter, this one has no side effect, so reading a slot for display
            // or export never raises a change notification.
            get => _msDokumentWertBool07;
            set => SetProperty(ref _msDokumentWertBool07, value);
        }

        /// <summary>
        /// Bool08 carries the same metadata as the other slots except for its key and enum member:
        /// width 120, JaNein format and Individuell category.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertBool08", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertBool08)]
        public bool MsDokumentWertBool08
        {
            get => _msDokumentWertBool08;
            set => SetProperty(ref _msDokumentWertBool08, value);
        }

        /// <summary>
        /// IndividuellesFeld is set as a named property of the attribute, not as a constructor
        /// argument. Among these properties, only the seven slot columns set it.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertBool09", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertBool09)]
        public bool MsDokumentWertBool09
        {
            get => _msDokumentWertBool09;
            set => SetProperty(ref _msDokumentWertBool09, value);
        }

        /// <summary>
        /// Bool10 ends the run from 04 to 10, seven slots in all.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertBool10", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertBool10)]
        public bool MsDokumentWertBool10
        {
            // Bool10 follows the same one-field pattern. No slot reads another slot's value.
            get => _msDokumentWertBool10;
            set => SetProperty(ref _msDokumentWertBool10, value);
        }

        /// <summary>
        /// Contact columns use the named-argument form with header and tooltip resource keys.
        /// d_ExcelColumnWidth sets the Excel column width, and several fields here share the same
        /// value.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDurchwahlBetrieb", "GlobalHeader-DurchwahlBetrieb", "Tooltip-DurchwahlBetrieb",
            d_DataGridColumnWidth: 120, d_ExcelColumnWidth: 3000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsDurchwahlBetrieb
        {
            // The getter does not substitute the declared default, so a null backing field reaches
            // the grid and export as null. DefaultValue("") only tells the serializer what counts
            // as the default.
            get => _msDurchwahlBetrieb;
            // The phone extension is stored as text, so leading zeros and separators survive. No
            // format check happens before SetProperty.
            set => SetProperty(ref _msDurchwahlBetrieb, value);
        }

        /// <summary>
        /// Grid and Excel widths are chosen independently. A grid width of 120 pairs with 3000, 200
        /// with 5000 or 6000, and 275 here with 7000, so no fixed ratio converts one into the
        /// other.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsEmailAdresse", "GlobalHeader-EmailAdresse", "Tooltip-EmailAdresse",
            d_DataGridColumnWidth: 275, d_ExcelColumnWidth: 7000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsEmailAdresse
        {
            // The backing field is spelled _msEMailAdresse, while the property is MsEmailAdresse.
            // Search for both spellings when changing it.
            get => _msEMailAdresse;
            // The address is stored as typed, without any syntax check, so any string passes
            // through to the grid and export.
            set => SetProperty(ref _msEMailAdresse, value);
        }

        /// <summary>
        /// The private address copies the work address's width of 275 and its Excel width of 7000. The
        /// two columns therefore share one Excel width.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsEmailAdressePrivat", "GlobalHeader-EmailAdressePrivat", "Tooltip-EmailAdressePrivat",
            d_DataGridColumnWidth: 275, d_ExcelColumnWidth: 7000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsEmailAdressePrivat
        {
            // The private address has a separate backing field from the work address, so setting
            // one never changes the other.
            get => _msEmailAdressePrivat;
            set => SetProperty(ref _msEmailAdressePrivat, value);
        }

        /// <summary>
        /// The mobile, private mobile and private phone columns all share Excel width 5000 and width
        /// 200.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsHandynummer", "GlobalHeader-Handynummer", "Tooltip-Handynummer",
            d_DataGridColumnWidth: 200, d_ExcelColumnWidth: 5000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsHandynummer
        {
            // Mobile numbers are strings rather than numeric types. A leading 0 or a + prefix is
            // therefore kept, which an int or long would drop.
            get => _msHandynummer;
            set => SetProperty(ref _msHandynummer, value);
        }

        /// <summary>
        /// The private mobile number has its own field and column. When it is empty, nothing falls
        /// back to MsHandynummer.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsHandynummerPrivat", "GlobalHeader-HandynummerPrivat", "Tooltip-HandynummerPrivat",
            d_DataGridColumnWidth: 200, d_ExcelColumnWidth: 5000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsHandynummerPrivat
        {
            get => _msHandynummerPrivat;
            set => SetProperty(ref _msHandynummerPrivat, value);
        }

        /// <summary>
        /// Both emergency-contact blocks each carry Name, Erreichbarkeit1, Erreichbarkeit2 and
        /// Bemerkung as separate text columns. Most of them share Excel width 6000 and width 200.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsNotfallkontakt1Bemerkung", "GlobalHeader-Notfallkontakt1Bemerkung",
            "Tooltip-Notfallkontakt1Bemerkung", d_DataGridColumnWidth: 200, d_ExcelColumnWidth: 6000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsNotfallkontakt1Bemerkung
        {
            // Within each emergency contact, the properties are declared in alphabetical order of
            // their suffix, with Bemerkung first and Name last.
            get => _msNotfallkontakt1Bemerkung;
            set => SetProperty(ref _msNotfallkontakt1Bemerkung, value);
        }

        /// <summary>
        /// Erreichbarkeit1 and Erreichbarkeit2 are two independent free-text slots. Nothing here
        /// links or orders them.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsNotfallkontakt1Erreichbarkeit1", "GlobalHeader-Notfallkontakt1Erreichbarkeit1",
            "Tooltip-Notfallkontakt1Erreichbarkeit1",
            d_DataGridColumnWidth: 200, d_ExcelColumnWidth: 6000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsNotfallkontakt1Erreichbarkeit1
        {
            get => _msNotfallkontakt1Erreichbarkeit1;
            set => SetProperty(ref _msNotfallkontakt1Erreichbarkeit1, value);
        }

        [DataLohnAuswertungAttributeAuswertung("MsNotfallkontakt1Erreichbarkeit2", "GlobalHeader-Notfallkontakt1Erreichbarkeit2",
            "Tooltip-Notfallkontakt1Erreichbarkeit2",
            d_DataGridColumnWidth: 200, d_ExcelColumnWidth: 6000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsNotfallkontakt1Erreichbarkeit2
        {
            get => _msNotfallkontakt1Erreichbarkeit2;
            set => SetProperty(ref _msNotfallkontakt1Erreichbarkeit2, value);
        }

        /// <summary>
        /// Name is a single free-text column. This contact block has no separate first-name and
        /// last-name fields.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsNotfallkontakt1Name", "GlobalHeader-Notfallkontakt1Name",
            "Tooltip-Notfallkontakt1Name",
            d_DataGridColumnWidth: 200, d_ExcelColumnWidth: 6000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsNotfallkontakt1Name
        {
            // Like the other emergency-contact texts, the name is kept as entered. No trimming or
            // change of case is applied here.
            get => _msNotfallkontakt1Name;
            set => SetProperty(ref _msNotfallkontakt1Name, value);
        }

        /// <summary>
        /// Contact 2 repeats contact 1's four fields with the same format, category and grid width
        /// of 200. It keeps its own backing fields, so the two contacts never share data.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsNotfallkontakt2Bemerkung", "GlobalHeader-Notfallkontakt2Bemerkung",
            "Tooltip-Notfallkontakt2Bemerkung", d_DataGridColumnWidth: 200, d_ExcelColumnWidth: 6000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsNotfallkontakt2Bemerkung
        {
            get => _msNotfallkontakt2Bemerkung;
            set => SetProperty(ref _msNotfallkontakt2Bemerkung, value);
        }

        [DataLohnAuswertungAttributeAuswertung("MsNotfallkontakt2Erreichbarkeit1", "GlobalHeader-Notfallkontakt2Erreichbarkeit1",
            "Tooltip-Notfallkontakt2Erreichbarkeit1",
            d_DataGridColumnWidth: 200, d_ExcelColumnWidth: 6000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsNotfallkontakt2Erreichbarkeit1
        {
            get => _msNotfallkontakt2Erreichbarkeit1;
            set => SetProperty(ref _msNotfallkontakt2Erreichbarkeit1, value);
        }

        [DataLohnAuswertungAttributeAuswertung("MsNotfallkontakt2Erreichbarkeit2", "GlobalHeader-Notfallkontakt2Erreichbarkeit2",
            "Tooltip-Notfallkontakt2Erreichbarkeit2",
            d_DataGridColumnWidth: 200, d_ExcelColumnWidth: 6000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsNotfallkontakt2Erreichbarkeit2
        {
            get => _msNotfallkontakt2Erreichbarkeit2;
            set => SetProperty(ref _msNotfallkontakt2Erreichbarkeit2, value);
        }

        [DataLohnAuswertungAttributeAuswertung("MsNotfallkontakt2Name", "GlobalHeader-Notfallkontakt2Name",
            "Tooltip-Notfallkontakt2Name",
            d_DataGridColumnWidth: 200, d_ExcelColumnWidth: 60000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsNotfallkontakt2Name
        {
            // Contact 2's name has its own backing field, independent of MsNotfallkontakt1Name.
            get => _msNotfallkontakt2Name;
            set => SetProperty(ref _msNotfallkontakt2Name, value);
        }

        /// <summary>
        /// The private landline uses Text format like the mobile numbers, so spaces and dialling
        /// prefixes are stored as entered.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsTelefonPrivat", "GlobalHeader-TelefonPrivat", "Tooltip-TelefonPrivat",
            d_DataGridColumnWidth: 200, d_ExcelColumnWidth: 5000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsTelefonPrivat
        {
            get => _msTelefonPrivat;
            set => SetProperty(ref _msTelefonPrivat, value);
        }

        /// <summary>
        /// This column uses the smallest widths in the contact group, 80 and 2000, the same pair as
        /// the following property.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWhatsappNummer", "GlobalHeader-WhatsappNummer", "Tooltip-WhatsappNummer",
            d_DataGridColumnWidth: 80, d_ExcelColumnWidth: 2000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsWhatsappNummer
        {
            get => _msWhatsappNummer;
            set => SetProperty(ref _msWhatsappNummer, value);
        }

        /// <summary>
        /// The value is stored as a string in the Kontaktdaten category, so an identifier with
        /// leading zeros keeps them.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsGfosPersonalnummerKopiervorlage", "GlobalHeader-GfosPersonalnummerKopiervorlage", "Tooltip-GfosPersonalnummerKopiervorlage",
            d_DataGridColumnWidth: 80, d_ExcelColumnWidth: 2000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Kontaktdaten)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsGfosPersonalnummerKopiervorlage
        {
            get => _msGfosPersonalnummerKopiervorlage;
            // The setter follows the same pattern. The value is not checked against any other
            // personnel-number property in this class.
            set => SetProperty(ref _msGfosPersonalnummerKopiervorlage, value);
        }

        /// <summary>
        /// The A1 deviating company number is stored as an int. Zero is both its unset state and a
        /// valid-looking value, so the grid cannot tell the two apart. Its Integer format and
        /// Sozialversicherung category place it with the other health-insurance fields.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsBetriebsnummerKrankenkasseA1Abweichend",
            "GlobalHeader-BetriebsnummerKrankenkasseA1Abweichend",
            "Tooltip-BetriebsnummerKrankenkasseA1Abweichend",
            d_DataGridColumnWidth: 120, d_ExcelColumnWidth: 3000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Integer, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung)]
        public int MsBetriebsnummerKrankenkasseA1Abweichend
        {
            // Negative values are accepted, since nothing here limits the range.
            get => _msBetriebsnummerKrankenkasseA1Abweichend;
            // An int holds at most 2,147,483,647, so a number with more than ten digits cannot be
            // stored in this property.
            set => SetProperty(ref _msBetriebsnummerKrankenkasseA1Abweichend, value);
        }

        /// <summary>
        /// This text column goes with MsBetriebsnummerKrankenkasseA1Abweichend. Nothing here keeps
        /// the two consistent, so whoever fills one must fill the other.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsBetriebsnummerKrankenkasseA1AbweichendBezeichnung",
            "GlobalHeader-BetriebsnummerKrankenkasseA1AbweichendBezeichnung",
            "Tooltip-BetriebsnummerKrankenkasseA1AbweichendBezeichnung",
            d_DataGridColumnWidth: 250, d_ExcelColumnWidth: 6000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MsBetriebsnummerKrankenkasseA1AbweichendBezeichnung
        {
            // Its grid width of 250 and Excel width of 6000 differ from the int's 120 and 3000, so
            // the two columns are sized separately.
            get => _msBetriebsnummerKrankenkasseA1AbweichendBezeichnung;
            set => SetProperty(ref _msBetriebsnummerKrankenkasseA1AbweichendBezeichnung, value);

        }

        /// <summary>
        /// The Is... flags are plain bools with JaNein formatting. Like the int above, their JSON
        /// output depends on the serializer's global default handling.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsIsKeinKrankengeldInDenErstenVierWochen", "GlobalHeader-IsKeinKrankengeldInDenErstenVierWochen",
            "Tooltip-IsKeinKrankengeldInDenErstenVierWochen",
            d_DataGridColumnWidth: 120, d_ExcelColumnWidth: 3000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.JaNein, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung)]
        public bool MsIsKeinKrankengeldInDenErstenVierWochen
        {
            // A plain bool has no third state, so an employee with no recorded value reads the
            // same as an explicit false.
            get => _msIsKeinKrankengeldInDenErstenVierWochen;
            // Toggling this flag leaves the other Is... flags unchanged, because each setter
            // passes only its own field.
            set => SetProperty(ref _msIsKeinKrankengeldInDenErstenVierWochen, value);
        }

        /// <summary>
        /// This flag and the following one concern time-tracking data. They only hold the value;
        /// any effect on payroll happens elsewhere.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsIsKeineAbrechnungsdatenAusZeiterfassungUebernehmen",
            "GlobalHeader-IsKeineAbrechnungsdatenAusZeiterfassungUebernehmen",
            "Tooltip-IsKeineAbrechnungsdatenAusZeiterfassungUebernehmen",
            d_DataGridColumnWidth: 120, d_ExcelColumnWidth: 3000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.JaNein, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung)]
        public bool MsIsKeineAbrechnungsdatenAusZeiterfassungUebernehmen
        {
            get => _msIsKeineAbrechnungsdatenAusZeiterfassungUebernehmen;
            set => SetProperty(ref _msIsKeineAbrechnungsdatenAusZeiterfassungUebernehmen, value);
        }

        [DataLohnAuswertungAttributeAuswertung("MsIsKeineSynchronisationFehlzeitenMitZeiterfassung",
            "GlobalHeader-IsKeineSynchronisationFehlzeitenMitZeiterfassung",
            "Tooltip-IsKeineSynchronisationFehlzeitenMitZeiterfassung",
            d_DataGridColumnWidth: 120, d_ExcelColumnWidth: 3000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.JaNein, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung)]
        public bool MsIsKeineSynchronisationFehlzeitenMitZeiterfassung
        {
            // Setting this flag does not touch
            // MsIsKeineAbrechnungsdatenAusZeiterfassungUebernehmen. The two time-tracking flags
            // are independent.
            get => _msIsKeineSynchronisationFehlzeitenMitZeiterfassung;
            set => SetProperty(ref _msIsKeineSynchronisationFehlzeitenMitZeiterfassung, value);
        }

        /// <summary>
        /// This property has no report attribute, so it never appears as its own grid column.
        /// VmsArbeitnehmerueberlassungBezeichnung below carries the column for this value.
        /// </summary>
        public int VmsArbeitnehmerueberlassung
        {
            // The meaning of the int code is not defined in this class. The getter returns it
            // without mapping it to text.
            get => _vmsArbeitnehmerueberlassung;
            // Changing the code does not update VmsArbeitnehmerueberlassungBezeichnung, because
            // this setter passes only its own field to SetProperty.
            set => SetProperty(ref _vmsArbeitnehmerueberlassung, value);
        }

        /// <summary>
        /// This is the display column for VmsArbeitnehmerueberlassung. It is set independently of
        /// the int, so callers must keep both in step when either changes.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsArbeitnehmerueberlassungBezeichnung", "GlobalHeader-ArbeitnehmerueberlassungBezeichnung",
            "Tooltip-ArbeitnehmerueberlassungBezeichnung", d_DataGridColumnWidth: 120, d_ExcelColumnWidth: 3000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Sozialversicherung)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsArbeitnehmerueberlassungBezeichnung
        {
            // The Sozialversicherung category places this column with the A1 and time-tracking
            // columns, even though its code property has no category at all.
            get => _vmsArbeitnehmerueberlassungBezeichnung;
            set => SetProperty(ref _vmsArbeitnehmerueberlassungBezeichnung, value);
        }

        /// <summary>
        /// This property carries no report attribute either.
        /// VmsArtKinderAbweichendVerwendenBezeichnung supplies its grid column under the Familie
        /// category.
        /// </summary>
        public int VmsArtKinderAbweichendVerwenden
        {
            // Zero, the int default, cannot be told apart from a deliberately chosen code of 0.
            get => _vmsArtKinderAbweichendVerwenden;
            // Setting the code does not change VmsArtKinderAbweichendVerwendenBezeichnung, because
            // this setter passes only its own field to SetProperty.
            set => SetProperty(ref _vmsArtKinderAbweichendVerwenden, value);
        }

        /// <summary>
        /// This is the text shown for VmsArtKinderAbweichendVerwenden. Like the other Bezeichnung
        /// fields it is always written to JSON, even when empty.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("VmsArtKinderAbweichendVerwendenBezeichnung", "GlobalHeader-VmsArtKinderAbweichendVerwendenBezeichnung",
            "Tooltip-VmsArtKinderAbweichendVerwendenBezeichnung",
            d_DataGridColumnWidth: 200, d_ExcelColumnWidth: 5000,
            d_Format: MyGlobalEnums.eSpalteFormatierung.Text, d_Kategorie: DataLohnAuswertungAttributeAuswertung.eKategorie.Familie)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string VmsArtKinderAbweichendVerwendenBezeichnung
        {
            // This is the only property here in the Familie category. Its widths of 200 and 5000
            // match the mobile-number columns.
            get => _vmsArtKinderAbweichendVerwendenBezeichnung;
            // Assigning null through the setter stores null. DefaultValue("") does not convert it
            // to an empty string.
            set => SetProperty(ref _vmsArtKinderAbweichendVerwendenBezeichnung, value);
        }
        #endregion

        #endregion
    }

}
