/*
 * Writes a vacation-days summary to an Excel worksheet: one header row, then one row per employee
 * with target hours and target days, plus vacation taken, carried over, entitled and remaining.
 * Widths, headers and values are set in three passes in the same column order. One nColumn counter
 * is shared across them; the base-class helpers advance it for the number/name and grouping
 * blocks, and it is reset to zero before each pass. Unlike the employee list, all seven vacation
 * columns are always present.
 */
using System.Collections.Generic;
using GemBox.Spreadsheet;
using drateTro.Global;
using privoRo.Excel;
using privoRo.Lohn;

namespace drateTro.LohnAuswertungenModelExcel
{
    public class ModelLohnUrlaubstageExcel : ModelLohnExcelBase
    {
        protected override void ExportExcelWorksheetGruppiert( ExcelWorksheet ws, IEnumerable<ITableLohnGruppierung> liste )
        {
            int nRows = 0;
            // The translated unit for days is looked up once and reused as the suffix on all six
            // day columns of every row.
            string tage = MyGlobal.GetTranslation( "GlobalHeader-Tage" );

            ws.SetMargins( 0.4, 0.4, 0.6, 0.6 );

            int nColumn = 0;
            ExcelDefineColumns( ws, eColumns.NummerName, ref nColumn );
            ExcelDefineColumns( ws, eColumns.Gruppierung, ref nColumn );
            // The seven fixed columns share one width and come after both base-class blocks.
            ws.Columns[nColumn++].Width = 4000;  // Sollstunden
            ws.Columns[nColumn++].Width = 4000;  // Solltage
            ws.Columns[nColumn++].Width = 4000;  // Urlaub genommen Zeitraum
            ws.Columns[nColumn++].Width = 4000;  // Urlaubsanspruch Vorjahr
            ws.Columns[nColumn++].Width = 4000;  // Urlaubsanspruch
            ws.Columns[nColumn++].Width = 4000;  // Urlaub genommen Jahr
            ws.Columns[nColumn++].Width = 4000;  // Resturlaub

            nColumn = 0;
            ExcelColumnHeaders( ws, eColumns.NummerName, nRows, ref nColumn );
            ExcelColumnHeaders( ws, eColumns.Gruppierung, nRows, ref nColumn );
            ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-SollStunden" ).SetBold();
            ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-SollTage" ).SetBold();
            ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-UrlaubGenommenZeitraum" ).SetBold();
            ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-UrlaubAnspruchVorjahr" ).SetBold();
            ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-UrlaubAnspruch" ).SetBold();
            ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-UrlaubGenommenJahr" ).SetBold();
            ws.Cells[nRows, nColumn++].SetCultureRight( "GlobalHeader-UrlaubRest" ).SetBold();
            nRows++;

            foreach ( ITableLohnGruppierung gruppe in liste )
            {
                // Each item must be a DataLohnAbwesendheitZeile: for any other type the as-cast
                // yields null and the member accesses below throw.
                DataLohnAbwesendheitZeile row = gruppe as DataLohnAbwesendheitZeile;
                nColumn = 0;
                ExcelColumnValues( ws, eColumns.NummerName, nRows, ref nColumn, row );
                ExcelColumnValues( ws, eColumns.Gruppierung, nRows, ref nColumn, row );

                // Target hours use the time format, while the six day counts that follow are
                // decimals with the translated day unit.
                ws.Cells[nRows, nColumn++].SetTime2( row.SollStunden, false );
                ws.Cells[nRows, nColumn++].SetDecimal2Unit( row.SollTage, tage, false );
                ws.Cells[nRows, nColumn++].SetDecimal2Unit( row.UrlaubstageGenommenMonat, tage, false );
                ws.Cells[nRows, nColumn++].SetDecimal2Unit( row.UrlaubsanspruchVorjahr, tage, false );
                ws.Cells[nRows, nColumn++].SetDecimal2Unit( row.UrlaubsanspruchLaufendesJahr, tage, false );
                ws.Cells[nRows, nColumn++].SetDecimal2Unit( row.UrlaubstageGenommenJahr, tage, false );
                ws.Cells[nRows, nColumn++].SetDecimal2Unit( row.UrlaubstageRest, tage, false );
                nRows++;
            }
        }
    }
}
