using System;
using System.Globalization;
using System.Windows.Data;
using drateTro.Global;

namespace drateTro.Formatter
{
    /// <summary>
    /// Shows the translation of a text key; a text that is no key is shown as it stands. An edited
    /// text goes back unchanged and becomes the new key.
    /// </summary>
    public class MyTranslationFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            if (!(value is string key) || string.IsNullOrEmpty(key))
                return "";

            string translation = MyGlobal.GetTranslation(key);
            return string.IsNullOrEmpty(translation) ? key : translation;
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
        {
            return value as string ?? "";
        }
    }
}
