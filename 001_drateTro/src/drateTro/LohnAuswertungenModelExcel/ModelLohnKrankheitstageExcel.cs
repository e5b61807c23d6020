using System.Collections.Generic;
using System.Linq;
using GemBox.Spreadsheet;
using drateTro.Global;
using privoRo.Excel;
using privoRo.Lohn;

namespace drateTro.LohnAuswertungenModelExcel
{
    /// <summary>
    /// Builds the absence-days sheet: the shared number, name and grouping columns, target hours
    /// and days, then days and hours for each absence code found in the rows, then the totals.
    /// </summary>
    public class ModelLohnKrankheitstageExcel : ModelLohnExcelBase
    {
        /// <summary>
        /// Short names of the absence codes that get their own columns, in sorted order.
        /// </summary>
        private List<string> _ausfallschluessel = new List<string>();

        /// <summary>
        /// Collects the absence codes of all rows; must run before ExportGruppiert, so that every
        /// sheet of a grouped export has the same columns.
        /// </summary>
        public void InitAusfallschluessel()
        {
            _ausfallschluessel = TableMitarbeiter.OfType<DataLohnLuGMitarbeiterAusfallschluessel>()
                .SelectMany(m => m.DictAusfalltage.Keys.Concat(m.DictAusfallstunden.Keys))
                .Distinct()
                .OrderBy(k => k)
                .ToList();
        }

        protected override void ExportExcelWorksheetGruppiert(ExcelWorksheet ws, IEnumerable<ITableLohnGruppierung> liste)
        {
            int nRows = 0;
            string tage = MyGlobal.GetTranslation("GlobalHeader-Tage");

            ws.SetMargins(0.4, 0.4, 0.6, 0.6, false);

            int nColumn = 0;
            ExcelDefineColumns(ws, eColumns.NummerName, ref nColumn);
            ExcelDefineColumns(ws, eColumns.Gruppierung, ref nColumn);
            ws.Columns[nColumn++].Width = 4000;  // Sollstunden
            ws.Columns[nColumn++].Width = 4000;  // Solltage
            foreach (var unused in _ausfallschluessel)
            {
                ws.Columns[nColumn++].Width = 4000;  // Tage
                ws.Columns[nColumn++].Width = 4000;  // Stunden
            }
            ws.Columns[nColumn++].Width = 4000;  // Ausfalltage
            ws.Columns[nColumn++].Width = 4000;  // Ausfallstunden

            // Two header rows: the absence code above its day and hour columns, the units below.
            nColumn = 0;
            ExcelColumnHeaders(ws, eColumns.NummerName, nRows + 1, ref nColumn);
            ExcelColumnHeaders(ws, eColumns.Gruppierung, nRows + 1, ref nColumn);
            ws.Cells[nRows + 1, nColumn++].SetCultureRight("GlobalHeader-SollStunden").SetBold();
            ws.Cells[nRows + 1, nColumn++].SetCultureRight("GlobalHeader-SollTage").SetBold();
            foreach (var kurzname in _ausfallschluessel)
            {
                ws.Cells[nRows, nColumn].SetStringRight(kurzname).SetBold();
                ws.Cells[nRows + 1, nColumn++].SetCultureRight("GlobalHeader-Ausfalltage").SetBold();
                ws.Cells[nRows + 1, nColumn++].SetCultureRight("GlobalHeader-Ausfallstunden").SetBold();
            }
            ws.Cells[nRows + 1, nColumn++].SetCultureRight("GlobalHeader-Ausfalltage").SetBold();
            ws.Cells[nRows + 1, nColumn++].SetCultureRight("GlobalHeader-Ausfallstunden").SetBold();
            nRows += 2;

            foreach (ITableLohnGruppierung gruppe in liste)
            {
                DataLohnLuGMitarbeiterAusfallschluessel row = gruppe as DataLohnLuGMitarbeiterAusfallschluessel;
                nColumn = 0;
                ExcelColumnValues(ws, eColumns.NummerName, nRows, ref nColumn, row);
                ExcelColumnValues(ws, eColumns.Gruppierung, nRows, ref nColumn, row);

                ws.Cells[nRows, nColumn++].SetTime2(row.SollStunden, false);
                ws.Cells[nRows, nColumn++].SetDecimal2Unit(row.SollTage, tage, false);
                foreach (var kurzname in _ausfallschluessel)
                {
                    row.DictAusfalltage.TryGetValue(kurzname, out decimal ausfalltage);
                    row.DictAusfallstunden.TryGetValue(kurzname, out decimal ausfallstunden);
                    ws.Cells[nRows, nColumn++].SetDecimal2Unit(ausfalltage, tage, false);
                    ws.Cells[nRows, nColumn++].SetTime2(ausfallstunden, false);
                }
                ws.Cells[nRows, nColumn++].SetDecimal2Unit(row.Ausfalltage, tage, false);
                ws.Cells[nRows, nColumn++].SetTime2(row.Ausfallstunden, false);
                nRows++;
            }
        }
    }
}
