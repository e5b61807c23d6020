/*
 * Converts a booking file for the Delta import into booking records and uploads them as one batch.
 * It also exports the documents linked to an uploaded batch as PDF files. Each job has a Begin
 * step that does the work into a private list and an End step that reads that list, so Begin must
 * run first. Conversion takes its rules from ParentModel.AktEinstellungen.ImportDelta. Bookings
 * are filtered, grouped by Belegfeld 1, stripped of factoring bookings and rewritten by two
 * transfer tables.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drateTro.Datev;
using drateTro.DmsModel;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Fibu;
using privoRo.Global;
using IO = System.IO;

namespace drateTro.FibuImportModel.Delta
{
  public class ModelImportDeltaMain : BindableBase
  {
    #region Members

    /// <summary>
    /// Holds the document ids written by the last export. It both stops a document from being
    /// written twice and supplies the count for EndBelegeExportSAP.
    /// </summary>
    private readonly List<Guid> _dateien;
    /// <summary>
    /// Holds the result of the last conversion; this is what UploadVorlauf sends.
    /// </summary>
    private readonly List<DataFibuVorlaufBuchung> _buchungssaetze;

    #endregion // Members

    public ModelImportDeltaMain()
    {
      _buchungssaetze = new List<DataFibuVorlaufBuchung>();
      _dateien = new List<Guid>();
    }

    #region Dateiname

    private string _dateiname;

    public string Dateiname
    {
      get { return _dateiname; }
      set { SetProperty(ref _dateiname, value); }
    }
    #endregion // Dateiname

    #region ParentModel

    private ModelFibuImportMain _parentModel;

    public ModelFibuImportMain ParentModel
    {
      get { return _parentModel; }
      set { SetProperty(ref _parentModel, value); }
    }
    #endregion // ParentModel

    #region Methods

    public void BeginBuchungenKonvertieren()
    {
      // Clearing first means a run without settings leaves nothing from an earlier run to upload.
      _buchungssaetze.Clear();
      var aktKonfig = ParentModel?.AktEinstellungen?.ImportDelta;
      if (aktKonfig == null)
      {
        return;
      }

      // Buchungen nach Belegfeld 1 gruppieren
      var kostenstellenbuchungen = new Dictionary<string, List<DataFibuVorlaufBuchung>>();

      // Zeitsperre Umbuchung
      var sperreAb = new DateTime(2020, 7, 1);
      var sperreBis = new DateTime(2020, 7, 31);

      var buchungssaetze = MyBuchungsvorlauf.Read(Dateiname);
      foreach (var buchung in buchungssaetze.Buchungssaetze)
      {
        //
        // Im Juli 2020 durch MwSt-Änderung die BU-Schlüssel tauschen
        //
        if (buchung.Belegdatum >= sperreAb && buchung.Belegdatum <= sperreBis)
        {
          // Inside the window, keys "7" and "9" are swapped in both directions. The else-if keeps
          // a key that was just changed to "9" from being switched back.
          if (buchung.Buchungsschluessel == "7")
          {
            buchung.Buchungsschluessel = "9";
          }
          else if (buchung.Buchungsschluessel == "9")
          {
            buchung.Buchungsschluessel = "7";
          }
        }
        //
        // Buchungen gemäß Kontenfilter ausfiltern
        //
        var bk = 0;
        // A key that is empty or not numeric parses to 0, so it matches filter rows whose key is
        // 0.
        int.TryParse(buchung.Buchungsschluessel, out bk);
        var filter = false;

        // A row drops a booking when the accounts match in either direction and the key matches.
        // For example, a row with Konto 1200, Gegenkonto 1360 and key 0 drops a booking from 1360
        // to 1200 with an empty key.
        foreach (var eintrag in aktKonfig.FibuKontenfilterZeile)
        {
          if (eintrag.Konto == buchung.Konto && eintrag.Gegenkonto == buchung.Gegenkonto && eintrag.Buchungsschluessel == bk)
          {
            filter = true;
          }
          if (eintrag.Gegenkonto == buchung.Konto && eintrag.Konto == buchung.Gegenkonto && eintrag.Buchungsschluessel == bk)
          {
            filter = true;
          }
        }
        if (!filter)
        {
          var dfb = new DataFibuVorlaufBuchung();
          // The barcode is the trimmed Belegfeld 1, but the group key uses the untrimmed value.
          // Fields that differ only in spaces therefore land in separate groups.
          dfb.Barcode = buchung.Belegfeld1.Trim();
          dfb.Buchungssatz = buchung;

          if (!kostenstellenbuchungen.ContainsKey(dfb.Buchungssatz.Belegfeld1))
          {
            kostenstellenbuchungen.Add(dfb.Buchungssatz.Belegfeld1, new List<DataFibuVorlaufBuchung>());
          }

          kostenstellenbuchungen[dfb.Buchungssatz.Belegfeld1].Add(dfb);
        }
      }
      var factorbank = aktKonfig.KontonummerFactoringbank;
      var url = 14601;

      foreach (var liste in kostenstellenbuchungen)
      {
        // Factoring-Buchungen identifizieren; ist Factoring vorhanden, werden Factoring- und URL-Buchungen entfernt
        //
        var hilfsVorlaufUrlFactoring = new List<DataFibuVorlaufBuchung>();
        var factoringVorhanden = false;
        foreach (var satz in liste.Value)
        {
          var kto = satz.Buchungssatz.Konto;
          var gkto = satz.Buchungssatz.Gegenkonto;

          if (kto == factorbank || gkto == factorbank)
          {
            hilfsVorlaufUrlFactoring.Add(satz);
            factoringVorhanden = true;
          }
          // Bookings on account 14601 are collected too, but they are removed only when the same
          // group also touches the factoring bank account; otherwise they stay.
          if (kto == url || gkto == url)
          {
            hilfsVorlaufUrlFactoring.Add(satz);
          }
        }
        if (factoringVorhanden)
        {
          foreach (var hilfe in hilfsVorlaufUrlFactoring)
          {
            liste.Value.Remove(hilfe);
          }
        }
        //
        // Überleitung auf Wareneinkaufsaccounts; umgekehrte Soll-Haben-Logik
        //
        foreach (var satz in liste.Value)
        {
          foreach (var filter in aktKonfig.FibuKontenueberleitungWareneinkaufZeile)
          {
            if (filter.Konto == satz.Buchungssatz.Konto)
            {
              // The key is compared as text against the rule's number, so a booking key "09" does
              // not match rule key 9. Clearing the key after a rewrite also stops any later rule
              // from rewriting the other side of the same booking.
              if (filter.Buchungsschluessel.ToString() == satz.Buchungssatz.Buchungsschluessel)
              {
                satz.Buchungssatz.Konto = filter.TargetKonto;
                satz.Buchungssatz.Buchungsschluessel = "";
              }
            }
            if (filter.Konto == satz.Buchungssatz.Gegenkonto)
            {
              if (filter.Buchungsschluessel.ToString() == satz.Buchungssatz.Buchungsschluessel)
              {
                satz.Buchungssatz.Gegenkonto = filter.TargetKonto;
                satz.Buchungssatz.Buchungsschluessel = "";
              }
            }
          }
        }
        //
        // Überleitung bei Aufteilung einer Rechnung auf Einnahmen auf verschiedenen Konten
        //
        var sonderkonto = aktKonfig.KontonummerAufteilungRechnungen;
        // Collects the distinct accounts booked against the special account in this group. They
        // are gathered before any rewrite, so later rules still see the original counter accounts.
        var hilfsVorlaufGegenkonten = new List<int>();
        foreach (var satz in liste.Value)
        {
          // Spezifische Betrachtung von Buchungssätzen auf dem Sonderkonto
          if (satz.Buchungssatz.Konto == sonderkonto || satz.Buchungssatz.Gegenkonto == sonderkonto)
          {
            // Liste aller Gegenkonten des Sonderkontos erzeugen, in beide Richtungen
            //
            if (satz.Buchungssatz.Konto == sonderkonto && !hilfsVorlaufGegenkonten.Contains(satz.Buchungssatz.Gegenkonto))
            {
              hilfsVorlaufGegenkonten.Add(satz.Buchungssatz.Gegenkonto);
            }
            if (satz.Buchungssatz.Gegenkonto == sonderkonto && !hilfsVorlaufGegenkonten.Contains(satz.Buchungssatz.Konto))
            {
              hilfsVorlaufGegenkonten.Add(satz.Buchungssatz.Konto);
            }
          }
        }
        foreach (var filter in aktKonfig.FibuKontenueberleistungAufteilungUSt)
        {
          // A rule applies only in groups with a non-blank key that book the special account S
          // against both its Konto and its TargetKonto. Example: with bookings S to 8300 and S to
          // 8400 and a rule from 8300 to 8400, the first becomes S to 8400 and keeps its key, and
          // the second loses its key.
          if (!string.IsNullOrWhiteSpace(liste.Key) && hilfsVorlaufGegenkonten.Contains(filter.Konto) && hilfsVorlaufGegenkonten.Contains(filter.TargetKonto))
          {
            foreach (var satz in liste.Value)
            {
              if (satz.Buchungssatz.Konto == sonderkonto && satz.Buchungssatz.Gegenkonto == filter.Konto)
              {
                satz.Buchungssatz.Gegenkonto = filter.TargetKonto;
              }
              else if (satz.Buchungssatz.Gegenkonto == sonderkonto && satz.Buchungssatz.Konto == filter.Konto)
              {
                satz.Buchungssatz.Konto = filter.TargetKonto;
              }
              else if (satz.Buchungssatz.Konto == sonderkonto && satz.Buchungssatz.Gegenkonto == filter.TargetKonto)
              {
                satz.Buchungssatz.Buchungsschluessel = "";
              }
              else if (satz.Buchungssatz.Gegenkonto == sonderkonto && satz.Buchungssatz.Konto == filter.TargetKonto)
              {
                satz.Buchungssatz.Buchungsschluessel = "";
              }

            }
          }
        }
      }
      // Groups are appended one after another, so bookings that share a Belegfeld 1 stay together
      // in the uploaded batch.
      foreach (var sammlung in kostenstellenbuchungen)
      {
        foreach (var buchung in sammlung.Value)
        {
          _buchungssaetze.Add(buchung);
        }
      }
    }

    public string EndBuchungenKonvertieren()
    {
      return UploadVorlauf();
    }

    private string UploadVorlauf()
    {
      var letzter = DateTime.MinValue;
      // With nothing converted, no batch is uploaded and only this message is returned.
      if (_buchungssaetze.Count < 1)
      {
        return "Keine Buchungssätze importiert.";
      }

      // The batch is described by the latest Belegdatum, formatted as month name and year in the
      // current culture.
      foreach (var buchung in _buchungssaetze)
      {
        if (letzter < buchung.Buchungssatz.Belegdatum)
        {
          letzter = buchung.Buchungssatz.Belegdatum;
        }
      }
      var vorlauf = new DataFibuVorlauf();
      vorlauf.ArtVorlauf = DataFibuVorlauf.eArtVorlauf.ImportBuchungssaetze;
      vorlauf.Belegverknuepfung = DataFibuVorlauf.eBelegverknuepfung.Barcode;
      vorlauf.Beschreibung = letzter.ToString("MMMM yyyy");

      var arg = new FibuRequest();
      arg.DatevFibuVorlauf = vorlauf;
      arg.DatevFibuVorlaufBuchungen = _buchungssaetze;
      arg.MandantLfdNr = MySession.AktMandant.MandantLfdNr;

      // The service's reply is not read; the returned message reports the local count.
      WebApiFibu.Execute(FibuRequest.eCommand.FibuUploadVorlauf, arg);
      return string.Format("{0} Buchungssätze für {1} importiert.", _buchungssaetze.Count, vorlauf.Beschreibung);
    }

    public void BeginBelegeExportSAP(DataFibuVorlauf aktVorlauf)
    {
      _dateien.Clear();
      if (aktVorlauf == null)
      {
        return;
      }
      var aktKonfig = ParentModel?.AktEinstellungen?.ImportDelta;
      if (aktKonfig == null)
      {
        return;
      }
      if (string.IsNullOrWhiteSpace(aktKonfig.PfadDokumenteExport))
      {
        return;
      }
      // The target folder is the configured subfolder under the user's Personal folder, created on
      // demand. With no subfolder configured, nothing is exported.
      var pfad = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
      pfad = pfad + "\\" + aktKonfig.PfadDokumenteExport;
      if (!IO.Directory.Exists(pfad))
      {
        IO.Directory.CreateDirectory(pfad);
      }

      // Dokumente aller Buchungen holen
      var arg = new FibuRequest();
      arg.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
      arg.DatevFibuVorlaufLfdNr = aktVorlauf.DatevFibuVorlaufLfdNr;
      var result = WebApiFibu.Execute(FibuRequest.eCommand.FibuLiesVorlaufDetails, arg);
      if (result?.DatevFibuVorlaufBuchungen == null)
      {
        return;
      }

      foreach (var buchung in result.DatevFibuVorlaufBuchungen)
      {
        // Bookings without a document, and documents already written in this run, are skipped. A
        // document linked to several bookings is therefore written once, under the first booking's
        // barcode.
        if (buchung.DmsDocumentInfoId == Guid.Empty || _dateien.Contains(buchung.DmsDocumentInfoId))
        {
          continue;
        }
        var doc = MyDocumentContentCache.GetDocumentByInfoId(buchung.DmsDocumentInfoId);
        var name = pfad + "\\" + buchung.Barcode + ".pdf";
        // A barcode that resolves outside the export folder, such as one containing "..\"
        // segments, is skipped before any file is touched.
        if (!LiegtImOrdner(pfad, name))
        {
          continue;
        }
        if (IO.File.Exists(name))
        {
          // The existing file is deleted before the content check, so a document with empty
          // content leaves no file behind and is not counted.
          IO.File.Delete(name);
        }
        if (doc.Content.Length < 1)
        {
          continue;
        }
        IO.File.WriteAllBytes(name, doc.Content);
        _dateien.Add(buchung.DmsDocumentInfoId);
      }
    }

    public string EndBelegeExportSAP()
    {
      return string.Format("{0} Belege exportiert.", _dateien.Count);
    }

    /// <summary>
    /// Appending the separator to the base stops a sibling folder with the same prefix, like
    /// Export2 next to Export, from passing. The comparison ignores case.
    /// </summary>
    private static bool LiegtImOrdner(string basis, string datei)
    {
      var basisVoll = IO.Path.GetFullPath(basis).TrimEnd(IO.Path.DirectorySeparatorChar, IO.Path.AltDirectorySeparatorChar) + IO.Path.DirectorySeparatorChar;
      var dateiVoll = IO.Path.GetFullPath(datei);
      return dateiVoll.StartsWith(basisVoll, StringComparison.OrdinalIgnoreCase);
    }
    #endregion // Methods
  }
}
