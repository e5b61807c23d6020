/*
 * Turns a cell value of an evaluation grid column into display text for a WPF binding. Convert
 * expects the converter parameter to be a tuple of the column and the row's data object. It looks
 * up the column's property name in the row's percent, average, median, count and sum dictionaries
 * in that order and returns the first hit; only when none matches is the bound value itself
 * formatted. GetFormatString picks one of the static, lazily created formatters by the field's
 * column formatting, and those formatters are shared by every converter instance.
 */
using drateTro.Formatter;
using privoRo.Global;
using privoRo.Lohn.Auswertungen.Ausfuehren;
using privoRo.Lohn.Auswertungen.Auswertungen;
using System;
using System.Globalization;
using System.Text;
using System.Windows.Data;
using static privoRo.Global.MyGlobalEnums;

namespace drateTro.TelerikExtensions
{
    /// <summary>
    /// Needs a ConverterParameter of the tuple type tested in Convert; any other parameter, null
    /// included, makes every cell an empty string.
    /// </summary>
    class MyAuswertungFeldColumnConverter : IValueConverter
    {
        /// <summary>
        /// Each formatter backing field starts null and is filled on the first read of its
        /// property, so one instance per formatter type serves all cells and all converter
        /// instances.
        /// </summary>
        static MyDecimalDaysFormatter _decimalDaysFormatter;
        public static MyDecimalDaysFormatter DecimalDaysFormatter
        {
            get
            {
                if (_decimalDaysFormatter == null)
                    _decimalDaysFormatter = new MyDecimalDaysFormatter();
                return _decimalDaysFormatter;
            }
        }
        
        /// <summary>
        /// Serves both Anzahl and AnzahlOhneNull in GetFormatString with the same parameter, so the
        /// two formats look alike here.
        /// </summary>
        static MyIntZeroToEmptyStringFormatter _zeroToEmptyStringFormatter;
        public static MyIntZeroToEmptyStringFormatter ZeroToEmptyStringFormatter
        {
            get
            {
                if (_zeroToEmptyStringFormatter == null)
                    _zeroToEmptyStringFormatter = new MyIntZeroToEmptyStringFormatter();
                return _zeroToEmptyStringFormatter;
            }
        }
        
        static MyDecimalTimeFormatter _decimalTimeFormatter;
        public static MyDecimalTimeFormatter DecimalTimeFormatter
        {
            get
            {
                if (_decimalTimeFormatter == null)
                    _decimalTimeFormatter = new MyDecimalTimeFormatter();
                return _decimalTimeFormatter;
            }
        }

        private static MyStundenMinutenFormatter _stundenMinutenFormatter;
        public static MyStundenMinutenFormatter StundenMinutenFormatter
        {
            get
            {
                if (_stundenMinutenFormatter == null)
                    _stundenMinutenFormatter = new MyStundenMinutenFormatter();
                return _stundenMinutenFormatter;
            }
        }
        
        /// <summary>
        /// Shared by Betrag and BetragOhneNull, which differ only in the parameter GetFormatString
        /// passes.
        /// </summary>
        private static MyCurrencyFormatter _currencyFormatter;
        public static MyCurrencyFormatter CurrencyFormatter
        {
            get
            {
                if (_currencyFormatter == null)
                    _currencyFormatter = new MyCurrencyFormatter();
                return _currencyFormatter;
            }
        }
        
        static MyAuswertungStringFormatter _auswertungStringFormatter;
        public static MyAuswertungStringFormatter AuswertungStringFormatter
        {
            get
            {
                if (_auswertungStringFormatter == null)
                    _auswertungStringFormatter = new MyAuswertungStringFormatter();
                return _auswertungStringFormatter;
            }
        }

        static MyAuswertungDateFormatter _auswertungDateFormatter;
        public static MyAuswertungDateFormatter AuswertungDateFormatter
        {
            get
            {
                if (_auswertungDateFormatter == null)
                    _auswertungDateFormatter = new MyAuswertungDateFormatter();
                return _auswertungDateFormatter;
            }
        }
        
        static MyDecimal2Formatter _decimal2Formatter;
        public static MyDecimal2Formatter Decimal2Formatter
        {
            get
            {
                if (_decimal2Formatter == null)
                    _decimal2Formatter = new MyDecimal2Formatter();
                return _decimal2Formatter;
            }
        }
        
        static MyAuswertungDateAndTimeFormatter _auswertungDateAndTimeFormatter;
        public static MyAuswertungDateAndTimeFormatter AuswertungDateAndTimeFormatter
        {
            get
            {
                if (_auswertungDateAndTimeFormatter == null)
                    _auswertungDateAndTimeFormatter = new MyAuswertungDateAndTimeFormatter();
                return _auswertungDateAndTimeFormatter;
            }
        }

        /// <summary>
        /// Serves MonatJahr and all the Datum* variants; the variants pass their own format string
        /// as parameter instead of the tuple.
        /// </summary>
        private static MyDateMonthYearFormatter _dateMonthYearFormatter;
        public static MyDateMonthYearFormatter DateMonthYearFormatter
        {
            get
            {
                if (_dateMonthYearFormatter == null)
                    _dateMonthYearFormatter = new MyDateMonthYearFormatter();
                return _dateMonthYearFormatter;
            }
        }

        /// <summary>
        /// The result is always a display value, never the raw bound object, except when
        /// GetFormatString falls through to its default case.
        /// </summary>
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // The pattern match also fails on null, so a missing or wrong parameter reaches the
            // empty string at the end.
            if (parameter is Tuple<GridViewAuswertungFeldColumn, DataLohnAuswertungFelderMitarbeiterBase> tuple)
            {
                var category = tuple.Item1;
                var feldMitarbeiter = tuple.Item2;

                // Percent is the only aggregate that skips GetFormatString: for a numeric value,
                // "P" multiplies by 100 and uses the current culture, so 0.125 shows as "12.50 %"
                // under German settings. The Count > 0 guard gives the same result as TryGetValue
                // alone.
                if (feldMitarbeiter.DictProzent.Count > 0 && feldMitarbeiter.DictProzent.TryGetValue(category.LohnAuswertungAusfuehrenFeld.PropertyName, out var valueProzent))
                    return valueProzent.ToString("P") ?? "";

                // The order of these lookups is a priority: a property name present in several
                // dictionaries is shown from the first one checked, and the bound value is ignored
                // whenever any dictionary matches.
                if (feldMitarbeiter.DictDurchschnitt.Count > 0 && feldMitarbeiter.DictDurchschnitt.TryGetValue(category.LohnAuswertungAusfuehrenFeld.PropertyName, out var valueDurchschnitt))
                    return GetFormatString(category.LohnAuswertungAusfuehrenFeld, valueDurchschnitt, targetType, parameter, culture);
                
                if (feldMitarbeiter.DictMedian.Count > 0 && feldMitarbeiter.DictMedian.TryGetValue(category.LohnAuswertungAusfuehrenFeld.PropertyName, out var valueMedian))
                    return GetFormatString(category.LohnAuswertungAusfuehrenFeld, valueMedian, targetType, parameter, culture);
                
                if (feldMitarbeiter.DictAnzahl.Count > 0 && feldMitarbeiter.DictAnzahl.TryGetValue(category.LohnAuswertungAusfuehrenFeld.PropertyName, out var valueAnzahl))
                    return GetFormatString(category.LohnAuswertungAusfuehrenFeld, valueAnzahl, targetType, parameter, culture);
                
                // Sum is checked last, so a field that also has an average, median or count on
                // this row never shows its sum.
                if (feldMitarbeiter.DictSumme.Count > 0 && feldMitarbeiter.DictSumme.TryGetValue(category.LohnAuswertungAusfuehrenFeld.PropertyName, out var valueSumme))
                    return GetFormatString(category.LohnAuswertungAusfuehrenFeld, valueSumme, targetType, parameter, culture);

                // Fields without row aggregation stay blank on every row except the total row
                // (Summe). On the total row the bound value is formatted.
                if (category.LohnAuswertungAusfuehrenFeld.ZeileAggregation == eZeileAggregationBerechnen.Ohne && feldMitarbeiter.AuswertungZeilenart != eAuswertungZeilenart.Summe)
                    return "";
                else
                    return GetFormatString(category.LohnAuswertungAusfuehrenFeld, value, targetType, parameter, culture);
            }
            return "";
        }

        /// <summary>
        /// Returns the display text unchanged, so the converter only works one way; an edited cell
        /// would push formatted text back to the source.
        /// </summary>
        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value;
        }

        /// <summary>
        /// Picks the formatter from feld.SpalteFormatierung and mostly forwards the original tuple
        /// parameter unchanged; a formatting value with no case here returns the value unformatted.
        /// </summary>
        object GetFormatString(DataLohnAuswertungAusfuehrenFeld feld, object value, Type targetType, object parameter, CultureInfo culture)
        {
            switch (feld.SpalteFormatierung)
            {
                case eSpalteFormatierung.Anzahl:
                    return ZeroToEmptyStringFormatter.Convert(value, targetType, parameter, culture);
                case eSpalteFormatierung.Stunden:
                    return DecimalTimeFormatter.Convert(value, targetType, parameter, culture);
                case eSpalteFormatierung.StundenMinuten:
                    return StundenMinutenFormatter.Convert(value, targetType, parameter, culture);
                case eSpalteFormatierung.Tage:
                    return DecimalDaysFormatter.Convert(value, targetType, parameter, culture);
                case eSpalteFormatierung.Betrag:
                    return CurrencyFormatter.Convert(value, targetType, parameter, culture);
                case eSpalteFormatierung.Text:
                    return AuswertungStringFormatter.Convert(value, targetType, parameter, culture);
                case eSpalteFormatierung.Datum:
                    return AuswertungDateFormatter.Convert(value, targetType, parameter, culture);
                case eSpalteFormatierung.Wert2:
                // Wert2 and Wert2OhneNull behave identically in this converter.
                case eSpalteFormatierung.Wert2OhneNull:
                    return Decimal2Formatter.Convert(value, targetType, parameter, culture);
                case eSpalteFormatierung.DatumZeit:
                    return AuswertungDateAndTimeFormatter.Convert(value, targetType, parameter, culture);
                case eSpalteFormatierung.BetragOhneNull:
                    // The only difference from Betrag is the parameter: false in place of the
                    // tuple.
                    return CurrencyFormatter.Convert(value, targetType, false, culture);
                case eSpalteFormatierung.IntegerOhneNull:
                    // Unlike the other cases, a new MyIntFormatter is created on every call
                    // instead of using a cached instance; it also gets false as its parameter.
                    return new MyIntFormatter().Convert(value, targetType, false, culture);
                case eSpalteFormatierung.AnzahlOhneNull:
                    return ZeroToEmptyStringFormatter.Convert(value, targetType, parameter, culture);
                case eSpalteFormatierung.MonatJahr:
                    return DateMonthYearFormatter.Convert(value, targetType, parameter, culture);
                case eSpalteFormatierung.DatumMonatTagJahr:
                case eSpalteFormatierung.DatumJahrMonatTag:
                case eSpalteFormatierung.DatumMonatJahrBindestrich:
                case eSpalteFormatierung.DatumMonatJahrSchraegstrich:
                case eSpalteFormatierung.DatumMonatKurzJahr:
                case eSpalteFormatierung.DatumMonatJahrPunkt:
                case eSpalteFormatierung.DatumJahrMonat:
                case eSpalteFormatierung.DatumJahr:
                    // All these date layouts share one formatter. MyGlobalEnums.GetDatumFormat
                    // maps the enum value to the format, which replaces the tuple as the
                    // parameter.
                    return DateMonthYearFormatter.Convert(value, targetType, MyGlobalEnums.GetDatumFormat(feld.SpalteFormatierung), culture);
                default:
                    // Unmatched formattings pass the value through as it is.
                    return value;
            }
        }
    }
}
