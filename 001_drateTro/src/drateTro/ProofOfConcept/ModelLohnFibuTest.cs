/*
 * Loads, imports and exports payroll booking batches (Vorlauf) through the WebApiLohn service.
 * VorlaeufeLaden refills TableFibuVorlauf, the collection the page grid is bound to, with every
 * batch in a fixed date range. UploadDatevVorlauf reads a booking file, turns each record into one
 * line per side of the booking via ErzeugeBuchung, and sends the header and lines in one upload
 * request. ExportCsv and ExportExcel each ask the user for a target file, load one batch with its
 * lines by primary key, and write them either as a semicolon-separated CSV or as a GemBox
 * worksheet with totals.
 */
using drateTro.Datev;
using drateTro.Global;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Excel;
using privoRo.Fibu;
using privoRo.Lohn;
using GemBox.Spreadsheet;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace drateTro.ProofOfConcept
{
    public class ModelLohnFibuTest
    {
        public ModelLohnFibuTest()
        {
            TableFibuVorlauf = new global::Telerik.Windows.Data.RadObservableCollection<DataFibuBuchungsbelegSplitVorlauf>();
        }

        public void VorlaeufeLaden()
        {
            // Clearing first means a failed or empty result leaves the grid empty rather than
            // showing old batches.
            TableFibuVorlauf.Clear();

            LohnRequest Parameter = new LohnRequest();
            Parameter.DatumVon = new DateTime(2020, 01, 01);
            Parameter.DatumBis = new DateTime(2022, 12, 31);
            // A null result, or a result without batches, adds nothing.
            LohnResult lResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllFibuBuchungsbelegSplitVorlaeufe, Parameter);
            if (lResult?.FibuBuchungsbelegSplitVorlauf != null)
            {
                TableFibuVorlauf.AddRange(lResult.FibuBuchungsbelegSplitVorlauf);
            }
        }

        public void UploadDatevVorlauf(string dateiname)
        {
            // Lines on this account number are skipped: a record whose Konto or Gegenkonto equals
            // it produces no line for that side.
            int iKontoEbk = 17601;

            XmlSelf xmlSelf = MyBuchungsvorlauf.Read(dateiname);

            DataFibuBuchungsbelegSplitVorlauf lFibuBuchungsbelegSplitVorlauf = new DataFibuBuchungsbelegSplitVorlauf();
            List<DataFibuBuchungsbelegSplitVorlaufBuchung> lVorlaufBuchungListe = new List<DataFibuBuchungsbelegSplitVorlaufBuchung>();

            // Vkz takes the last three characters of Anwendungsinformation; values of three
            // characters or fewer are kept whole.
            string sVkz = xmlSelf.Header.Anwendungsinformation;
            if (sVkz.Length > 3)
                sVkz = sVkz.Substring(sVkz.Length - 3, 3);

            lFibuBuchungsbelegSplitVorlauf.ArtVorlauf = DataFibuBuchungsbelegSplitVorlauf.eArtVorlauf.Lohn;
            lFibuBuchungsbelegSplitVorlauf.Beschreibung = xmlSelf.Header.Bezeichnung;
            lFibuBuchungsbelegSplitVorlauf.DatumVon = xmlSelf.Header.DatumVon;
            lFibuBuchungsbelegSplitVorlauf.DatumBis = xmlSelf.Header.DatumBis;
            lFibuBuchungsbelegSplitVorlauf.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            lFibuBuchungsbelegSplitVorlauf.Vkz = sVkz;

            // Each record is split into single-sided lines: Konto gets the side named by its S/H
            // flag and Gegenkonto the opposite side. A record flagged S of 100 on Konto A against
            // B yields A debit 100 and B credit 100. Records with any other flag produce no lines.
            foreach (var buchung in xmlSelf.Buchungssaetze)
            {
                if (buchung.Konto != iKontoEbk)
                {
                    if (buchung.SollHabenKennzeichen == "S")
                    {
                        ErzeugeBuchung(lVorlaufBuchungListe, buchung, buchung.Konto, "S");
                    }

                    if (buchung.SollHabenKennzeichen == "H")
                    {
                        ErzeugeBuchung(lVorlaufBuchungListe, buchung, buchung.Konto, "H");
                    }
                }

                if (buchung.Gegenkonto != iKontoEbk)
                {
                    if (buchung.SollHabenKennzeichen == "S")
                    {
                        ErzeugeBuchung(lVorlaufBuchungListe, buchung, buchung.Gegenkonto, "H");
                    }

                    if (buchung.SollHabenKennzeichen == "H")
                    {
                        ErzeugeBuchung(lVorlaufBuchungListe, buchung, buchung.Gegenkonto, "S");
                    }
                }
            }

            // Header and lines go in one request; the response is not read here, and the page
            // reloads the batch list afterwards.
            LohnRequest lParameter = new LohnRequest();
            lParameter.FibuBuchungsbelegSplitVorlauf = lFibuBuchungsbelegSplitVorlauf;
            lParameter.FibuBuchungsbelegSplitVorlaufBuchung = lVorlaufBuchungListe;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UploadFibuBuchungsbelegSplitVorlaeuf, lParameter);
        }

        /// <summary>
        /// Builds one line for the given account and side and appends it to buchungen; for account
        /// 89501 it appends two lines instead.
        /// </summary>
        private void ErzeugeBuchung(List<DataFibuBuchungsbelegSplitVorlaufBuchung> buchungen, SelfDataBuchungssatz buchung, int konto, string sollHabenKennzeichen)
        {
            // Maps the leading token of the booking text to the Merkmal1 value; tokens not in the
            // table are kept unchanged.
            var DictZuordnung = new Dictionary<string, string>();
            DictZuordnung.Add("11", "1");
            DictZuordnung.Add("12", "1");
            DictZuordnung.Add("21", "2");
            DictZuordnung.Add("22", "2");
            DictZuordnung.Add("100", "100");

            string sBuchungstext = buchung.Buchungstext.Trim();

            string[] tokens = sBuchungstext.Split(' ');
            string sZusatz = "";
            // Only text with more than one space-separated token has its leading token split off.
            // For example, '12 Text here' gives Zusatz '1' and text 'Text here', while a single
            // word stays as the text with an empty Zusatz.
            if (tokens.Count() > 1)
            {
                sZusatz = tokens[0];
                sBuchungstext = sBuchungstext.Substring(sZusatz.Length).Trim();

                sZusatz = sZusatz.Trim();
                if (DictZuordnung.ContainsKey(sZusatz))
                    sZusatz = DictZuordnung[sZusatz];
            }

            // The text is cut to at most 50 characters after the prefix has been removed.
            if (sBuchungstext.Length > 50)
                sBuchungstext = sBuchungstext.Substring(0, 50);

            DataFibuBuchungsbelegSplitVorlaufBuchung lVorlaufBuchung = new DataFibuBuchungsbelegSplitVorlaufBuchung();
            lVorlaufBuchung.Beleg1 = buchung.Belegfeld1;
            lVorlaufBuchung.Buchungstext = sBuchungstext;
            lVorlaufBuchung.Datum = buchung.Belegdatum;
            lVorlaufBuchung.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            lVorlaufBuchung.Kontonummer = konto;
            lVorlaufBuchung.Kost1 = buchung.Kost1.Trim();
            lVorlaufBuchung.Merkmal1 = sZusatz;
            // Only the chosen side's amount is set; the other side is left as constructed.
            if (sollHabenKennzeichen == "S")
                lVorlaufBuchung.BetragSoll = buchung.Umsatz;
            else
                lVorlaufBuchung.BetragHaben = buchung.Umsatz;

            // Lines on account 89501 are split. A copy on 17400 without a cost centre takes the
            // 19/119 share of the amount, rounded to two places, and the original keeps the rest,
            // so the two still add up to the original amount. For example, a debit of 119.00 gives
            // 19.00 on the copy and 100.00 on the original.
            if (lVorlaufBuchung.Kontonummer == 89501)
            {
                buchungen.Add(lVorlaufBuchung);

                DataFibuBuchungsbelegSplitVorlaufBuchung lVorlaufBuchung2 = new DataFibuBuchungsbelegSplitVorlaufBuchung();
                lVorlaufBuchung2.CopyFrom(lVorlaufBuchung);

                lVorlaufBuchung2.Kontonummer = 17400;
                lVorlaufBuchung2.Kost1 = "";
                lVorlaufBuchung2.BetragHaben = Math.Round(lVorlaufBuchung.BetragHaben / 1.19m * 0.19m, 2);
                lVorlaufBuchung2.BetragSoll = Math.Round(lVorlaufBuchung.BetragSoll / 1.19m * 0.19m, 2);

                buchungen.Add(lVorlaufBuchung2);


                // The original was added to the list before this reduction; the list holds the
                // same object, so the reduced amount is what gets uploaded.
                lVorlaufBuchung.BetragHaben -= lVorlaufBuchung2.BetragHaben;
                lVorlaufBuchung.BetragSoll -= lVorlaufBuchung2.BetragSoll;
                return;
            }

            buchungen.Add(lVorlaufBuchung);
        }

        /// <summary>
        /// Writes the selected batch as a semicolon-separated CSV with a header row. A null item or
        /// a cancelled dialog ends before any request, and a failed load ends silently.
        /// </summary>
        public void ExportCsv(DataFibuBuchungsbelegSplitVorlauf item)
        {
            if (item == null)
                return;

            string sDateiname = "Buchungen Lohn " + item.DatumBis.ToString("yyyyMM") + ".csv";

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Infor Fibu (*.csv)|*.csv";
            saveFileDialog.FileName = sDateiname;
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.CreatePrompt = false;
            saveFileDialog.OverwritePrompt = false;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.DefaultExt = "";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (saveFileDialog.ShowDialog() != true)
                return;

            LohnRequest Parameter = new LohnRequest();
            Parameter.PrimaryKey = item.FibuBuchungsbelegSplitVorlaufLfdNr;
            LohnResult lResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFibuBuchungsbelegSplitVorlaeuf, Parameter);
            // Both the header list and the line list must be present; only the first header is
            // used.
            if (lResult?.FibuBuchungsbelegSplitVorlauf == null || lResult?.FibuBuchungsbelegSplitVorlaufBuchung == null)
                return;

            var Header = lResult.FibuBuchungsbelegSplitVorlauf.FirstOrDefault();
            var Buchungen = lResult.FibuBuchungsbelegSplitVorlaufBuchung;

            List<string> Fileheader = new List<string>();
            Fileheader.Add("Periode;BelegNr;Belegdatum;KontoNr;Buchungstext;Kost;Zuordnung;Betrag;DebitCredit");

            foreach (var Buchung in Buchungen)
            {
                // Amounts are written in thousandths with no decimals: both sides are added, which
                // gives the set side's amount when the other is zero, so 12.34 becomes 12340. The
                // flag is C when the credit amount exceeds 0.01 in absolute value, otherwise D.
                decimal dHelp = (Buchung.BetragHaben + Buchung.BetragSoll) * 1000;
                string sHelp2 = Math.Abs(Buchung.BetragHaben) > 0.01m ? "C" : "D";

                string sLine = "";

                // The first column is '0' followed by the month and year of DatumBis (7 digits),
                // and the second is year and month (yyyyMM). The document date is DatumAngelegt as
                // ddMMyyyy, and the account is zero-padded to five digits.
                sLine += "0" + Header.DatumBis.ToString("MMyyyy") + ";";
                sLine += Header.DatumBis.ToString("yyyyMM") + ";";
                sLine += Header.DatumAngelegt.ToString("ddMMyyyy") + ";";
                sLine += Buchung.Kontonummer.ToString("00000") + ";";
                sLine += Buchung.Buchungstext.Trim() + ";";
                sLine += Buchung.Kost1.Trim() + ";";
                sLine += Buchung.Merkmal1 + ";";
                sLine += dHelp.ToString("0") + ";";
                sLine += sHelp2;

                Fileheader.Add(sLine);
            }

            try
            {
                // The file is written in UTF-8; any write error is shown in the exception dialog
                // instead of being thrown.
                System.IO.File.WriteAllLines(saveFileDialog.FileName, Fileheader, System.Text.Encoding.UTF8);
                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
                GlobalPages.DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }


        /// <summary>
        /// Writes the selected batch to an xlsx sheet: a bold title in row 0, bold column headings
        /// in row 2, one row per line from row 3 with a running number, then a sum row for debit
        /// and credit. Unlike the CSV export, the batch is loaded before the save dialog is shown.
        /// </summary>
        public void ExportExcel(DataFibuBuchungsbelegSplitVorlauf item)
        {
            if (item == null)
                return;


            LohnRequest Parameter = new LohnRequest();
            Parameter.PrimaryKey = item.FibuBuchungsbelegSplitVorlaufLfdNr;
            LohnResult lResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectFibuBuchungsbelegSplitVorlaeuf, Parameter);
            if (lResult?.FibuBuchungsbelegSplitVorlauf == null || lResult?.FibuBuchungsbelegSplitVorlaufBuchung == null)
                return;

            var header = lResult.FibuBuchungsbelegSplitVorlauf.FirstOrDefault();
            var Buchungen = lResult.FibuBuchungsbelegSplitVorlaufBuchung;


            SaveFileDialog saveFileDialog = new SaveFileDialog();

            string sName = "Buchungsliste";

            saveFileDialog.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            saveFileDialog.FileName = sName + ".xlsx";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.CreatePrompt = false;
            saveFileDialog.OverwritePrompt = false;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.DefaultExt = "xlsx";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (saveFileDialog.ShowDialog() != true)
                return;


            int iNextCol = 0;
            int iNextRow = 2;

            var exdocument = new ExcelFile();
            var worksheet = exdocument.AddWorksheet("Buchungsliste");

            worksheet.SetMargins(0.40, 0.40, 0.60, 0.60);    // L-R-O-U

            string pagehead = "Buchungsliste für "
                                + header.DatumVon.ToString("dd.MM.yyyy")
                                + " bis zum "
                                + header.DatumBis.ToString("dd.MM.yyyy");

            worksheet.Cells[0, 0].SetStringLeft(pagehead).SetBold();

            // Column widths follow the order of the headings written below.
            worksheet.Columns[iNextCol++].Width = 2500;
            worksheet.Columns[iNextCol++].Width = 3500;
            worksheet.Columns[iNextCol++].Width = 2500;

            worksheet.Columns[iNextCol++].Width = 4000;
            worksheet.Columns[iNextCol++].Width = 4000;
            worksheet.Columns[iNextCol++].Width = 10000;

            worksheet.Columns[iNextCol++].Width = 3500;
            worksheet.Columns[iNextCol++].Width = 3500;

            worksheet.Columns[iNextCol++].Width = 2000;

            iNextCol = 0;

            worksheet.Cells[iNextRow, iNextCol++].SetStringRight("BelegNr").SetBold();
            worksheet.Cells[iNextRow, iNextCol++].SetStringRight("Belegdatum").SetBold();
            worksheet.Cells[iNextRow, iNextCol++].SetStringRight("KontoNr").SetBold(); ;

            worksheet.Cells[iNextRow, iNextCol++].SetStringRight("Soll-Betrag").SetBold(); ;
            worksheet.Cells[iNextRow, iNextCol++].SetStringRight("Haben-Betrag").SetBold(); ;

            worksheet.Cells[iNextRow, iNextCol++].SetStringLeft("Buchungstext").SetBold(); ;
            worksheet.Cells[iNextRow, iNextCol++].SetStringLeft("Kost").SetBold();
            worksheet.Cells[iNextRow, iNextCol++].SetStringLeft("Zuordnung").SetBold();
            worksheet.Cells[iNextRow, iNextCol++].SetStringRight("Nr").SetBold();
            iNextRow++;

            int laufendeNummer = 1;

            foreach (var buchung in Buchungen)
            {
                iNextCol = 0;
                worksheet.Cells[iNextRow, iNextCol++].SetStringRight(buchung.Beleg1);
                // Every row shows the batch's DatumAngelegt date, not a date of the line itself.
                worksheet.Cells[iNextRow, iNextCol++].SetDate(header.DatumAngelegt.Date);
                worksheet.Cells[iNextRow, iNextCol++].SetInt(buchung.Kontonummer, true);

                worksheet.Cells[iNextRow, iNextCol++].SetDecimal2(buchung.BetragSoll);
                worksheet.Cells[iNextRow, iNextCol++].SetDecimal2(buchung.BetragHaben);

                worksheet.Cells[iNextRow, iNextCol++].SetStringLeft(buchung.Buchungstext);
                worksheet.Cells[iNextRow, iNextCol++].SetStringLeft(buchung.Kost1);
                worksheet.Cells[iNextRow, iNextCol++].SetStringLeft(buchung.Merkmal1);
                worksheet.Cells[iNextRow, iNextCol++].SetInt(laufendeNummer++, true);

                iNextRow++;
            }

            // One empty row separates the lines from the sum row, so iNextRow - 2 is the last data
            // row. With two lines, the data sits in rows 3 and 4 and the sums in row 6 cover rows
            // 3 to 4.
            iNextRow++;

            worksheet.Cells[iNextRow, 0].SetStringLeft("Summe:").SetBold();
            worksheet.Cells[iNextRow, 3].SetCurrencySum(3, 3, iNextRow - 2, 3, true).SetBold();
            worksheet.Cells[iNextRow, 4].SetCurrencySum(3, 4, iNextRow - 2, 4, true).SetBold();

            try
            {
                exdocument.Save(saveFileDialog.FileName, SaveOptions.XlsxDefault);

                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
                GlobalPages.DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        public global::Telerik.Windows.Data.RadObservableCollection<privoRo.Fibu.DataFibuBuchungsbelegSplitVorlauf> TableFibuVorlauf { get; set; }
    }
}
