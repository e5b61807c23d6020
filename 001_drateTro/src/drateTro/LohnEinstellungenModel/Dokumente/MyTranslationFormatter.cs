using System;
using System.Globalization;
using System.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.Formatter
{
    /// <summary>
    /// Shows a folder's BezeichnungKey as its translation; a key without translation (a name the
    /// user typed) shows as it is. An edited header goes back unchanged as the new key.
    /// </summary>
    public class MyTranslationFormatter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            string key = value as string;
            if (string.IsNullOrEmpty(key))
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
