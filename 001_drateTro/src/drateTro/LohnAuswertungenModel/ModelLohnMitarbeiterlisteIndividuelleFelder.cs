/*
 * Exports a spreadsheet of the individual personnel-file fields of each employee for a given key
 * date. Export first calls LadeDaten, which loads the payroll client with its employees and then
 * all individual field definitions and values from the web API. ErzeugeExcel then builds a GemBox
 * workbook with three fixed columns for number, surname and first name, followed by one column per
 * field definition. Employees are linked across two lists: a payroll employee's Mitarbeiternummer
 * is looked up among the session's employees, and that session employee's MandantMitarbeiterLfdNr
 * is what the field values refer to. BeginRefresh and EndRefresh are empty, so the export runs
 * directly on the caller.
 */
using GemBox.Spreadsheet;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAuswertungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Excel;
using privoRo.Lohn;
using privoRo.Session;
using System;
using System.Collections.Generic;
using int32 = System.Int32;

namespace drateTro.LohnAuswertungenModel
{
    public class ModelLohnMitarbeiterlisteIndividuelleFelder: IMyLohnAuswertungenModel
    {
        //---Properties----------------------------------------------------
        public MyLohnAuswertungenPage.eAction BackgroundAction { get; set; }
        public DataLohnAuswertungEinstellungen AktEinstellungen { get; set; }
        public DataLohnLuGMandant LohnLuGMandant { get; set; }              //der aktive Lohn-Mandant

        //---Eigene Daten---------------------------------------------------------
        private DataLohnPersonalakteIndividuelleFelder _individuelleFelder;
        /// <summary>
        /// Filled by LadeDaten with each payroll employee whose number is at least 1.
        /// Dictionary.Add throws on a repeated number, and Export reports that as a save error.
        /// </summary>
        private Dictionary<int, DataLohnLuGMitarbeiter> _dictMitarbeiter;    //key: Id in der Internet-Mandaten-Mitarbeiter-Lohn-Tabelle

        //---(ModelLohnMitarbeiterlisteIndividuelleFelder)-------------------------
        public ModelLohnMitarbeiterlisteIndividuelleFelder()
        {
            AktEinstellungen = new DataLohnAuswertungEinstellungen();
            LohnLuGMandant = new DataLohnLuGMandant();

            _dictMitarbeiter = new Dictionary<int, DataLohnLuGMitarbeiter>();
        }

        //---BeginRefresh()-------------------------------------------------
        public void BeginRefresh()
        {
        }

        //---EndRefresh()---------------------------------------------------
        public void EndRefresh()
        {
        }

        //---Export()-------------------------------------------------------
        public void Export(string dateiname, DateTime stichtag)
        {
            // Every failure ends in the same error dialog and no success message. This covers an
            // empty web API answer, a duplicate key and a file that can't be written.
            try
            {
                LadeDaten(stichtag);
                ErzeugeExcel(dateiname);
                MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        //---LadeDaten()-----------------------------------------------------------
        private void LadeDaten(DateTime stichtag)
        {
            // Cleared on each call so that repeated exports don't mix employees loaded for
            // different key dates.
            _dictMitarbeiter.Clear();

            var request = new LohnRequest();
            // The first request is scoped by the selected evaluation settings and the second by
            // the session's active client. Both use only the date part of stichtag.
            request.LohnAuswertungEinstellungenLfdNr = AktEinstellungen.PrimaryKey;
            request.DatumVon = stichtag.Date;

            LohnResult result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterStammdaten, request);
            // On an empty result the method throws, so no data from a previous export is written.
            if (result == null || result.LohnMandant == null)
                throw new InvalidOperationException("SelectAllMitarbeiterStammdaten returned no data.");

            // CopyFrom fills the existing LohnLuGMandant object, whose employees ErzeugeExcel
            // later iterates.
            LohnLuGMandant.CopyFrom(result.LohnMandant);
            foreach (DataLohnLuGMitarbeiter mitarbeiter in LohnLuGMandant.Mitarbeiter.Values)
            {
                if (mitarbeiter.InternetMandantLohnMitarbeiterLfdNr >= 1)       //Ignoriere den Fall 0
                {
                    _dictMitarbeiter.Add(mitarbeiter.InternetMandantLohnMitarbeiterLfdNr, mitarbeiter);
                }
            }

            request = new LohnRequest();
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.DatumVon = stichtag.Date;
            result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnPersonalakteIndividuelleFelderAlleMitarbeiter, request);
            // Null when the call returns nothing, and ErzeugeExcel then throws and writes no file.
            _individuelleFelder = result?.LohnPersonalakteIndividuelleFelder;
        }

        //---ErzeugeExcel()--------------------------------------------------------
        private void ErzeugeExcel(string dateiname)
        {
            // Row 0 holds the headers, so data starts at row 1. Column 3 is the first column after
            // the fixed number, surname and first-name columns.
            int row = 1;
            int column = 3;
            var iGvMitarbeiter = new Dictionary<int, int>();        //Key: Mitarbeiter-Nummer, Value: Mitarbeiter-Guv-LfdNr

            //Sanity-Check
            if (_individuelleFelder == null)
                throw new InvalidOperationException("SelectLohnPersonalakteIndividuelleFelderAlleMitarbeiter returned no data.");

            //...suche die GV-Mitarbeiter-Nummer und die GV-Mitarbeiter-LfdNr
            foreach (SessionDataMandantMitarbeiter mitarbeiter in MySession.AktMandant.Mitarbeiter)
            {
                // The first session employee with a given number wins. Later entries with the same
                // number are skipped.
                if (!iGvMitarbeiter.ContainsKey(mitarbeiter.Mitarbeiternummer))
                {
                    iGvMitarbeiter.Add(mitarbeiter.Mitarbeiternummer, mitarbeiter.MandantMitarbeiterLfdNr);
                }
            }

            var excel = new ExcelFile();
            ExcelWorksheet worksheet = excel.AddWorksheet("");
            worksheet.SetMargins(0.4, 0.4, 0.6, 0.6, false);
            worksheet.PrintOptions.PrintGridlines = true;
            // Repeats the first row, the header, at the top of every printed page.
            worksheet.NamedRanges.SetPrintTitles(worksheet.Rows[0], 1);

            // Widths are in GemBox units of 1/256 of a character width, so 2000 is roughly eight
            // characters.
            worksheet.Columns[0].Width = 2000;      //Mitarbeiter-Nr
            worksheet.Columns[1].Width = 8000;      //Name
            worksheet.Columns[2].Width = 8000;      //Vorname

            worksheet.Cells[0, 0].SetCultureRight("GlobalHeader-MitarNr").SetBold();
            worksheet.Cells[0, 1].SetCultureLeft("GlobalHeader-Name").SetBold();
            worksheet.Cells[0, 2].SetCultureLeft("GlobalHeader-Vorname").SetBold();

            //Individuelle Felder als Spalten-Überschriften...
            foreach (DataLohnPersonalakteIndividuellesFeld feld in _individuelleFelder.Felder.Values)
            {
                // Kost, Bearbeitungshinweis, Auswahl and Wert2 fields get no header, but column is
                // still incremented for them. Each field therefore keeps a fixed position, and
                // fields of those types leave an empty column.
                switch (feld.Einheit)
                {
                    case privoRo.Global.MyGlobalEnums.eEinheit.Kost:
                    case privoRo.Global.MyGlobalEnums.eEinheit.Bearbeitungshinweis:
                    case privoRo.Global.MyGlobalEnums.eEinheit.Auswahl:
                    case privoRo.Global.MyGlobalEnums.eEinheit.Wert2:
                        break;
                    case privoRo.Global.MyGlobalEnums.eEinheit.Anzahl:
                        worksheet.Columns[column].Width = 3500;
                        worksheet.Cells[0, column].SetStringRight(feld.Bezeichnung).SetBold();
                        break;
                    case privoRo.Global.MyGlobalEnums.eEinheit.Betrag:
                        worksheet.Columns[column].Width = 3500;
                        worksheet.Cells[0, column].SetStringRight(feld.Bezeichnung).SetBold();
                        break;
                    case privoRo.Global.MyGlobalEnums.eEinheit.Datum:
                        worksheet.Columns[column].Width = 4000;
                        worksheet.Cells[0, column].SetStringRight(feld.Bezeichnung).SetBold();
                        break;
                    case privoRo.Global.MyGlobalEnums.eEinheit.DatumFristenueberwachung:
                        worksheet.Columns[column].Width = 4000;
                        worksheet.Cells[0, column].SetStringRight(feld.Bezeichnung).SetBold();
                        break;
                    case privoRo.Global.MyGlobalEnums.eEinheit.JaNein:
                        worksheet.Columns[column].Width = 3000;
                        worksheet.Cells[0, column].SetStringCenter(feld.Bezeichnung).SetBold();
                        break;
                    case privoRo.Global.MyGlobalEnums.eEinheit.Text:
                        worksheet.Columns[column].Width = 5000;
                        worksheet.Cells[0, column].SetStringLeft(feld.Bezeichnung).SetBold();
                        break;
                }
                column++;
            }

            //...die Daten der individuellen Felder
            foreach (DataLohnLuGMitarbeiter lohnMitarbeiter in LohnLuGMandant.Mitarbeiter.Values)
            {
                // Payroll employees whose number has no match among the session employees are left
                // out of the sheet.
                if (iGvMitarbeiter.ContainsKey(lohnMitarbeiter.Mitarbeiternummer))
                {
                    int mitarbeiterlLfdNrGv = iGvMitarbeiter[lohnMitarbeiter.Mitarbeiternummer];        //LfdNr des Gv-Mitarbeiters

                    bool anyData = false;
                    // All values are scanned for each employee, and all fields for each matching
                    // value, so the work grows with employees times values times fields.
                    foreach (DataLohnMonatsdatenVorerfassungWert wert in _individuelleFelder.Werte.Values)
                    {
                        if (wert.InternetMandantMitarbeiterLfdNr == mitarbeiterlLfdNrGv)
                        {
                            // column is reset for every value and advanced for every field in the
                            // same order as the header loop, so each value lands under its field's
                            // header. Example: fields Text, Kost and Betrag get columns 3, 4 and
                            // 5. A Betrag value passes two non-matching fields and is written at
                            // 5.
                            column = 3;
                            foreach (DataLohnPersonalakteIndividuellesFeld feld in _individuelleFelder.Felder.Values)
                            {
                                if (feld.Id == wert.IdFeld)
                                {
                                    switch (feld.Einheit)
                                    {
                                        case privoRo.Global.MyGlobalEnums.eEinheit.Kost:
                                        case privoRo.Global.MyGlobalEnums.eEinheit.Bearbeitungshinweis:
                                        case privoRo.Global.MyGlobalEnums.eEinheit.Auswahl:
                                        case privoRo.Global.MyGlobalEnums.eEinheit.Wert2:
                                            break;
                                        case privoRo.Global.MyGlobalEnums.eEinheit.Anzahl:
                                            worksheet.Cells[row, column].SetDecimal0(wert.WertDecimal);
                                            // Zero is still written to the cell but doesn't count
                                            // as data.
                                            if (Math.Abs(wert.WertDecimal) > 0m) anyData = true;
                                            break;
                                        case privoRo.Global.MyGlobalEnums.eEinheit.Betrag:
                                            worksheet.Cells[row, column].SetCurrency(wert.WertDecimal);
                                            if (Math.Abs(wert.WertDecimal) > 0m) anyData = true;
                                            break;
                                        case privoRo.Global.MyGlobalEnums.eEinheit.Datum:
                                            worksheet.Cells[row, column].SetDate(wert.WertDateTime);
                                            // A date counts as data only when it differs from
                                            // DateTime.MinValue.
                                            if (wert != null && wert.WertDateTime != null && wert.WertDateTime != DateTime.MinValue) anyData = true;
                                            break;
                                        case privoRo.Global.MyGlobalEnums.eEinheit.DatumFristenueberwachung:
                                            worksheet.Cells[row, column].SetDate(wert.WertDateTime);
                                            if (wert != null && wert.WertDateTime != null && wert.WertDateTime != DateTime.MinValue) anyData = true;
                                            break;
                                        case privoRo.Global.MyGlobalEnums.eEinheit.JaNein:
                                            // Yes is shown as x and no as an empty cell.
                                            worksheet.Cells[row, column].SetStringCenter(wert.WertBool ? "x" : "");
                                            if (wert.WertBool) anyData = true;
                                            break;
                                        case privoRo.Global.MyGlobalEnums.eEinheit.Text:
                                            worksheet.Cells[row, column].SetStringLeft(wert.WertString);
                                            if (!String.IsNullOrWhiteSpace(wert.WertString)) anyData = true;
                                            break;
                                    }
                                }
                                column++;
                            }
                        }
                    }

                    // Number and names are written, and row advances, only for employees with at
                    // least one non-empty value. Otherwise the next employee writes its values
                    // into the same row.
                    if (anyData)
                    {
                        // SetInt takes a decimal, hence the cast of the employee number.
                        worksheet.Cells[row, 0].SetInt((decimal)lohnMitarbeiter.Mitarbeiternummer, true);
                        worksheet.Cells[row, 1].SetStringLeft(lohnMitarbeiter.Familienname);
                        worksheet.Cells[row, 2].SetStringLeft(lohnMitarbeiter.Vorname);
                        row++;
                    }
                }
            }

            // GemBox picks the file format from the extension of dateiname.
            excel.Save(dateiname);
        }
    }
}
