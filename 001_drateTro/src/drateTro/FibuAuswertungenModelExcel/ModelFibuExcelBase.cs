/*
 * Builds an Excel workbook with a single worksheet that lists TableDokumente as an account sheet.
 * ExportKontenblatt writes a translated title, sets column widths, writes a bold header row and
 * then one row per document with date, accounts, names, references, remark and amount.
 * GetUeberschrift supplies titles, from a translation key or from the settings. TableDokumente
 * must be filled before export.
 */
using drateTro.Global;
using privoRo.Dms;
using privoRo.Excel;
using privoRo.Fibu;
using privoRo.Global;
using GemBox.Spreadsheet;
using System.Collections.Generic;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.FibuAuswertungenModelExcel
{
    public class ModelFibuExcelBase
    {
        // Globale Variablen ////////////////////////////
        public List<DataDmsDocumentKurzform>  TableDokumente;

        // Kontenblatt ////////////////////////////
        public ExcelFile ExportKontenblatt()
        {
            ExcelFile      ef = new ExcelFile();
            ExcelWorksheet ws = ef.AddWorksheet("");
            // Chooses one Betrag column over separate Soll and Haben columns; header and data rows
            // test the same flag so their columns line up.
            bool           isOneColumn = true;
            int            row = 0;

            ws.SetMargins(0.4, 0.4, 0.6, 0.6, true);

            // Title in row 0, then row is advanced once more, so the header lands in row 2 and the
            // first document in row 3.
            ws.Cells[row++, 0].SetHeaderLeft(GetUeberschrift("GlobalHeader-Kontenblatt"));
            row++;

            // GemBox column widths are in 1/256 of a character width, so 4000 is about 15.6
            // characters and 10000 about 39.
            ws.Columns[ 0].Width  = 4000;   // Datum
            ws.Columns[ 1].Width  = 3000;   // Konto
            ws.Columns[ 2].Width  = 8000;   // Bezeichnung
            ws.Columns[ 3].Width  = 3000;   // Gegenkonto
            ws.Columns[ 4].Width  = 8000;   // Bezeichnung
            ws.Columns[ 5].Width  = 3500;   // Rechnungsn
            ws.Columns[ 6].Width  = 3500;   // Kost-Ort
            ws.Columns[ 7].Width  =10000;   // Bemerkung
            ws.Columns[ 8].Width  = 3500;   // Betrag oder Soll
            ws.Columns[ 9].Width  = 3500;   // Haben

            ws.Cells[row, 0].SetCultureRight("GlobalHeader-Datum").SetBold();
            ws.Cells[row, 1].SetCultureRight("GlobalHeader-Konto").SetBold();
            ws.Cells[row, 2].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
            ws.Cells[row, 3].SetCultureRight("GlobalHeader-Gegenkonto").SetBold();
            ws.Cells[row, 4].SetCultureLeft("GlobalHeader-Bezeichnung").SetBold();
            ws.Cells[row, 5].SetCultureRight("GlobalHeader-RechnungsNr").SetBold();
            ws.Cells[row, 6].SetCultureRight("GlobalHeader-Kost1").SetBold();
            ws.Cells[row, 7].SetCultureLeft("GlobalHeader-Bemerkung").SetBold();
            if (isOneColumn)
            { 
                ws.Cells[row, 8].SetCultureRight("GlobalHeader-Betrag").SetBold();
            }
            else
            {
                ws.Cells[row, 8].SetCultureRight("GlobalHeader-Soll").SetBold();
                ws.Cells[row, 9].SetCultureRight("GlobalHeader-Haben").SetBold();
            }
            row++;

            // Documents keep the list's order; an empty list gives a sheet with only the title and
            // header.
            foreach (DataDmsDocumentKurzform rechnung in TableDokumente)
            {
                ws.Cells[row, 0].SetDate(rechnung.DatumBeleg);
                ws.Cells[row, 1].SetInt(rechnung.Kontonummer, true);
                ws.Cells[row, 2].SetStringLeft(rechnung.Kontoname);
                ws.Cells[row, 3].SetInt(rechnung.Gegenkontonummer, true);
                ws.Cells[row, 4].SetStringLeft(rechnung.Gegenkontoname);
                ws.Cells[row, 5].SetStringRight(rechnung.Beleg1);
                ws.Cells[row, 6].SetStringRight(rechnung.Kost1);
                ws.Cells[row, 7].SetStringLeft(rechnung.Bemerkung);
                if (isOneColumn)
                {
                    ws.Cells[row, 8].SetCurrency(rechnung.FibuBetrag, true);
                }
                else
                { 
                    ws.Cells[row, 8].SetCurrency(rechnung.FibuBetragSoll, false);
                    ws.Cells[row, 9].SetCurrency(rechnung.FibuBetragHaben, false);
                }
                row++;
            }
            return ef;
        }

        /// <summary>
        /// A key returns its translation; without a key the settings' BezeichnungGlobal is used,
        /// which needs AktEinstellungen to be set.
        /// </summary>
        protected string GetUeberschrift(string key = null)
        {
            if (key != null)
            {
                return MyGlobal.GetTranslation(key);
            }
            return AktEinstellungen.BezeichnungGlobal;
        }

        // Einstellungen ////////////////////////////
        public DataFibuAuswertungEinstellungen AktEinstellungen { get; set; }
    }
}
