/*
 * Declares the reserve columns of the employee report row: eight headcount values, ten yes/no
 * values, five dates and twenty amounts, each a bindable property over its own backing field. Each
 * property carries a DataLohnAuswertungAttributeAuswertung attribute. That attribute names the
 * property by string and gives a header key or an empty string, numeric arguments, a display
 * format, the Individuell category and the IndividuellesFeld slot the property belongs to. The
 * attribute is the only place that ties a property to that format, category and slot. Getters
 * return the stored value unchanged and setters route every write through SetProperty. The
 * properties hold no logic, share no state and need no particular call order.
 */
using System;
using privoRo.Global;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    /// <summary>
    /// Reserve-Felder für Auswertungen
    /// </summary>
    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {
        #region Members

        #endregion

        #region Properties

        /// <summary>
        /// The first attribute argument repeats the property name as a string literal, not through
        /// nameof, so renaming the property needs this string changed by hand as well. The second
        /// argument is the header key. Headcount columns take two numeric arguments where the other
        /// reserve columns take one, and they use the Wert2 format and grouping display settings.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsHeadcount03", "GlobalHeader-Headcount3", 250, 5000, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.Headcount03)]
        public decimal MsHeadcount03
        {
            // Returns the backing field unchanged; a row that was never filled reads 0, the
            // default of decimal, which cannot be told apart from a stored zero.
            get { return _msHeadcount03; }
            // SetProperty from BindableBase stores the value in the field passed by reference and
            // raises the change notification that the user interface listens to. Assigning the
            // field directly would skip that notification.
            set { SetProperty(ref _msHeadcount03, value); }
        }

        /// <summary>
        /// Identical to the column above except for the name literal, the header key suffix and the
        /// IndividuellesFeld slot; the arguments 250 and 5000 are the same for every headcount
        /// column.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsHeadcount04", "GlobalHeader-Headcount4", 250, 5000, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.Headcount04)]
        public decimal MsHeadcount04
        {
            get { return _msHeadcount04; }
            // The bool that SetProperty returns is discarded, so a caller learns nothing about
            // whether the value changed; the residence map setter in the settings class is the one
            // that uses it.
            set { SetProperty(ref _msHeadcount04, value); }
        }

        /// <summary>
        /// The header key drops the leading zero of the property suffix: MsHeadcount05 pairs with
        /// GlobalHeader-Headcount5, so the key cannot be built by copying the suffix.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsHeadcount05", "GlobalHeader-Headcount5", 250, 5000, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.Headcount05)]
        public decimal MsHeadcount05
        {
            get { return _msHeadcount05; }
            // Being decimal, the slot stores fractional values as given; nothing in this setter
            // restricts a headcount to whole or non-negative numbers.
            set { SetProperty(ref _msHeadcount05, value); }
        }

        /// <summary>
        /// Like the other headcount columns, this one uses the Wert2 format and grouping display
        /// settings.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsHeadcount06", "GlobalHeader-Headcount6", 250, 5000, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.Headcount06)]
        public decimal MsHeadcount06
        {
            // Reads the field directly, with no computation or lookup, so reading the property
            // never raises a change notification.
            get { return _msHeadcount06; }
            set { SetProperty(ref _msHeadcount06, value); }
        }

        /// <summary>
        /// The name literal, the header key and the Headcount07 enum member all carry the slot
        /// number; renumbering the slot means changing all three together with the property name.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsHeadcount07", "GlobalHeader-Headcount7", 250, 5000, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.Headcount07)]
        public decimal MsHeadcount07
        {
            get { return _msHeadcount07; }
            // Passing the field by ref is what lets SetProperty write this instance's own storage
            // rather than a copy of the value.
            set { SetProperty(ref _msHeadcount07, value); }
        }

        /// <summary>
        /// Because only the trailing numbers differ between headcount columns, a number left
        /// unchanged in one of these arguments would tie two properties to the same name or slot.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsHeadcount08", "GlobalHeader-Headcount8", 250, 5000, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.Headcount08)]
        public decimal MsHeadcount08
        {
            get { return _msHeadcount08; }
            set { SetProperty(ref _msHeadcount08, value); }
        }

        /// <summary>
        /// Headcount09 is the last slot whose key uses one digit: MsHeadcount09 maps to
        /// GlobalHeader-Headcount9.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsHeadcount09", "GlobalHeader-Headcount9", 250, 5000, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.Headcount09)]
        public decimal MsHeadcount09
        {
            get { return _msHeadcount09; }
            set { SetProperty(ref _msHeadcount09, value); }
        }

        /// <summary>
        /// For the two-digit slot the key and the suffix agree again: MsHeadcount10 uses
        /// GlobalHeader-Headcount10, unlike 03 through 09.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsHeadcount10", "GlobalHeader-Headcount10", 250, 5000, MyGlobalEnums.eSpalteFormatierung.Wert2, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, EinstellungenAnzeigen = DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Gruppierung, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.Headcount10)]
        public decimal MsHeadcount10
        {
            get { return _msHeadcount10; }
            // Last headcount setter; it follows the same SetProperty pattern, so all eight
            // headcount values are written the same way.
            set { SetProperty(ref _msHeadcount10, value); }
        }

        /// <summary>
        /// Yes/no reserve columns pass an empty header string, unlike the headcount columns which
        /// name a header key. They use the JaNein format and do not set the grouping display
        /// option.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertBool01", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertBool01)]
        public bool MsWertBool01
        {
            get { return _msWertBool01; }
            // Setting the value through SetProperty keeps the bound report column in sync; the
            // same pattern applies to every reserve field below.
            set { SetProperty(ref _msWertBool01, value); }
        }

        /// <summary>
        /// Between yes/no columns only the name literal and the WertBool slot change; the empty
        /// header, the 120 argument and the JaNein format are shared by all ten.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertBool02", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertBool02)]
        public bool MsWertBool02
        {
            // An unassigned flag reads false, the default of bool, so an untouched slot looks the
            // same as an explicit no.
            get { return _msWertBool02; }
            set { SetProperty(ref _msWertBool02, value); }
        }

        /// <summary>
        /// The name literal must equal the property name exactly, including the zero-padded number;
        /// MsWertBool3 in the attribute would no longer match MsWertBool03.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertBool03", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertBool03)]
        public bool MsWertBool03
        {
            get { return _msWertBool03; }
            set { SetProperty(ref _msWertBool03, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertBool04", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertBool04)]
        public bool MsWertBool04
        {
            get { return _msWertBool04; }
            // Assigning true to MsWertBool04 changes only _msWertBool04; the reserve slots share
            // no state and do not affect one another.
            set { SetProperty(ref _msWertBool04, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertBool05", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertBool05)]
        public bool MsWertBool05
        {
            // No conversion happens on read, so the value returned is exactly the last bool stored
            // in the backing field.
            get { return _msWertBool05; }
            set { SetProperty(ref _msWertBool05, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertBool06", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertBool06)]
        public bool MsWertBool06
        {
            get { return _msWertBool06; }
            set { SetProperty(ref _msWertBool06, value); }
        }

        /// <summary>
        /// The IndividuellesFeld value is the only argument, besides the name literal, that
        /// separates this column from WertBool06 and WertBool08.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertBool07", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertBool07)]
        public bool MsWertBool07
        {
            get { return _msWertBool07; }
            set { SetProperty(ref _msWertBool07, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertBool08", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertBool08)]
        public bool MsWertBool08
        {
            get { return _msWertBool08; }
            // A plain bool cannot hold a third state, so a reserve flag has no way to express that
            // it was never answered.
            set { SetProperty(ref _msWertBool08, value); }
        }


        /// <summary>
        /// The attribute shape matches the other yes/no columns: one numeric argument, no
        /// Gruppierung setting, and IndividuellesFeld set by name.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertBool09", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertBool09)]
        public bool MsWertBool09
        {
            get { return _msWertBool09; }
            set { SetProperty(ref _msWertBool09, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertBool10", "", 120, MyGlobalEnums.eSpalteFormatierung.JaNein, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertBool10)]
        public bool MsWertBool10
        {
            get { return _msWertBool10; }
            // Last yes/no setter; the ten flags are independent fields, so writing MsWertBool10
            // leaves the other nine untouched.
            set { SetProperty(ref _msWertBool10, value); }
        }

        /// <summary>
        /// Date reserve columns are formatted as Datum, and their header argument is empty as well.
        /// An unassigned value is DateTime.MinValue, so any rule that treats such a date as empty
        /// has to check for that value.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertDateTime01", "", 120, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDateTime01)]
        public DateTime MsWertDateTime01
        {
            get { return _msWertDateTime01; }
            // DateTime is a value type, so this field can never be null and a cleared date has to
            // be expressed as a concrete value.
            set { SetProperty(ref _msWertDateTime01, value); }
        }

        /// <summary>
        /// All five date columns share the Datum format and the empty header; only the name literal
        /// and the WertDateTime slot change.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertDateTime02", "", 120, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDateTime02)]
        public DateTime MsWertDateTime02
        {
            get { return _msWertDateTime02; }
            // The stored DateTime keeps any time of day and any Kind it was given; this setter
            // does not truncate the value to a date.
            set { SetProperty(ref _msWertDateTime02, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertDateTime03", "", 120, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDateTime03)]
        public DateTime MsWertDateTime03
        {
            // A date read before any assignment returns the field default without substituting
            // today or any other value.
            get { return _msWertDateTime03; }
            set { SetProperty(ref _msWertDateTime03, value); }
        }

        /// <summary>
        /// Dates are not ordered against each other: MsWertDateTime04 may be earlier or later than
        /// 03, as no check ties them together.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertDateTime04", "", 120, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDateTime04)]
        public DateTime MsWertDateTime04
        {
            get { return _msWertDateTime04; }
            set { SetProperty(ref _msWertDateTime04, value); }
        }

        /// <summary>
        /// MsWertDateTime05 is the last date slot; the amount slots that follow start their own
        /// numbering again at WertDecimal01.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertDateTime05", "", 120, MyGlobalEnums.eSpalteFormatierung.Datum, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDateTime05)]
        public DateTime MsWertDateTime05
        {
            get { return _msWertDateTime05; }
            set { SetProperty(ref _msWertDateTime05, value); }
        }


        /// <summary>
        /// Amount reserve columns use the Betrag format with the same column width as the yes/no
        /// and date fields. Their header argument is empty, and each is tied to its own
        /// IndividuellesFeld entry with the matching number.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal01", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal01)]
        public decimal MsWertDecimal01
        {
            get { return _msWertDecimal01; }
            // The decimal value is kept exactly as assigned; this setter does no rounding or range
            // check before storing it.
            set { SetProperty(ref _msWertDecimal01, value); }
        }

        /// <summary>
        /// Betrag differs from the Wert2 format of the headcount columns, although both kinds store
        /// decimal; the format argument, not the property type, separates them.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal02", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal02)]
        public decimal MsWertDecimal02
        {
            // An amount never written reads 0m, so a sum over the twenty slots counts unset slots
            // as zero rather than skipping them.
            get { return _msWertDecimal02; }
            set { SetProperty(ref _msWertDecimal02, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal03", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal03)]
        public decimal MsWertDecimal03
        {
            get { return _msWertDecimal03; }
            // A negative amount is stored as given; SetProperty receives the value unchanged.
            set { SetProperty(ref _msWertDecimal03, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal04", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal04)]
        public decimal MsWertDecimal04
        {
            get { return _msWertDecimal04; }
            set { SetProperty(ref _msWertDecimal04, value); }
        }

        /// <summary>
        /// Unlike the headcount columns, the amount columns do not set EinstellungenAnzeigen, so
        /// they keep whatever default the attribute gives that setting.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal05", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal05)]
        public decimal MsWertDecimal05
        {
            get { return _msWertDecimal05; }
            set { SetProperty(ref _msWertDecimal05, value); }
        }

        /// <summary>
        /// The zero-padded number appears three times: in the property name, in the name literal
        /// and in WertDecimal06; all three must stay the same.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal06", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal06)]
        public decimal MsWertDecimal06
        {
            get { return _msWertDecimal06; }
            set { SetProperty(ref _msWertDecimal06, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal07", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal07)]
        public decimal MsWertDecimal07
        {
            get { return _msWertDecimal07; }
            // Each amount setter writes one field; a value such as 1234.56m assigned to
            // MsWertDecimal07 ends up only in _msWertDecimal07.
            set { SetProperty(ref _msWertDecimal07, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal08", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal08)]
        public decimal MsWertDecimal08
        {
            get { return _msWertDecimal08; }
            set { SetProperty(ref _msWertDecimal08, value); }
        }

        /// <summary>
        /// Twenty amount slots outnumber the ten yes/no and five date slots; beyond the count, the
        /// attribute layout is the same for each kind.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal09", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal09)]
        public decimal MsWertDecimal09
        {
            get { return _msWertDecimal09; }
            set { SetProperty(ref _msWertDecimal09, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal10", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal10)]
        public decimal MsWertDecimal10
        {
            get { return _msWertDecimal10; }
            set { SetProperty(ref _msWertDecimal10, value); }
        }

        /// <summary>
        /// From 11 on the suffix has two digits and needs no padding; MsWertDecimal11 maps to
        /// WertDecimal11 in the same way MsWertDecimal01 maps to WertDecimal01.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal11", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal11)]
        public decimal MsWertDecimal11
        {
            get { return _msWertDecimal11; }
            set { SetProperty(ref _msWertDecimal11, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal12", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal12)]
        public decimal MsWertDecimal12
        {
            get { return _msWertDecimal12; }
            set { SetProperty(ref _msWertDecimal12, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal13", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal13)]
        public decimal MsWertDecimal13
        {
            get { return _msWertDecimal13; }
            set { SetProperty(ref _msWertDecimal13, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal14", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal14)]
        public decimal MsWertDecimal14
        {
            // Reading has no side effects and may be repeated freely.
            get { return _msWertDecimal14; }
            set { SetProperty(ref _msWertDecimal14, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal15", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal15)]
        public decimal MsWertDecimal15
        {
            get { return _msWertDecimal15; }
            set { SetProperty(ref _msWertDecimal15, value); }
        }

        /// <summary>
        /// Column 16 uses the same 120 argument and Betrag format as the rest; only the name and
        /// slot distinguish it.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal16", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal16)]
        public decimal MsWertDecimal16
        {
            get { return _msWertDecimal16; }
            set { SetProperty(ref _msWertDecimal16, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal17", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal17)]
        public decimal MsWertDecimal17
        {
            get { return _msWertDecimal17; }
            set { SetProperty(ref _msWertDecimal17, value); }
        }

        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal18", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal18)]
        public decimal MsWertDecimal18
        {
            get { return _msWertDecimal18; }
            set { SetProperty(ref _msWertDecimal18, value); }
        }

        /// <summary>
        /// WertDecimal19 must exist in MyGlobalEnums.eIndividuellesFeld for this attribute to
        /// compile, so every new slot here needs an enum member first.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal19", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal19)]
        public decimal MsWertDecimal19
        {
            get { return _msWertDecimal19; }
            set { SetProperty(ref _msWertDecimal19, value); }
        }

        /// <summary>
        /// This is the last amount slot. Adding another reserve field means a new backing field, a
        /// property with its own name literal in the attribute, and a matching IndividuellesFeld
        /// entry.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsWertDecimal20", "", 120, MyGlobalEnums.eSpalteFormatierung.Betrag, DataLohnAuswertungAttributeAuswertung.eKategorie.Individuell, IndividuellesFeld = MyGlobalEnums.eIndividuellesFeld.WertDecimal20)]
        public decimal MsWertDecimal20
        {
            // Reading returns the last value set; nothing in this class resets the reserve fields,
            // so an instance reused for another row keeps its old values until each one is
            // overwritten.
            get { return _msWertDecimal20; }
            // Same SetProperty path as every reserve slot above.
            set { SetProperty(ref _msWertDecimal20, value); }
        }

        #endregion
    }
}
