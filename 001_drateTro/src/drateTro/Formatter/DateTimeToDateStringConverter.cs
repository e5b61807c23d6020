using System;
using System.Globalization;
using System.Windows.Data;
using drateTro.Global;

namespace drateTro.Formatter
{
    /// <summary>
    /// Shows the date part in the user's culture (01.02.2024); an unset date (DateTime.MinValue)
    /// shows as empty.
    /// </summary>
    public class DateTimeToDateStringConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is DateTime date && date != DateTime.MinValue ? date.ToString("d", MyGlobal.MyCultureInfo) : "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return DateTime.TryParse(value as string, MyGlobal.MyCultureInfo, DateTimeStyles.None, out DateTime date) ? date : DateTime.MinValue;
        }
    }
}
