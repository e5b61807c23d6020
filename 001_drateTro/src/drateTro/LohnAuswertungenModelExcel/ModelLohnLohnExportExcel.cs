/*
 * Writes a grouped wage-type export into one worksheet. The shared helpers from the base class lay
 * out the number, name and grouping columns, and this class appends six columns of its own. The
 * same order of calls is used for column widths, header cells and data rows, and nColumn is passed
 * by reference so that each helper continues where the previous one stopped. This is what keeps
 * headers and values aligned: a column added in one section must be added at the same place in the
 * other two.
 */
using System.Collections.Generic;
using GemBox.Spreadsheet;
using drateTro.Global;
using privoRo.Excel;
using privoRo.Lohn;

namespace drateTro.LohnAuswertungenModelExcel
{
    /// <summary>
    /// Builds the wage-type export sheet: the shared number, name and grouping columns, then one
    /// row per employee, month and wage type with hours, pieces and amount.
    /// </summary>
    public class ModelLohnLohnExportExcel : ModelLohnExcelBase
    {
        protected override void ExportExcelWorksheetGruppiert(ExcelWorksheet ws, IEnumerable<ITableLohnGruppierung> liste)
        {
            // Row index for writing. The header takes row 0 and the data starts at row 1.
            int nRows = 0;

            ws.SetMargins(0.4, 0.4, 0.6, 0.6, false);

            // The shared helpers advance nColumn past the columns they define, so the widths below
            // land after them.
            int nColumn = 0;
            ExcelDefineColumns(ws, eColumns.NummerName, ref nColumn);
            ExcelDefineColumns(ws, eColumns.Gruppierung, ref nColumn);
            ws.Columns[nColumn++].Width = 3500;  // Monat
            ws.Columns[nColumn++].Width = 2000;  // Lohnart
            ws.Columns[nColumn++].Width = 8000;  // Bezeichnung
            ws.Columns[nColumn++].Width = 4000;  // Stunden
            ws.Columns[nColumn++].Width = 4000;  // Stück
            ws.Columns[nColumn++].Width = 4000;  // Betrag

            // Reset so the header cells start again at the first column.
            nColumn = 0;
            ExcelColumnHeaders(ws, eColumns.NummerName, nRows, ref nColumn);
            ExcelColumnHeaders(ws, eColumns.Gruppierung, nRows, ref nColumn);
            // Header texts are looked up by key. Text columns are aligned left and numeric columns
            // right, matching the values below.
            ws.Cells[nRows, nColumn++].SetCultureLeft("GlobalHeader-Monat").SetBold();
            ws.Cells[nRows, nColumn++].SetCultureRight("GlobalHeader-Lohnart").SetBold();
            ws.Cells[nRows, nColumn++].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
            ws.Cells[nRows, nColumn++].SetCultureRight("GlobalHeader-Stunden").SetBold();
            ws.Cells[nRows, nColumn++].SetCultureRight("GlobalHeader-Stueck").SetBold();
            ws.Cells[nRows, nColumn++].SetCultureRight("GlobalHeader-Betrag").SetBold();
            // Moves past the header row to the first data row.
            nRows++;

            foreach (ITableLohnGruppierung gruppe in liste)
            {
                DataLohnExportLohnarten row = gruppe as DataLohnExportLohnarten;
                // Every row starts again at the first column and fills the shared columns through
                // the base helpers.
                nColumn = 0;
                ExcelColumnValues(ws, eColumns.NummerName, nRows, ref nColumn, row);
                ExcelColumnValues(ws, eColumns.Gruppierung, nRows, ref nColumn, row);

                // The assignment month is written as a date shown as MM.yyyy.
                ws.Cells[nRows, nColumn++].SetDate(row.Zuordnungsmonat, "MM.yyyy");
                ws.Cells[nRows, nColumn++].SetInt(row.LohnartNummer, true);
                ws.Cells[nRows, nColumn++].SetStringLeft(row.LohnartBezeichnungDeutsch);
                // Hours, pieces and amount fill the last three columns, in the same order as their
                // headers.
                ws.Cells[nRows, nColumn++].SetTime2(row.LohnartStunden, false);
                ws.Cells[nRows, nColumn++].SetDecimal2(row.LohnartStueck, false);
                ws.Cells[nRows, nColumn++].SetCurrency(row.LohnartBetrag, false);
                // One sheet row per list entry, in the order the list gives.
                nRows++;
            }
        }
    }
}
