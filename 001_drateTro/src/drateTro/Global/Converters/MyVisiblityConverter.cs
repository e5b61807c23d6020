/*
 * Maps a bound value to Visible or Collapsed, with the invisible switch turning the result round.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Data;

namespace drateTro.Global.Converters
{
    /// <summary>
    /// Null, empty text, 0 and false collapse the element, anything else shows it; invisible turns it round.
    /// </summary>
    public class MyVisiblityConverter : IValueConverter
    {
        /// <summary>
        /// Set in XAML on the converter instance, so every binding sharing that instance is turned
        /// round together.
        /// </summary>
        public bool invisible { get; set; }

        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // Only int and decimal zero count as empty. A double 0 or a long 0 shows the element.
            bool sichtbar = value switch
            {
                null => false,
                string s => !string.IsNullOrWhiteSpace(s),
                bool b => b,
                int i => i != 0,
                decimal d => d != decimal.Zero,
                _ => true,
            };
            // The test is an exclusive or. With invisible set, a value of 0 gives false != true,
            // so the element shows, while a non-empty value collapses it.
            return sichtbar != invisible ? Visibility.Visible : Visibility.Collapsed;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return Binding.DoNothing;
        }
    }
}
