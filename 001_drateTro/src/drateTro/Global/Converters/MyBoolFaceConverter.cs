/*
 * Maps a bool to a bold or normal font weight and back.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Bold face for true, normal for false.
    /// </summary>
    public class MyBoolFaceConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value is bool b && b ? FontWeights.Bold : FontWeights.Normal;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Any weight other than Bold gives false.
            return value is FontWeight w && w == FontWeights.Bold;
        }
    }
}
