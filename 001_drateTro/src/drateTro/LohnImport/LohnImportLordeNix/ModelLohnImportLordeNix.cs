/*
 * Imports payroll time data from three sources, chosen in a selection dialog: fixed-width monthly
 * booking text files, fixed-width calendar files with one character per day, and PDF time cards
 * that are handled page by page. The two text imports first load a mapping table from the server.
 * They then parse the file lines into rows, send all rows with the covered date range in a single
 * insert call, and show one alert that lists the skipped lines and the outcome. The time-card
 * import reads the client's import settings, pulls the text from each PDF page, and adds a
 * one-page PDF entry to _dateien for every page it can match to an employee. OnProcess reads the
 * monthly rows already stored for the selected period, turns them into bookings in _buchungen and
 * uploads them as an import run. Parent must be set before the dialog, process, refresh or button
 * handlers run, because they reach the page, the grid and the main model through it.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Zeiterfassung;
using GdPicture14;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnImport.LohnImportLordeNix
{
    public class ModelLohnImportLordeNix
    {
        /// <summary>
        /// Bookings rebuilt by OnProcess from the stored monthly rows. The list is cleared when the
        /// import dialog opens and again before each rebuild.
        /// </summary>
        private List<DataLohnMonatsdatenVorerfassungVorlaufBuchung> _buchungen;
        /// <summary>
        /// Gets one entry for each accepted time-card page; entries are only ever added.
        /// </summary>
        private List<DataLohnMonatsdatenVorerfassungDatei> _dateien;
        /// <summary>
        /// A page counts as a time card only if some line contains this word, in any letter case.
        /// </summary>
        private Regex _rxKeyword = new Regex("Zeitkarte", RegexOptions.IgnoreCase);
        /// <summary>
        /// Captures a dd.MM.yyyy date on a line that has "Periode" before it and "Bis" after it.
        /// Because the first .* is greedy, the capture is the last such date that still has "Bis"
        /// somewhere after it.
        /// </summary>
        private Regex _rxZeitraum = new Regex(@"Periode.*(\d{2}\.\d{2}\.\d{4}).*Bis", RegexOptions.IgnoreCase);
        /// <summary>
        /// Captures 4 or 5 digits that follow "Pers", any two characters, "Nr", any one character
        /// and a space, on a line that later contains "Name".
        /// </summary>
        private Regex _rxPersonalnummer = new Regex(@"Pers..Nr. (\d{4,5}).*Name", RegexOptions.IgnoreCase);

        /// <summary>
        /// Both lists start empty, so the later Clear and Add calls need no null checks.
        /// </summary>
        public ModelLohnImportLordeNix() 
        {
            _buchungen = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>();
            _dateien = new List<DataLohnMonatsdatenVorerfassungDatei>();
        } 

        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
        }

        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
        }

        /// <summary>
        /// Reads fixed-width monthly booking lines and maps each source wage type through the
        /// server table. Each value is stored as days or hours, all rows go to the server in one
        /// insert with the earliest and latest booking dates, and an alert then lists the unmapped
        /// wage types together with the result.
        /// </summary>
        public void LiesMonatsbuchungen(String dateiname)
        {
            // Maps a source wage type to TargetLohnart1. If the server sends a source type more
            // than once, the first entry wins because later duplicates are skipped.
            Dictionary<int, int> lohnarten = new Dictionary<int, int>();
            DateTime datumVon, datumBis;
            List<String> fehlerliste;
            LohnRequest request;
            LohnResult result;
            List<DataLohnZeiterfassungZeileMonat> liste;

            // The range starts inverted, so the first accepted row sets both bounds. If no row is
            // accepted, the request carries MaxValue and MinValue.
            datumVon = DateTime.MaxValue;
            datumBis = DateTime.MinValue;
            fehlerliste = new List<string>();

            request = new LohnRequest();
            result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InitZeiterfassungZeileMonat, request);
            // If the result or its mapping table is null, the dictionary stays empty and every
            // data line ends up as a "not found" message.
            if (result?.ZeiterfassungUeberleitungLohnart != null)
            {
                foreach (var item in result.ZeiterfassungUeberleitungLohnart)
                {
                    if (!lohnarten.ContainsKey(item.SourceLohnart))
                    {
                        lohnarten.Add(item.SourceLohnart, item.TargetLohnart1);
                    }
                }
            }

            liste = new List<DataLohnZeiterfassungZeileMonat>();
            foreach (var line in File.ReadAllLines(dateiname))
            {
                // The last character read is at index 140, so requiring 150 characters keeps every
                // Substring call below inside the line.
                if (!line.StartsWith("PZE") || line.Length < 150)
                {
                    continue;
                }

                // 2022085 0 6033   11.00   2022Kd   KdBez          Bez..1           000       8,00   08  10.08.2022  0000166,60+  
                String sY, sM, sP, sLart, sKost, sWert, sSign;
                int y, m, p, lart;
                decimal wert;

                // Zero-based fixed columns: year 6–9, month 10–11, personnel number 12–18, wage
                // type 25–27, cost centre 43–51, value 131–139, sign 140.
                sY = line.Substring(6, 4);
                sM = line.Substring(10, 2);
                sP = line.Substring(12, 7);
                sLart = line.Substring(25, 3);
                sKost = line.Substring(43, 9);
                sWert = line.Substring(131, 9);
                sSign = line.Substring(140, 1);

                // A failed parse leaves the target at 0. Of these fields, only the personnel
                // number is checked, and rows below 1 are dropped.
                int.TryParse(sY, out y);
                int.TryParse(sM, out m);
                int.TryParse(sP, out p);
                int.TryParse(sLart, out lart);
                decimal.TryParse(sWert, out wert);

                if (p < 1)
                {
                    continue;
                }

                // The value field carries two implied decimals. For example, "000016660" parses to
                // 16660 and becomes 166.60, or -166.60 if the sign column holds "-".
                wert = wert / 100;
                if (sSign == "-")
                {
                    wert = wert * -1;
                }

                DataLohnZeiterfassungZeileMonat element;

                element = new DataLohnZeiterfassungZeileMonat();
                element.Personalnummer = p;

                // A source type mapped to 0 is dropped without a message. A source type that is
                // not in the table at all adds an error line and is also dropped.
                if (lohnarten.ContainsKey(lart))
                {
                    element.Lohnart = lohnarten[lart];
                    if (element.Lohnart == 0)
                    {
                        continue;
                    }
                }
                else
                {
                    fehlerliste.Add("Die Wertart " + lart + " bei Mitarbeiter " + element.Personalnummer + " wurde nicht gefunden!");
                    continue;
                }

                // Every row gets EndOfMonth of the first day of its booking month, and the date
                // range tracks the smallest and largest of these dates.
                var ultimo = new DateTime(y, m, 1).EndOfMonth();
                element.Datum = ultimo;
                if (datumVon > element.Datum)
                {
                    datumVon = element.Datum;
                }
                if (datumBis < element.Datum)
                {
                    datumBis = element.Datum;
                }

                // Wage types below 90 count days and the rest count hours. For example, type 85
                // fills Tagesanzahl and type 120 fills Stundenanzahl.
                if (lart < 90)
                {
                    element.Tagesanzahl = wert;
                }
                else
                {
                    element.Stundenanzahl = wert;
                }

                // Removes the fixed-width padding around the cost centre.
                element.Kostenstellennummer = sKost.Trim();

                liste.Add(element);
            }

            request = new LohnRequest();
            request.DatumVon = datumVon;
            request.DatumBis = datumBis;
            request.ZeiterfassungZeileMonat = liste;

            // One insert covers the whole file. On success the message reports how many rows were
            // sent.
            result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertZeiterfassungZeileMonat, request);
            if (result.Fehlermeldung == LohnResult.eFehlermeldung.KeinFehler)
            {
                fehlerliste.Add("Es wurden " + liste.Count + " Datensätze importiert.");
            }
            else
            {
                fehlerliste.Add("Es ist folgender Fehler aufgetreten: " + result.Fehlermeldung);
            }

            string message;
            message = "";
            // The messages are joined with CRLF: unmapped wage types first, then the insert
            // result.
            foreach (var item in fehlerliste)
            {
                message = message + item + "\r\n";
            }

            MyRadWindow.Alert(message, true);
        }

        /// <summary>
        /// Each line holds one person's month followed by a 31-character day strip. Every character
        /// that equals an absence type's short name becomes one day row. The rows are inserted in
        /// one call for the range from the earliest month start to the end of the latest month, and
        /// an alert reports the result.
        /// </summary>
        public void LiesKalenderbuchungen(String dateiname)
        {
            // Keyed by KurznameZeiterfassung, with the first entry winning. Lookups use
            // single-character strings, so only one-character short names can ever match.
            var fehlzeiten = new Dictionary<String, DataFehlzeitenStammFehlzeitenart>();
            DateTime datumVon, datumBis;
            List<String> fehlerliste;
            LohnRequest request;
            LohnResult result;
            List<DataLohnZeiterfassungZeileTag> liste;

            datumVon = DateTime.MaxValue;
            datumBis = DateTime.MinValue;
            fehlerliste = new List<string>();

            request = new LohnRequest();
            result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InitZeiterfassungZeileTag, request);
            if (result?.FehlzeitenStammFehlzeitenart != null)
            {
                foreach (var item in result.FehlzeitenStammFehlzeitenart)
                {
                    if (!fehlzeiten.ContainsKey(item.KurznameZeiterfassung))
                    {
                        fehlzeiten.Add(item.KurznameZeiterfassung, item);
                    }
                }
            }

            liste = new List<DataLohnZeiterfassungZeileTag>();
            foreach (var line in File.ReadAllLines(dateiname))
            {
                // The last character read is at index 61, so requiring 64 characters keeps every
                // Substring call inside the line.
                if (!line.StartsWith("PZE") || line.Length < 64)
                {
                    continue;
                }

                String sY, sM, sP, sKal;
                int y, m, p;

                // Zero-based fixed columns: year 12–15, month 16–17, personnel number 18–24, day
                // strip 31–61.
                sY = line.Substring(12, 4);
                sM = line.Substring(16, 2);
                sP = line.Substring(18, 7);
                sKal = line.Substring(31, 31);

                int.TryParse(sY, out y);
                int.TryParse(sM, out m);
                int.TryParse(sP, out p);

                // A line is dropped if any of the three numbers failed to parse or is zero.
                if (p < 1 || m < 1 || y < 1)
                {
                    continue;
                }

                // Holds the first day of the month. datumBis follows the latest month start here
                // and is moved to the end of that month only when the request is built.
                var datum = new DateTime(y, m, 1);

                if (datumVon > datum)
                {
                    datumVon = datum;
                }
                if (datumBis < datum)
                {
                    datumBis = datum;
                }

                int tag;

                // Position i in the strip gives the date datum plus i days. For example, the third
                // character of an August 2022 strip becomes 03.08.2022. Characters with no
                // matching absence type only advance the position.
                tag = 0;
                foreach (var c in sKal)
                {
                    if (fehlzeiten.ContainsKey(c.ToString()))
                    {
                        var fz = fehlzeiten[c.ToString()];
                        DataLohnZeiterfassungZeileTag item;

                        item = new DataLohnZeiterfassungZeileTag();
                        item.Datum = datum.AddDays(tag).Date;
                        item.FkFehlzeitenStammFehlzeitenartLfdNr = fz.FehlzeitenStammFehlzeitenartLfdNr;
                        item.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
                        item.Personalnummer = p;                        
                        // Each day row counts the absence type's Faktor as its number of days.
                        item.Tagesanzahl = fz.Faktor;

                        liste.Add(item);
                    }
                    tag++;
                }
            }

            request = new LohnRequest();
            request.DatumVon = datumVon;
            // Moves the upper bound to the end of the latest month, so that month is covered in
            // full.
            request.DatumBis = datumBis.EndOfMonth();
            request.ZeiterfassungZeileTag = liste;

            result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertZeiterfassungZeileTag, request);
            if (result.Fehlermeldung == LohnResult.eFehlermeldung.KeinFehler)
            {
                fehlerliste.Add("Es wurden " + liste.Count + " Datensätze importiert.");
            }
            else
            {
                fehlerliste.Add("Es ist folgender Fehler aufgetreten: " + result.Fehlermeldung);
            }

            string message;
            message = "";
            foreach (var item in fehlerliste)
            {
                message = message + item + "\r\n";
            }

            MyRadWindow.Alert(message, true);
        }

        /// <summary>
        /// Loads the import settings for the current client and returns silently if there are none.
        /// It takes the keyword post type from the first settings row and hands each PDF page to
        /// ErzeugeSeite. Exceptions raised here are shown through DlgException.
        /// </summary>
        public void LiesZeitkarten(String dateiname)
        {
            ModelStammdaten<DataLohnImportEinstellungen> oModel;

            try
            {
                oModel = new ModelStammdaten<DataLohnImportEinstellungen>(null);
                oModel.SelectAll(MySession.AktMandant.MandantLfdNr);

                if (oModel.Table.Count == 0)
                {
                    return;
                }

                int stichwortZeitkarteLfdNr;

                stichwortZeitkarteLfdNr = oModel.Table[0].ImportLordeNix.LohnPersonalakteStichwortPostartLfdNr;

                GdPicturePDF oGdPicturePDF;

                oGdPicturePDF = new GdPicturePDF();
                if (oGdPicturePDF.LoadFromFile(dateiname, false) == GdPictureStatus.OK)
                {
                    var anzSeiten = oGdPicturePDF.GetPageCount();

                    // GdPicture numbers PDF pages from 1, so the loop runs 1 to anzSeiten
                    // inclusive.
                    for (int i = 1; i <= anzSeiten; i++)
                    {
                        ErzeugeSeite(oGdPicturePDF, i, stichwortZeitkarteLfdNr);
                    }
                }
                else
                {
                    MyRadWindow.Alert("GlobalMessage-FehlerDatenLaden");
                }
                oGdPicturePDF.Dispose();
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), ex);
            }
        }

        /// <summary>
        /// Copies one page into a new PDF and reads its text. It goes on only if the page has the
        /// keyword, a personnel number and a period. It then looks up the employee in the current
        /// client and stores the single-page PDF bytes as a document entry dated at the end of the
        /// period's month.
        /// </summary>
        private void ErzeugeSeite(GdPicturePDF oGdPicturePDF, int seite, int stichwortZeitkarteLfdNr)
        {
            // erzeuge temp. PDF mit einer Seite
            using GdPicturePDF p = new GdPicturePDF();
            // The page is cloned into a new document, so the bytes saved below contain only this
            // page.
            p.NewPDF(PdfConformance.PDF1_7);
            p.ClonePage(oGdPicturePDF, seite);
            p.PackFonts();
            p.EnableCompression(true);
            // In the new document, the cloned page is page 1.
            if (p.SelectPage(1) != GdPictureStatus.OK)
            {
                return;
            }

            // lese Text von Seite
            var text = p.GetPageText();

            if (String.IsNullOrWhiteSpace(text))
            {
                return;
            }

            // extrahiere Zeilen
            var zeilen = text.Split(new String[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);

            bool keyword = false;
            string personalnummer = "";
            string periode = "";
            int personalnummerInt = 0;
            DateTime periodeDatetime;
            DateTime periodeUltimo;

            // scanne alle Zeilen und merke uns die Informationen
            foreach (var zeile in zeilen)
            {
                if (_rxKeyword.IsMatch(zeile)) keyword = true;
                if (_rxPersonalnummer.IsMatch(zeile))
                {
                    personalnummer = _rxPersonalnummer.Match(zeile).Result("$1").Trim();
                }
                if (_rxZeitraum.IsMatch(zeile))
                {
                    periode = _rxZeitraum.Match(zeile).Result("$1").Trim();
                }
            }

            if (!keyword) return;
            if (String.IsNullOrWhiteSpace(personalnummer)) return;
            if (String.IsNullOrWhiteSpace(periode)) return;

            // A failed parse leaves 0 or default(DateTime). A number of 0 then matches no employee
            // unless one has Mitarbeiternummer 0.
            int.TryParse(personalnummer, out personalnummerInt);
            DateTime.TryParseExact(periode, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out periodeDatetime);

            periodeUltimo = periodeDatetime.EndOfMonth();

            // versuch die Personalnummer im Mandanten zu finden
            int mmLfdNr = 0;
            // If several employees share the number, the last one wins. A result of 0 means no
            // employee was found, and the page is skipped.
            foreach (var item in MySession.AktMandant.Mitarbeiter)
            {
                if (item.Mitarbeiternummer == personalnummerInt)
                {
                    mmLfdNr = item.MandantMitarbeiterLfdNr;
                }
            }
            if (mmLfdNr == 0) return;

            // erzeuge Dschungelbuch-Eintrag
            var ms = new MemoryStream();
            // ToArray copies the whole stream buffer whatever the position, so the Seek does not
            // affect img.
            p.SaveToStream(ms, true, true);
            ms.Seek(0, SeekOrigin.Begin);
            var img = ms.ToArray();

            DataLohnMonatsdatenVorerfassungDatei datei = new DataLohnMonatsdatenVorerfassungDatei();
            datei.AblageFileLfdNr = 0;
            // The title uses the current culture's month name. For example, a period of 01.08.2022
            // yields "Zeitkarte " followed by the August month name and 2022, and the file name
            // adds ".pdf".
            datei.Bezeichnung = "Zeitkarte " + periodeDatetime.ToString("MMMM yyyy");
            datei.Dateiformat = privoRo.Global.MyGlobalEnums.eDateiformat.Pdf;
            datei.Dateiname = datei.Bezeichnung + ".pdf";
            datei.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            datei.FkMandantMitarbeiterLfdNr = mmLfdNr;
            datei.Herkunft =privoRo.Ablage.DataAblageFile.eHerkunft.Client;
            datei.ImageData = img;
            datei.FkLohnPersonalakteStichwortPostartLfdNr = stichwortZeitkarteLfdNr;
            datei.CreationDate = DateTime.Now;
            // CreationDate records the import time, while DocumentDate is EndOfMonth of the parsed
            // period.
            datei.DocumentDate = periodeUltimo;

            _dateien.Add(datei);
        }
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
        /// Clears the bookings and offers the three import types as choices 1 to 3. Any other
        /// Auswahl value does nothing. After a file is picked, the import runs synchronously and
        /// the parent page is asked to refresh with Verarbeiten1. Cancelling the file dialog skips
        /// both the import and the refresh.
        /// </summary>
        public void OnOpenZeiterfassung()
        {
            _buchungen.Clear();
            DlgAuswahl dlg = new DlgAuswahl("GlobalHeader-AuswahlImport");
            dlg.AddMenuItem("GlobalHeader-Zeiterfassung", 1, true);
            dlg.AddMenuItem("GlobalHeader-Kalenderbuchungen", 2, true);
            dlg.AddMenuItem("GlobalHeader-Zeitkarten", 3, true);

            dlg.ShowDialog();
            switch (dlg.Auswahl)
            {
                case 1:
                    OpenFileDialog dialog = new OpenFileDialog();
                    dialog.Multiselect = false;
                    dialog.DefaultExt = "txt";
                    // Only .txt files are listed for the monthly booking import.
                    dialog.Filter = "PWBatchs (*.txt)|*.txt";
                    dialog.Title = "Bitte die Zeiterfassungsbuchungen auswählen";
                    if (dialog.ShowDialog() == true)
                    {
                        LiesMonatsbuchungen(dialog.FileName);
                        Parent.ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.Verarbeiten1);
                    }
                    break;
                case 2:
                    OpenFileDialog dialog1 = new OpenFileDialog();
                    dialog1.Multiselect = false;
                    dialog1.DefaultExt = "txt";
                    // In OpenFileDialog filter syntax, the pattern "PWSymbol" matches only a file
                    // named exactly PWSymbol, with no extension.
                    dialog1.Filter = "PWSymbol|PWSymbol";
                    dialog1.Title = "Bitte die Kalenderbuchungen auswählen";
                    if (dialog1.ShowDialog() == true)
                    {
                        LiesKalenderbuchungen(dialog1.FileName);
                        Parent.ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.Verarbeiten1);
                    }
                    break;
                case 3:
                    OpenFileDialog dialog2 = new OpenFileDialog();
                    dialog2.Multiselect = false;
                    dialog2.DefaultExt = "pdf";
                    dialog2.Filter = "(*.pdf)|*.pdf";
                    dialog2.Title = "Bitte die Zeitkarten auswählen";
                    if (dialog2.ShowDialog() == true)
                    {
                        LiesZeitkarten(dialog2.FileName);
                        Parent.ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.Verarbeiten1);
                    }
                    break;
            }
        }

        /// <summary>
        /// Needs a selected period with a nonzero id and existing import settings, and returns
        /// early otherwise. It reads the wage-type flags from the mapping table and the monthly
        /// rows stored for the period's month. It then builds one booking per row and uploads them
        /// with a new import run before refreshing the child page.
        /// </summary>
        public void OnProcess()
        {
            DataLohnMonatsdatenVorerfassungMainShort oMain;

            oMain = Parent?.MainModel?.AktZeitraum;
            if (oMain == null || oMain.LohnMonatsdatenVorerfassungMainLfdNr == 0)
            {
                return;
            }
            // The rows are selected for the whole calendar month of the selected period.
            var von = oMain.Zeitraum.BeginOfMonth();
            var bis = oMain.Zeitraum.EndOfMonth();
            List<Int32> listeAktuell, listeJahr;
            ModelStammdaten<DataLohnImportEinstellungen> model;

            listeAktuell = new List<Int32>();
            listeJahr = new List<Int32>();

            model = new ModelStammdaten<DataLohnImportEinstellungen>(null);
            model.SelectAll(MySession.AktMandant.MandantLfdNr);
            if (model.Table.Count == 0)
            {
                return;
            }
            decimal basisgrundlohn;

            // The basic wage from the first settings row becomes the deviating factor for wage
            // types flagged Flag1.
            basisgrundlohn = model.Table[0].ImportLordeNix.Basisgrundlohn;

            LohnRequest request;
            LohnResult result;
            DataLohnMonatsdatenVorerfassungVorlauf vorlauf;

            // welche Wertarten haben wir?
            request = new LohnRequest();
            result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InitZeiterfassungZeileMonat, request);
            if (result.ZeiterfassungUeberleitungLohnart == null)
            {
                return;
            }

            // Flag1 puts a target type into the factor list and Flag3 into the negation list. One
            // type can be in both.
            foreach (var item in result.ZeiterfassungUeberleitungLohnart)
            {
                if (item.Flag1) listeAktuell.Add(item.TargetLohnart1);
                if (item.Flag3) listeJahr.Add(item.TargetLohnart1);
            }

            // welche Daten haben wir schon hochgeladen?
            request = new LohnRequest();
            request.DatumVon = von;
            request.DatumBis = bis;

            result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungZeileMonat, request);
            if (result?.ZeiterfassungZeileMonat == null)
            {
                return;
            }

            _buchungen.Clear();
            foreach (var item in result.ZeiterfassungZeileMonat)
            {
                DataLohnMonatsdatenVorerfassungVorlaufBuchung buchung;

                buchung = new DataLohnMonatsdatenVorerfassungVorlaufBuchung();
                buchung.Personalnummer = item.Personalnummer;
                buchung.Lohnart = item.Lohnart;
                // The booking value is taken from the stored hours. For example, 8 hours with a
                // Flag3 type becomes -8, and a Flag1 type also gets basisgrundlohn as its factor.
                buchung.Wert = item.Stundenanzahl;

                if (listeJahr.Contains(buchung.Lohnart))
                {
                    buchung.Wert = buchung.Wert * -1;
                }
                if (listeAktuell.Contains(buchung.Lohnart))
                {
                    buchung.AbweichenderFaktor = basisgrundlohn;
                }

                _buchungen.Add(buchung);
            }

            // noch den Vorlauf erzeugen
            vorlauf = new DataLohnMonatsdatenVorerfassungVorlauf();
            vorlauf.ArtVorlauf = DataLohnMonatsdatenVorerfassungVorlauf.eArtVorlauf.ImportZeiterfassung;
            vorlauf.Beschreibung = "Import Time";
            vorlauf.Zeitraum = Parent.MainModel.AktZeitraum.Zeitraum;

            request = new LohnRequest();
            request.LohnMonatsdatenVorerfassungVorlauf = vorlauf;
            // The request gets a new list holding the current bookings, so later Clear calls on
            // _buchungen leave the request's list unchanged.
            request.LohnMonatsdatenVorerfassungVorlaufBuchungen = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>(_buchungen);
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;

            // The upload result is not read; the child page refresh below runs in either case.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenUploadVorlauf, request);

            Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        public void OnCook()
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

        public void OnRefresh()
        {
            Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
        }

        /// <summary>
        /// Save and Excel export are enabled only while a row is selected in GridVorlaeufe. The
        /// clock button is always enabled.
        /// </summary>
        public void CheckButtons()
        {
            Boolean enabled;

            enabled = (Parent.GridVorlaeufe.SelectedItem != null);
            Parent.ParentPage.ToolbarItems.BtnSave.IsEnabled = enabled;
            Parent.ParentPage.ToolbarItems.BtnExportExcel.IsEnabled = enabled;
            enabled = true;
            Parent.ParentPage.ToolbarItems.BtnOpenClock.IsEnabled = enabled;
        }

        /// <summary>
        /// Owning page. It gives access to the main model, the GridVorlaeufe grid and the parent
        /// page's toolbar, and must be set before those handlers run.
        /// </summary>
        public PageLohnImportLordeNix Parent { get; set; }
    }
}
