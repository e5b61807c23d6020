/*
 * Exposes thirty-three individually assignable employee evaluation columns as bindable properties:
 * twenty free text slots, five document text slots, five document amount slots and three document
 * yes/no slots. Each property is a thin wrapper. Its getter returns its backing field, and its
 * setter hands that field by reference to SetProperty inherited from BindableBase, so every write
 * goes through the base class. The DataLohnAuswertungAttributeAuswertung attribute on each
 * property carries the column metadata, and its named IndividuellesFeld value ties the column to
 * one eIndividuellesFeld slot. No property reads or writes another, so the order in which they are
 * set does not matter.
 */
using System.ComponentModel;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {
        #region MsWertString01

        /// <summary>
        /// Text column for the first free slot. The positional arguments are the property name, two
        /// empty strings, the numbers 200 and 4500, Text formatting, the Individuell category, the
        /// Gruppierung option and eIndividuellesFeld.Unbekannt. That Unbekannt value is the same in
        /// every property here, so only the named IndividuellesFeld assignment tells the slots
        /// apart. The name string, the property name, the region name and the enum member (the
        /// property name without the Ms prefix) must be kept in step when this block is copied.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString01", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString01)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString01
        {
            // DefaultValue("") is attribute metadata and assigns nothing, so the getter returns
            // whatever the field holds, which need not be an empty string.
            get => _msWertString01;
            // The field goes by ref so SetProperty itself performs the assignment; writing the
            // field directly would skip whatever that BindableBase method does on a write.
            set => SetProperty(ref _msWertString01, value);
        }
        #endregion

        #region MsWertString02

        /// <summary>
        /// DefaultValueHandling.Include makes Json.NET write this property even when its value
        /// equals the declared default "", so an empty text slot still appears in the output as an
        /// empty string. The same pair of JSON attributes sits on every text property in this
        /// class.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString02", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString02)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString02
        {
            get => _msWertString02;
            set => SetProperty(ref _msWertString02, value);
        }
        #endregion

        #region MsWertString03

        /// <summary>
        /// Third free text slot; identical in shape to the first two, with the name string,
        /// property, region and IndividuellesFeld member all changed together to 03.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString03", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString03)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString03
        {
            // The getter does no conversion, so a null stored through the setter comes back as
            // null, not as the empty string named by DefaultValue.
            get => _msWertString03;
            set => SetProperty(ref _msWertString03, value);
        }
        #endregion

        #region MsWertString04

        /// <summary>
        /// Fourth free text slot, bound to eIndividuellesFeld.WertString04 through the named
        /// argument; the positional Unbekannt before it does not change from block to block.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString04", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString04)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString04
        {
            get => _msWertString04;
            // The shown setter adds no null check, trimming or length limit; any value, including
            // null or an empty string, is handed to SetProperty as given.
            set => SetProperty(ref _msWertString04, value);
        }
        #endregion

        #region MsWertString05

        /// <summary>
        /// Fifth free text slot. Two-digit zero-padded suffixes keep names such as MsWertString05
        /// and MsWertString15 distinct and in slot order when listed by name.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString05", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString05)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString05
        {
            get => _msWertString05;
            set => SetProperty(ref _msWertString05, value);
        }
        #endregion

        #region MsWertString06

        /// <summary>
        /// Sixth free text slot, WertString06; like every text column here it passes the
        /// Gruppierung option, which the amount and yes/no columns further down do not.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString06", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString06)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString06
        {
            get => _msWertString06;
            set => SetProperty(ref _msWertString06, value);
        }
        #endregion

        #region MsWertString07

        /// <summary>
        /// Seventh free text slot, WertString07. A typo in the name string alone would still
        /// compile and leave the string and the property name disagreeing, because nothing here
        /// checks them against each other.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString07", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString07)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString07
        {
            get => _msWertString07;
            set => SetProperty(ref _msWertString07, value);
        }
        #endregion

        #region MsWertString08

        /// <summary>
        /// Eighth free text slot, WertString08, with the same 200 and 4500 arguments as every other
        /// text column in this class.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString08", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString08)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString08
        {
            get => _msWertString08;
            set => SetProperty(ref _msWertString08, value);
        }
        #endregion

        #region MsWertString09

        /// <summary>
        /// Ninth free text slot, WertString09, the last one whose suffix starts with a zero.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString09", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString09)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString09
        {
            get => _msWertString09;
            set => SetProperty(ref _msWertString09, value);
        }
        #endregion

        #region MsWertString10

        /// <summary>
        /// Tenth free text slot, WertString10, halfway through the twenty free text slots numbered
        /// 01 to 20.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString10", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString10)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString10
        {
            // Like every getter here it has no side effect, so reads may happen any number of
            // times and in any order.
            get => _msWertString10;
            set => SetProperty(ref _msWertString10, value);
        }
        #endregion

        #region MsWertString11

        /// <summary>
        /// Eleventh free text slot, WertString11; its region name matches the property, as every
        /// region in this class does.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString11", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString11)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString11
        {
            get => _msWertString11;
            // Each setter writes only its own field; setting MsWertString11 leaves MsWertString01
            // and all other slots untouched.
            set => SetProperty(ref _msWertString11, value);
        }
        #endregion

        #region MsWertString12

        /// <summary>
        /// Twelfth free text slot, WertString12, marked with Text formatting like every string
        /// property here.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString12", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString12)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString12
        {
            get => _msWertString12;
            set => SetProperty(ref _msWertString12, value);
        }
        #endregion

        #region MsWertString13

        /// <summary>
        /// Thirteenth free text slot, WertString13, in the Individuell category shared by all
        /// thirty-three columns in this class.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString13", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString13)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString13
        {
            get => _msWertString13;
            set => SetProperty(ref _msWertString13, value);
        }
        #endregion

        #region MsWertString14

        /// <summary>
        /// Fourteenth free text slot, WertString14; the two empty string arguments are the same in
        /// every text block.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString14", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString14)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString14
        {
            get => _msWertString14;
            set => SetProperty(ref _msWertString14, value);
        }
        #endregion

        #region MsWertString15

        /// <summary>
        /// Fifteenth free text slot, WertString15.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString15", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString15)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString15
        {
            get => _msWertString15;
            set => SetProperty(ref _msWertString15, value);
        }
        #endregion

        #region MsWertString16

        /// <summary>
        /// Sixteenth free text slot, WertString16.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString16", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString16)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString16
        {
            get => _msWertString16;
            set => SetProperty(ref _msWertString16, value);
        }
        #endregion

        #region MsWertString17

        /// <summary>
        /// Seventeenth free text slot, WertString17.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString17", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString17)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString17
        {
            get => _msWertString17;
            set => SetProperty(ref _msWertString17, value);
        }
        #endregion

        #region MsWertString18

        /// <summary>
        /// Eighteenth free text slot, WertString18.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString18", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString18)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString18
        {
            get => _msWertString18;
            set => SetProperty(ref _msWertString18, value);
        }
        #endregion

        #region MsWertString19

        /// <summary>
        /// Nineteenth free text slot, WertString19.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString19", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString19)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString19
        {
            get => _msWertString19;
            set => SetProperty(ref _msWertString19, value);
        }
        #endregion

        #region MsWertString20

        /// <summary>
        /// Twentieth and last free text slot, WertString20. A twenty-first slot would need a
        /// matching eIndividuellesFeld member and its own backing field as well as a copy of this
        /// attribute block.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertString20", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertString20)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsWertString20
        {
            get => _msWertString20;
            // Last setter of the free text group. The document text slots that follow use the same
            // attribute and JSON shape, but point to a different range of enum members.
            set => SetProperty(ref _msWertString20, value);
        }
        #endregion

        #region MsDokumentWertString01

        /// <summary>
        /// First document text slot. Numbering restarts at 01, so DokumentWertString01 and
        /// WertString01 are separate enum members and separate columns despite the shared suffix.
        /// The attribute arguments otherwise match the free text columns exactly, including
        /// Gruppierung and the JSON default handling.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertString01", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertString01)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsDokumentWertString01
        {
            // As with the free text slots, a field never set returns its initial value; the
            // DefaultValue above does not fill it.
            get => _msDokumentWertString01;
            set => SetProperty(ref _msDokumentWertString01, value);
        }
        #endregion

        #region MsDokumentWertString02

        /// <summary>
        /// Second document text slot, DokumentWertString02.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertString02", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertString02)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsDokumentWertString02
        {
            get => _msDokumentWertString02;
            set => SetProperty(ref _msDokumentWertString02, value);
        }
        #endregion

        #region MsDokumentWertString03

        /// <summary>
        /// Third document text slot, DokumentWertString03.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertString03", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertString03)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsDokumentWertString03
        {
            get => _msDokumentWertString03;
            set => SetProperty(ref _msDokumentWertString03, value);
        }
        #endregion

        #region MsDokumentWertString04

        /// <summary>
        /// Fourth document text slot, DokumentWertString04.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertString04", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertString04)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsDokumentWertString04
        {
            get => _msDokumentWertString04;
            set => SetProperty(ref _msDokumentWertString04, value);
        }
        #endregion

        #region MsDokumentWertString05

        /// <summary>
        /// Fifth and last document text slot, DokumentWertString05, closing a group of five
        /// document text slots next to the twenty free ones.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertString05", "", "", 200, 4500, MyGlobalEnums.eSpalteFormatierung.Text,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertString05)]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string MsDokumentWertString05
        {
            get => _msDokumentWertString05;
            // Last string setter in the class; the remaining properties hold decimal and bool
            // values that SetProperty receives by ref in the same way.
            set => SetProperty(ref _msDokumentWertString05, value);
        }
        #endregion
        #region MsDokumentWertDecimal01

        /// <summary>
        /// Amount column using a shorter attribute constructor: the name, one empty string, 120,
        /// Betrag formatting, the Individuell category and Unbekannt, with the slot again set by
        /// the named argument. It passes no eEinstellungenAnzeigen value, unlike the text columns.
        /// It carries no JsonProperty or DefaultValue attribute, so its serialization follows the
        /// settings the serializer is given.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertDecimal01", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertDecimal01)]
        public decimal MsDokumentWertDecimal01
        {
            // Returns the stored decimal unchanged, with no rounding or scaling applied here.
            get => _msDokumentWertDecimal01;
            set => SetProperty(ref _msDokumentWertDecimal01, value);
        }
        #endregion

        #region MsDokumentWertDecimal02

        /// <summary>
        /// Second document amount slot, DokumentWertDecimal02, with the same 120 and Betrag
        /// arguments as the first.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertDecimal02", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertDecimal02)]
        public decimal MsDokumentWertDecimal02
        {
            get => _msDokumentWertDecimal02;
            set => SetProperty(ref _msDokumentWertDecimal02, value);
        }
        #endregion

        #region MsDokumentWertDecimal03

        /// <summary>
        /// Third document amount slot, DokumentWertDecimal03.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertDecimal03", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertDecimal03)]
        public decimal MsDokumentWertDecimal03
        {
            get => _msDokumentWertDecimal03;
            set => SetProperty(ref _msDokumentWertDecimal03, value);
        }
        #endregion

        #region MsDokumentWertDecimal04

        /// <summary>
        /// Fourth document amount slot, DokumentWertDecimal04.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertDecimal04", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertDecimal04)]
        public decimal MsDokumentWertDecimal04
        {
            get => _msDokumentWertDecimal04;
            set => SetProperty(ref _msDokumentWertDecimal04, value);
        }
        #endregion

        #region MsDokumentWertDecimal05

        /// <summary>
        /// Fifth and last document amount slot, DokumentWertDecimal05; the enum member and the name
        /// string both end in 05, following the rule kept by every block.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertDecimal05", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertDecimal05)]
        public decimal MsDokumentWertDecimal05
        {
            get => _msDokumentWertDecimal05;
            set => SetProperty(ref _msDokumentWertDecimal05, value);
        }
        #endregion
        #region MsDokumentWertBool01

        /// <summary>
        /// Yes/no column with JaNein formatting, built with the same shorter constructor as the
        /// amount columns and likewise without JSON attributes or the Gruppierung option.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertBool01", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertBool01)]
        public bool MsDokumentWertBool01
        {
            // A bool has only two states, so unlike the text slots there is no empty or null case
            // to handle.
            get => _msDokumentWertBool01;
            set => SetProperty(ref _msDokumentWertBool01, value);
        }
        #endregion

        #region MsDokumentWertBool02

        /// <summary>
        /// Second document yes/no slot, DokumentWertBool02.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertBool02", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertBool02)]
        public bool MsDokumentWertBool02
        {
            get => _msDokumentWertBool02;
            set => SetProperty(ref _msDokumentWertBool02, value);
        }
        #endregion

        #region MsDokumentWertBool03

        /// <summary>
        /// Third and last document yes/no slot, DokumentWertBool03, completing three yes/no
        /// columns.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsDokumentWertBool03", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein,
            DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell,
            MyGlobalEnums.eIndividuellesFeld.Unbekannt,
            IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.DokumentWertBool03)]
        public bool MsDokumentWertBool03
        {
            get => _msDokumentWertBool03;
            // Last setter in the class; like the others it touches only its own field.
            set => SetProperty(ref _msDokumentWertBool03, value);
        }
        #endregion
    }
}
