using System;
using System.Globalization;
using System.Windows.Data;
using drateTro.Global;

namespace drateTro.Formatter
{
    /// <summary>
    /// Shows date and time in the user's culture (01.02.2024 13:45:10); an unset date
    /// (DateTime.MinValue) shows as empty.
    /// </summary>
    public class DateTimeToLongStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is DateTime date && date != DateTime.MinValue ? date.ToString("G", MyGlobal.MyCultureInfo) : "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DateTime.TryParse(value as string, MyGlobal.MyCultureInfo, DateTimeStyles.None, out DateTime date) ? date : DateTime.MinValue;
        }
    }
}
