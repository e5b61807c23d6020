/*
 * Converts Evravan input into two kinds of batches: a workbook of person accounts and a booking
 * file. For each, it maps account numbers through the selected account transfer and writes the
 * rows out via MyPersonenkontenVorlauf or MyBuchungsvorlauf. Init loads the transfers for the
 * current Mandant and selects the one named in the import settings. UpdateEinstellungen stores the
 * chosen one back. The Begin methods are empty, so all the work happens in the End methods, which
 * refill the bound tables and return a summary message.
 */
using System;
using System.Linq;
using System.Text;
using GemBox.Spreadsheet;
using privoRo.Excel;
using privoRo.Fibu;
using drateTro.Datev;
using drateTro.Session;
using drateTro.FibuModel;
using drateTro.Global;
using drateTro.WebApi;
using drateTro.DmsModel;
using privoRo.Dms;
using Telerik.Windows.Data;

namespace drateTro.FibuImportModel.Evravan
{
  public class ModelFibuImportEvravan
  {
    public ModelFibuImportEvravan()
    {
      TableBuchungssaetze = new RadObservableCollection<XmlBuchung>();
      TablePersonenkonten = new RadObservableCollection<XmlPersonenkonto>();
      AktKontenueberleitung = new DataFibuKontenueberleitung();
      FibuKontenueberleitung = new ModelStammdaten<DataFibuKontenueberleitung>(null);
    }

    #region Properties

    #region AktKontenueberleitung

    /// <summary>
    /// aktuell ausgewählte Kontenüberleitung
    /// </summary>
    public DataFibuKontenueberleitung AktKontenueberleitung { get; set; }

    #endregion

    #region FibuKontenueberleitung

    /// <summary>
    /// Tabelle mit allen definierten Kontenüberleitungen
    /// </summary>
    public ModelStammdaten<DataFibuKontenueberleitung> FibuKontenueberleitung { get; set; }

    #endregion

    #region Dateiname

    /// <summary>
    /// Path of the input for both conversions: an xlsx workbook for person accounts, or a booking
    /// file read by MyBuchungsvorlauf.Read.
    /// </summary>
    public string Dateiname { get; set; }

    #endregion // Dateiname

    #region ParentModel

    public ModelFibuImportMain ParentModel { get; set; }

    #endregion // ParentModel    

    #region TableBuchungssaetze

    /// <summary>
    /// Tablle mit Buchungssätzen zum Schreiben
    /// </summary>
    public RadObservableCollection<XmlBuchung> TableBuchungssaetze { get; set; }

    #endregion

    #region TablePersonenkonten

    /// <summary>
    /// Tablle mit Personenkonten zum Schreiben
    /// </summary>
    public RadObservableCollection<XmlPersonenkonto> TablePersonenkonten { get; set; }

    #endregion

    #endregion // Properties

    #region Methods

    public void Init()
    {
      // The selection is cleared first so a stale transfer is not kept when the settings name
      // none. The configured one is copied in later on the UI dispatcher, which requires
      // ParentModel.Parent to be set.
      AktKontenueberleitung.Clear();
      FibuKontenueberleitung.SelectAll(MySession.AktMandant.MandantLfdNr);
      ParentModel.Parent.Dispatcher.BeginInvoke(new Action(() =>
      {
        // Kontenüberleitung aktualisieren
        var aktEinstellungen = ParentModel?.AktEinstellungen?.ImportEvravan;
        if (aktEinstellungen != null)
        {
          AktKontenueberleitung.CopyFrom(FibuKontenueberleitung.FindByPKey(aktEinstellungen.DatevFibuKontenueberleitungLfdNr));
        }
      }));
    }

    public void BeginPersonenkontenKonvertieren()
    {
    }

    public string EndPersonenkontenKonvertieren()
    {
      TablePersonenkonten.Clear();
      // If no transfer model is loaded, account numbers pass through unchanged.
      var modell = ModelKontenueberleitung.Load(AktKontenueberleitung.DatevFibuKontenueberleitungfdNr);

      var optionen = new XlsxLoadOptions();
      var ef = ExcelFile.Load(Dateiname, optionen);
      var ws = ef.Worksheets[0];
      foreach (var row in ws.Rows)
      {
        var nr = row.Cells[1].GetInt();
        // Column 1 holds the account number. Rows where it is below 1 are skipped, and so are rows
        // whose mapped account is below 1.
        if (nr < 1)
        {
          continue;
        }
        nr = modell == null ? nr : modell.LookupKontonummer(nr, "").TargetKonto;
        if (nr < 1)
        {
          continue;
        }
        var pk = new XmlPersonenkonto();
        pk.Konto = nr;
        // Columns used: 2 is the short name, 2 and 3 are joined as the name, 4 is the first name,
        // 5 the city, 6 the postal code, 7 the country, 8 the street and 26 the VAT id.
        pk.Kurzname = row.Cells[2].GetString().Trim();
        pk.Name = row.Cells[2].GetString().Trim() + " " + row.Cells[3].GetString().Trim();
        pk.Vorname = row.Cells[4].GetString().Trim();
        pk.Adressattyp = XmlPersonenkonto.eAdressattyp.Unternehmen;
        pk.Adresse.Ort = row.Cells[5].GetString().Trim();
        pk.Adresse.Postleitzahl = row.Cells[6].GetString().Trim();
        pk.Adresse.Land = row.Cells[7].GetString().Trim();
        pk.Adresse.Strasse = row.Cells[8].GetString().Trim();
        pk.Umsatzsteueridentifikationsnummer = row.Cells[26].GetString().Trim();
        // The single-letter country codes D and B are widened to DE and BE; any other value is
        // kept as read.
        if (pk.Adresse.Land == "D")
        {
          pk.Adresse.Land = "DE";
        }
        if (pk.Adresse.Land == "B")
        {
          pk.Adresse.Land = "BE";
        }
        if (pk.Kurzname.Length > 15)
        {
          pk.Kurzname = pk.Kurzname.Substring(0, 15);
        }
        TablePersonenkonten.Add(pk);
      }
      // The batch is dated the first day of the year before the current one, and that year appears
      // in both the description and the message.
      var tm = new DateTime(DateTime.Now.Year - 1, 1, 1);
      var beschreibung = string.Format("Personenkonten {0:yyyy}", tm);
      MyPersonenkontenVorlauf.Write(TablePersonenkonten, MySession.AktMandant.DatevReweStamm, tm, beschreibung);
      return string.Format("{0} Personenkonten für das Wirtschaftsjahr {1} erzeugt.", TablePersonenkonten.Count, tm.Year);
    }

    public void BeginBuchungssaetzeKonvertieren()
    {
    }

    public string EndBuchungssaetzeKonvertieren()
    {
      var letzter = DateTime.MinValue;
      TableBuchungssaetze.Clear();
      var modell = ModelKontenueberleitung.Load(AktKontenueberleitung.DatevFibuKontenueberleitungfdNr);

      var buchungsvorlauf = MyBuchungsvorlauf.Read(Dateiname);
      foreach (var buchung in buchungsvorlauf.Buchungssaetze)
      {
        var bk = 0;
        // An empty or non-numeric key becomes 0.
        int.TryParse(buchung.Buchungsschluessel, out bk);
        int kto = buchung.Konto;
        int gkto = buchung.Gegenkonto;
        if (modell != null)
        {
          var ktoz = modell.LookupKontonummer(buchung.Konto, "", false);
          var gktoz = modell.LookupKontonummer(buchung.Gegenkonto, "", false);
          kto = ktoz.TargetKonto;
          gkto = gktoz.TargetKonto;
        }
        // A nonzero Skonto on a booking whose VAT id does not start with DE forces key 11,
        // replacing the parsed key.
        if (Math.Abs(buchung.Skonto) > 0 && !string.IsNullOrWhiteSpace(buchung.Umsatzsteueridentifikationsnummer) && buchung.Umsatzsteueridentifikationsnummer.Substring(0, 2) != "DE")
        {
          bk = 11;
        }

        var buchungssatz = new XmlBuchung
        {
          Betrag = buchung.Umsatz,
          Konto = kto,
          Buchungsschluessel = bk,
          Gegenkonto = gkto,
          Datum = buchung.Belegdatum,
          Beleg1 = buchung.Belegfeld1,
          Bemerkung = buchung.Buchungstext,
          SollHabenKennzeichen = buchung.SollHabenKennzeichen,
          Umsatzsteueridentifikationsnummer = buchung.Umsatzsteueridentifikationsnummer,
          Skonto = buchung.Skonto
        };
        TableBuchungssaetze.Add(buchungssatz);

        // Tracks the latest booking date for the description. With no bookings it stays at
        // DateTime.MinValue, and the message then reads 0 for period 01/1.
        if (buchungssatz.Datum > letzter)
        {
          letzter = buchungssatz.Datum;
        }
      }
      var beschreibung = string.Format("Monatsbuchungen {0:MMMM yyyy}", letzter);
      MyBuchungsvorlauf.Write(TableBuchungssaetze, MySession.AktMandant.DatevReweStamm, beschreibung);
      return string.Format("{0} Buchungssätze für Zeitraum {1:00}/{2} erzeugt", TableBuchungssaetze.Count, letzter.Month, letzter.Year);
    }

    // Einstellungen aktualisieren
    public void UpdateEinstellungen()
    {
      // Does nothing without settings or a selected transfer.
      if (ParentModel?.AktEinstellungen == null || AktKontenueberleitung == null)
      {
        return;
      }

      (ParentModel.AktEinstellungen.ImportEvravan ??= new DataFibuImportEinstellungen.DataImportEvravan()).DatevFibuKontenueberleitungLfdNr = AktKontenueberleitung.PrimaryKey;
      // The line above creates the ImportEvravan section if it is missing before storing the
      // transfer's key. The whole settings object is then handed to the parent's
      // UpdateEinstellungen.
      ParentModel.UpdateEinstellungen(ParentModel.AktEinstellungen);

    }
    #endregion // Methods
  }
}
