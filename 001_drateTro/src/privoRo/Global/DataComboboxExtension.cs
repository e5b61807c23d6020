using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace privoRo.Global
{
  /// <summary>
  /// Chooses the display label for the current program language.
  /// </summary>
  public static class DataComboboxExtension<T>
  {
    /// <summary>
    /// Liefert die Bezeichnung zurück, die zur eingestellten Sprache passt.
    /// Wenn der BezeichnungKey gefüllt ist, dann wird die Übersetzung zur Sprache aus der Lang.xml zurückgeliefert
    /// </summary>
    /// <typeparam name="T"></typeparam>
    /// <param name="item"></param>
    /// <returns></returns>
    public static string GetBezeichnungGlobal(DataCombobox<T> item)
    {
      // A filled translation key takes priority over all the fixed language columns.
      if (string.IsNullOrWhiteSpace(item.BezeichnungKey))
      {
        switch (MyGlobal.Sprache)
        {
          case MyGlobal.eSprache.deutsch:
            return item.BezeichnungDeutsch;
          case MyGlobal.eSprache.englisch:
            return item.BezeichnungEnglisch;
          // US English shares the English label.
          case MyGlobal.eSprache.englischUS:
            return item.BezeichnungEnglisch;
          case MyGlobal.eSprache.niederlaendisch:
            return item.BezeichnungNiederlaendisch;
          case MyGlobal.eSprache.franzoesisch:
            return item.BezeichnungFranzoesisch;
          case MyGlobal.eSprache.italienisch:
            return item.BezeichnungItalienisch;
          // Any language without its own column yields an empty label.
          default:
            return "";
        }
      }
      else
        return MyGlobal.GetTranslation(item.BezeichnungKey);
    }

    /// <summary>
    /// Liefert die Bezeichnung aus der übergebenen Liste für den gewünschten Wert.
    /// Wenn der BezeichnungKey gefüllt ist, dann wird die Übersetzung zur Sprache aus der Lang.xml zurückgeliefert
    /// </summary>
    /// <param name="liste"></param>
    /// <param name="wert"></param>
    /// <returns></returns>
    public static string GetBezeichnungGlobal(ObservableCollection<DataCombobox<T>> liste, T wert)
    {
      // A linear search returns the label of the first entry whose value matches; duplicates after
      // it are ignored.
      foreach (DataCombobox<T> element in liste)
      {
        // object.Equals also handles a null value and value types without throwing.
        if (object.Equals(wert, element.Wert))
        {
          if (string.IsNullOrWhiteSpace(element.BezeichnungKey))
          {
            switch (MyGlobal.Sprache)
            {
              case MyGlobal.eSprache.deutsch:
                return element.BezeichnungDeutsch;
              case MyGlobal.eSprache.englisch:
                return element.BezeichnungEnglisch;
              case MyGlobal.eSprache.englischUS:
                return element.BezeichnungEnglisch;
              case MyGlobal.eSprache.niederlaendisch:
                return element.BezeichnungNiederlaendisch;
              case MyGlobal.eSprache.franzoesisch:
                return element.BezeichnungFranzoesisch;
              case MyGlobal.eSprache.italienisch:
                return element.BezeichnungItalienisch;
              default:
                return "";
            }
          }
          else
            return MyGlobal.GetTranslation(element.BezeichnungKey);
        }
      }
      // If no entry matches, an empty label is returned instead of null.
      return "";
    }

    /// <summary>
    /// Liefert die Bezeichnung aus der übergebenen Liste für den gewünschten Wert.
    /// Wenn der BezeichnungKey gefüllt ist, dann wird die Übersetzung zur Sprache aus der Lang.xml zurückgeliefert
    /// </summary>
    /// <param name="liste"></param>
    /// <param name="wert"></param>
    /// <returns></returns>
    public static string GetBezeichnungGlobal(List<DataCombobox<T>> liste, T wert)
    {
      // Same lookup as the ObservableCollection overload; keep both in step when changing the
      // language mapping.
      foreach (DataCombobox<T> element in liste)
      {
        if (object.Equals(wert, element.Wert))
        {
          if (string.IsNullOrWhiteSpace(element.BezeichnungKey))
          {
            switch (MyGlobal.Sprache)
            {
              case MyGlobal.eSprache.deutsch:
                return element.BezeichnungDeutsch;
              case MyGlobal.eSprache.englisch:
                return element.BezeichnungEnglisch;
              case MyGlobal.eSprache.englischUS:
                return element.BezeichnungEnglisch;
              case MyGlobal.eSprache.niederlaendisch:
                return element.BezeichnungNiederlaendisch;
              case MyGlobal.eSprache.franzoesisch:
                return element.BezeichnungFranzoesisch;
              case MyGlobal.eSprache.italienisch:
                return element.BezeichnungItalienisch;
              default:
                return "";
            }
          }
          else
            return MyGlobal.GetTranslation(element.BezeichnungKey);
        }
      }
      // If no entry matches, an empty label is returned.
      return "";
    }

  }
}
