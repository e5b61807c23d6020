/*
 * Turns booking records into a CSV batch file in the user's Documents folder, and reads such a
 * file back into an XmlSelf object that can be written out again. Each static entry point builds a
 * throwaway instance through the private constructor and fills its settings. It then calls
 * CreateBuchungen to produce text lines in _zeilen, WriteBuchungen to save them, and Dispose to
 * empty the lists. The lines always come in one order: file header, column-title line, then one
 * line per record. CreateHeader relies on the records being converted first, because it derives
 * the booking period from their dates. Reading uses GemBox CSV loading and a small state machine
 * over the rows.
 */
using privoRo;
using privoRo.DatevReweData;
using privoRo.Excel;
using privoRo.Fibu;
using GemBox.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;

namespace drateTro.Datev
{
  public class MyBuchungsvorlauf : IDisposable
  {
    /// <summary>
    /// Tracks where ReadSelf is in the file: the first row is the file header, the second holds the
    /// column titles, and every later row is a record.
    /// </summary>
    private enum eFormatRow
    {
      eHeader,
      eRowHeader,
      eBuchung
    }

    /// <summary>
    /// Header settings come from the master data. Consultant and client numbers are read directly
    /// from datevReweStamm, while account length and fiscal start month come from the fiscal-year
    /// entry selected by a booking date. Returns false when the file could not be written.
    /// </summary>
    public static bool
      Write
      (
      ObservableCollection<XmlBuchung> buchungen,
      XmlDatevReweStamm datevReweStamm,
      string bezeichnung
      )
    {
      // 1. Wirtschaftsjahr bestimmen
      DateTime minDate = DateTime.MinValue;
      foreach (XmlBuchung buchung in buchungen)
      {
        if (minDate < buchung.Datum.Date)
        {
          minDate = buchung.Datum.Date;
        }
      }
      XmlDatevReweStamm.XmlDatevReweStammWirtschaftsjahr wirtschaftsjahr = datevReweStamm.SelectWirtschaftsjahr(minDate);
      MyBuchungsvorlauf write = new MyBuchungsvorlauf
      {
        _buchungen = buchungen,
        _beraternummer = datevReweStamm.Beraternummer,
        _mandantennummer = datevReweStamm.Mandantennummer,
        _kontenlaenge = wirtschaftsjahr.Sachkontenlaenge,
        _monatWirtschaftsjahrVon = wirtschaftsjahr.WirtschaftsjahrVon.Month,
        _bezeichnung = bezeichnung,
        _skr = wirtschaftsjahr.Sachkontenlaenge.ToString("00")
      };
      // Order matters: CreateBuchungen fills _zeilen, which WriteBuchungen then saves; Dispose
      // only empties the in-memory lists.
      write.CreateBuchungen();
      bool result = write.WriteBuchungen();
      write.Dispose();
      return result;
    }

    /// <summary>
    /// Same flow as the overload above, but every header setting is passed in directly, so no
    /// master-data or fiscal-year lookup happens and skr is stored as given.
    /// </summary>
    public static bool
      Write
      (
      ObservableCollection<XmlBuchung> buchungen,
      int beraternummer,
      int mandantennummer,
      int kontenlaenge,
      int monatWirtschaftsjahrVon,
      string bezeichnung,
      string skr
      )
    {
      MyBuchungsvorlauf write = new MyBuchungsvorlauf
      {
        _buchungen = buchungen,
        _beraternummer = beraternummer,
        _mandantennummer = mandantennummer,
        _kontenlaenge = kontenlaenge,
        _monatWirtschaftsjahrVon = monatWirtschaftsjahrVon,
        _bezeichnung = bezeichnung,
        _skr = skr
      };
      write.CreateBuchungen();
      bool result = write.WriteBuchungen();
      write.Dispose();
      return result;
    }

    /// <summary>
    /// Returns an XmlSelf holding the parsed file header and its records; exceptions from loading
    /// the file are not caught here.
    /// </summary>
    public static XmlSelf Read(string dateiname)
    {
      MyBuchungsvorlauf read = new MyBuchungsvorlauf();
      XmlSelf result = read.ReadSelf(dateiname);
      read.Dispose();
      return result;
    }

    /// <summary>
    /// Writes a previously read XmlSelf back out. dateiname becomes only the name part of the
    /// target, which still lands in Documents with the EXTF_ prefix and .CSV suffix after invalid
    /// characters are replaced.
    /// </summary>
    public static bool Write(XmlSelf self, string dateiname)
    {
      MyBuchungsvorlauf write = new MyBuchungsvorlauf();
      write.CreateBuchungen(self);
      bool result = write.WriteBuchungen(dateiname);
      write.Dispose();
      return result;
    }

    /// <summary>
    /// Only clears the two lists; the instance holds no file handles.
    /// </summary>
    public void Dispose()
    {
      _buchungenSelf.Clear();
      _zeilen.Clear();
    }

    /// <summary>
    /// Converts each input booking to a SelfDataBuchungssatz, then builds the header from those
    /// converted records and formats every record with it. _zeilen must be empty on entry, since
    /// CreateHeader appends the two header lines before the record lines.
    /// </summary>
    private void CreateBuchungen()
    {
      // 1. Buchungen aufbauen
      foreach (XmlBuchung buchung in _buchungen)
      {
        SelfDataBuchungssatz selfBuchung = new SelfDataBuchungssatz();
        selfBuchung.Belegdatum = buchung.Datum;
        // Spaces, dots and commas become hyphens, e.g. "RE 12.3,4" becomes "RE-12-3-4".
        selfBuchung.Belegfeld1 = buchung.Beleg1.Replace(" ", "-").Replace(".", "-").Replace(",", "-");
        selfBuchung.Belegfeld2 = buchung.Beleg2;
        // A key of zero or less is written as an empty field.
        selfBuchung.Buchungsschluessel = buchung.Buchungsschluessel > 0 ? buchung.Buchungsschluessel.ToString() : "";
        selfBuchung.Buchungstext = buchung.Bemerkung;
        selfBuchung.Gegenkonto = buchung.Gegenkonto;
        selfBuchung.Konto = buchung.Konto;
        selfBuchung.Kost1 = buchung.Kost1;
        selfBuchung.Kost2 = buchung.Kost2;
        selfBuchung.KostMenge = buchung.Kostmenge;

        // Maps each enum value to a fixed numeric code; values without a case leave the field at
        // its default.
        switch (buchung.Art13b)
        {
          case XmlBuchung.eArt13b.BezogeneLeistungen:
            selfBuchung.SachverhaltLieferungUndLeistung = 1;
            break;
          case XmlBuchung.eArt13b.Sicherungsuebereignung:
            selfBuchung.SachverhaltLieferungUndLeistung = 2;
            break;
          case XmlBuchung.eArt13b.Grunderwerbsteueregesetz:
            selfBuchung.SachverhaltLieferungUndLeistung = 3;
            break;
          case XmlBuchung.eArt13b.Bauleistungen:
            selfBuchung.SachverhaltLieferungUndLeistung = 4;
            break;
          case XmlBuchung.eArt13b.GasElektrizitaet:
            selfBuchung.SachverhaltLieferungUndLeistung = 5;
            break;
          case XmlBuchung.eArt13b.SonstigeLeistungen:
            selfBuchung.SachverhaltLieferungUndLeistung = 7;
            break;
          case XmlBuchung.eArt13b.Treibhausemissionszertifikate:
            selfBuchung.SachverhaltLieferungUndLeistung = 8;
            break;
          case XmlBuchung.eArt13b.AltmetallSchrottPlastikabfaelle:
            selfBuchung.SachverhaltLieferungUndLeistung = 9;
            break;
          case XmlBuchung.eArt13b.Gebaeudereinigung:
            selfBuchung.SachverhaltLieferungUndLeistung = 10;
            break;
          case XmlBuchung.eArt13b.LieferungVonGold:
            selfBuchung.SachverhaltLieferungUndLeistung = 11;
            break;
          case XmlBuchung.eArt13b.LieferungVonMobilfunkfgeraeten:
            selfBuchung.SachverhaltLieferungUndLeistung = 12;
            break;
        }

        // Steuer16 maps to 160 and Steuer19 to 190; any other value leaves the field untouched.
        switch (buchung.Steuer13b)
        {
          case XmlBuchung.eSteuer13b.Steuer16:
            selfBuchung.FunktionsergaenzungLieferungUndLeistung = 160;
            break;
          case XmlBuchung.eSteuer13b.Steuer19:
            selfBuchung.FunktionsergaenzungLieferungUndLeistung = 190;
            break;
        }

        selfBuchung.Skonto = buchung.Skonto;
        selfBuchung.SollHabenKennzeichen = buchung.SollHabenKennzeichen;
        selfBuchung.Umsatz = buchung.Betrag;
        selfBuchung.Umsatzsteueridentifikationsnummer = buchung.Umsatzsteueridentifikationsnummer;
        selfBuchung.WaehrungskennzeichenUmsatz = buchung.WaehrungskennzeichenUmsatz;

        // i counts the info items from 1; only the first ten fill the numbered slots, and later
        // items fall through the switch unused.
        int i = 1;
        foreach (XmlBuchung.XmlZusatzinfo zusatzinfo in buchung.Zusatzinfo)
        {
          switch (i)
          {
            case 1:
              selfBuchung.ZusatzinformationArt01 = zusatzinfo.Art;
              selfBuchung.ZusatzinformationInhalt01 = zusatzinfo.Inhalt;
              break;
            case 2:
              selfBuchung.ZusatzinformationArt02 = zusatzinfo.Art;
              selfBuchung.ZusatzinformationInhalt02 = zusatzinfo.Inhalt;
              break;
            case 3:
              selfBuchung.ZusatzinformationArt03 = zusatzinfo.Art;
              selfBuchung.ZusatzinformationInhalt03 = zusatzinfo.Inhalt;
              break;
            case 4:
              selfBuchung.ZusatzinformationArt04 = zusatzinfo.Art;
              selfBuchung.ZusatzinformationInhalt04 = zusatzinfo.Inhalt;
              break;
            case 5:
              selfBuchung.ZusatzinformationArt05 = zusatzinfo.Art;
              selfBuchung.ZusatzinformationInhalt05 = zusatzinfo.Inhalt;
              break;
            case 6:
              selfBuchung.ZusatzinformationArt06 = zusatzinfo.Art;
              selfBuchung.ZusatzinformationInhalt06 = zusatzinfo.Inhalt;
              break;
            case 7:
              selfBuchung.ZusatzinformationArt07 = zusatzinfo.Art;
              selfBuchung.ZusatzinformationInhalt07 = zusatzinfo.Inhalt;
              break;
            case 8:
              selfBuchung.ZusatzinformationArt08 = zusatzinfo.Art;
              selfBuchung.ZusatzinformationInhalt08 = zusatzinfo.Inhalt;
              break;
            case 9:
              selfBuchung.ZusatzinformationArt09 = zusatzinfo.Art;
              selfBuchung.ZusatzinformationInhalt09 = zusatzinfo.Inhalt;
              break;
            case 10:
              selfBuchung.ZusatzinformationArt10 = zusatzinfo.Art;
              selfBuchung.ZusatzinformationInhalt10 = zusatzinfo.Inhalt;
              break;
          }
          i++;
        }

        _buchungenSelf.Add(selfBuchung);
      }

      // 2. Header erstellen
      SelfHeader header = CreateHeader();

      // 3. Zeilen erstellen
      foreach (SelfDataBuchungssatz satz in _buchungenSelf)
      {
        // CreateHeader has already appended the file header and column line, so each formatted
        // record follows them.
        _zeilen.Add(satz.AsString(header));
      }
    }

    /// <summary>
    /// Rebuilds the lines from a read file: the stored header is reused unchanged and only the
    /// column line is regenerated, so the period and settings read from the file are kept.
    /// </summary>
    private void CreateBuchungen(XmlSelf self)
    {
      _zeilen.Clear();
      // 1. Header
      _zeilen.Add(self.Header.AsString());

      // 2. Header Buchungssätze
      SelfHeaderBuchungssatz satzHeader = new SelfHeaderBuchungssatz();
      _zeilen.Add(satzHeader.AsStringVersion700());

      // 3. Buchungssätze
      foreach (SelfDataBuchungssatz satz in self.Buchungssaetze)
      {
        _zeilen.Add(satz.AsString(self.Header));
      }
    }

    /// <summary>
    /// The name comes from dateiname, or from _bezeichnung when it is null; only the latter is
    /// trimmed and has dots, backslashes, colons, spaces and slashes replaced. Then any invalid
    /// file-name character becomes an underscore, e.g. " Stapel 01.2024 " gives
    /// EXTF_Stapel_01_2024.CSV in Documents. An existing file is deleted first, lines are written
    /// in code page 1252, and any exception yields false.
    /// </summary>
    private bool WriteBuchungen(string dateiname = null)
    {
      string filename = dateiname ?? _bezeichnung.Trim().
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
    /// Derives the period from the records' Belegdatum: DatumVon is the first day of the earliest
    /// month and DatumBis the last day of the latest month. Example: dates 2024-03-15 and
    /// 2024-05-02 give 2024-03-01 to 2024-05-31.
    /// </summary>
    private SelfHeader CreateHeader()
    {
      // 1. Wirtschaftsjahr und Buchungsperioden
      DateTime minDate = DateTime.MaxValue;
      DateTime maxDate = DateTime.MinValue;
      foreach (SelfDataBuchungssatz satz in _buchungenSelf)
      {
        if (satz.Belegdatum > maxDate)
        {
          maxDate = satz.Belegdatum;
        }

        if (satz.Belegdatum < minDate)
        {
          minDate = satz.Belegdatum;
        }
      }

      minDate = new DateTime(minDate.Year, minDate.Month, 1);
      // 2. Header aufbauen
      maxDate = new DateTime(maxDate.Year, maxDate.Month, 1);
      // Adding a month and then subtracting a day lands on that month's last day, whatever its
      // length.
      maxDate = maxDate.AddMonths(1);
      maxDate = maxDate.AddDays(-1);
      SelfHeader header = new SelfHeader
      {
        Berater = _beraternummer,
        Bezeichnung = _bezeichnung,
        Buchungstyp = SelfHeader.eBuchungstyp.Finanzbuchhaltung,
        Datenkategorie = SelfHeader.eDatenKategorie.Buchungsstapel,
        DatumBis = maxDate,
        DatumVon = minDate,
        Diktatkuerzel = "",
        ExportiertVon = "gv3kAccounting",
        Mandant = _mandantennummer,
        Rechnungslegungszweck = SelfHeader.eRechnungslegungszweck.Alle,
        Sachkontenlaenge = _kontenlaenge,
        Skr = _skr,
        Waehrungskennzeichen = "EUR",
        WirtschaftsjahrBeginn = new DateTime(minDate.Year, _monatWirtschaftsjahrVon, 1)
      };
      // The fiscal year is first placed in the year of DatumVon and moved back one year if it
      // would start after DatumBis. Example: start month 7 with a period ending 2024-05-31 gives
      // 2024-07-01, corrected to 2023-07-01.
      if (header.WirtschaftsjahrBeginn > header.DatumBis)
      {
        header.WirtschaftsjahrBeginn = header.WirtschaftsjahrBeginn.AddYears(-1);
      }

      // 2. Zeile aufbauen
      _zeilen.Add(header.AsString());

      // 3. Header Buchungssätze
      SelfHeaderBuchungssatz satzHeader = new SelfHeaderBuchungssatz();
      // Both header lines are appended to _zeilen here as a side effect, so this must run before
      // any record lines are added.
      _zeilen.Add(satzHeader.AsStringVersion700());
      return header;
    }

    /// <summary>
    /// InitGemBox is called before loading. Number and date parsing are off so every cell keeps its
    /// raw text for the FromRow methods. The file is read in code page 1252, and only the first
    /// worksheet is used.
    /// </summary>
    private XmlSelf ReadSelf(string dateiname)
    {
      MySpreadsheetExtensions.InitGemBox();
      XmlSelf result = new XmlSelf();
      CsvLoadOptions loadOptions = new CsvLoadOptions(CsvType.SemicolonDelimited);

      loadOptions.Encoding = Encoding.GetEncoding(1252);
      loadOptions.ParseNumbers = false;
      loadOptions.ParseDates = false;
      ExcelWorksheet workSheet = ExcelFile.Load(dateiname, loadOptions).Worksheets.First();
      eFormatRow noFirstLinesRead = eFormatRow.eHeader;
      // Records are parsed with the header read from the first row, which is why that row must be
      // handled first.
      foreach (ExcelRow row in workSheet.Rows)
      {
        switch (noFirstLinesRead)
        {
          case eFormatRow.eHeader:
            result.Header = new SelfHeader();
            result.Header.FromRow(row);
            noFirstLinesRead = eFormatRow.eRowHeader;
            break;
          case eFormatRow.eRowHeader:
            noFirstLinesRead = eFormatRow.eBuchung;
            break;
          case eFormatRow.eBuchung:
            SelfDataBuchungssatz buchungssatz = new SelfDataBuchungssatz();
            buchungssatz.FromRow(row, result.Header);
            result.Buchungssaetze.Add(buchungssatz);
            break;
        }
      }
      return result;
    }

    /// <summary>
    /// Input bookings, converted records and output lines; the two lists are created by the
    /// constructor and emptied by Dispose.
    /// </summary>
    private ObservableCollection<XmlBuchung> _buchungen;
    private List<SelfDataBuchungssatz> _buchungenSelf;
    private List<string> _zeilen;
    /// <summary>
    /// Header settings set by the Write overloads through object initializers and read only by
    /// CreateHeader.
    /// </summary>
    private int _beraternummer;
    private int _mandantennummer;
    private int _kontenlaenge;
    private int _monatWirtschaftsjahrVon;
    private string _bezeichnung;
    private string _skr;

    /// <summary>
    /// Private, so instances come only from the static methods.
    /// </summary>
    private MyBuchungsvorlauf()
    {
      _buchungenSelf = new List<SelfDataBuchungssatz>();
      _zeilen = new List<string>();
    }
  }
}
