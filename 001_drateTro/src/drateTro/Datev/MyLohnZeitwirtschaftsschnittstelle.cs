/*
 * Collects payroll entries for one client and month and writes them as a text file to the user's
 * Documents folder. AddEintragStunden and AddEintragWert both go through GetEintrag. GetEintrag
 * merges entries that share personnel number, wage type, cost centre and both deviation values, so
 * repeated calls add up into one entry. Write then emits the header line followed by each entry's
 * Inhalt text.
 */
using privoRo.Fibu;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Text;

namespace drateTro.Datev
{
  public class MyLohnZeitwirtschaftsschnittstelle
  {
    /// <summary>
    /// All numbers start at zero; Monat, Jahr, Berater and Mandant feed Header and the file name,
    /// so they need setting before Write.
    /// </summary>
    public MyLohnZeitwirtschaftsschnittstelle()
    {
      Monat = 0;
      Jahr = 0;
      Berater = 0;
      Mandant = 0;
      Eintraege = new ObservableCollection<InternetMandantLohnBuchung>();
    }

    public int Monat {get;set;}

    public int Jahr { get; set; }

    public int Berater { get; set; }

    public int Mandant { get; set; }

    /// <summary>
    /// File name example: Mandant 12, Jahr 2011, Monat 3 gives "12, Lohn Bewegungsdaten
    /// 2011-03.txt". An existing file is replaced, and I/O exceptions propagate to the caller.
    /// </summary>
    public string Write()
    {
      List<string> zeilen = new List<string>();
      zeilen.Add(Header);
      foreach (InternetMandantLohnBuchung eintrag in Eintraege)
      {
        zeilen.Add(eintrag.Inhalt);
      }

      // 2. Schreiben
      string filename = Environment.GetFolderPath(Environment.SpecialFolder.Personal) + "\\" +
        string.Format("{0}, Lohn Bewegungsdaten {1}-{2:00}.txt",
        Mandant, Jahr, Monat);
      Encoding codePage = Encoding.GetEncoding(1252);

      if (System.IO.File.Exists(filename))
      {
        System.IO.File.Delete(filename);
      }

      System.IO.File.WriteAllLines(filename, zeilen, codePage);
      // Count minus one leaves out the header line.
      return string.Format("{0} Kalenderbuchungen für Zeitraum {1:00}/{2} geschrieben", zeilen.Count - 1, Monat, Jahr);
    }

    // Headerzeile: Berater;Mandant;MonatJahr zB. 9;12;11/2011
    public string Header
    {
      get
      {
        // The month is not zero-padded here, unlike in the file name.
        return Berater.ToString("0") + ";" + Mandant.ToString("0") + ";" + Monat.ToString("0") + "/" + Jahr.ToString("0");
      }
    }

    public ObservableCollection<InternetMandantLohnBuchung> Eintraege
    {
      get;
      set;
    }

    public void AddEintragStunden(int personalnummer, int lohnart, decimal stundenanzahl, string kostenstellennummer = "", decimal abweichenderFaktor = 0.00M, decimal abweichendeLohnveraenderung = 0.00M)
    {
      // 1. Alle Einträge zusammenfassen
      GetEintrag(personalnummer, lohnart, kostenstellennummer, abweichenderFaktor, abweichendeLohnveraenderung).Stundenanzahl += stundenanzahl;
    }

    public void AddEintragWert(int personalnummer, int lohnart, decimal wert, string kostenstellennummer = "", decimal abweichenderFaktor = 0.00M, decimal abweichendeLohnveraenderung = 0.00M)
    {
      GetEintrag(personalnummer, lohnart, kostenstellennummer, abweichenderFaktor, abweichendeLohnveraenderung).Wert += wert;
    }

    /// <summary>
    /// Linear search over all entries; decimals compare by value, so 1.0M and 1.00M match. When
    /// nothing matches, a new entry with the given key is appended to Eintraege and returned.
    /// </summary>
    private InternetMandantLohnBuchung GetEintrag(int personalnummer, int lohnart, string kostenstellennummer, decimal abweichenderFaktor, decimal abweichendeLohnveraenderung = 0.00M)
    {
      InternetMandantLohnBuchung result = null;

      foreach (InternetMandantLohnBuchung eintrag in Eintraege)
      {
        if ((eintrag.Personalnummer == personalnummer) && (eintrag.Lohnart == lohnart) && (eintrag.Kostenstellennummer == kostenstellennummer) &&
            (eintrag.AbweichenderFaktor == abweichenderFaktor) && (eintrag.AbweichendeLohnveraenderung == abweichendeLohnveraenderung))
        {
          result = eintrag;
        }
      }

      if (result == null)
      {
        result = new InternetMandantLohnBuchung();
        result.Personalnummer = personalnummer;
        result.Lohnart = lohnart;
        result.Kostenstellennummer = kostenstellennummer;
        result.AbweichenderFaktor = abweichenderFaktor;
        result.AbweichendeLohnveraenderung = abweichendeLohnveraenderung;
        Eintraege.Add(result);
      }

      return result;
    }
  }
}
