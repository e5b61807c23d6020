/*
 * Turns an import file into booking records in TableBuchungssaetze and hands them to
 * MyBuchungsvorlauf.Write with MySession.AktMandant.DatevReweStamm and a batch text, returning a
 * status message. The supplier path reads the first worksheet of an xlsx file. It matches each
 * line's cost text against master entries of category 1, groups the lines by supplier and invoice
 * number, and books either the remaining invoice amount or the single cost amounts. The AlteRex
 * path reads a NUL-separated Windows-1252 text file and books one or two revenue entries per
 * invoice, using accounts from the parent model's settings. Both public methods clear the table
 * and the error list first. Dateiname, and for AlteRex also ParentModel, must be set before
 * calling.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows;
using GemBox.Spreadsheet;
using drateTro.Datev;
using drateTro.Global;
using drateTro.Session;
using privoRo.Excel;
using privoRo.Global;
using Telerik.Windows.Data;

namespace drateTro.FibuImportModel.Bralatra
{
  /// <summary>
  /// Builds booking records from a supplier invoice spreadsheet or a AlteRex text export and
  /// writes them to the accounting batch.
  /// </summary>
  public class ModelFibuImportBralatra : BindableBase
  {

    DateTime _periode;
    string _dateiname;
    private ModelFibuImportMain _parentModel;

    private RadObservableCollection<XmlBuchung> _tableBuchungssaetze;
    /// <summary>
    /// Collects one message per line whose cost text is unknown or whose category code lies outside
    /// 1 to 4.
    /// </summary>
    private readonly List<string> _fehler;
    private readonly ModelStammdaten<DataKeyValueZeile> _stammPositionen;
    /// <summary>
    /// Category passed to SelectAll when loading the cost master; the constructor fixes it at 1.
    /// </summary>
    private readonly int _keyValueKategorie;

    public ModelFibuImportBralatra()
    {
      TableBuchungssaetze = new RadObservableCollection<XmlBuchung>();
      Periode = DateTime.Now.AddMonths(-1);
      _keyValueKategorie = 1;
      _stammPositionen = new ModelStammdaten<DataKeyValueZeile>(null);
      _fehler = new List<string>();
    }


    public string ImportBuchungssaetzeLieferanten()
    {
      TableBuchungssaetze.Clear();
      _fehler.Clear();
      _stammPositionen.SelectAll(_keyValueKategorie);

      // Lookup keyed by the master's Text01, trimmed and lower-cased.
      var hashPositionen = new Dictionary<string, DataKeyValueZeile>();
      foreach (var item in _stammPositionen.Table)
      {
        var txt = item.Text01.Trim().ToLower();
        // When two master entries normalise to the same text, only the first in the table is kept.
        if (!hashPositionen.ContainsKey(txt))
          hashPositionen.Add(txt, item);
      }
      var liste = EinlesenLieferantenrechnungen();
      foreach (var item in liste)
      {
        // Uses the same normalisation as the keys, so "  Fracht" matches a master text "fracht";
        // lines without a match keep KostStamm null.
        var txt = item.KostenUmschreibung.Trim().ToLower();
        if (hashPositionen.ContainsKey(txt))
          item.KostStamm = hashPositionen[txt];
      }
      return ReweAusgebenLieferantenrechnungen(liste);
    }


    public string ImportBuchungssaetzeAlteRex()
    {
      TableBuchungssaetze.Clear();
      _fehler.Clear();
      // The AlteRex import uses no cost master, so the table is emptied.
      _stammPositionen.Table.Clear();

      var liste = EinlesenAlteRex();

      return ReweAusgebenAlteRex(liste);
    }

    /// <summary>
    /// Reads every row of the first worksheet. Column 0 holds a code, and columns 1 to 7 hold
    /// supplier, date, invoice number, invoice amount, cost amount, cost text and DATEV code; the
    /// amounts are read with en-US culture.
    /// </summary>
    private List<DataLieferantenrechnungZeile> EinlesenLieferantenrechnungen()
    {
      var loadOptions = new XlsxLoadOptions();
      var excelFile = ExcelFile.Load(Dateiname, loadOptions);
      var worksheet = excelFile.Worksheets[0];
      var culture = CultureInfo.CreateSpecificCulture("en-US");
      var liste = new List<DataLieferantenrechnungZeile>();
      foreach (var row in worksheet.Rows)
      {
        var zeile = new DataLieferantenrechnungZeile();

        var first = row.Cells[0].GetString().Trim();
        if (first.StartsWith("DEBNR"))
          continue;

        // Rows whose first cell is not an integer of at least 1 are skipped, for example blank
        // rows or "0".
        if (!int.TryParse(first, out zeile.FlorisoftCode) || zeile.FlorisoftCode < 1)
          continue;
        zeile.Lieferant = row.Cells[1].GetInt();
        zeile.RechnungsDatum = row.Cells[2].GetDate();
        zeile.Rechnungsnummer = row.Cells[3].GetString().Trim();
        zeile.RechnungsBetrag = row.Cells[4].GetDecimal(culture);
        zeile.KostBetrag = row.Cells[5].GetDecimal(culture);
        zeile.KostenUmschreibung = row.Cells[6].GetString().Trim();
        zeile.DatevCode = row.Cells[7].GetInt();

        liste.Add(zeile);
      }
      return liste;
    }
    /// <summary>
    /// In the first pass, each line either sets the invoice's goods account, reduces its payable
    /// amount or adds an error. In the second pass, bookings are emitted per invoice.
    /// </summary>
    private string ReweAusgebenLieferantenrechnungen(List<DataLieferantenrechnungZeile> liste)
    {
      var rechnungen = new Dictionary<string, DataLieferantenrechnung>();
      var datum = DateTime.MinValue;
      foreach (var row in liste)
      {
        // Groups lines by supplier and invoice number, e.g. "4711#R-12". The first line of a group
        // supplies amount and date for the whole invoice.
        var id = row.Lieferant.ToString() + "#" + row.Rechnungsnummer;

        if (!rechnungen.ContainsKey(id))
        {
          var rechnung = new DataLieferantenrechnung();
          rechnung.Rechnungsnummer = row.Rechnungsnummer;
          rechnung.Lieferantennummer = row.Lieferant;
          rechnung.Zahlbetrag = row.RechnungsBetrag;
          rechnung.Rechnungsdatum = row.RechnungsDatum;
          rechnungen.Add(id, rechnung);
        }
        var aktRechnung = rechnungen[id];
        if (row.KostStamm == null)
          _fehler.Add("Fehlerhafte Kostenart " + row.KostenUmschreibung + " bei Rechnung " + row.Rechnungsnummer);
        else
        {
          if (row.KostStamm.KeyValueZeile01 != null)
          {
            var kostenart = row.KostStamm.KeyValueZeile01.Int01;
            var konto = row.KostStamm.Int02;
            // Categories 1 to 4 set the goods account from the master's Int02; a later such line
            // in the same group overwrites it.
            if (kostenart >= 1 && kostenart <= 4)
              aktRechnung.Wareneinkaufskonto = konto;
            else
              _fehler.Add("Fehlerhafter Code bei Kostenart " + row.KostenUmschreibung + " bei Rechnung " + row.Rechnungsnummer);
          }
          else
            aktRechnung.Zahlbetrag -= row.KostBetrag;
        }
      }

      // Rescans all lines for every invoice. A line with category 1 to 4 books the remaining
      // Zahlbetrag against Wareneinkaufskonto. A line without a category books its own cost amount
      // with the master's Int01 as booking key and Int02 as contra account.
      foreach (var rechnung in rechnungen.Values)
      {
        var kennzeichen = rechnung.Lieferantennummer.ToString() + "#" + rechnung.Rechnungsnummer;
        foreach (var row in liste)
        {
          if (kennzeichen != row.Lieferant.ToString() + "#" + row.Rechnungsnummer)
            continue;
          if (row.KostStamm == null)
            continue;
          // Updated before the category check, so lines later skipped by continue still count
          // toward the latest date.
          if (row.RechnungsDatum > datum)
            datum = row.RechnungsDatum;

          var buchung = new XmlBuchung();

          buchung.Beleg1 = rechnung.Rechnungsnummer;
          buchung.Konto = rechnung.Lieferantennummer;
          buchung.Datum = rechnung.Rechnungsdatum;

          if (row.KostStamm.KeyValueZeile01 != null)
          {
            var kostenart = row.KostStamm.KeyValueZeile01.Int01;
            if (kostenart >= 1 && kostenart <= 4)
            {
              // The sign selects the side and the amount is booked unsigned: -120 gives 120 with
              // "S", +120 gives "H", and 0 gives "S".
              buchung.Betrag = Math.Abs(rechnung.Zahlbetrag);
              buchung.Gegenkonto = rechnung.Wareneinkaufskonto;
              buchung.SollHabenKennzeichen = rechnung.Zahlbetrag > 0m ? "H" : "S";
            }
            else
              continue;
          }
          else
          {
            buchung.Betrag = Math.Abs(row.KostBetrag);
            buchung.Buchungsschluessel = row.KostStamm.Int01;
            buchung.Gegenkonto = row.KostStamm.Int02;
            buchung.SollHabenKennzeichen = row.KostBetrag > 0m ? "H" : "S";
          }
          TableBuchungssaetze.Add(buchung);
        }
      }


      // Batch text and result period use the latest invoice date among lines with a known cost
      // text; with no such line it stays at DateTime.MinValue.
      var text = string.Format("{0:MMMM yyyy} Bralatra Ausgangsrechnungen", datum);

      MyBuchungsvorlauf.Write(TableBuchungssaetze, MySession.AktMandant.DatevReweStamm, text);

      // The batch has already been written at this point; errors change only the returned text.
      // They are joined with CRLF, and Substring(2) drops the leading separator.
      if (_fehler.Count > 0)
      {
        var txt = "";
        foreach (var item in _fehler)
          txt += "\r\n" + item;
        return txt.Substring(2);
      }

      return $"{TableBuchungssaetze.Count} Buchungssätze für Zeitraum {datum.Month:00}/{datum.Year} erzeugt";
    }



    /// <summary>
    /// Removes the sequence quote, quote, NUL and then splits each line on NUL. Lines with fewer
    /// than 8 fields or a customer number below 1 are ignored, and fields lose their surrounding
    /// quotes. Amounts are parsed as de-DE ("1.234,56"), while the date uses the current culture. A
    /// failed parse silently leaves 0 or DateTime.MinValue.
    /// </summary>
    private List<DataAlteRexZeile> EinlesenAlteRex()
    {
      var culture = CultureInfo.CreateSpecificCulture("de-DE");
      var liste = new List<DataAlteRexZeile>();

      foreach (var line in File.ReadAllLines(Dateiname, System.Text.Encoding.GetEncoding(1252)))
      {
        var zeile = new DataAlteRexZeile();
        var parts = line.Replace("\"\"\0", "").Split(new char[] { '\0' });
        if (parts.Length >= 8)
        {
          for (int i = 0; i < parts.Length; i++)
            parts[i] = parts[i].Trim(new char[] { '"' });
          int.TryParse(parts[0], out zeile.Kundennummer);
          if (zeile.Kundennummer >= 1)
          {
            zeile.Name = parts[1];
            zeile.Rechnungsnummer = parts[2];
            decimal.TryParse(parts[3], NumberStyles.Any, culture, out zeile.Betrag);
            DateTime.TryParse(parts[4], out zeile.Ausgang);
            decimal.TryParse(parts[5], NumberStyles.Any, culture, out zeile.UstProzent1);
            decimal.TryParse(parts[6], NumberStyles.Any, culture, out zeile.UstBetrag1);

            if (parts.Length > 7)
            {
              decimal.TryParse(parts[7], NumberStyles.Any, culture, out zeile.UstProzent2);
              // The ninth field, the second tax amount, is optional; without it UstBetrag2 stays 0
              // and the line gets a single booking.
              if (parts.Length > 8)
                decimal.TryParse(parts[8], NumberStyles.Any, culture, out zeile.UstBetrag2);
            }

            // Drops invoices whose amount rounds to zero, e.g. 0.004.
            if (Math.Abs(zeile.Betrag) >= 0.01m)
              liste.Add(zeile);
          }
        }
      }
      return liste;
    }
    /// <summary>
    /// Returns early without writing when settings are missing or nothing was read; the empty check
    /// also keeps First() below from running on an empty table.
    /// </summary>
    private string ReweAusgebenAlteRex(List<DataAlteRexZeile> liste)
    {
      var einstellungen = ParentModel?.AktEinstellungen?.ImportBralatra;
      if (einstellungen == null)
        return "Fehler bei den Einstellungen!";
      if (liste.Count < 1)
        return "Keine Buchungssätze vorhanden!";


      foreach (var item in liste)
      {
        if (item.UstBetrag2 > 0m)
        {
          var buchungUst19 = new XmlBuchung();
          // Rebuilds the gross share at the second rate from its tax: 19 tax at 19 % gives 19 / 19
          // * 119 = 119. The remainder, Betrag minus 119, is booked at the first rate.
          buchungUst19.Betrag = item.UstBetrag2 / item.UstProzent2 * (100m + item.UstProzent2);
          buchungUst19.SollHabenKennzeichen = "S";
          // Despite the variable names, each account is chosen by its own rate: 7 gives
          // KontoAlteRexErloese07, any other rate KontoAlteRexErloese19.
          buchungUst19.Gegenkonto = item.UstProzent2 == 7m ? einstellungen.KontoAlteRexErloese07 : einstellungen.KontoAlteRexErloese19;
          buchungUst19.Beleg1 = item.Rechnungsnummer;
          buchungUst19.Datum = item.Ausgang;
          // The debtor account is the customer number plus an offset from the settings, e.g. 123 +
          // 10000 = 10123.
          buchungUst19.Konto = item.Kundennummer + einstellungen.KontoAlteRexDebitoren;
          buchungUst19.Kost1 = einstellungen.KostAlteRex;
          buchungUst19.Bemerkung = item.Name;

          TableBuchungssaetze.Add(buchungUst19);

          var buchungUst7 = new XmlBuchung();
          buchungUst7.Betrag = item.Betrag - buchungUst19.Betrag;
          buchungUst7.SollHabenKennzeichen = "S";
          buchungUst7.Gegenkonto = item.UstProzent1 == 7m ? einstellungen.KontoAlteRexErloese07 : einstellungen.KontoAlteRexErloese19;
          buchungUst7.Beleg1 = item.Rechnungsnummer;
          buchungUst7.Datum = item.Ausgang;
          buchungUst7.Konto = item.Kundennummer + einstellungen.KontoAlteRexDebitoren;
          buchungUst7.Kost1 = einstellungen.KostAlteRex;
          buchungUst7.Bemerkung = item.Name;

          TableBuchungssaetze.Add(buchungUst7);

        }
        else
        {
          var buchungNormal = new XmlBuchung();
          buchungNormal.Betrag = item.Betrag;
          buchungNormal.SollHabenKennzeichen = "S";
          buchungNormal.Gegenkonto = item.UstProzent1 == 7m ? einstellungen.KontoAlteRexErloese07 : einstellungen.KontoAlteRexErloese19;
          buchungNormal.Beleg1 = item.Rechnungsnummer;
          buchungNormal.Datum = item.Ausgang;
          buchungNormal.Konto = item.Kundennummer + einstellungen.KontoAlteRexDebitoren;
          buchungNormal.Kost1 = einstellungen.KostAlteRex; ;
          buchungNormal.Bemerkung = item.Name;

          TableBuchungssaetze.Add(buchungNormal);

        }
      }


      // Latest booking date of this run, since the table was cleared at the start; it names the
      // batch and the reported period.
      var datum = TableBuchungssaetze.OrderByDescending(t => t.Datum).First().Datum;
      var text = string.Format("{0:MMMM yyyy} Bralatra AlteRex", datum);

      MyBuchungsvorlauf.Write(TableBuchungssaetze, MySession.AktMandant.DatevReweStamm, text);

      return $"{TableBuchungssaetze.Count} Buchungssätze für Zeitraum {datum.Month:00}/{datum.Year} erzeugt";
    }

    public DateTime Periode
    {
      get => _periode; set => SetProperty(ref _periode, value);
    }

    /// <summary>
    /// Path read by both import methods.
    /// </summary>
    public string Dateiname
    {
      get => _dateiname; set => SetProperty(ref _dateiname, value);
    }
    /// <summary>
    /// Source of the ImportBralatra settings; when it is null, the AlteRex import returns an error
    /// text.
    /// </summary>
    public ModelFibuImportMain ParentModel
    {
      get => _parentModel; set => SetProperty(ref _parentModel, value);
    }


    public RadObservableCollection<XmlBuchung> TableBuchungssaetze
    {
      get => _tableBuchungssaetze; set => SetProperty(ref _tableBuchungssaetze, value);
    }
  }
}
