/*
 * Writes person account master records as a CSV file in the user's Documents folder. Each Write
 * overload builds a private instance. CreateKonten converts every XmlPersonenkonto into a
 * SelfDataPersonenkonto and produces the text lines. WriteBuchungen saves them under an EXTF_
 * prefix, and Dispose clears the lists. The file header and column line come first, added by
 * CreateHeader before the account lines.
 */
using privoRo;
using privoRo.DatevReweData;
using privoRo.Fibu;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace drateTro.Datev
{
  public class MyPersonenkontenVorlauf : IDisposable
  {
    /// <summary>
    /// Account length and fiscal-year start come from the fiscal-year entry selected by periode;
    /// bezeichnung becomes the file name part.
    /// </summary>
    public static bool Write(ObservableCollection<XmlPersonenkonto> konten, XmlDatevReweStamm datevReweStamm, DateTime periode, string bezeichnung)
    {
      XmlDatevReweStamm.XmlDatevReweStammWirtschaftsjahr wirtschaftsjahr = datevReweStamm.SelectWirtschaftsjahr(periode);
      MyPersonenkontenVorlauf write = new MyPersonenkontenVorlauf
      {
        _konten = konten,
        _beraternummer = datevReweStamm.Beraternummer,
        _mandantennummer = datevReweStamm.Mandantennummer,
        _kontenlaenge = wirtschaftsjahr.Sachkontenlaenge,
        _dateiname = bezeichnung,
        _wirtschaftsjahrBeginn = wirtschaftsjahr.WirtschaftsjahrVon
      };
      write.CreateKonten();
      bool result = write.WriteBuchungen();
      write.Dispose();
      return result;
    }

    /// <summary>
    /// Takes every setting directly, without a master-data lookup.
    /// </summary>
    public static bool Write(ObservableCollection<XmlPersonenkonto> konten, int beraternummer, int mandantennummer, int kontenlaenge, DateTime wirtschaftsjahrBeginn, string dateiname)
    {
      MyPersonenkontenVorlauf write = new MyPersonenkontenVorlauf
      {
        _konten = konten,
        _beraternummer = beraternummer,
        _mandantennummer = mandantennummer,
        _kontenlaenge = kontenlaenge,
        _dateiname = dateiname,
        _wirtschaftsjahrBeginn = wirtschaftsjahrBeginn
      };
      write.CreateKonten();
      bool result = write.WriteBuchungen();
      write.Dispose();
      return result;
    }

    public void Dispose()
    {
      _kontenSelf.Clear();
      _zeilen.Clear();
    }

    /// <summary>
    /// Converts every account first, then adds the two header lines, then one line per account;
    /// _zeilen must be empty on entry to keep that order.
    /// </summary>
    private void CreateKonten()
    {
      // 1. Konten eintragen
      foreach (XmlPersonenkonto konto in _konten)
      {
        SelfDataPersonenkonto satz = new SelfDataPersonenkonto();
        satz.Konto = konto.Konto;
        satz.Kundennummer = konto.Kundennummer;
        satz.Telefon = konto.Telefon;
        // The name goes to a different field per address type, and the type is written as "0", "1"
        // or "2"; a value without a case leaves name and type unset.
        switch (konto.Adressattyp)
        {
          case XmlPersonenkonto.eAdressattyp.Unbekannt:
            satz.Name = konto.Name;
            satz.Adressatentyp = "0";
            break;
          case XmlPersonenkonto.eAdressattyp.NatuerlichePerson:
            satz.NameNatuerlichePerson = konto.Name;
            satz.VornameNatuerlichePerson = konto.Vorname;
            satz.Adressatentyp = "1";
            break;
          case XmlPersonenkonto.eAdressattyp.Unternehmen:
            satz.NameUnternehmen = konto.Name;
            satz.Unternehmensgegenstand = konto.Unternehmensgegenstand;
            satz.Adressatentyp = "2";
            break;
        }
        satz.Kurzbezeichnung = konto.Kurzname;
        // A non-blank post-office box takes precedence: only one of Strasse or Postfach is filled,
        // and Adressart is set to match.
        if (String.IsNullOrWhiteSpace(konto.Adresse.Postfach))
        {
          satz.Strasse = konto.Adresse.Strasse;
          satz.Postleitzahl = konto.Adresse.Postleitzahl;
          satz.Ort = konto.Adresse.Ort;
          satz.Land = konto.Adresse.Land;
          satz.Adressart = "STR";
        }
        else
        {
          satz.Postfach = konto.Adresse.Postfach;
          satz.Postleitzahl = konto.Adresse.Postleitzahl;
          satz.Ort = konto.Adresse.Ort;
          satz.Land = konto.Adresse.Land;
          satz.Adressart = "PF";
        }
        // IDs longer than three characters after trimming are split after the second character,
        // e.g. "DE123456789" gives "DE" and "123456789"; shorter ones leave both fields unset.
        if (konto.Umsatzsteueridentifikationsnummer.Trim().Length > 3)
        {
          satz.EuMitgliedstaat = konto.Umsatzsteueridentifikationsnummer.Trim().Substring(0, 2);
          satz.EuUstIdNummer = konto.Umsatzsteueridentifikationsnummer.Trim().Substring(2);
        }

        satz.Bankbezeichnung1 = konto.Bankbezeichnung1;
        satz.IbanNummer1 = konto.IbanNummer1;
        satz.SwiftCode1 = konto.SwiftCode1;
        _kontenSelf.Add(satz);
      }
      // 2. Header erstellen
      CreateHeader();
      // 3. Zeilen erstellen
      foreach (SelfDataPersonenkonto konto in _kontenSelf)
      {
        _zeilen.Add(konto.AsString());
      }
    }

    /// <summary>
    /// dateiname, when given, replaces _dateiname. Only _dateiname is trimmed and has dots,
    /// backslashes, colons, spaces and slashes replaced, then any invalid file-name character
    /// becomes an underscore. The result is Documents\EXTF_&lt;name&gt;.CSV in code page 1252, and
    /// any exception returns false.
    /// </summary>
    private bool WriteBuchungen(string dateiname = null)
    {
      string filename = dateiname ?? _dateiname.Trim().
                              Replace(".", "_").
                              Replace("\\", "_").
                              Replace(":", "_").
                              Replace(" ", "_").
                              Replace("/", "_");
      filename = System.IO.Path.GetInvalidFileNameChars().
              Aggregate(filename, (current, c) => current.Replace(c, '_'));
      string folder = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      Encoding codePage = Encoding.GetEncoding(1252);
      filename = folder + "\\EXTF_" + filename + ".CSV";
      try
      {
        if (System.IO.File.Exists(filename))
        {
          System.IO.File.Delete(filename);
        }

        System.IO.File.WriteAllLines(filename, _zeilen, codePage);
        return true;
      }
      catch
      {
        return false;
      }
    }

    /// <summary>
    /// The master-data header carries no period dates, booking type, currency or description; only
    /// client identity, account length and fiscal-year start are filled.
    /// </summary>
    private void CreateHeader()
    {
      SelfHeader header = new SelfHeader
      {
        Berater = _beraternummer,
        Bezeichnung = "",
        Buchungstyp = SelfHeader.eBuchungstyp.Keiner,
        Datenkategorie = SelfHeader.eDatenKategorie.DebitorenKreditoren,
        Diktatkuerzel = "",
        ExportiertVon = "gv3kAccounting",
        Mandant = _mandantennummer,
        Rechnungslegungszweck = SelfHeader.eRechnungslegungszweck.Keiner,
        Sachkontenlaenge = _kontenlaenge,
        Waehrungskennzeichen = "",
        WirtschaftsjahrBeginn = _wirtschaftsjahrBeginn
      };

      _zeilen.Add(header.AsString());

      // 3. Header Buchungssätze
      SelfHeaderBuchungssatz satzHeader = new SelfHeaderBuchungssatz();
      _zeilen.Add(satzHeader.AsStringVersion700());
    }

    /// <summary>
    /// Converted records and output lines are created by the constructor and cleared by Dispose;
    /// the other fields are set once by the Write overloads.
    /// </summary>
    private List<SelfDataPersonenkonto> _kontenSelf;
    private ObservableCollection<XmlPersonenkonto> _konten;
    private List<string> _zeilen;
    private int _beraternummer;
    private int _mandantennummer;
    private int _kontenlaenge;
    private string _dateiname;
    private DateTime _wirtschaftsjahrBeginn;

    /// <summary>
    /// Private, so instances come only from the static Write methods.
    /// </summary>
    private MyPersonenkontenVorlauf()
    {
      _kontenSelf = new List<SelfDataPersonenkonto>();
      _zeilen = new List<string>();
    }
  }
}
