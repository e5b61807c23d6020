/*
 * Turns PDF invoices and credit notes into booking records and sends them to the server as one
 * batch. DateienInitialisieren stores the file paths, BeginBuchungenKonvertieren clears earlier
 * records, and EndBuchungenKonvertieren loads account descriptions, reads each file and uploads.
 * For each file, RechnungEinlesen splits the PDF into single pages and groups page text until a
 * total line appears. It hands each group to ErzeugeBuchung, which parses the "##"-delimited
 * lines, maps accounts through the settings and balances amounts against the document total. The
 * single pages are uploaded before the records are collected, so each record can carry the stored
 * file number.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows;
using drateTro.FibuModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Fibu;
using privoRo.Global;
using GdPicture14;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.FibuImportModel.Taldania
{
    /// <summary>
    /// Dieses Model liest Rechnungen und Gutschriften aus PDF-Dateien ein und erzeugt daraus einen Buchungsvorlauf
    /// </summary>
    public class ModelImportTaldaniaMain : BindableBase
    {
        #region Fields
        /// <summary>
        /// Regux für alle Rechnungspositionen
        /// </summary>
        private readonly Regex _rxRechnung = new Regex(@"##KdNr(.*)##RE-Datum(.*)##RE-NR(.*)##EKL(.*)##EKL-Summe(.*)##", RegexOptions.IgnoreCase); 
        /// <summary>
        /// Regux für die Rechnungssumme am letzten Blatt der Rechnung
        /// </summary>
        private readonly Regex _rxRechnungSumme = new Regex(@"##KdNr(.*)##RE-Datum(.*)##RE-NR(.*)##Brutto(.*)##Summe(.*)##", RegexOptions.IgnoreCase);            
        /// <summary>
        /// Regux für alle Gutschriftpositionen
        /// </summary>
        private readonly Regex _rxGutschrift = new Regex(@"##KdNr(.*)##GU-Datum(.*)##GU-NR(.*)##EKL(.*)##EKL-Summe(.*)##", RegexOptions.IgnoreCase);
        /// <summary>
        /// Regux für die Rechnungssumme am letzten Blatt der Gutschrift
        /// </summary>
        private readonly Regex _rxGutschriftSumme = new Regex(@"##KdNr(.*)##GU-Datum(.*)##GU-NR(.*)##Brutto(.*)##Summe(.*)##", RegexOptions.IgnoreCase);            
        /// <summary>
        /// Übergabedin an die ziel API
        /// </summary>
        private readonly List<DataFibuVorlaufBuchung> _buchungssaetze;
        /// <summary>
        /// Konto/Bezeichnung-Dictonary für die Kontenlabels
        /// </summary>
        private readonly Dictionary<int, string> _dictKonten;
        /// <summary>
        /// Parentmodel welches die ImportSchnittstelle verwaltet
        /// </summary>
        private ModelFibuImportMain _parentModel;
        /// <summary>
        /// Dateiliste mit den hochzuladenden Dateien
        /// </summary>
        private readonly List<string> _dateien;
        #endregion

        #region Constructor
        /// <summary>
        /// The three lists are created once and afterwards only cleared or refilled, never
        /// replaced.
        /// </summary>
        public ModelImportTaldaniaMain()
        {
            _buchungssaetze = new List<DataFibuVorlaufBuchung>();
            _dictKonten = new Dictionary<int, string>();
            _dateien = new List<string>();
        }
        #endregion

        #region Methods

        /// <summary>
        /// Must run before EndBuchungenKonvertieren. The import only appends to the record list, so
        /// without this call the records of an earlier run would be uploaded again.
        /// </summary>
        public void BeginBuchungenKonvertieren()
        {
            _buchungssaetze.Clear();
        }

        /// <summary>
        /// Needs DateienInitialisieren and ParentModel set first. It loads the account descriptions
        /// before any file is read, because ErzeugeBuchung looks up Buchungstext in them, then
        /// reads every file and uploads all records in one batch.
        /// </summary>
        public string EndBuchungenKonvertieren()
        {
            // Konten der Personen laden und die Kontenbuchungstexte initialisieren
            LadePersonenkonten();
            foreach (var datei in _dateien)
            {
                // Errors in a file are caught inside RechnungEinlesen, so the remaining files are
                // still read.
                RechnungEinlesen(datei);
            }                          
            UploadVorlauf();
            // The month reported is that of the last record in list order, while UploadVorlauf
            // uses the latest date. With no records dt stays DateTime.MinValue and the text shows
            // 01/1.
            var dt = DateTime.MinValue;
            foreach (DataFibuVorlaufBuchung buchung in _buchungssaetze)
            {
                dt = buchung.Buchungssatz.Belegdatum;
            }
            return $"{_buchungssaetze.Count} Buchungssätze für Zeitraum {dt.Month:00}/{dt.Year} erzeugt";
        }

        /// <summary>
        /// Laden der Personenkonten zur Initialisierung der Kontenbuchungstexte
        /// </summary>
        private void LadePersonenkonten()
        {
            // Cleared so that accounts from an earlier load do not remain.
            _dictKonten.Clear();
            FibuRequest request = new FibuRequest();
            FibuResult result = WebApiFibu.Execute(FibuRequest.eCommand.SelectPersonenkonten, request);
            // Without a result the dictionary stays empty and no record gets a Buchungstext.
            if (result?.FibuKontenliste == null)
            {
                return;
            }
            // Doppelte Eintragungen entfernen
            foreach (var eintrag in result.FibuKontenliste)
            {
                // For a repeated account number the first description is kept; Dictionary.Add
                // would throw on the duplicate.
                if (!_dictKonten.ContainsKey(eintrag.Kontonummer))
                {
                    _dictKonten.Add(eintrag.Kontonummer, eintrag.KontoBezeichnungLang);
                }                              
            }
        }

        /// <summary>
        /// Splits one PDF into single-page documents and groups the page texts into documents that
        /// end at a total line. It then uploads the pages and adds the records of each group to the
        /// batch, stamped with the stored file number of the group's last page.
        /// </summary>
        private void RechnungEinlesen(string dateiname)
        {
            try
            {
                var lstBelegImport = new RadObservableCollection<DataBelegImport>();
                var pdfIn = new GdPicturePDF();
                var status = pdfIn.LoadFromFile(dateiname, false);
                if (status != GdPicture14.GdPictureStatus.OK)
                {
                    // On a load failure only a message is shown, and the file adds no records.
                    MyRadWindow.AlertAsync("GlobalMessage-FehlerDatenLaden");
                }
                else
                {
                    int pageCount = pdfIn.GetPageCount();
                    // Alle Seiten der PDF- Datei durchlaufen und die Blätter als einzelne PDF abspeichern
                    for (int i = 1; i <= pageCount; i++)
                    {
                        // Each page is cloned into its own new PDF so it can be uploaded
                        // separately. Its text is read from page 1 of that copy and stays unset if
                        // selecting the page fails.
                        var beleg = new DataBelegImport();
                        beleg.Seite = i;
                        beleg.SpecialFunction = MyGlobalEnums.eSpecialFunction.FibuBelegDatenuebernahme;
                        beleg.Content = new GdPicturePDF();
                        beleg.Content.NewPDF((GdPicture14.PdfConformance)19);
                        beleg.Content.EnableCompression(true);
                        beleg.Content.ClonePage(pdfIn, i);
                        if (beleg.Content.SelectPage(1) == GdPicture14.GdPictureStatus.OK)
                        {
                            beleg.Text = beleg.Content.GetPageText();
                        }
                        lstBelegImport.Add(beleg);
                    }

                    string str = "";
                    foreach (var belegImport in lstBelegImport)
                    {
                        // Die erste Seite kennt für diese Rechnung keinen Barcode, daher diesen mit dem Namen der Datei belegen
                        if (string.IsNullOrWhiteSpace(str))
                        {
                            // str is empty at the start of every group, so this marks the first
                            // page of each document, not only the first page of the file.
                            belegImport.IsBarcode = true;
                        }
                        str += belegImport.Text + "\r\n";
                        // The accumulated text is tested, so a group ends at the first page after
                        // which a total line is present. Pages after the last total line never
                        // form a group and produce no records.
                        if (PruefeSeitenende(str))
                        {
                            var buchungssaetze = ErzeugeBuchung(str);
                            if (buchungssaetze != null)
                            {
                                var d = buchungssaetze[0].Buchungssatz.Belegdatum;
                                // The period is stored on the group's last page as the first day
                                // of the month of the first record's Belegdatum; any day in March
                                // gives the first of March.
                                belegImport.Periode = new DateTime(d.Year, d.Month, 1);
                            }
                            str = "";
                        }

                    }
                    // Uses the dispatcher and busy indicator of ParentModel.Parent, so a missing
                    // parent throws here, and the catch below reports it.
                    var modelFibuBeleg = new ModelFibuBelegUpload()
                    {
                        Dispatcher = ParentModel.Parent.Dispatcher, MyBusyIndicator = ParentModel.Parent.ToolbarItems.MyBusyIndicator,
                        TableBelege = lstBelegImport
                    };
                    modelFibuBeleg.UploadBelegeSync();
                    // Die Ablagefilenummer des Belegs muss jetzt auch noch in der Buchung abgespeichert werden

                    str = "";
                    // The second pass rebuilds exactly the same groups and parses each one again,
                    // now that the upload has run.
                    foreach (var belegImport in lstBelegImport)
                    {
                        str += belegImport.Text + "\r\n";
                        if (PruefeSeitenende(str))
                        {
                            var buchungssaetze = ErzeugeBuchung(str);
                           
                            if (buchungssaetze != null)
                            {
                                foreach (var buchung in buchungssaetze)
                                {
                                    // Every record of a group gets the AblageFileLfdNr of the
                                    // group's last page, the page that completed the total line.
                                    buchung.FkAblageFileLfdNr = belegImport.AblageFileLfdNr;
                                    _buchungssaetze.Add(buchung);
                                }
                            }
                            str = "";
                        }
                    }
                }
                pdfIn.Dispose();
            }
            catch (Exception e)
            {
                // Any exception ends this file. Records already added from earlier groups of the
                // file stay in the batch.
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), e);
            }            
        }


        /// <summary>
        /// Prüft, ob die Seite das letzte Blatt der Rechung ist
        /// </summary>
        /// <param name="text"></param>
        /// <returns></returns>
        private bool PruefeSeitenende(string text) => _rxRechnungSumme.IsMatch(text) || _rxGutschriftSumme.IsMatch(text);
        
        /// <summary>
        /// Parses one document's text into records. Each position line becomes a record whose
        /// account is mapped through KontenlisteUeberleitung and whose amount is scaled by the
        /// row's percentage. Discount positions are not booked but spread over the revenue
        /// positions, and the first record absorbs any rounding gap to the total line. Returns null
        /// when no record results.
        /// </summary>
        private List<DataFibuVorlaufBuchung> ErzeugeBuchung(string text)
        {
            const int kontenBeginn = 45000;

            string[] zeilen = text.Split(new[] { "\r\n", "\r", "\n" }, StringSplitOptions.None);
            if (zeilen.Length < 1)
            {
                return null;
            }

            var fibuVorlaufBuchungen = new List<DataFibuVorlaufBuchung>();
            // Amounts are read in German format, so "1.234,56" parses as 1234.56; dates must match
            // dd.MM.yyyy exactly.
            var ci = CultureInfo.CreateSpecificCulture("de-DE");

            // Without a parent or settings, an empty settings object is used.
            var uberleitung = ParentModel?.AktEinstellungen?.ImportTaldania ??
                              new DataFibuImportEinstellungen.DataImportTaldania();
            // These three sums span all lines of the document and feed the balancing after the
            // loop.
            decimal betragRabatt = 0;
            decimal betragUmsatzgegenkonten = 0;
            decimal summeRechnung = 0;
            foreach (string zeile in zeilen)
            {
                bool isRechnung = _rxRechnung.IsMatch(zeile);
                bool isGutschrift = _rxGutschrift.IsMatch(zeile);
                bool isRechnungSumme = _rxRechnungSumme.IsMatch(zeile);
                bool isGutschriftSumme = _rxGutschriftSumme.IsMatch(zeile);

                // Reset for every line, so no value from one line carries over to the next.
                int kontoPersonen = 0;
                DateTime belegdatum = DateTime.MinValue;
                int konto = 0;
                decimal umsatz = 0;

                bool isRabatt = false;
                bool isKreditor = false;
                bool isPrivatCaterer = false;
                int schluessel = 0;
                string belegfeld1 = "";
                if (isRechnung || isRechnungSumme || isGutschrift || isGutschriftSumme)
                {
                    if ((isRechnung || isGutschrift))
                    {
                        // Die Zeile nach Matches intepretieren
                        Match match = isRechnung ? _rxRechnung.Match(zeile) : _rxGutschrift.Match(zeile);
                        // Groups are: 1 customer number, 2 date, 3 document number for Belegfeld1,
                        // 4 account with optional prefix digits, 5 amount.
                        var kontonummerStr = match.Result("$1").Trim();
                        var belegdatumStr = match.Result("$2").Trim();
                        belegfeld1 = match.Result("$3").Trim();
                        var kontogegenkontoStr = match.Result("$4").Trim();
                        var umsatzStr = match.Result("$5").Trim();

                        // A "P" anywhere in the customer number selects the mapping columns
                        // Int03/Decimal03 below, and is removed before parsing.
                        if (kontonummerStr.Contains("P"))
                        {
                            isPrivatCaterer = true;
                            kontonummerStr = kontonummerStr.Replace("P", "");
                        }
                        // If any field fails to parse, the line is skipped without a record or a
                        // message.
                        if (!int.TryParse(kontonummerStr, out kontoPersonen) ||
                            !DateTime.TryParseExact(belegdatumStr, "dd.MM.yyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out belegdatum) ||
                            !int.TryParse(kontogegenkontoStr, out konto) ||
                            !decimal.TryParse(umsatzStr, NumberStyles.Any, ci, out umsatz))
                        {
                            continue;
                        }
                        // Customer numbers above 69999 select the mapping columns Int02/Decimal02,
                        // unless the number also carried a "P".
                        if (kontoPersonen > 69999)
                        {
                            isKreditor = true;
                        }
                    }
                    else if ((isRechnungSumme || isGutschriftSumme))
                    {
                        Match match = isRechnungSumme ? _rxRechnungSumme.Match(zeile) : _rxGutschriftSumme.Match(zeile);
                        var kontonummerStr = match.Result("$1").Trim();
                        // On a total line only the customer number and the total from group 5 are
                        // used.
                        var summeRechnungStr = match.Result("$5").Trim();
                        if (kontonummerStr.Contains("P"))
                        {
                            isPrivatCaterer = true;
                            kontonummerStr = kontonummerStr.Replace("P", "");
                        }
                        if (!int.TryParse(kontonummerStr, out kontoPersonen) ||
                            !decimal.TryParse(summeRechnungStr, NumberStyles.Any, ci, out summeRechnung))
                        {
                            continue;
                        }
                        if (isGutschriftSumme)
                        {
                            // A credit total is negated because H records are summed as negative
                            // further down; a credit total of 50,00 becomes -50.
                            summeRechnung *= -1;
                        }
                        if (kontoPersonen > 69999)
                        {
                            isKreditor = true;
                        }
                    }
                    if (isRechnungSumme || isGutschriftSumme)
                    {
                        // Total lines only set summeRechnung and never become records.
                        continue;
                    }
                    // The digits from the seventh place up are split off as schluessel: 3004000
                    // gives schluessel 3 and konto 4000, and an account below 1000000 gives
                    // schluessel 0.
                    schluessel = konto / 1000000;
                    konto -= schluessel * 1000000;
                    // Gegenkonto 1: Kundenkonto       

                    if (isPrivatCaterer)
                    {
                        // The first row whose Int01 equals the account replaces it with Int03 and
                        // raises the amount by Decimal03 percent; 100 with 19 gives 119.
                        foreach (var keyValueZeile in uberleitung.KontenlisteUeberleitung)
                        {
                            if (keyValueZeile.Int01 == konto)
                            {
                                konto = keyValueZeile.Int03;
                                umsatz = umsatz * (1 + (keyValueZeile.Decimal03 / 100));
                                // A mapped discount account is not booked. Its amount is kept
                                // negated for the correction factor.
                                if (konto == uberleitung.KontonummerRabatt)
                                {
                                    betragRabatt = -umsatz;
                                    isRabatt = true;
                                    break;
                                }
                                else if (konto > kontenBeginn - 1)
                                {
                                    // Accounts from 45000 upward are booked but left out of the
                                    // sum the discount is spread over.
                                    break;
                                }
                                else
                                {
                                    // Only accounts below 45000 count as revenue for the discount
                                    // spread.
                                    betragUmsatzgegenkonten += umsatz;
                                    break;
                                }
                            }
                        }
                    }
                    else if (isKreditor)
                    {
                        // Same steps as the branch above, but with Int02 and Decimal02.
                        foreach (var keyValueZeile in uberleitung.KontenlisteUeberleitung)
                        {
                            if (keyValueZeile.Int01 == konto)
                            {
                                konto = keyValueZeile.Int02;
                                umsatz = umsatz * (1 + (keyValueZeile.Decimal02 / 100));
                                if (konto == uberleitung.KontonummerRabatt)
                                {
                                    betragRabatt = -umsatz;
                                    isRabatt = true;
                                    break;
                                }
                                else if (konto > kontenBeginn - 1)
                                {
                                    break;
                                }
                                else
                                {
                                    betragUmsatzgegenkonten += umsatz;
                                    break;
                                }
                            }
                        }
                    }
                    else
                    {
                        // Here the account keeps its number and only Decimal01 is applied. With no
                        // break, every row whose Int01 matches applies its factor again.
                        foreach (var keyValueZeile in uberleitung.KontenlisteUeberleitung)
                        {
                            if (keyValueZeile.Int01 == konto)
                            {
                                umsatz = umsatz * (1 + (keyValueZeile.Decimal01 / 100));
                                // A discount position on an invoice is not booked, while on a
                                // credit note it is booked and counted as revenue.
                                if (konto == uberleitung.KontonummerRabatt && !isGutschrift)
                                {
                                    betragRabatt = -umsatz;
                                    isRabatt = true;
                                }
                                else if (konto == uberleitung.KontonummerRabatt && isGutschrift)
                                {
                                    betragUmsatzgegenkonten += umsatz;
                                }
                                else if (konto <= kontenBeginn - 1)
                                {
                                    betragUmsatzgegenkonten += umsatz;
                                }
                            }
                        }
                    }
                                        
                    // Lines with no matching mapping row are booked with their unmapped account
                    // and amount.
                    if (!isRabatt)
                    {
                        // Zeile generieren
                        var fibuVorlaufBuchung = new DataFibuVorlaufBuchung();
                        fibuVorlaufBuchung.Buchungssatz = new SelfDataBuchungssatz();
                        // A year below 2000 is moved up a century, so 1930 becomes 2030.
                        if (belegdatum.Year < 2000)
                        {
                            belegdatum = belegdatum.AddYears(100);
                        }

                            fibuVorlaufBuchung.Buchungssatz.Belegdatum = belegdatum;
                        fibuVorlaufBuchung.Buchungssatz.Belegfeld1 = belegfeld1;
                        fibuVorlaufBuchung.Buchungssatz.Gegenkonto = konto;
                        // Aus der Kontonummer nach T-Systems ein 8-Stelliges Konto generieren
                        fibuVorlaufBuchung.Buchungssatz.Konto = kontoPersonen * 10;
                        fibuVorlaufBuchung.Buchungssatz.Umsatz = Math.Abs(umsatz);
                        // Amounts are stored positive and the side comes from document type and
                        // sign: a positive invoice line is S, a positive credit line H, a negative
                        // credit line S.
                        fibuVorlaufBuchung.Buchungssatz.SollHabenKennzeichen = (isGutschrift ^ umsatz < 0) ? "H" : "S";
                        fibuVorlaufBuchung.Buchungssatz.Buchungsschluessel = (schluessel > 0) ? schluessel.ToString("0") : "";
                        if (_dictKonten.ContainsKey(fibuVorlaufBuchung.Buchungssatz.Konto))
                        {
                            fibuVorlaufBuchung.Buchungssatz.Buchungstext = _dictKonten[fibuVorlaufBuchung.Buchungssatz.Konto];
                        }

                            fibuVorlaufBuchungen.Add(fibuVorlaufBuchung);
                    }
                }
            }

            // Abstimmung zw. Belegsumme und Buchungssätzen
            decimal korrektureFaktorUmsatz = 1;
            // Revenue lines are scaled so the discount is spread over them: revenue 200 and a
            // discount line of -20 give betragRabatt 20 and factor 0.9. Without revenue the factor
            // stays 1.
            if (betragUmsatzgegenkonten > 0)
            {
                korrektureFaktorUmsatz = 1 - (betragRabatt / betragUmsatzgegenkonten);
            }

            decimal betragSumme = 0;
            foreach (var fibuVorlaufBuchung in fibuVorlaufBuchungen)
            {
                if (fibuVorlaufBuchung.Buchungssatz.Gegenkonto <= kontenBeginn - 1)
                {
                    fibuVorlaufBuchung.Buchungssatz.Umsatz *= korrektureFaktorUmsatz;
                }
                // Each amount is rounded to cents before summing, and H amounts count negative, so
                // the sum has the same sign convention as summeRechnung.
                fibuVorlaufBuchung.Buchungssatz.Umsatz = Math.Round(fibuVorlaufBuchung.Buchungssatz.Umsatz, 2);
                betragSumme += fibuVorlaufBuchung.Buchungssatz.Umsatz * (fibuVorlaufBuchung.Buchungssatz.SollHabenKennzeichen == "H" ? -1 : 1);
            }
            // Any remaining gap goes to the first record. A sum of 99.99 against a total of 100.00
            // raises its amount by 0.01. For a negative sum the gap's sign is flipped, so -99.99
            // against -100.00 also adds 0.01 to the amount.
            if (betragSumme != summeRechnung && fibuVorlaufBuchungen.Count > 0)
            {
                var fibuVorlaufBuchung = fibuVorlaufBuchungen[0];
                fibuVorlaufBuchung.Buchungssatz.Umsatz -= (betragSumme - summeRechnung) * (betragSumme < 0 ? -1 : 1);
            }


            // Callers test for null rather than for an empty list.
            return fibuVorlaufBuchungen.Count > 0 ? fibuVorlaufBuchungen : null;
        }

        /// <summary>
        /// Die Buchungssätze an den Server zur Speicherung und Weiterverabreitung übergeben
        /// </summary>
        private void UploadVorlauf()
        {
            // The batch description uses the latest Belegdatum of all records, with the month name
            // in the current culture. An empty batch is not sent.
            DateTime dtPeriode = DateTime.MinValue;
            if (_buchungssaetze.Count < 1)
            {
                return;
            }
            foreach (DataFibuVorlaufBuchung vorlaufBuchung in _buchungssaetze)
            {
                if (dtPeriode < vorlaufBuchung.Buchungssatz.Belegdatum)
                {
                    dtPeriode = vorlaufBuchung.Buchungssatz.Belegdatum;
                }
            }

            DataFibuVorlauf fibuVorlauf = new DataFibuVorlauf();
            fibuVorlauf.ArtVorlauf = DataFibuVorlauf.eArtVorlauf.ImportAusgangsrechnungen;
            fibuVorlauf.Belegverknuepfung = DataFibuVorlauf.eBelegverknuepfung.AblageFileLfdNr;
            fibuVorlauf.Beschreibung = "Übernahme Warenwirtschaft " + dtPeriode.ToString("MMMM yyyy");

            FibuRequest request = new FibuRequest();
            request.DatevFibuVorlauf = fibuVorlauf;
            request.DatevFibuVorlaufBuchungen = _buchungssaetze;
            // Sent for the session's current Mandant; the result of the call is not inspected.
            request.MandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;

            WebApiFibu.Execute(FibuRequest.eCommand.FibuUploadVorlauf, request);
        }

        /// <summary>
        /// Does nothing without a parent or settings; otherwise it passes the parent's own settings
        /// back to the parent's UpdateEinstellungen.
        /// </summary>
        public void UpdateEinstellungen()
        {
            if (ParentModel?.AktEinstellungen == null)
            {
                return;
            }

            ParentModel.UpdateEinstellungen(ParentModel.AktEinstellungen);
        }

        /// <summary>
        /// Replaces the file list, which only EndBuchungenKonvertieren reads.
        /// </summary>
        public void DateienInitialisieren(string[] dateien)
        {
            _dateien.Clear();
            _dateien.AddRange(dateien);
        }
        #endregion

        #region Properties
        /// <summary>
        /// RechnungEinlesen needs it for the upload's dispatcher and busy indicator. ErzeugeBuchung
        /// falls back to empty settings when it is null.
        /// </summary>
        public ModelFibuImportMain ParentModel
        {
            get { return _parentModel; }
            set { SetProperty(ref _parentModel, value); }
        }
        #endregion
    }
}
