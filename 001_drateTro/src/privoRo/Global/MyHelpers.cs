using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace privoRo.Global
{
  /// <summary>
  /// Small string and GUID helpers shared by the client.
  /// </summary>
  public static class MyHelpers
  {
    /// <summary>
    /// Ersetzt alle Sonderzeichen im Dateinamen gegen Unterstrich
    /// </summary>
    /// <param name="dateiname"></param>
    /// <returns></returns>
    public static string BereinigeDateinamen(string dateiname)
    {
      // Dots, backslashes, colons and slashes are replaced first, so "a.b:c" becomes "a_b_c". A
      // null name throws here.
      string neuerName = dateiname.Trim().Replace(".", "_").Replace("\\", "_").Replace(":", "_").Replace("/", "_");
      // Every character the platform forbids in file names is then replaced too, so the result
      // never contains one.
      neuerName = Path.GetInvalidFileNameChars().Aggregate(neuerName, (current, c) => current.Replace(c, '_'));
      return neuerName;
    }

    // Gibt den übergebenen string ohne Umlaute zurück.
    // isAuchDeutsch = false --> wird nur für EmailAlsPDF benötigt
    public static string RemoveUmlauts(this string input, bool isAuchDeutsch)
    {
      // Null and empty input are returned unchanged rather than throwing.
      if (String.IsNullOrEmpty(input)) return input;

      // https://stackoverflow.com/a/249126
      // https://stackoverflow.com/a/249087
      Dictionary<char, char> replacements = new Dictionary<char, char>
      {
        {'è', 'e'}, {'ê', 'e'}, { 'ë', 'e'}, {'é', 'e'},
        {'É', 'E'}, {'È', 'E'}, { 'Ê', 'E'}, {'Ë', 'E'},
        {'á', 'a'}, {'à', 'a'}, { 'â', 'a'}, {'ã', 'a'},
        {'Á', 'A'}, {'À', 'A'}, { 'Â', 'A'}, {'Ã', 'A'},
        {'š', 's'},
      };

      // German umlauts and ß are only folded when requested; with false, "Ä" stays "Ä". The ß
      // becomes a single "s", not "ss".
      if (isAuchDeutsch)
      {
        replacements.Add('ß', 's');
        replacements.Add('Ä', 'A');
        replacements.Add('Ö', 'O');
        replacements.Add('Ü', 'U');
        replacements.Add('ä', 'a');
        replacements.Add('ö', 'o');
        replacements.Add('ü', 'u');
      }

      // https://stackoverflow.com/a/4223461
      System.Text.StringBuilder sb = new StringBuilder(input.Length);
      foreach (char c in input)
      {
        // Characters without a mapping are copied as they are, so the length of the string never
        // changes.
        sb.Append(replacements.ContainsKey(c) ? replacements[c] : c);
      }
      return sb.ToString();
    }

    /// <summary>
    /// Sucht in der übergebenen Liste nach dem 1. gültigen Guid und macht daraus eine gültige Guid
    ///  https://stackoverflow.com/a/365901/
    /// </summary>
    /// <param name="s"></param>
    /// <returns></returns>
    public static Guid ExtractGuidFirstOrDefault(List<string> s)
    {
      // Guid.Empty is returned when the list is empty or no GUID pattern is found.
      Guid guid = Guid.Empty;

      Regex r = new Regex(RegexGuid);

      // Entries are searched in order until one contains a GUID. A null list throws; null
      // entries are skipped.
      if (s.Count == 0)
        return Guid.Empty;
      // Only the first match inside the first matching entry is used.
      foreach (string eintrag in s.Where(e => e != null))
      {
        MatchCollection mc = r.Matches(eintrag);
        if (mc.Count > 0 && Guid.TryParse(mc[0].Value, out guid))
          return guid;
      }

      return guid;
    }

    //  Sucht in der übergebenen Liste nach allen gültigen Guids und macht daraus gültige Guids.
    //   wenn Null oder Guid.Emptry, dann wird keine Guid Addiert.
    public static List<Guid> ExtractGuidsAll(List<string> s)
    {
      // The result holds every GUID of every entry, in the order of the entries and of the
      // matches inside each entry; null entries are skipped.
      List<Guid> guids = new List<Guid>();
      Regex r = new Regex(RegexGuid);
      foreach (string eintrag in s.Where(e => e != null))
        foreach (Match m in r.Matches(eintrag))
          if (Guid.TryParse(m.Value, out Guid guid) && guid != Guid.Empty)
            guids.Add(guid);
      return guids;
    }
    /// <summary>
    /// Matches the 8-4-4-4-12 hex form, with or without curly braces.
    /// </summary>
    private static string RegexGuid =
          @"(?:\{{0,1}(?:[0-9a-fA-F]){8}-(?:[0-9a-fA-F]){4}-(?:[0-9a-fA-F]){4}-(?:[0-9a-fA-F]){4}-(?:[0-9a-fA-F]){12}\}{0,1})";

  }


}
