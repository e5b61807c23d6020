using System.Windows;

namespace zendedor
{
    /// <summary>
    /// Texts of the PDF viewer: a string resource of the application under the key, else the
    /// given default, formatted with the arguments.
    /// </summary>
    internal static class PdfControlResources
    {
        public static string GetTextOrDefault(string key, string defaultText, params object[] args)
        {
            string text = (key == null ? null : Application.Current?.TryFindResource(key) as string) ?? defaultText;
            return args?.Length > 0 && text != null ? string.Format(text, args) : text;
        }
    }
}
