/*
 * Turns finance evaluation data already loaded into the model into GemBox spreadsheets, one
 * worksheet per call. Each export follows the same steps: it creates a new workbook, sets margins,
 * writes a title from GetUeberschrift in the first row, leaves the second row empty, sets column
 * widths, writes a bold header row, and then writes one row per item of its source list. The
 * source lists (TableDokumente from the base class, TableMain, TableDetails) and AktEinstellungen
 * must be set before an export is called. The workbook is returned unsaved for the caller to store
 * or send.
 */
using privoRo.Excel;
using GemBox.Spreadsheet;
using drateTro.Global;
using drateTro.FibuAuswertungenModel;
using System.Collections.Generic;
using privoRo.Dms;
using privoRo.Global;
using privoRo.DatevReweData;
using static privoRo.Excel.MySpreadsheetExtensions;

namespace drateTro.FibuAuswertungenModelExcel
{
    public class ModelFibuAbgleichBarcodeKost2Excel : ModelFibuExcelBase
    {
        /// <summary>
        /// Lists booking documents from TableDokumente, one row each, in the column order of the
        /// header row.
        /// </summary>
        public ExcelFile ExportBuchungen()
        {
            ExcelFile ef = new ExcelFile();

            ExcelWorksheet ws = ef.AddWorksheet(); // Tabellenblatt automatisch benennen

            int row = 0;
            ws.SetMargins(0.4, 0.4, 0.6, 0.6, true);
            // The post-increment writes the title to row 0 and the following row++ skips row 1, so
            // headers land in row 2 and data starts in row 3.
            ws.Cells[row++, 0].SetHeaderLeft(GetUeberschrift("GlobalHeader-AbgleichBarcodes"));
            row++;

            // GemBox column widths are in 1/256 of a character width, so 1500 is about 6
            // characters and 10000 about 39.
            ws.Columns[0].Width = 1500;
            ws.Columns[1].Width = 3500;
            ws.Columns[2].Width = 4000;
            ws.Columns[3].Width = 3000;
            ws.Columns[4].Width = 8000;
            ws.Columns[5].Width = 3000;
            ws.Columns[6].Width = 8000;
            ws.Columns[7].Width = 3500;
            ws.Columns[8].Width = 3500;
            ws.Columns[9].Width = 10000;
            ws.Columns[10].Width = 3500;
            ws.Columns[11].Width = 3500;

            ws.Cells[row, 0].SetCultureCenter("GlobalHeader-Pdf").SetBold();
            ws.Cells[row, 1].SetCultureRight("GlobalHeader-Kost2").SetBold();
            ws.Cells[row, 2].SetCultureRight("GlobalHeader-Datum").SetBold();
            ws.Cells[row, 3].SetCultureRight("GlobalHeader-Konto").SetBold();
            ws.Cells[row, 4].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
            ws.Cells[row, 5].SetCultureRight("GlobalHeader-Gegenkonto").SetBold();
            ws.Cells[row, 6].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
            ws.Cells[row, 7].SetCultureRight("GlobalHeader-RechnungsNr").SetBold();
            ws.Cells[row, 8].SetCultureRight("GlobalHeader-Kost1").SetBold();
            ws.Cells[row, 9].SetCultureLeft("GlobalHeader-Bemerkung").SetBold();
            ws.Cells[row, 10].SetCultureRight("GlobalHeader-Betrag").SetBold();

            row++;
            foreach (DataDmsDocumentKurzform d in TableDokumente)
            {
                // Writes "x" for a document whose Id is not Guid.Empty. A document with the empty
                // Guid gets an empty string, so the Pdf column stays blank.
                ws.Cells[row, 0].SetStringCenter(d.Id == System.Guid.Empty ? "" :"x");

                ws.Cells[row, 1].SetStringRight(d.Kost2);
                ws.Cells[row, 2].SetDate(d.DatumBeleg);
                // Account numbers are written as integers, not text, so the spreadsheet can sort
                // and filter them as numbers.
                ws.Cells[row, 3].SetInt(d.Kontonummer);
                ws.Cells[row, 4].SetStringLeft(d.Kontoname);
                ws.Cells[row, 5].SetInt(d.Gegenkontonummer);
                ws.Cells[row, 6].SetStringLeft(d.Gegenkontoname);
                ws.Cells[row, 7].SetStringRight(d.Beleg1);
                ws.Cells[row, 8].SetStringRight(d.Kost1);
                ws.Cells[row, 9].SetStringLeft(d.Bemerkung);
                // Each data row fills columns 0 to 10, matching the header row one to one.
                ws.Cells[row, 10].SetCurrency(d.FibuBetrag);

                row++;
            }

            return ef;
        }
    }

    /// <summary>
    /// Builds two comparison sheets. Each compares the period given by AktEinstellungen.DatumVon
    /// with the same month one year earlier, for both month values and year-to-date values.
    /// </summary>
    public class ModelFibuAllelorExcel : ModelFibuExcelBase
    {
        /// <summary>
        /// Source rows for ExportWertenachweis, mixing plain lines and detail entries that are told
        /// apart by Art.
        /// </summary>
        public List<DataFibuAuswertungAllelorZeile> TableDetails;

        public ExcelFile ExportAllelor()
        {
            ExcelFile ef = new ExcelFile();

            ExcelWorksheet ws = ef.AddWorksheet(); // Tabellenblatt automatisch benennen

            int row = 0;
            ws.SetMargins(0.4, 0.4, 0.6, 0.6, true);
            ws.Cells[row, 0].SetHeaderLeft(GetUeberschrift("GlobalHeader-Allelor"));
            // Same layout as the bookings export: title in row 0, row 1 empty, headers in row 2.
            row += 2;

            ws.Columns[0].Width = 3000;
            ws.Columns[1].Width = 10000;
            ws.Columns[2].Width = 4500;
            ws.Columns[3].Width = 4500;
            ws.Columns[4].Width = 4500;
            ws.Columns[5].Width = 4500;
            ws.Columns[6].Width = 4500;
            ws.Columns[7].Width = 4500;


            ws.Cells[row, 0].SetCultureRight("GlobalHeader-Zeile").SetBold();
            ws.Cells[row, 1].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
            // Column 2 shows DatumVon as a short month and year. Column 3 shows the first day of
            // that month one year back, so month M of year Y is compared with month M of year Y−1.
            // Columns 5 and 6 repeat this in year format.
            ws.Cells[row, 2].SetDate(AktEinstellungen.DatumVon, eDateFormat.MonatJahrKurz).SetBold();
            ws.Cells[row, 3].SetDate(AktEinstellungen.DatumVon.BeginOfMonth().AddYears(-1), eDateFormat.MonatJahrKurz).SetBold();
            ws.Cells[row, 4].SetCultureRight("GlobalHeader-Veraenderung").SetBold();
            ws.Cells[row, 5].SetDate(AktEinstellungen.DatumVon, eDateFormat.Jahr).SetBold();
            ws.Cells[row, 6].SetDate(AktEinstellungen.DatumVon.BeginOfMonth().AddYears(-1), eDateFormat.Jahr).SetBold();
            ws.Cells[row, 7].SetCultureRight("GlobalHeader-Veraenderung").SetBold();
            row++;

            // One row per aggregation line: number, name, then current, prior-year and change
            // values, first for the month and then for the year-to-date.
            foreach (DataAggregationZeile d in TableMain)
            {
                ws.Cells[row, 0].SetInt(d.Nummer);
                ws.Cells[row, 1].SetStringLeft(d.Name);
                ws.Cells[row, 2].SetCurrency(d.MVZSaldo, false);
                ws.Cells[row, 3].SetCurrency(d.MVZSaldoVorjahr, false);
                ws.Cells[row, 4].SetCurrency(d.MVZDelta, false);
                ws.Cells[row, 5].SetCurrency(d.JVZSaldo, false);
                ws.Cells[row, 6].SetCurrency(d.JVZSaldoVorjahr, false);
                ws.Cells[row, 7].SetCurrency(d.JVZDelta, false);
                row++;
            }

            return ef;
        }

        public ExcelFile ExportWertenachweis()
        {
            ExcelFile ef = new ExcelFile();

            ExcelWorksheet ws = ef.AddWorksheet(); // Tabellenblatt automatisch benennen

            int row = 0;
            ws.SetMargins(0.4, 0.4, 0.6, 0.6, true);
            ws.Cells[row, 0].SetHeaderLeft(GetUeberschrift("GlobalHeader-Wertenachweis"));
            row += 2;

            ws.Columns[0].Width = 2000;
            ws.Columns[1].Width = 12000;
            ws.Columns[2].Width = 4500;
            ws.Columns[3].Width = 4500;
            ws.Columns[4].Width = 4500;
            ws.Columns[5].Width = 4500;
            ws.Columns[6].Width = 4500;
            ws.Columns[7].Width = 4500;

            // Header cells use blue bold instead of plain bold. Column 1 gets no heading here,
            // although data rows write names into it.
            ws.Cells[row, 0].SetCultureLeft("GlobalHeader-Bezeichnung").SetBoldBlue();
            ws.Cells[row, 2].SetDate(AktEinstellungen.DatumVon, eDateFormat.MonatJahrKurz).SetBoldBlue();
            ws.Cells[row, 3].SetDate(AktEinstellungen.DatumVon.BeginOfMonth().AddYears(-1), eDateFormat.MonatJahrKurz).SetBoldBlue();
            ws.Cells[row, 4].SetCultureRight("GlobalHeader-Veraenderung").SetBoldBlue();
            ws.Cells[row, 5].SetDate(AktEinstellungen.DatumVon, eDateFormat.Jahr).SetBoldBlue();
            ws.Cells[row, 6].SetDate(AktEinstellungen.DatumVon.BeginOfMonth().AddYears(-1), eDateFormat.Jahr).SetBoldBlue();
            ws.Cells[row, 7].SetCultureRight("GlobalHeader-Veraenderung").SetBoldBlue();
            row++;
            foreach (DataFibuAuswertungAllelorZeile d in TableDetails)
            {
                // The comparison is exact and case-sensitive, so a null Art or any other value
                // goes to the else branch.
                if (d.Art == "Zeile")
                {
                    // A row with Art "Zeile" puts its number in column 0 and its name in column 1
                    // and prints all amounts in bold.
                    ws.Cells[row, 0].SetInt(d.Nummer);
                    ws.Cells[row, 1].SetStringLeft(d.Name);
                    ws.Cells[row, 2].SetCurrency(d.MvzJahr, false).SetBold();
                    ws.Cells[row, 3].SetCurrency(d.MvzVorjahr, false).SetBold();
                    ws.Cells[row, 4].SetCurrency(d.MvzDelta, false).SetBold();
                    ws.Cells[row, 5].SetCurrency(d.JvzJahr, false).SetBold();
                    ws.Cells[row, 6].SetCurrency(d.JvzVorjahr, false).SetBold();
                    ws.Cells[row, 7].SetCurrency(d.JvzDelta, false).SetBold();
                }
                else
                {
                    // Other rows leave column 0 empty and join number and name in column 1, e.g.
                    // Nummer 12 and Name "Umsatz" give "12 Umsatz", with amounts not in bold.
                    ws.Cells[row, 1].SetStringLeft(d.Nummer.ToString() + " " + d.Name);
                    ws.Cells[row, 2].SetCurrency(d.MvzJahr, false);
                    ws.Cells[row, 3].SetCurrency(d.MvzVorjahr, false);
                    ws.Cells[row, 4].SetCurrency(d.MvzDelta, false);
                    ws.Cells[row, 5].SetCurrency(d.JvzJahr, false);
                    ws.Cells[row, 6].SetCurrency(d.JvzVorjahr, false);
                    ws.Cells[row, 7].SetCurrency(d.JvzDelta, false);
                }
                row++;
            }

            return ef;
        }
        public string Titel { get; set; }
        /// <summary>
        /// Source rows for ExportAllelor. A null list makes the foreach throw, so it must be
        /// assigned first.
        /// </summary>
        public List<DataAggregationZeile> TableMain { get; set; }
    }
}
