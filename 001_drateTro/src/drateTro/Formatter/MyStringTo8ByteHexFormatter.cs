/*
 * Formats a hex string as exactly sixteen characters, the text of eight bytes, shown in
 * space-separated pairs. Spaces are removed first, longer text is cut to its first sixteen
 * characters, and shorter text is padded with leading zeros. ConvertBack only removes the spaces
 * again, and non-string values show blank.
 */
using System;
using System.Globalization;
using System.Text.RegularExpressions;
using System.Windows.Data;

namespace drateTro.Formatter
{
    public class MyStringTo8ByteHexFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var hexValue = value as string;

            if (hexValue != null)
            {
                hexValue = hexValue.Replace(" ", ""); // Entferne vorhandene Leerzeichen

                // 8 Bytes = 16 Zeichen (2 Hex-Ziffern pro Byte)
                if (hexValue.Length > 16)
                {
                    hexValue = hexValue.Substring(0, 16); // Kürze auf 16 Zeichen
                }
                else if (hexValue.Length < 16)
                {
                    hexValue = hexValue.PadLeft(16, '0'); // Polstere nach links
                }
                                
                // HEX-Werte in 8-Gruppen (2 Zeichen) mit Leerzeichen aufteilen
                return Regex.Replace(hexValue, "(?i)([a-z\\d]{2})", "$1 ").TrimEnd();
            }

            return "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            var hexValue = value as string;
            if (hexValue != null)
            {
                hexValue = hexValue.Replace(" ", ""); // Entferne vorhandene Leerzeichen
                return hexValue;
            }
            // Values that are not strings are passed back unchanged.
            return value;
        }
    }
}
