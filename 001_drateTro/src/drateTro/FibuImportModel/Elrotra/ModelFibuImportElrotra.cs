/*
 * Reconciles spreadsheet rows against DATEV journal postings for the year of Periode, reports the
 * outcome as a three-sheet workbook, and turns the rows left unmatched into postings, writing only
 * those of Periode's month. BeginBuchungssaetzeKonvertieren has to run first: it loads the journal
 * lines through the web API and splits them into bank lines and personal-account lines kept in
 * fields. EndBuchungssaetzeKonvertieren then reads the workbook at Dateiname and matches rows to
 * journal lines in two passes driven by date. It then removes every matched item from the working
 * lists, writes the report, and builds postings from the remainder. All lists are shared instance
 * state, so each step relies on the previous one having filled or pruned them on the same object.
 */
using drateTro.Datev;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Excel;
using privoRo.Fibu;
using GemBox.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.FibuImportModel.Elrotra
{
    public class ModelFibuImportElrotra : privoRo.Global.BindableBase
    {
        #region TABLE
        /// <summary>
        /// Journal lines booked on account 183000 or 184000. Matched lines and their mirrored
        /// counter-postings are removed, so after matching only open bank lines remain.
        /// </summary>
        private readonly List<DataDmsDocumentKurzform> _tableBank;
        /// <summary>
        /// Journal lines whose account passes IsPersonenkonto and whose counter-account is below
        /// 900000. Neither 183000 nor 184000 passes IsPersonenkonto, so no line is in both this
        /// list and _tableBank.
        /// </summary>
        private readonly List<DataDmsDocumentKurzform> _tableForderungen;
        /// <summary>
        /// Spreadsheet rows that found a journal line. Each entry has FibuBuchungZeile set before
        /// it is added, which the "Zugeordnet" export relies on.
        /// </summary>
        private readonly List<DataExcelSheet> _tableMatch;
        /// <summary>
        /// Rows read from the input workbook. Matched rows are removed, so the remainder feeds both
        /// the "Excel offen" sheet and CreateBuchungen.
        /// </summary>
        private readonly List<DataExcelSheet> _tableExcelSheet;
        #endregion

        #region PROPERTY
        private ModelFibuImportMain _parentModel;
        private string _dateiname;
        private DateTime _periode;
        private RadObservableCollection<XmlBuchung> _tableBuchungssaetze;
        private bool _isJournalFehler;
        #endregion

        public ModelFibuImportElrotra()
        {
            _tableBank = new List<DataDmsDocumentKurzform>();
            _tableForderungen = new List<DataDmsDocumentKurzform>();
            _tableMatch = new List<DataExcelSheet>();
            _tableExcelSheet = new List<DataExcelSheet>();
            TableBuchungssaetze = new RadObservableCollection<XmlBuchung>();
            // Sets the first day of the current month. For example, on the 17th, 1 - 17 = -16 days
            // moves today back to the 1st.
            Periode = DateTime.Today.AddDays(1 - DateTime.Now.Day);
        }

        public void Init()
        {
        }

        #region BUCHUNGSSAETZE
        /// <summary>
        /// Rebuilds the journal lists from scratch on every call. On any failed request it sets
        /// _isJournalFehler and returns with both lists still empty, and
        /// EndBuchungssaetzeKonvertieren then refuses to continue.
        /// </summary>
        public void BeginBuchungssaetzeKonvertieren()
        {
            List<DataDmsDocumentKurzform> fibuZeilen = new List<DataDmsDocumentKurzform>();
            _tableBank.Clear();
            _tableForderungen.Clear();
            _isJournalFehler = false;

            foreach (privoRo.DatevReweData.XmlDatevReweStamm.XmlDatevReweStammWirtschaftsjahr wirtschaftsjahr in MySession.AktMandant.DatevReweStamm.Wirtschaftsjahre)
            {
                // A fiscal year is loaded when either its start year or its end year equals
                // Periode's year. For example, a July-to-June year that spans into Periode's year
                // is included from both sides.
                if (wirtschaftsjahr.WirtschaftsjahrVon.Year != Periode.Year && wirtschaftsjahr.WirtschaftsjahrBis.Year != Periode.Year)
                {
                    continue;
                }

                FibuRequest fibuRequest = new FibuRequest();
                fibuRequest.PeriodeVon = wirtschaftsjahr.WirtschaftsjahrVon;
                fibuRequest.PeriodeBis = wirtschaftsjahr.WirtschaftsjahrBis;
                fibuRequest.UseVorlaufdatum = true;
                FibuResult fibuResult = WebApiFibu.Execute(FibuRequest.eCommand.SelectJournalbuchungenMitBelegen, fibuRequest);
                if (fibuResult == null || fibuResult.DmsDocumenteKurzform == null)
                {
                    _isJournalFehler = true;
                    return;
                }

                fibuZeilen.AddRange(fibuResult.DmsDocumenteKurzform);
            }

            // Only lines whose voucher date lies in Periode's calendar year are kept, which trims
            // fiscal years that straddle the turn of the year.
            foreach (DataDmsDocumentKurzform zeile in fibuZeilen.Where(b => b.DatumBeleg.Year == Periode.Year))
            {
                if (zeile.Kontonummer == 183000 || zeile.Kontonummer == 184000)
                {
                    _tableBank.Add(zeile);
                }

                if (IsPersonenkonto(zeile.Kontonummer) && zeile.Gegenkontonummer < 900000)
                {
                    _tableForderungen.Add(zeile);
                }
            }
        }

        /// <summary>
        /// Must follow BeginBuchungssaetzeKonvertieren. The order inside is fixed: matching prunes
        /// the lists, the report is written from the pruned lists, and the postings are built only
        /// from unmatched rows.
        /// </summary>
        public string EndBuchungssaetzeKonvertieren()
        {
            if (_isJournalFehler)
            {
                return "Journalbuchungen konnten nicht geladen werden, es wurden keine Buchungssätze erzeugt";
            }

            _tableExcelSheet.Clear();

            foreach (ExcelRow excelZeile in ExcelFile.Load(Dateiname, LoadOptions.XlsDefault).Worksheets[0].Rows)
            {
                // Rows whose first cell reads as DateTime.MinValue are not imported at all.
                if (excelZeile.Cells[0].GetDate() == DateTime.MinValue)
                {
                    continue;
                }

                DataExcelSheet neueZeile = new DataExcelSheet();
                neueZeile.Datum = excelZeile.Cells[0].GetDate();
                neueZeile.Kontonummer = excelZeile.Cells[1].GetString();
                neueZeile.Bezeichnung = excelZeile.Cells[2].GetString();
                neueZeile.RechnungVom = excelZeile.Cells[3].GetDate();
                neueZeile.Umsatz = excelZeile.Cells[4].GetDecimal();
                neueZeile.Barcode = excelZeile.Cells[5].GetString();
                // Column 6 of the sheet is not read. The account comes from column 7 as an
                // integer.
                neueZeile.Konto = excelZeile.Cells[7].GetInt();
                neueZeile.Hinweis = excelZeile.Cells[8].GetString();
                neueZeile.Rechnungstyp = excelZeile.Cells[9].GetString();
                neueZeile.Nettobetrag = excelZeile.Cells[10].GetDecimal();
                neueZeile.UStSatz = excelZeile.Cells[11].GetDecimal();
                neueZeile.UStBetrag = excelZeile.Cells[12].GetDecimal();
                neueZeile.BruttoBetrag = excelZeile.Cells[13].GetDecimal();
                neueZeile.Skonto = excelZeile.Cells[14].GetDecimal();
                neueZeile.SkontoBetrag = excelZeile.Cells[15].GetDecimal();
                neueZeile.Sicherheitseinbehalt = excelZeile.Cells[16].GetDecimal();
                neueZeile.Ueberweisungsbetrag = excelZeile.Cells[17].GetDecimal();
                // Both fields are reset here because SortMatchingItems uses a null
                // FibuBuchungZeile to mean "not yet matched" and sets IsDatumVorhanden itself.
                neueZeile.FibuBuchungZeile = null;
                neueZeile.IsDatumVorhanden = false;
                _tableExcelSheet.Add(neueZeile);
            }

            SortMatchingItems();

            WriteExcelResults();

            CreateBuchungen();
            return BuchungenErzeugen();
        }

        /// <summary>
        /// Steps through every day of Periode's year, from 1 January up to but not including the
        /// next 1 January, so 365 or 366 iterations. Dates are compared with exact DateTime
        /// equality, so a row date outside that year, or one carrying a time part, matches on no
        /// day. The first pass pairs a row's Datum with same-day bank lines. The second pairs an
        /// unmatched row's RechnungVom with same-day personal-account lines.
        /// </summary>
        private void SortMatchingItems()
        {
            List<DataDmsDocumentKurzform> matchzeilenFO = new List<DataDmsDocumentKurzform>();
            List<DataDmsDocumentKurzform> matchzeilenBA = new List<DataDmsDocumentKurzform>();
            _tableMatch.Clear();

            DateTime datum = new DateTime(Periode.Year, 1, 1);
            DateTime letzterTag = datum.AddYears(1);

            // 1. Kunden und Lieferanten (brutto)
            for (; datum < letzterTag; datum = datum.AddDays(1))
            {
                foreach (DataExcelSheet excelZeile in _tableExcelSheet)
                {
                    if (excelZeile.Datum != datum)
                    {
                        continue;
                    }

                    foreach (DataDmsDocumentKurzform bankZeile in _tableBank)
                    {
                        if (bankZeile.DatumBeleg != datum)
                        {
                            continue;
                        }

                        // Set whenever any bank line shares the row's date, even if no amount or
                        // account fits. The "Vorh?" column therefore separates "nothing booked
                        // that day" from "booked, but not matched".
                        excelZeile.IsDatumVorhanden = true;
                        // A bank line matches when neither side is used yet and the gross amount
                        // is within the tolerance. Its counter-account must also pass
                        // IsPersonenkonto or equal the row's Konto. The first bank line of the day
                        // that qualifies wins.
                        if (excelZeile.FibuBuchungZeile == null && !_tableMatch.Any(match => match.FibuBuchungZeile == bankZeile)
                            && ((IsPersonenkonto(bankZeile.Gegenkontonummer) && IsBetrag(excelZeile, bankZeile, false))
                            || (bankZeile.Gegenkontonummer == excelZeile.Konto && IsBetrag(excelZeile, bankZeile, false))))
                        {
                            excelZeile.FibuBuchungZeile = bankZeile;
                            _tableMatch.Add(excelZeile);

                            // Collects the mirrored postings of the matched bank line: same
                            // voucher date, Beleg1 and Bemerkung, with accounts and Soll/Haben
                            // swapped. They are removed later so the mirror does not show up as
                            // open.
                            foreach (DataDmsDocumentKurzform fibuZeile in _tableForderungen)
                            {
                                if (bankZeile.Gegenkontonummer != fibuZeile.Kontonummer
                                    || bankZeile.Kontonummer != fibuZeile.Gegenkontonummer
                                    || bankZeile.DatumBeleg != fibuZeile.DatumBeleg
                                    || bankZeile.Beleg1 != fibuZeile.Beleg1
                                    || bankZeile.Bemerkung != fibuZeile.Bemerkung
                                    || bankZeile.FibuBetragSoll != fibuZeile.FibuBetragHaben
                                    || bankZeile.FibuBetragHaben != fibuZeile.FibuBetragSoll)
                                {
                                    continue;
                                }

                                matchzeilenFO.Add(fibuZeile);
                            }

                            // Same mirror search within the bank lines themselves, for a
                            // counter-posting that was also booked on a bank account.
                            foreach (DataDmsDocumentKurzform fibuZeile in _tableBank)
                            {
                                if (bankZeile.Gegenkontonummer != fibuZeile.Kontonummer
                                 || bankZeile.Kontonummer != fibuZeile.Gegenkontonummer
                                 || bankZeile.DatumBeleg != fibuZeile.DatumBeleg
                                 || bankZeile.Beleg1 != fibuZeile.Beleg1
                                 || bankZeile.Bemerkung != fibuZeile.Bemerkung
                                 || bankZeile.FibuBetragHaben != fibuZeile.FibuBetragSoll
                                 || bankZeile.FibuBetragSoll != fibuZeile.FibuBetragHaben)
                                {
                                    continue;
                                }

                                matchzeilenBA.Add(fibuZeile);
                            }
                        }
                    }
                }
            }

            // 2. Sachkonten (netto)
            datum = new DateTime(Periode.Year, 1, 1);
            for (; datum < letzterTag; datum = datum.AddDays(1))
            {
                foreach (DataExcelSheet excelZeile in _tableExcelSheet)
                {
                    // Rows already matched to a bank posting in the first pass are skipped here,
                    // so one spreadsheet row is never matched twice across the two passes. Within
                    // a single pass, a row is matched to at most one journal line, and each
                    // journal line to at most one row.
                    if (excelZeile.FibuBuchungZeile != null || excelZeile.RechnungVom != datum)
                    {
                        continue;
                    }

                    foreach (DataDmsDocumentKurzform fibuZeile in _tableForderungen)
                    {
                        if (fibuZeile.DatumBeleg != datum)
                        {
                            continue;
                        }

                        excelZeile.IsDatumVorhanden = true;
                        // The amount check negates the journal balance here. For example, Soll 0
                        // and Haben 119.00 give -119.00, flipped to 119.00, which matches a gross
                        // amount of 119.00.
                        if (excelZeile.FibuBuchungZeile == null && !_tableMatch.Any(match => match.FibuBuchungZeile == fibuZeile)
                            && fibuZeile.Gegenkontonummer == excelZeile.Konto && IsBetrag(excelZeile, fibuZeile, false, true))
                        {
                            excelZeile.FibuBuchungZeile = fibuZeile;
                            _tableMatch.Add(excelZeile);
                        }
                    }
                }
            }

            // Removal happens only after both passes, because the loops above enumerate
            // _tableExcelSheet and changing it inside them would throw.
            foreach (DataExcelSheet zeile in _tableMatch)
            {
                _tableExcelSheet.Remove(zeile);
            }

            // Each matched journal line is taken out of the open lists so that the "DATEV offen"
            // sheet shows only unmatched postings.
            foreach (DataExcelSheet zeile in _tableMatch)
            {
                if (_tableBank.Contains(zeile.FibuBuchungZeile))
                {
                    _tableBank.Remove(zeile.FibuBuchungZeile);
                }
                if (_tableForderungen.Contains(zeile.FibuBuchungZeile))
                {
                    _tableForderungen.Remove(zeile.FibuBuchungZeile);
                }
            }

            // Mirror postings found in the first pass are removed separately. They were never
            // assigned to a row, so the loop above does not reach them.
            foreach (DataDmsDocumentKurzform zeile in matchzeilenFO)
            {
                if (_tableForderungen.Contains(zeile))
                {
                    _tableForderungen.Remove(zeile);
                }
            }

            foreach (DataDmsDocumentKurzform zeile in matchzeilenBA)
            {
                if (_tableBank.Contains(zeile))
                {
                    _tableBank.Remove(zeile);
                }
            }

            return;
        }

        /// <summary>
        /// Accepts 121100 and the range 1000000 to 9999998; 9999999 itself is excluded by the
        /// strict upper bound.
        /// </summary>
        private bool IsPersonenkonto(decimal konto)
        {
            // 121100: Treuhand Minijob
            if (konto == 121100)
            {
                return true;
            }

            // Kunden oder Lieferanten
            if (konto >= 1000000 && konto < 9999999)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Compares Soll minus Haben of the journal line, negated if requested, with the row's net
        /// or gross amount. The difference must be strictly below 0.02. For example, 100.00 against
        /// 100.01 differs by 0.01 and matches, while 100.00 against 100.02 does not.
        /// </summary>
        private bool IsBetrag(DataExcelSheet excelZeile, DataDmsDocumentKurzform fibuZeile, bool isNetto, bool isNegativ = false)
        {
            decimal betragFibu = fibuZeile.FibuBetragSoll - fibuZeile.FibuBetragHaben;
            if (isNegativ)
            {
                betragFibu *= -1;
            }

            decimal betragDifferenz = (isNetto ? excelZeile.Nettobetrag : excelZeile.BruttoBetrag) - betragFibu;
            return Math.Abs(betragDifferenz) < (decimal)0.02;
        }
        #endregion

        #region EXCEL
        /// <summary>
        /// Writes elrotra.xlsx into the user's Personal folder, under a fixed name, with one sheet
        /// each for matched pairs, open journal lines and open spreadsheet rows.
        /// </summary>
        private void WriteExcelResults()
        {
            string dateiname = $@"{System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)}\elrotra.xlsx";
            ExcelFile excelFile = new ExcelFile();
            ExportExcelMatch(excelFile.Worksheets.Add("Zugeordnet"));
            ExportExcelJournalbuchungenNoMatch(excelFile.Worksheets.Add("DATEV offen"));
            ExportExcelElrotraNoMatch(excelFile.Worksheets.Add("Excel offen"));
            excelFile.Save(dateiname, SaveOptions.XlsxDefault);
        }

        /// <summary>
        /// Spreadsheet fields fill columns 0 to 8 and the matched journal line fills columns 10 to
        /// 18; column 9 is left empty between them. The "Nummer" column shows the row's Konto.
        /// </summary>
        private void ExportExcelMatch(ExcelWorksheet ws)
        {
            int rowCount = 0;
            ws.SetMargins(0.4, 0.4, 0.8, 0.8);
            ws.Columns[0].Width = 1000 * 3;
            ws.Columns[1].Width = 1000 * 3;
            ws.Columns[2].Width = 1000 * 3;
            ws.Columns[3].Width = 1000 * 8;
            ws.Columns[4].Width = 1000 * 8;
            ws.Columns[5].Width = 1000 * 4;
            ws.Columns[6].Width = 1000 * 4;
            ws.Columns[7].Width = 1000 * 4;
            ws.Columns[8].Width = 1500;
            ws.Columns[9].Width = 1500;
            ws.Columns[10].Width = 1000 * 3;
            ws.Columns[11].Width = 1000 * 3;
            ws.Columns[12].Width = 1000 * 8;
            ws.Columns[13].Width = 1000 * 3;
            ws.Columns[14].Width = 1000 * 8;
            ws.Columns[15].Width = 1000 * 8;
            ws.Columns[16].Width = 1000 * 4;
            ws.Columns[17].Width = 1000 * 4;
            ws.Columns[18].Width = 1000 * 4;

            ws.Cells[rowCount, 0].SetHeaderRight("Datum");
            ws.Cells[rowCount, 1].SetHeaderRight("RGN-Datum");
            ws.Cells[rowCount, 2].SetHeaderRight("Nummer");
            ws.Cells[rowCount, 3].SetHeaderLeft("Konto");
            ws.Cells[rowCount, 4].SetHeaderLeft("Bemerkung");
            ws.Cells[rowCount, 5].SetHeaderRight("Barcode");
            ws.Cells[rowCount, 6].SetHeaderRight("Nettobetrag");
            ws.Cells[rowCount, 7].SetHeaderRight("Bruttobetrag");
            ws.Cells[rowCount, 8].SetHeaderRight("Vorh?");
            ws.Cells[rowCount, 10].SetHeaderRight("Datum");
            ws.Cells[rowCount, 11].SetHeaderRight("Konto");
            ws.Cells[rowCount, 12].SetHeaderLeft("Bezeichnung");
            ws.Cells[rowCount, 13].SetHeaderRight("Gegenkonto");
            ws.Cells[rowCount, 14].SetHeaderLeft("Bezeichnung");
            ws.Cells[rowCount, 15].SetHeaderLeft("Bemerkung");
            ws.Cells[rowCount, 16].SetHeaderRight("Beleg 1");
            ws.Cells[rowCount, 17].SetHeaderRight("Soll");
            ws.Cells[rowCount, 18].SetHeaderRight("Haben");
            rowCount++;

            List<DataExcelSheet> tempBuchungs = new List<DataExcelSheet>();
            tempBuchungs.AddRange(_tableMatch);

            foreach (DataExcelSheet excelZeile in tempBuchungs.OrderBy(buchung => buchung.Datum))
            {
                ws.Cells[rowCount, 0].SetDate(excelZeile.Datum, MySpreadsheetExtensions.eDateFormat.Default);
                ws.Cells[rowCount, 1].SetDate(excelZeile.RechnungVom, MySpreadsheetExtensions.eDateFormat.Default);
                ws.Cells[rowCount, 2].SetAccount(excelZeile.Konto);
                ws.Cells[rowCount, 3].SetStringLeft(excelZeile.Bezeichnung);
                ws.Cells[rowCount, 4].SetStringLeft(excelZeile.Hinweis);
                ws.Cells[rowCount, 5].SetStringRight(excelZeile.Barcode);
                ws.Cells[rowCount, 6].SetCurrency(excelZeile.Nettobetrag);
                ws.Cells[rowCount, 7].SetCurrency(excelZeile.BruttoBetrag);
                ws.Cells[rowCount, 8].SetStringLeft(excelZeile.IsDatumVorhanden ? "ja" : "nein");
                // FibuBuchungZeile is never null here because SortMatchingItems sets it before
                // adding a row to _tableMatch.
                ws.Cells[rowCount, 10].SetDate(excelZeile.FibuBuchungZeile.DatumBeleg, MySpreadsheetExtensions.eDateFormat.Default);
                ws.Cells[rowCount, 11].SetAccount(excelZeile.FibuBuchungZeile.Kontonummer);
                ws.Cells[rowCount, 12].SetStringLeft(excelZeile.FibuBuchungZeile.Kontoname);
                ws.Cells[rowCount, 13].SetAccount(excelZeile.FibuBuchungZeile.Gegenkontonummer);
                ws.Cells[rowCount, 14].SetStringLeft(excelZeile.FibuBuchungZeile.Gegenkontoname);
                ws.Cells[rowCount, 15].SetStringLeft(excelZeile.FibuBuchungZeile.Bemerkung);
                ws.Cells[rowCount, 16].SetStringRight(excelZeile.FibuBuchungZeile.Beleg1);
                ws.Cells[rowCount, 17].SetCurrency(excelZeile.FibuBuchungZeile.FibuBetragSoll);
                ws.Cells[rowCount, 18].SetCurrency(excelZeile.FibuBuchungZeile.FibuBetragHaben);
                rowCount++;
            }
        }

        /// <summary>
        /// Lists what survived the pruning in SortMatchingItems: remaining bank and
        /// personal-account lines together, ordered by voucher date and then by account.
        /// </summary>
        private void ExportExcelJournalbuchungenNoMatch(ExcelWorksheet ws)
        {
            int rowCount = 0;
            ws.SetMargins(0.4, 0.4, 0.8, 0.8);
            ws.Columns[0].Width = 1000 * 3;
            ws.Columns[1].Width = 1000 * 3;
            ws.Columns[2].Width = 1000 * 8;
            ws.Columns[3].Width = 1000 * 3;
            ws.Columns[4].Width = 1000 * 8;
            ws.Columns[5].Width = 1000 * 8;
            ws.Columns[6].Width = 1000 * 4;
            ws.Columns[7].Width = 1000 * 4;
            ws.Columns[8].Width = 1000 * 4;

            ws.Cells[rowCount, 0].SetHeaderRight("Datum");
            ws.Cells[rowCount, 1].SetHeaderRight("Konto");
            ws.Cells[rowCount, 2].SetHeaderLeft("Bezeichnung");
            ws.Cells[rowCount, 3].SetHeaderRight("Gegenkonto");
            ws.Cells[rowCount, 4].SetHeaderLeft("Bezeichnung");
            ws.Cells[rowCount, 5].SetHeaderLeft("Bemerkung");
            ws.Cells[rowCount, 6].SetHeaderRight("Beleg 1");
            ws.Cells[rowCount, 7].SetHeaderRight("Soll");
            ws.Cells[rowCount, 8].SetHeaderRight("Haben");
            rowCount++;

            List<DataDmsDocumentKurzform> tempFibuZeilen = new List<DataDmsDocumentKurzform>();
            tempFibuZeilen.AddRange(_tableBank);
            tempFibuZeilen.AddRange(_tableForderungen);

            foreach (DataDmsDocumentKurzform fibuZeile in tempFibuZeilen.OrderBy(buchung => buchung.DatumBeleg).ThenBy(buchung => buchung.Kontonummer))
            {
                ws.Cells[rowCount, 0].SetDate(fibuZeile.DatumBeleg, MySpreadsheetExtensions.eDateFormat.Default);
                ws.Cells[rowCount, 1].SetAccount(fibuZeile.Kontonummer);
                ws.Cells[rowCount, 2].SetStringLeft(fibuZeile.Kontoname);
                ws.Cells[rowCount, 3].SetAccount(fibuZeile.Gegenkontonummer);
                ws.Cells[rowCount, 4].SetStringLeft(fibuZeile.Gegenkontoname);
                ws.Cells[rowCount, 5].SetStringLeft(fibuZeile.Bemerkung);
                ws.Cells[rowCount, 6].SetStringRight(fibuZeile.Beleg1);
                ws.Cells[rowCount, 7].SetCurrency(fibuZeile.FibuBetragSoll);
                ws.Cells[rowCount, 8].SetCurrency(fibuZeile.FibuBetragHaben);
                rowCount++;
            }

            return;
        }

        /// <summary>
        /// Lists the spreadsheet rows that found no journal line, with the same column layout as
        /// the left half of the "Zugeordnet" sheet.
        /// </summary>
        private void ExportExcelElrotraNoMatch(ExcelWorksheet ws)
        {
            int rowCount = 0;
            ws.SetMargins(0.4, 0.4, 0.8, 0.8);
            ws.Columns[0].Width = 1000 * 3;
            ws.Columns[1].Width = 1000 * 3;
            ws.Columns[2].Width = 1000 * 3;
            ws.Columns[3].Width = 1000 * 8;
            ws.Columns[4].Width = 1000 * 8;
            ws.Columns[5].Width = 1000 * 4;
            ws.Columns[6].Width = 1000 * 4;
            ws.Columns[7].Width = 1000 * 4;
            ws.Columns[8].Width = 1500;

            ws.Cells[rowCount, 0].SetHeaderRight("Datum");
            ws.Cells[rowCount, 1].SetHeaderRight("RGN-Datum");
            ws.Cells[rowCount, 2].SetHeaderRight("Nummer");
            ws.Cells[rowCount, 3].SetHeaderLeft("Konto");
            ws.Cells[rowCount, 4].SetHeaderLeft("Bemerkung");
            ws.Cells[rowCount, 5].SetHeaderRight("Barcode");
            ws.Cells[rowCount, 6].SetHeaderRight("Nettobetrag");
            ws.Cells[rowCount, 7].SetHeaderRight("Bruttobetrag");
            ws.Cells[rowCount, 8].SetHeaderRight("Vorh?");
            rowCount++;

            List<DataExcelSheet> tempBuchungs = new List<DataExcelSheet>();
            tempBuchungs.AddRange(_tableExcelSheet);

            foreach (DataExcelSheet excelZeile in tempBuchungs.OrderBy(buchung => buchung.Datum).ThenBy(buchung => buchung.Konto))
            {
                ws.Cells[rowCount, 0].SetDate(excelZeile.Datum, MySpreadsheetExtensions.eDateFormat.Default);
                ws.Cells[rowCount, 1].SetDate(excelZeile.RechnungVom, MySpreadsheetExtensions.eDateFormat.Default);
                ws.Cells[rowCount, 2].SetAccount(excelZeile.Konto);
                ws.Cells[rowCount, 3].SetStringLeft(excelZeile.Bezeichnung);
                ws.Cells[rowCount, 4].SetStringLeft(excelZeile.Hinweis);
                ws.Cells[rowCount, 5].SetStringRight(excelZeile.Barcode);
                ws.Cells[rowCount, 6].SetCurrency(excelZeile.Nettobetrag);
                ws.Cells[rowCount, 7].SetCurrency(excelZeile.BruttoBetrag);
                ws.Cells[rowCount, 8].SetStringLeft(excelZeile.IsDatumVorhanden ? "ja" : "nein");
                rowCount++;
            }
        }
        #endregion

        #region DATEV
        /// <summary>
        /// Builds postings for every unmatched row, whatever its month; BuchungenErzeugen filters
        /// by month afterwards. Rows with Konto below 1 produce nothing. A row without an invoice
        /// date yields one bank posting for the transfer amount. A row with an invoice date yields
        /// two postings: an invoice posting on that date for the gross amount, and a payment
        /// posting on Datum for the transfer amount.
        /// </summary>
        private void CreateBuchungen()
        {
            TableBuchungssaetze.Clear();

            List<DataExcelSheet> tempZeilenExcel = new List<DataExcelSheet>();
            tempZeilenExcel.AddRange(_tableExcelSheet);

            foreach (DataExcelSheet zeileExcel in tempZeilenExcel.OrderBy(buchung => buchung.Datum).ThenBy(buchung => buchung.Konto))
            {
                if (zeileExcel.Konto < 1)
                {
                    continue;
                }

                if (zeileExcel.RechnungVom == DateTime.MinValue)
                {
                    XmlBuchung buchung = new XmlBuchung();
                    buchung.Datum = zeileExcel.Datum;
                    buchung.Gegenkonto = zeileExcel.Konto;
                    buchung.Bemerkung = zeileExcel.Hinweis;
                    buchung.Kost2 = zeileExcel.Barcode;
                    buchung.Betrag = Math.Abs(zeileExcel.Ueberweisungsbetrag);
                    // The sign of the transfer amount picks the side. A positive amount gives "S",
                    // while zero or negative gives "H", with the amount itself stored unsigned.
                    buchung.SollHabenKennzeichen = zeileExcel.Ueberweisungsbetrag > 0 ? "S" : "H";
                    buchung.Konto = 183000;
                    // The rate must equal 0.19 or 0.07 exactly, and the account must pass
                    // IsKontoMitUmsatzsteuer. Otherwise no tax key is set here.
                    if (zeileExcel.UStSatz == (decimal)0.19 && IsKontoMitUmsatzsteuer(zeileExcel.Konto))
                    {
                        buchung.Buchungsschluessel = 9;
                    }
                    if (zeileExcel.UStSatz == (decimal)0.07 && IsKontoMitUmsatzsteuer(zeileExcel.Konto))
                    {
                        buchung.Buchungsschluessel = 8;
                    }

                    TableBuchungssaetze.Add(buchung);
                }
                else
                {
                    XmlBuchung buchungRGN = new XmlBuchung();
                    buchungRGN.Datum = zeileExcel.RechnungVom;
                    buchungRGN.Gegenkonto = zeileExcel.Konto;
                    buchungRGN.Bemerkung = zeileExcel.Hinweis;
                    buchungRGN.Beleg1 = zeileExcel.Barcode;
                    buchungRGN.Kost2 = zeileExcel.Barcode;
                    buchungRGN.Betrag = Math.Abs(zeileExcel.BruttoBetrag);
                    buchungRGN.SollHabenKennzeichen = zeileExcel.BruttoBetrag > 0 ? "S" : "H";
                    // Invoice posting on RechnungVom for the gross amount. For example, gross
                    // 119.00 gives Betrag 119.00 with side "S".
                    buchungRGN.Konto = 331000;
                    if (zeileExcel.UStSatz == (decimal)0.19 && IsKontoMitUmsatzsteuer(zeileExcel.Konto))
                    {
                        buchungRGN.Buchungsschluessel = 9;
                    }
                    if (zeileExcel.UStSatz == (decimal)0.07 && IsKontoMitUmsatzsteuer(zeileExcel.Konto))
                    {
                        buchungRGN.Buchungsschluessel = 8;
                    }

                    TableBuchungssaetze.Add(buchungRGN);

                    // Payment posting on Datum from 183000 against 331000. For example, transfer
                    // 115.43 with a discount amount of 3.57 gives Betrag 115.43 and Skonto 3.57,
                    // both unsigned.
                    XmlBuchung buchungBK = new XmlBuchung();
                    buchungBK.Datum = zeileExcel.Datum;
                    buchungBK.Konto = 183000;
                    buchungBK.Gegenkonto = 331000;
                    buchungBK.Beleg1 = zeileExcel.Barcode;
                    buchungBK.Bemerkung = zeileExcel.Hinweis;
                    buchungBK.Kost2 = zeileExcel.Barcode;
                    buchungBK.Skonto = Math.Abs(zeileExcel.SkontoBetrag);
                    buchungBK.Betrag = Math.Abs(zeileExcel.Ueberweisungsbetrag);
                    buchungBK.SollHabenKennzeichen = zeileExcel.Ueberweisungsbetrag > 0 ? "S" : "H";
                    TableBuchungssaetze.Add(buchungBK);
                }
            }
            return;
        }

        /// <summary>
        /// Keeps only postings dated in Periode's month and year and writes them under a name built
        /// from that month. For example, an invoice dated in February and paid in March, with
        /// Periode in March, contributes only its payment posting. The returned count covers the
        /// written postings only.
        /// </summary>
        private string BuchungenErzeugen()
        {
            ObservableItemCollection<XmlBuchung> monatsbuchungen = new ObservableItemCollection<XmlBuchung>();
            foreach (XmlBuchung buchung in TableBuchungssaetze)
            {
                if (buchung.Datum.Month != Periode.Month || buchung.Datum.Year != Periode.Year)
                {
                    continue;
                }

                monatsbuchungen.Add(buchung);
            }

            string monat = $"Monatsbuchungen {Periode:MMMM yyyy}";
            MyBuchungsvorlauf.Write(monatsbuchungen, Session.MySession.AktMandant.DatevReweStamm, monat);
            return $"{monatsbuchungen.Count} Buchungssätze für Zeitraum {Periode.Month.ToString("00")}/{Periode.Year} erzeugt";
        }

        /// <summary>
        /// Four accounts inside the range are excluded first. After that, any account from 500000
        /// up to but not including 800000 counts as taxable.
        /// </summary>
        private bool IsKontoMitUmsatzsteuer(decimal konto)
        {
            if (konto == 632514)
            {
                return false;
            }
            if (konto == 633514)
            {
                return false;
            }
            if (konto == 633522)
            {
                return false;
            }
            if (konto == 632522)
            {
                return false;
            }

            if (konto >= 500000 && konto < 800000)
            {
                return true; // Erlös
            }
            return false;
        }
        #endregion

        #region PROPERTY
        #region PARENT_MODEL
        public ModelFibuImportMain ParentModel
        {
            get { return _parentModel; }
            set { SetProperty(ref _parentModel, value); }
        }
        #endregion

        #region DATEINAME
        public string Dateiname
        {
            get { return _dateiname; }
            set { SetProperty(ref _dateiname, value); }
        }
        #endregion

        #region PERIODE
        /// <summary>
        /// Drives both the year used for loading and matching and the month used when writing
        /// postings.
        /// </summary>
        public DateTime Periode
        {
            get { return _periode; }
            set { SetProperty(ref _periode, value); }
        }
        #endregion

        #region TABLE_BUCHUNGSSAETZE
        /// <summary>
        /// Holds every posting from the last CreateBuchungen run, including those outside Periode's
        /// month.
        /// </summary>
        public RadObservableCollection<XmlBuchung> TableBuchungssaetze
        {
            get { return _tableBuchungssaetze; }
            set { SetProperty(ref _tableBuchungssaetze, value); }
        }
        #endregion
        #endregion
    }
}
