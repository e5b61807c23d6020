/*
 * Exposes numbered calculated-value slots as individually named, bindable properties. The ten
 * date, ten string and twenty-three decimal properties here each read and write one element of the
 * backing arrays _calcWertDateTime, _calcWertString and _calcWertDecimal. Every setter calls
 * SetProperty with the array element passed by reference, so the new value is written into the
 * array itself rather than into a copy. The DataLohnAuswertungAttributeAuswertung attribute on
 * each property puts it in the ErrechneteWerte category, gives it a format (Datum, Text or Betrag)
 * and names its eIndividuellesFeld member. Code that fills the arrays by index and code that binds
 * to or reflects over these properties therefore share the same storage.
 */
using System;
using System.ComponentModel;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {

        #region Calc-Werte Datum
        /// <summary>
        /// Slot numbers in the names start at one and array indices start at zero.
        /// CalcWertDateTime08 therefore maps to index 7, 09 to 8 and 10 to 9. Unlike the string and
        /// decimal groups below, the date attributes set no EinstellungenAnzeigen value.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWertDateTime08", "", 120, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDateTime08)]
        public DateTime CalcWertDateTime08
        {
            // Reads straight from the shared array, so a value that index-based code stores at
            // _calcWertDateTime[7] appears here without any copy step.
            get { return _calcWertDateTime[7]; }
            // Passing the element by ref lets SetProperty assign the array slot itself. Passing a
            // local copy would leave _calcWertDateTime unchanged.
            set { SetProperty(ref _calcWertDateTime[7], value); }
        }
        /// <summary>
        /// Slot 09 maps to index 8. The positional eIndividuellesFeld.Unbekannt argument is
        /// followed by the named IndividuellesFeld, which carries the slot-specific member
        /// CalcWertDateTime09. Adding a slot needs both such a member and a matching array index.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWertDateTime09", "", 120, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDateTime09)]
        public DateTime CalcWertDateTime09
        {
            // A DateTime element that was never assigned reads as DateTime.MinValue, the array
            // default.
            get { return _calcWertDateTime[8]; }
            set { SetProperty(ref _calcWertDateTime[8], value); }
        }

        /// <summary>
        /// Highest date slot. Index 9 means _calcWertDateTime must hold at least ten elements, or
        /// reading or writing this property throws IndexOutOfRangeException.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWertDateTime10", "", 120, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDateTime10)]
        public DateTime CalcWertDateTime10
        {
            get { return _calcWertDateTime[9]; }
            // Writes index 9. A wrong index here would silently share storage with another date
            // property, since nothing checks that indices are unique.
            set { SetProperty(ref _calcWertDateTime[9], value); }
        }
        #endregion

        #region Calc-String
        /// <summary>
        /// DefaultValue("") together with DefaultValueHandling.Include makes Json.NET write this
        /// property even when it equals the empty-string default. Every string slot therefore
        /// appears in the serialized output instead of being dropped.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DataLohnAuswertungAttributeAuswertung("CalcWertString01", "", 300, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertString01, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.FormelHerkunft)]
        public string CalcWertString01
        {
            // Returns whatever the array holds at index 0. This can be null if nothing assigned
            // the element, because the DefaultValue attribute only declares "" and does not
            // initialize the field.
            get { return _calcWertString[0]; }
            // Writes through to _calcWertString[0] by reference. The string slots use
            // EinstellungenAnzeigen.FormelHerkunft, while the decimal slots use Alle.
            set { SetProperty(ref _calcWertString[0], value); }
        }

        /// <summary>
        /// Slot 02 maps to index 1. The attribute's first argument repeats the property name as a
        /// separate string literal, so renaming the property does not update it.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DataLohnAuswertungAttributeAuswertung("CalcWertString02", "", 300, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertString02, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.FormelHerkunft)]
        public string CalcWertString02
        {
            // Same one-off mapping as above: name 02, array index 1.
            get { return _calcWertString[1]; }
            set { SetProperty(ref _calcWertString[1], value); }
        }

        /// <summary>
        /// Slot 03 maps to index 2. The DefaultValue and JsonProperty pair is repeated on each
        /// string property because attributes apply per property. A string slot without them would
        /// fall back to the serializer's general default-value handling.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DataLohnAuswertungAttributeAuswertung("CalcWertString03", "", 300, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertString03, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.FormelHerkunft)]
        public string CalcWertString03
        {
            // Index 2, so the string array needs at least three elements for this accessor alone.
            get { return _calcWertString[2]; }
            set { SetProperty(ref _calcWertString[2], value); }
        }

        /// <summary>
        /// Slot 04 maps to index 3. The attribute is identical to the other string slots except for
        /// the name literal and the IndividuellesFeld member.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DataLohnAuswertungAttributeAuswertung("CalcWertString04", "", 300, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertString04, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.FormelHerkunft)]
        public string CalcWertString04
        {
            get { return _calcWertString[3]; }
            // SetProperty receives a ref to the string element, so a null assigned here is stored
            // in the array as null.
            set { SetProperty(ref _calcWertString[3], value); }
        }

        /// <summary>
        /// Slot 05 maps to index 4.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DataLohnAuswertungAttributeAuswertung("CalcWertString05", "", 300, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertString05, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.FormelHerkunft)]
        public string CalcWertString05
        {
            get { return _calcWertString[4]; }
            // Writes index 4. Index-based readers of _calcWertString see this value at position 4,
            // not 5.
            set { SetProperty(ref _calcWertString[4], value); }
        }

        /// <summary>
        /// Slot 06 maps to index 5, with the Text format and FormelHerkunft settings shared by all
        /// string slots.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DataLohnAuswertungAttributeAuswertung("CalcWertString06", "", 300, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertString06, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.FormelHerkunft)]
        public string CalcWertString06
        {
            get { return _calcWertString[5]; }
            set { SetProperty(ref _calcWertString[5], value); }
        }

        /// <summary>
        /// Slot 07 maps to index 6.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DataLohnAuswertungAttributeAuswertung("CalcWertString07", "", 300, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertString07, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.FormelHerkunft)]
        public string CalcWertString07
        {
            get { return _calcWertString[6]; }
            set { SetProperty(ref _calcWertString[6], value); }
        }

        /// <summary>
        /// Slot 08 maps to index 7.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DataLohnAuswertungAttributeAuswertung("CalcWertString08", "", 300, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertString08, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.FormelHerkunft)]
        public string CalcWertString08
        {
            get { return _calcWertString[7]; }
            set { SetProperty(ref _calcWertString[7], value); }
        }

        /// <summary>
        /// Slot 09 maps to index 8.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DataLohnAuswertungAttributeAuswertung("CalcWertString09", "", 300, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertString09, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.FormelHerkunft)]
        public string CalcWertString09
        {
            get { return _calcWertString[8]; }
            set { SetProperty(ref _calcWertString[8], value); }
        }

        /// <summary>
        /// Last string slot. Index 9 means _calcWertString needs at least ten elements, otherwise
        /// access throws IndexOutOfRangeException.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DataLohnAuswertungAttributeAuswertung("CalcWertString10", "", 300, MyGlobalEnums.eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertString10, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.FormelHerkunft)]
        public string CalcWertString10
        {
            get { return _calcWertString[9]; }
            // Writes the final string index, 9. Name 10 minus one gives the index used by any code
            // that walks the array.
            set { SetProperty(ref _calcWertString[9], value); }
        }
        #endregion

        #region Calc-Werte Decimal
        /// <summary>
        /// Decimal slots use the Betrag format and EinstellungenAnzeigen.Alle. The property names
        /// use the spelling CalcWerteDecimal, while the enum members use CalcWertDecimal, so a text
        /// search for one spelling does not find the other.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal01", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal01, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal01
        {
            // An element that was never assigned reads as 0m, so through this property a zero
            // result cannot be told apart from an unset slot.
            get { return _calcWertDecimal[0]; }
            // Writes _calcWertDecimal[0] in place via the ref argument to SetProperty.
            set { SetProperty(ref _calcWertDecimal[0], value); }
        }
        /// <summary>
        /// Slot 02 maps to index 1. These decimal properties have no JsonProperty attribute, so
        /// their default-value handling follows the serializer settings in use.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal02", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal02, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal02
        {
            get { return _calcWertDecimal[1]; }
            set { SetProperty(ref _calcWertDecimal[1], value); }
        }
        /// <summary>
        /// Slot 03 maps to index 2.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal03", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal03, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal03
        {
            get { return _calcWertDecimal[2]; }
            set { SetProperty(ref _calcWertDecimal[2], value); }
        }
        /// <summary>
        /// Slot 04 maps to index 3.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal04", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal04, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal04
        {
            get { return _calcWertDecimal[3]; }
            set { SetProperty(ref _calcWertDecimal[3], value); }
        }
        /// <summary>
        /// Slot 05 maps to index 4.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal05", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal05, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal05
        {
            get { return _calcWertDecimal[4]; }
            set { SetProperty(ref _calcWertDecimal[4], value); }
        }
        /// <summary>
        /// Slot 06 maps to index 5.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal06", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal06, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal06
        {
            get { return _calcWertDecimal[5]; }
            set { SetProperty(ref _calcWertDecimal[5], value); }
        }
        /// <summary>
        /// Slot 07 maps to index 6.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal07", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal07, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal07
        {
            get { return _calcWertDecimal[6]; }
            set { SetProperty(ref _calcWertDecimal[6], value); }
        }
        /// <summary>
        /// Slot 08 maps to index 7.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal08", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal08, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal08
        {
            get { return _calcWertDecimal[7]; }
            set { SetProperty(ref _calcWertDecimal[7], value); }
        }
        /// <summary>
        /// Slot 09 maps to index 8.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal09", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal09, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal09
        {
            get { return _calcWertDecimal[8]; }
            set { SetProperty(ref _calcWertDecimal[8], value); }
        }
        /// <summary>
        /// The two-digit slot numbers keep the same rule: CalcWerteDecimal10 reads index 9 and
        /// CalcWerteDecimal11 reads index 10.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal10", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal10, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal10
        {
            get { return _calcWertDecimal[9]; }
            set { SetProperty(ref _calcWertDecimal[9], value); }
        }
        /// <summary>
        /// Slot 11 maps to index 10. From here on the decimal group goes past the ten slots of the
        /// date and string groups.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal11", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal11, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal11
        {
            get { return _calcWertDecimal[10]; }
            set { SetProperty(ref _calcWertDecimal[10], value); }
        }
        /// <summary>
        /// Slot 12 maps to index 11.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal12", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal12, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal12
        {
            get { return _calcWertDecimal[11]; }
            set { SetProperty(ref _calcWertDecimal[11], value); }
        }
        /// <summary>
        /// Slot 13 maps to index 12.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal13", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal13, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal13
        {
            get { return _calcWertDecimal[12]; }
            set { SetProperty(ref _calcWertDecimal[12], value); }
        }
        /// <summary>
        /// Slot 14 maps to index 13.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal14", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal14, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal14
        {
            get { return _calcWertDecimal[13]; }
            set { SetProperty(ref _calcWertDecimal[13], value); }
        }
        /// <summary>
        /// Slot 15 maps to index 14.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal15", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal15, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal15
        {
            get { return _calcWertDecimal[14]; }
            set { SetProperty(ref _calcWertDecimal[14], value); }
        }
        /// <summary>
        /// Slot 16 maps to index 15.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal16", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal16, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal16
        {
            get { return _calcWertDecimal[15]; }
            set { SetProperty(ref _calcWertDecimal[15], value); }
        }
        /// <summary>
        /// Slot 17 maps to index 16.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal17", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal17, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal17
        {
            get { return _calcWertDecimal[16]; }
            set { SetProperty(ref _calcWertDecimal[16], value); }
        }
        /// <summary>
        /// Slot 18 maps to index 17.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal18", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal18, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal18
        {
            get { return _calcWertDecimal[17]; }
            set { SetProperty(ref _calcWertDecimal[17], value); }
        }
        /// <summary>
        /// Slot 19 maps to index 18.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal19", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal19, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal19
        {
            get { return _calcWertDecimal[18]; }
            set { SetProperty(ref _calcWertDecimal[18], value); }
        }
        /// <summary>
        /// Slot 20 maps to index 19.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal20", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal20, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal20
        {
            get { return _calcWertDecimal[19]; }
            set { SetProperty(ref _calcWertDecimal[19], value); }
        }
        /// <summary>
        /// Slot 21 maps to index 20.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal21", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal21, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal21
        {
            get { return _calcWertDecimal[20]; }
            set { SetProperty(ref _calcWertDecimal[20], value); }
        }
        /// <summary>
        /// Slot 22 maps to index 21.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal22", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal22, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal22
        {
            get { return _calcWertDecimal[21]; }
            set { SetProperty(ref _calcWertDecimal[21], value); }
        }
        /// <summary>
        /// Last decimal slot. Index 22 requires _calcWertDecimal to hold at least 23 elements. A
        /// further slot would need index 23 to exist, plus a new CalcWertDecimal enum member and a
        /// property that follows this pattern.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("CalcWerteDecimal23", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.ErrechneteWerte, MyGlobalEnums.eIndividuellesFeld.Unbekannt, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.CalcWertDecimal23, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Alle)]
        public decimal CalcWerteDecimal23
        {
            get { return _calcWertDecimal[22]; }
            // Writes index 22, the highest decimal index used by any property here.
            set { SetProperty(ref _calcWertDecimal[22], value); }
        }
        #endregion 

    }
}
