using System;
using System.Globalization;

namespace privoRo.Global
{
  /// <summary>
  /// Kann zum konvertieren eines DateTime Wertes nach deutsch oder eines von der user culture abhängigen String zu einem verwenbaren Datum dient.
  /// Braucht man dies z.B. bei der Ausgabe von Telerik chart Objekten im reinen Englisch,
  /// wo ein Datumsformat ohne diese Extension falsch angezeigt werden würde (z.B. 1/6/2023 anstatt 6/1/2023).
  /// </summary>
  public static class MyCultureExtension
  {
    /// <summary>
    /// A null date formats as an empty placeholder, because string.Format writes nothing for null.
    /// </summary>
    public static string FormatToCultureDateString(this DateTime? date, string format, CultureInfo culture)
    {
      // The format is a composite format such as "{0:d}", not a plain date pattern.
      return string.Format(culture, format, date);
    }

    public static string FormatToGermanDateString(this DateTime date, string format)
    {
      // A new culture object is created on every call.
      return string.Format(CultureInfo.CreateSpecificCulture("de-DE"), format, date);
    }

    /// <summary>
    /// Konvertiert ein DateTime-Wert zu einem String im deutschen Format "de-DE".
    /// </summary>
    /// <param name="date"></param>
    /// <param name="format"></param>
    /// <returns></returns>
    public static string ToGermanDateString(this DateTime date, string format = null)
    {
      // This culture is used only when a format is given; the other branch creates its own.
      var culture = CultureInfo.CreateSpecificCulture("de-DE");

      if (format == null)
      {
        // Without a format, the short date pattern of de-DE gives, for example, "06.01.2023".
        return date.ToCultureDateString(CultureInfo.CreateSpecificCulture("de-DE"));
      }
      else
      {
        return date.ToCultureDateString(culture, format);
      }
    }

    /// <summary>
    /// The format parameter is ignored, and the current culture supplies the digits.
    /// </summary>
    public static string ToMonthDateString(this DateTime date, string format = null)
    {
      return date.ToString("MM-yyyy");
    }

    /// <summary>
    /// Konvertiert ein DateTime-Wert zu einem String in einem anderen als das Original Format (z.B. "de-DE")
    /// </summary>
    /// <param name="date"></param>
    /// <param name="format"></param>
    /// <param name="cultureInfo"></param>
    /// <returns></returns>
    private static string ToCultureDateString(this DateTime date, CultureInfo cultureInfo, string format = null)
    {
      if (format == null)
      {
        // "d" is the culture's short date pattern.
        return date.ToString("d", cultureInfo);
      }
      else
      {
        return date.ToString(format, cultureInfo);
      }
    }

    /// <summary>
    /// https://stackoverflow.com/a/2330139/1926839
    /// </summary>
    /// <param name="dateTime"></param>
    /// <returns></returns>
    public static int GetQuarter(this DateTime dateTime)
    {
      // Months 1 to 3 give 1, 4 to 6 give 2, 7 to 9 give 3, and 10 to 12 give 4; May, for example,
      // gives 2.
      if (dateTime.Month <= 3)
        return 1;
      else if (dateTime.Month <= 6)
        return 2;
      else if (dateTime.Month <= 9)
        return 3;
      else
        return 4;
    }


  }
}
