/*
 * Converts a period, held either as a yyyyMM number or as a date, to "MM/yyyy" text and back to
 * the number.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Shows a period held as yyyyMM (e.g. 202403) or as a date as MM/yyyy; 0 and DateTime.MinValue
    /// show as empty.
    /// </summary>
    public class MyPeriodeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A date is checked before the numeric path, so DateTime values never reach int
            // parsing.
            if (value is DateTime datum)
                return datum == DateTime.MinValue ? "" : string.Format("{0:00}/{1:0000}", datum.Month, datum.Year);
            // Negative numbers and text that is not an integer show as empty, the same as 0.
            if (value == null || !int.TryParse(value.ToString(), out int periode) || periode <= 0)
                return "";
            // A value below 100 has no year part and shows as the month alone, so 3 shows as "03".
            if (periode < 100)
                return periode.ToString("00");
            // The month comes from the last two digits and the year from the rest: 202403 gives
            // 03/2024.
            return string.Format("{0:00}/{1:0000}", periode % 100, periode / 100);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // "03/2024" gives 2024 * 100 + 3 = 202403. Text without exactly one slash leaves the
            // source unchanged.
            if (value is string text && text.Split('/') is string[] teile && teile.Length == 2
                && int.TryParse(teile[0], out int monat) && int.TryParse(teile[1], out int jahr))
                return jahr * 100 + monat;
            return Binding.DoNothing;
        }
    }
}
