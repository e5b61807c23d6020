/*
 * Read-only contract through which an implementer supplies its CultureInfo.
 */
namespace privoRo.Global
{
    public interface ICulture
    {
        System.Globalization.CultureInfo Culture
        {
            get;
        }
    }
}
