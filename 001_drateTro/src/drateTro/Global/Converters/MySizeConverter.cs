/*
 * Shows a byte count as B, KB, MB or GB.
 */
using System;
using System.Globalization;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Shows a size in bytes as B, KB, MB or GB.
    /// </summary>
    public class MySizeConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (value == null || !decimal.TryParse(value.ToString(), NumberStyles.Any, CultureInfo.InvariantCulture, out decimal groesse))
                return "";
            string[] einheiten = { "B", "KB", "MB", "GB" };
            int stufe = 0;
            // The value is divided by 1024 until it is below 1024, stopping at GB: 1536 gives 1.5
            // KB, and 2048 GB stays in GB.
            while (groesse >= 1024 && stufe < einheiten.Length - 1)
            {
                groesse /= 1024;
                stufe++;
            }
            // Plain bytes show no decimals. Every larger unit shows one decimal, using the
            // separator of MyGlobal.MyCultureInfo.
            return string.Format(MyGlobal.MyCultureInfo, stufe == 0 ? "{0:0} {1}" : "{0:0.0} {1}", groesse, einheiten[stufe]);
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
