/*
 * Imports a semicolon-separated time-recording file for the current client and uploads its
 * bookings as one import batch for the current payroll period. The open-file handler resets all
 * state, reads the file into the shared booking list and asks the parent page for a Verarbeiten1
 * refresh. BeginRefresh then loads the import settings and the per-employee individual fields, and
 * runs a fixed chain of steps that rewrite that same list in place before uploading it. The chain
 * filters, remaps, converts, rounds and adds bookings. EndRefresh shows the result dialog and
 * refreshes the child page. The premium map is public and stays filled after the run.
 */
using GemBox.Spreadsheet;
using Telerik.Windows.Controls;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;
using drateTro.WebApi;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnModel;
using drateTro.Session;
using privoRo.Excel;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Session;

namespace drateTro.LohnImport.LohnImportObneLor
{
    public class ModelLohnMonatsdatenImportObneLor
    {
        /// <summary>
        /// Shared working list: the reader fills it, each processing step edits, removes or appends
        /// entries in place, and the upload sends a copy of it.
        /// </summary>
        List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>                        _buchungen;
        /// <summary>
        /// Stays null until BeginRefresh finds a settings row; it is also reset to null before
        /// every new file.
        /// </summary>
        DataLohnImportEinstellungen                                                _importEinstellungen;
        /// <summary>
        /// Individual field definitions and values for all employees at month end, fetched from the
        /// web API; stays null if the call returns nothing.
        /// </summary>
        DataLohnPersonalakteIndividuelleFelder                                     _individuelleFelder;
        /// <summary>
        /// Employees keyed by employee number, which is the value the bookings carry as
        /// Personalnummer.
        /// </summary>
        Dictionary<int, SessionDataMandantMitarbeiter>                             _dictMitarbeiterNummer;
        /// <summary>
        /// Same employees keyed by MandantMitarbeiterLfdNr, the key used by the individual field
        /// values (InternetMandantMitarbeiterLfdNr).
        /// </summary>
        Dictionary<int, SessionDataMandantMitarbeiter>                             _dictMitarbeiterLfdNr;
        /// <summary>
        /// Premium result per employee number; filled only for employees whose premium checkbox is
        /// set.
        /// </summary>
        public Dictionary<int, DataMitarbeiterPraemie>                             DictPraemie;
        ModelLohnMonatsdatenIndividuelleFelder                                     _modelIndividuelleFelder;

        public ModelLohnMonatsdatenImportObneLor()
        {
            _buchungen               = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>();
            _modelIndividuelleFelder = new ModelLohnMonatsdatenIndividuelleFelder();
            _importEinstellungen     = null;
            _individuelleFelder      = null;
            _dictMitarbeiterNummer   = new Dictionary<int, SessionDataMandantMitarbeiter>();
            _dictMitarbeiterLfdNr    = new Dictionary<int, SessionDataMandantMitarbeiter>();
            DictPraemie              = new Dictionary<int, DataMitarbeiterPraemie>();
        }

        /// <summary>
        /// Runs only for the Verarbeiten1 action; any other action does nothing here.
        /// </summary>
        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            if (action == MyBackgroundWorkerPage.eAction.Verarbeiten1)
            {
                var model = new ModelStammdaten<DataLohnImportEinstellungen>(null);
				// Only the first settings row of the current client is used, even when several
				// exist.
				model.SelectAll(MySession.AktMandant.MandantLfdNr);
				if (model.Table.Count > 0)
				{
                    _importEinstellungen = model.Table[0];
                }

                // The individual field model and the web request both use the last day of the
                // current period as their reference date.
                _modelIndividuelleFelder.Init(Parent.MainModel.AktZeitraum.Zeitraum.EndOfMonth());

                var request = new LohnRequest();
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                request.DatumVon     = Parent.MainModel.AktZeitraum.Zeitraum.EndOfMonth();
                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnPersonalakteIndividuelleFelderAlleMitarbeiter, request);
                if (result?.LohnPersonalakteIndividuelleFelder != null)
                {
                    _individuelleFelder = result.LohnPersonalakteIndividuelleFelder;
                }

                // If settings or field data are missing, no step runs and nothing is uploaded; the
                // bookings already read stay in the list.
                if (_importEinstellungen == null || _individuelleFelder == null)
                {
                    return;
                }

                // Reihenfolge beachten!
                ErgaenzeMitarbeiter();
                // Must run before the transformation, because it checks the raw absence keys from
                // the file and the transformation reads its result to pick the target wage type.
                ErmittelePraemie();
                LohnartenUndAusfallschlusselTransformieren();
                ErmitteleFahrtkosten();  // Fahrtkosten zuerst ermitteln, dann erst abrunden
                StundenAbrunden();
                ErmitteleUrlaubsgeld();  // Urlaubsgeld muss immer nach Stunden Abrunden kommen, damit der Urlaubsgeldanteil nicht wieder abgeschnitten wird!
                // Runs last, so the upload contains every change made by the steps above.
                VorlaufErstellen();
            }
        }

        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            // Shows the result dialog modally and only then refreshes the child page, so the
            // refresh waits until the dialog is closed.
            if (action == MyBackgroundWorkerPage.eAction.Verarbeiten1)
            {
                var dlg = new DlgObneLorImportErgebnis(this);
                dlg.ShowDialog();
                Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
            }
        }

        /// <summary>
        ///  Buchungen einlesen
        /// </summary>
        /// <param name="dateiname"></param>
        /// <returns></returns>
        private bool LiesZeiterfassung(string dateiname)
        {

            // Numbers are not parsed by the loader; every cell stays text and is converted below,
            // with decimals read in German format (comma as decimal separator) from a Windows-1252
            // encoded file.
            CsvLoadOptions csvLoadOptions1 = new CsvLoadOptions(CsvType.SemicolonDelimited);
            csvLoadOptions1.ParseNumbers = false;
            csvLoadOptions1.Encoding = Encoding.GetEncoding(1252);
            try
            {
                ExcelFile book = ExcelFile.Load(dateiname, csvLoadOptions1);
                bool first = true;
                CultureInfo ci = CultureInfo.CreateSpecificCulture("de-de");
                // Only the first worksheet is read. The first row is treated as a header and
                // skipped. Columns 0 to 10 must keep this fixed order.
                foreach (var row in book.Worksheets[0].Rows)
                {
                    if (first)
                    {
                        first = false;
                    }
                    else
                    {
                        int personalnummer = MySpreadsheetExtensions.GetInt(row.Cells[0]);
                        // Rows whose first cell yields a number below 1 are ignored, which drops
                        // empty or trailing lines.
                        if (personalnummer >= 1)
                        {
                            var zeile = new DataLohnMonatsdatenVorerfassungVorlaufBuchung();
                            zeile.Personalnummer      = personalnummer;
                            zeile.Kalendertag         = MySpreadsheetExtensions.GetInt(row.Cells[1]);
                            zeile.Ausfallschluessel   = MySpreadsheetExtensions.GetString(row.Cells[2]);
                            zeile.Lohnart             = MySpreadsheetExtensions.GetInt(row.Cells[3]);
                            zeile.Stundenanzahl       = MySpreadsheetExtensions.GetDecimal(row.Cells[4], ci);
                            zeile.Tagesanzahl         = MySpreadsheetExtensions.GetDecimal(row.Cells[5], ci);
                            zeile.Wert                = MySpreadsheetExtensions.GetDecimal(row.Cells[6], ci);
                            zeile.AbweichenderFaktor  = MySpreadsheetExtensions.GetDecimal(row.Cells[7], ci);
                            zeile.AbweichendeLohnveraenderung = MySpreadsheetExtensions.GetDecimal(row.Cells[8], ci);
                            zeile.Kostenstellennummer = MySpreadsheetExtensions.GetString(row.Cells[9]);
                            zeile.Kostentraeger       = MySpreadsheetExtensions.GetString(row.Cells[10]);
                            _buchungen.Add(zeile);
                        }
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                DlgException.Fehler("Fehler beim Laden der Zeiterfassungsdatei!", ex);
                return false;
            }
        }

        /// <summary>
        /// Mitarbeiter ermitteln
        /// </summary>
        private void ErgaenzeMitarbeiter()
        {
            // When two employees share an employee number, the first one is kept. A LfdNr entry is
            // added only together with a new number entry, so the second employee is missing from
            // both maps.
            foreach (var m in MySession.AktMandant.Mitarbeiter)
            {
                if (!_dictMitarbeiterNummer.ContainsKey(m.Mitarbeiternummer))
                {
                    _dictMitarbeiterNummer.Add(m.Mitarbeiternummer, m);
                    if (!_dictMitarbeiterLfdNr.ContainsKey(m.MandantMitarbeiterLfdNr))
                    {
                        _dictMitarbeiterLfdNr.Add(m.MandantMitarbeiterLfdNr, m);
                    }
                }
            }
        }

        /// <summary>
        /// alle Mitarbeiter ermitteln, die zur Auszahlung einer Prämie berechtigt sind
        /// </summary>
        private void ErmittelePraemie()
        {
            DataLohnPersonalakteIndividuellesFeld prämieFeld = null;
            // Codes are compared trimmed and case-insensitively. If several fields match, the last
            // one found wins.
            foreach (var f in _individuelleFelder.Felder)
            {
                if (f.Value.Code.Trim().ToLower() == _importEinstellungen.ImportObneLor.CodeCheckboxPraemie.ToLower().Trim())
                {
                    prämieFeld = f.Value;
                }
            }

            if (prämieFeld == null)
            {
                return;   // nichts zu tun.... wahrscheinlich nicht in der Vorlage hinterlegt
            }

            // Only values of the premium field that are true count. Values whose LfdNr has no
            // employee in the map are skipped.
            foreach (var w in _individuelleFelder.Werte)
            {
                if (w.Value.IdFeld == prämieFeld.Id && w.Value.WertBool)
                {
                    // eine Prämie wurde dem Mitarbeiter zugesprochen
                    if (_dictMitarbeiterLfdNr.ContainsKey(w.Value.InternetMandantMitarbeiterLfdNr))
                    {
                        var m = _dictMitarbeiterLfdNr[w.Value.InternetMandantMitarbeiterLfdNr];

                        // ist die Prämie durch Fehlzeiten verboten?
                        bool isPraemie = true;

                        // Ausfallschluessel in eine Liste kleingeschrieben, getrimmt packen für spätere Vergleiche
                        var liste = new List<string>();
                        // The list is rebuilt for every eligible employee. It holds the absence
                        // keys that forfeit the premium, trimmed and lower-cased.
                        foreach (var s in _importEinstellungen.ImportObneLor.AusfallschluesselPraemie)
                        {
                            if (!liste.Contains(s.Wert.Trim().ToLower()))
                            {
                                liste.Add(s.Wert.Trim().ToLower());
                            }
                        }

                        // One booking of this employee with a listed absence key is enough to set
                        // the premium to false. Example: listed keys "K" and "U"; a booking with "
                        // k " matches "k", so IsPraemie becomes false.
                        foreach (var z in _buchungen)
                        {
                            if (!string.IsNullOrWhiteSpace(z.Ausfallschluessel) 
                                && z.Personalnummer == m.Mitarbeiternummer 
                                && liste.Contains(z.Ausfallschluessel.Trim().ToLower()))
                            {
                                isPraemie = false;
                            }
                        }
                        
                        // Only the first value per employee number is stored, so later duplicates
                        // cannot overwrite the result.
                        if (!DictPraemie.ContainsKey(m.Mitarbeiternummer))
                        {
                            var praemie = new DataMitarbeiterPraemie();
                            praemie.Mitarbeiternummer = m.Mitarbeiternummer;
                            praemie.Mitarbeitername = m.Mitarbeitername;
                            praemie.IsPraemie = isPraemie;
                            DictPraemie.Add(praemie.Mitarbeiternummer, praemie);
                        }
                    }
                }
            }
        }

        private void LohnartenUndAusfallschlusselTransformieren()
        {
            // Dictionary für Lohnarten und Ausfallschlüssel befüllen
            var diktLohnarten = new Dictionary<int, DataLohnLohnartenUeberleitungZeile>();
            foreach (var z in _importEinstellungen.ImportObneLor.LohnartenPraemie)
            {
                if (!diktLohnarten.ContainsKey(z.SourceLohnart))
                {
                    diktLohnarten.Add(z.SourceLohnart, z);
                }
            }

            var diktAusfallschluessel = new Dictionary<string, DataLohnAusfallschluesselUeberleitungZeile>();
            var ausfallschluesselLoeschenListe = new List<int>();
            var ausfallschluesselListe = new List<string>();
            // Employee numbers whose fixed-salary checkbox is set.
            var ausfallschluesselFestlohnListe = _modelIndividuelleFelder.GetFeldBoolAsList(_importEinstellungen.ImportObneLor.CodeCheckboxFestlohn);

            // Liste mit Stunden, die nicht zu uebertragen sind
            var listeZuLoeschen = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>();

            foreach (var z in _importEinstellungen.ImportObneLor.UeberleitungAusfallschlussel)
            {
                // Source absence keys are stored trimmed and lower-cased, so bookings match
                // regardless of spaces or case. The first entry per key wins.
                if (!diktAusfallschluessel.ContainsKey(z.SourceAusfallschluessel.Trim().ToLower()))
                {
                    diktAusfallschluessel.Add(z.SourceAusfallschluessel.Trim().ToLower(), z);
                }
            }

            // Wage types whose bookings are dropped when they carry no absence key.
            foreach (var z in _importEinstellungen.ImportObneLor.LohnartenOhneAusfallschluesselLoeschen)
            {
                if (!ausfallschluesselLoeschenListe.Contains(z.Wert))
                {
                    ausfallschluesselLoeschenListe.Add(z.Wert);
                }
            }

            // Absence keys whose bookings are always dropped, stored trimmed and lower-cased.
            foreach (var z in _importEinstellungen.ImportObneLor.AusfallschluesselLoeschen)
            {
                if (!ausfallschluesselListe.Contains(z.Wert.Trim().ToLower()))
                {
                    ausfallschluesselListe.Add(z.Wert.Trim().ToLower());
                }
            }

            // Removals are collected and applied after the loop, because removing from a list
            // while a foreach walks it throws an InvalidOperationException.
            foreach (var z in _buchungen)
            {
                // wenn die Buchung ohne Ausfallschlüssel keinen Sinn macht, dann ab in den Müll
                if (string.IsNullOrWhiteSpace(z.Ausfallschluessel) && ausfallschluesselLoeschenListe.Contains(z.Lohnart))
                {
                    listeZuLoeschen.Add(z);
                }
                // Bei gewissen Ausfallschlüsseln ist es gewünscht, diese erst gar nicht zu übernehmen
                else if (ausfallschluesselListe.Contains(z.Ausfallschluessel.Trim().ToLower()))
                {
                    listeZuLoeschen.Add(z);
                }
                else
                {
                    // Lohnart transformieren
                    bool isPraemie = false;
                    // Employees without an entry in the premium map count as not eligible.
                    if (DictPraemie.ContainsKey(z.Personalnummer))
                    {
                        isPraemie = DictPraemie[z.Personalnummer].IsPraemie;
                    }

                    if (diktLohnarten.ContainsKey(z.Lohnart))
                    {
                        var u = diktLohnarten[z.Lohnart];
                        // An eligible employee gets the second target, all others get the first.
                        // Example: entry source 100, targets 110 and 120; an eligible employee's
                        // booking becomes 120, anyone else's becomes 110.
                        z.Lohnart = isPraemie ? u.TargetLohnart2 : u.TargetLohnart1;
                    }

                    // Ausfallschlüssel transformieren
                    if (diktAusfallschluessel.ContainsKey(z.Ausfallschluessel.Trim().ToLower()))
                    {
                        // Replaced with the first target key. The later holiday-pay step compares
                        // against the key as it stands after this replacement.
                        z.Ausfallschluessel = diktAusfallschluessel[z.Ausfallschluessel.Trim().ToLower()].TargetAusfallschluessel1;
                    }

                    // wenn Festlohn wahr, dann Lohnart 0 !
                    if (!string.IsNullOrWhiteSpace(z.Ausfallschluessel) && ausfallschluesselFestlohnListe.Contains(z.Personalnummer))
                    {
                        // Runs after the wage type mapping, so for fixed-salary employees it
                        // overrides any mapped wage type on bookings that carry an absence key.
                        z.Lohnart = 0;
                    }
                }
            }

            // nicht zu übertragende Buchungen löschen
            foreach (var z in listeZuLoeschen)
            {
                _buchungen.Remove(z);
            }
        }

        private void ErmitteleUrlaubsgeld()
        {
            var dictUrlaubsgeld = new Dictionary<int, decimal>();

            // alle Mitarbeiter ermitteln, die urlaubsgeld erhalten (dahinterliegender Wert je Personalnummer)
            var urlaubsgeldProTag = _modelIndividuelleFelder.GetFeldDecimal(_importEinstellungen.ImportObneLor.CodeUrlaubsgeldJeTag);

            // Liste der Ausfallschlüssel für Urlaubsgeld
            var ausfallschluessel = _importEinstellungen.ImportObneLor.AusfallschluesselUrlaubsgeld;
            // Keys are stored exactly as configured, and blank ones are skipped. The comparison
            // below is case- and space-sensitive, unlike the other steps.
            var hashAusfallschluessel = new List<string>();
            foreach (var z in ausfallschluessel)
            {
                if (!hashAusfallschluessel.Contains(z.Wert) && !string.IsNullOrWhiteSpace(z.Wert))
                {
                    hashAusfallschluessel.Add(z.Wert);
                }
            }

            // alle Urlaubstage aufsummieren für jede Personalnummer
            foreach (var z in _buchungen)
            {
                // Each matching booking adds one daily rate, whatever its day or hour count.
                // Example: three bookings with a holiday key and a rate of 15.00 give 45.00.
                if (hashAusfallschluessel.Contains(z.Ausfallschluessel) && urlaubsgeldProTag.ContainsKey(z.Personalnummer))
                {
                    if (!dictUrlaubsgeld.ContainsKey(z.Personalnummer))
					{
                        dictUrlaubsgeld.Add(z.Personalnummer, 0.0M);
					}

                    dictUrlaubsgeld[z.Personalnummer] += urlaubsgeldProTag[z.Personalnummer];
                }
            }

            foreach (var z in dictUrlaubsgeld)
			{
                // Totals below 0.01 create no booking, so zero or negative rates add nothing.
                if (z.Value >= 0.01M)
				{
                    // The new booking carries only employee number, wage type and amount; day,
                    // hours and cost centre stay at their defaults.
                    var buchung = new DataLohnMonatsdatenVorerfassungVorlaufBuchung();
                    buchung.Personalnummer = z.Key;
                    buchung.Lohnart        = _importEinstellungen.ImportObneLor.LohnartUrlaubsgeld;
                    buchung.Wert           = z.Value;
                    _buchungen.Add(buchung);
                }
            }
        }

        private void ErmitteleFahrtkosten()
        {
            // alle Mitarbeiter ermitteln, die Fahrtkosten erhalten (dahinterliegender Monatsbetrag je Personalnummer)
            var fahrtkosten = _modelIndividuelleFelder.GetFeldBoolAsList(_importEinstellungen.ImportObneLor.CodeCheckboxFahrtkosten);
            var fahrtkostenMonatsbetrag = _modelIndividuelleFelder.GetFeldDecimal(_importEinstellungen.ImportObneLor.CodeFahrtkostenMonatsbetrag);
            var lohnartPrüfmerkmal = _importEinstellungen.ImportObneLor.LohnartFahrtkostenTage;
            var lohnartBetrag  = _importEinstellungen.ImportObneLor.LohnartFahrtkostenBetrag;

            // Fahrtkostentage in Beträge umwandeln, nicht berechtigte Buchungen entfernen
            var buchungenRemovable = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>();
            foreach (var z in _buchungen)
            {
                // Bookings of the day-count wage type carry the number of travel days in Wert.
                if (z.Lohnart == lohnartPrüfmerkmal)
                {
                    // The checkbox and a monthly amount are both required. Otherwise the booking
                    // is removed, so no day-count booking reaches the upload.
                    if (fahrtkosten.Contains(z.Personalnummer) && fahrtkostenMonatsbetrag.ContainsKey(z.Personalnummer))
                    {
                        var fahrtkostenBetrag = fahrtkostenMonatsbetrag[z.Personalnummer];
                        z.Lohnart = lohnartBetrag;
                        // Twenty or more days pay the full monthly amount, fewer pay a share in
                        // twentieths. Example: amount 100 and 8 days give 100 / 20 * 8 = 40.
                        z.Wert    = (z.Wert >= 20 ? fahrtkostenBetrag : (fahrtkostenBetrag / 20) * z.Wert);
                    }
                    else
                    {
                        buchungenRemovable.Add(z);
                    }
                }
            }

            // Removal happens after the loop for the same reason as in the transformation step.
            foreach (var z in buchungenRemovable)
            {
                _buchungen.Remove(z);
            }
        }

        /// <summary>
        /// Stunden werden immer abgerundet!
        /// </summary>
        private void StundenAbrunden()
        {
            // Only Wert is changed; Stundenanzahl and Tagesanzahl stay as read. Truncation cuts
            // toward zero, also for negative values.
            foreach (var z in _buchungen)
            {
                decimal abgerundetGanzzahlig = Math.Truncate(z.Wert);
                // Cuts to a whole quarter hour. Example: 7.6 * 4 = 30.4, truncated to 30, divided
                // by 4 gives 7.5; 7.9 would give 7.75.
                decimal abgerundetViertelstunden = Math.Truncate(z.Wert * 4) / 4;
                // (1000) Netto
                if (z.Lohnart == 1000 || z.Lohnart == 1001 || z.Lohnart == 1100)
				{
                    // These wage types are cut to whole units. Example: 7.9 becomes 7.
                    z.Wert = abgerundetGanzzahlig;
				}

                // (1013) Nachtschicht, (1018) Wochenende, (1011) Sonntag, 
                // (1016) Feiertag, (1510) Zeitkonto 50%, (1511) Zeitkonto 100%, 
                // (1540) Zeitkonto Abbau 50%, (1541) Zeitkonto Abbau 100%
                // (2200) Kurzarbeit
                if (z.Lohnart == 1013 || z.Lohnart == 1018 || z.Lohnart == 1011 || z.Lohnart == 1016
                    || z.Lohnart == 1510 || z.Lohnart == 1511 || z.Lohnart == 1540 || z.Lohnart == 1541
                    || z.Lohnart == 2200)
                {
                    z.Wert = abgerundetViertelstunden;
                }
            }
        }

        private void VorlaufErstellen()
        {
            // Creates one batch for the current period, marked as a time-recording import.
            var vorlauf = new DataLohnMonatsdatenVorerfassungVorlauf();
            vorlauf.ArtVorlauf = DataLohnMonatsdatenVorerfassungVorlauf.eArtVorlauf.ImportZeiterfassung;
            vorlauf.Beschreibung = "Import Timemaster";
            vorlauf.Zeitraum = Parent.MainModel.AktZeitraum.Zeitraum;

            var request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungVorlauf = vorlauf;
            // Sends a copy of the list, so later changes to the field do not alter the request.
            // The result of the call is not checked.
            request.LohnMonatsdatenVorerfassungVorlaufBuchungen = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>(_buchungen);
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenUploadVorlauf, request);
        }

        /// <summary>
        /// The toolbar handlers with empty bodies do nothing for this import.
        /// </summary>
        public void OnPageExit()
        {
        }

        public void OnPrint()
        {
        }

        public void OnListLabel()
        {
        }

        /// <summary>
        /// eine Datei wählen und laden
        /// </summary>
        public void OnOpenZeiterfassung()
        {
            // Clears all state from a previous run, so a new file does not add to old bookings,
            // maps or premium results.
            DictPraemie.Clear();
            _buchungen.Clear();
            _dictMitarbeiterLfdNr.Clear();
            _dictMitarbeiterNummer.Clear();
            _importEinstellungen = null;
            _individuelleFelder = null;


            var dialog = new RadOpenFileDialog();
            dialog.Multiselect = false;
            dialog.DefaultExt = "txt";
            dialog.Filter = "Zeiterfassungsdatei (*.txt)|*.txt";
            dialog.Header = "Bitte die Zeiterfassungsbuchungen auswählen";
            dialog.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Documents));
            dialog.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Downloads));
            dialog.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Desktop));
            dialog.CustomPlaces.Add(KnownFolders.GetPath(KnownFolders.KnownFolder.Favorites));
            dialog.ShowDialog();
            // Processing starts only when a file was chosen and read without error. The refresh
            // asks for Verarbeiten1, the action BeginRefresh and EndRefresh act on.
            if (dialog.DialogResult == true)
            {
				if (!LiesZeiterfassung(dialog.FileName))
				{
                    return;
				}
				Parent.ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.Verarbeiten1);
            }
        }

        public void OnCook()
        {
        }

        public void OnProcess()
        {
        }

        public void OnTableEdit()
        {
        }

        public void OnFilter()
        {
        }

        public void OnImportExcel()
        {
        }

        /// <summary>
        /// Reloads the child page with the same action EndRefresh uses.
        /// </summary>
        public void OnRefresh()
        {
            Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        public void CheckButtons()
        {
            // Save and Excel export are enabled only while a batch row is selected in the grid.
            // Opening a file is always enabled.
            var v = Parent.GridVorlaeufe.SelectedItem != null;
            Parent.ParentPage.ToolbarItems.BtnSave.IsEnabled        = v;
            Parent.ParentPage.ToolbarItems.BtnExportExcel.IsEnabled = v;
            Parent.ParentPage.ToolbarItems.BtnOpenClock.IsEnabled   = true;
        }

        /// <summary>
        /// Owning page. It gives access to the current period, the batch grid and the parent page's
        /// refresh and toolbar, and must be set before any handler that uses it runs.
        /// </summary>
        public PageLohnMonatsdatenImportObneLor Parent { get; set; }
    }
}
