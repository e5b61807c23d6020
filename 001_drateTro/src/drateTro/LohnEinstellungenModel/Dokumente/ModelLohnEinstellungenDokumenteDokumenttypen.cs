/*
 * Keeps the current client's list of document-type keyword entries and handles their loading,
 * creating, editing, deleting and Excel export and import through WebApiLohn commands. Loading
 * happens in two steps. BeginRefresh fetches into _result and initialises the access rights, then
 * EndRefresh copies those rows into the bound collection, so EndRefresh needs a prior BeginRefresh
 * with the same action. Changes go to the server one entry at a time. Deleting and importing
 * reload the child page through the parent page, while creating adds the returned entry locally
 * and selects it, and leaving the page saves the selected grid row.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Excel;
using privoRo.Lohn;
using GemBox.Spreadsheet;
using drateTro.Global;
using privoRo.Global;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.IO;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel.Dokumente

{
    public class ModelLohnEinstellungenDokumenteDokumenttypen : BindableBase
    {
        /// <summary>
        /// Initialised from the server result, but only when BeginRefresh runs with
        /// RefreshChildPage.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Carries the server result from BeginRefresh to EndRefresh and is cleared at the start of
        /// every BeginRefresh.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Dereferenced without a null check by OnImportExcel, NewStichwortPostart,
        /// DeleteStichwortPostart and OnPageExit, so it must be set before any of them runs.
        /// </summary>
        public PageLohnEinstellungenDokumenteDokumenttypen Parent { get; set; }

        //Stichwortpostart
        public RadObservableCollection<DataDmsLohnStichwortPostart> TableStichwortPostart { get; set; }

        public ModelLohnEinstellungenDokumenteDokumenttypen()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            TableStichwortPostart = new RadObservableCollection<DataDmsLohnStichwortPostart>();
        }

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Clearing first means any action other than RefreshChildPage leaves _result null
            // instead of keeping an earlier result.
            _result = null;
            if(action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest request = new LohnRequest();
                request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                // The request carries only the number of the session's active client.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllDmsLohnStichwortPostart,request);

                _zugriffsrechte.Init(_result);
            }

        }
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // The null-conditional access avoids an exception when _result is null; what
                // Replace does with a null argument depends on that extension.
                TableStichwortPostart.Replace(_result?.DmsLohnStichwortPostart);
            }
        }

        public void OnExportExcel()
        {
            //Save Excel
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Filter = "Dokumententypen (*.xlsx)|*.xlsx";
            saveFileDialog.FilterIndex = 0;
            saveFileDialog.CreatePrompt = false;
            // With this off, no confirmation is asked before a chosen existing file is written to.
            saveFileDialog.OverwritePrompt = false;
            saveFileDialog.CheckPathExists = true;
            saveFileDialog.DefaultExt = "xlsx";
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // ShowDialog returns a nullable bool and only an explicit false ends the export here.
            if (saveFileDialog.ShowDialog() == false) { return; }

            try
            {
                //Header
                ExcelFile workbook = new ExcelFile();
                ExcelWorksheet worksheet = workbook.AddWorksheet("");
                int rowCount = 0;
                List<DataCombobox<MyGlobalEnums.eSpecialFunction>> tabSonderfunktion = MyGlobalEnums.TableSonderfunktion;
                worksheet.SetMargins(0.4, 0.4, 0.6, 0.6);
                // Eight columns are sized to match the header row below, with narrow columns for
                // the number and the two flag columns and wide ones for the four language names.
                worksheet.Columns[0].Width = 2000;
                worksheet.Columns[1].Width = 13000;
                worksheet.Columns[2].Width = 13000;
                worksheet.Columns[3].Width = 13000;
                worksheet.Columns[4].Width = 13000;
                worksheet.Columns[5].Width = 2000;
                worksheet.Columns[6].Width = 2000;
                worksheet.Columns[7].Width = 7000;
                // Row 0 holds translated header texts looked up by key, and rowCount then moves to
                // 1 so data starts on the second row.
                worksheet.Cells[rowCount, 0].SetCultureRight("GlobalHeader-Nr").SetBold();
                worksheet.Cells[rowCount, 1].SetCultureLeft("GlobalHeader-BezeichnungDeutsch").SetBold();
                worksheet.Cells[rowCount, 2].SetCultureLeft("GlobalHeader-BezeichnungEnglisch").SetBold();
                worksheet.Cells[rowCount, 3].SetCultureLeft("GlobalHeader-BezeichnungPolnisch").SetBold();
                worksheet.Cells[rowCount, 4].SetCultureLeft("GlobalHeader-BezeichnungRumaenisch").SetBold();
                worksheet.Cells[rowCount, 5].SetCultureCenter("GlobalHeader-MitarNr").SetBold();
                worksheet.Cells[rowCount, 6].SetCultureCenter("GlobalHeader-FrageSteuerberater").SetBold();
                worksheet.Cells[rowCount, 7].SetCultureLeft("GlobalHeader-Sonderfunktion").SetBold();
                ++rowCount;

                //Daten
                foreach (DataDmsLohnStichwortPostart dmsLohnStichwortPostart in TableStichwortPostart)
                {
                    // The special function value is turned into display text by looking it up in
                    // the list read once before the loop.
                    string sonderfunktion = DataComboboxExtension<MyGlobalEnums.eSpecialFunction>.GetBezeichnungGlobal(tabSonderfunktion, dmsLohnStichwortPostart.SpecialFunction);

                    worksheet.Cells[rowCount, 0].SetInt(dmsLohnStichwortPostart.LohnPersonalakteStichwortPostartLfdNr);
                    worksheet.Cells[rowCount, 1].SetStringLeft(dmsLohnStichwortPostart.BezeichnungDeutsch);
                    worksheet.Cells[rowCount, 2].SetStringLeft(dmsLohnStichwortPostart.BezeichnungEnglisch);
                    worksheet.Cells[rowCount, 3].SetStringLeft(dmsLohnStichwortPostart.BezeichnungPolnisch);
                    worksheet.Cells[rowCount, 4].SetStringLeft(dmsLohnStichwortPostart.BezeichnungRumaenisch);
                    // Flags are written as "x" or an empty string, so only set flags show a mark
                    // in the sheet.
                    worksheet.Cells[rowCount, 5].SetStringCenter(dmsLohnStichwortPostart.IsMitMitarbeiternummer ? "x" : "");
                    worksheet.Cells[rowCount, 6].SetStringCenter(dmsLohnStichwortPostart.IsZugriffSteuerberater ? "x" : "");
                    worksheet.Cells[rowCount, 7].SetStringLeft(sonderfunktion);
                    ++rowCount;
                }
                // Any exception while building or saving is reported through DlgException, and
                // then the success alert is not shown.
                workbook.Save(saveFileDialog.FileName, SaveOptions.XlsxDefault);
                MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
            }
        }

        public void OnImportExcel()
        {
            //Sprache abfragen
            DlgSpracheAuswaehlen dlg = new();
            dlg.ShowDialog();
            // A result of standard is treated as no language chosen and ends the import before any
            // file is read.
            if (dlg.Sprache == privoRo.Global.MyGlobal.eSprache.standard) { return; }

            //OpenFileDialog
            OpenFileDialog fileDialog = new OpenFileDialog();
            fileDialog.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            // The suggested file name is the translated document types heading plus the xlsx
            // extension.
            fileDialog.FileName = MyGlobal.GetTranslation("GlobalHeader-Dokumenttypen") + ".xlsx";
            fileDialog.CheckFileExists = true;
            fileDialog.CheckPathExists = true;
            fileDialog.Multiselect = false;
            fileDialog.DefaultExt = "xlsx";
            fileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (fileDialog.ShowDialog() != true) { return; }

            try
            {
                //Import Übersetzungen
                byte[] excel= File.ReadAllBytes(fileDialog.FileName);
                LohnRequest request = new LohnRequest();
                request.Content = excel;
                request.Sprache = dlg.Sprache;
                WebApiLohn.Execute(LohnRequestXamarin.eCommand.ImportDmsLohnStichwortPostart, request);
            }
            catch (Exception ex)
            {

                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), ex);
            }
            // This runs after the try/catch whether or not it completed, and the reload that
            // follows shows the entries as the server now holds them.
            MyRadWindow.AlertAsync("GlobalHeader-UebersetzungenWurdenImportiert", false);
            //Ansicht aktualisieren
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        public void NewStichwortPostart()
        {
            // An empty entry is sent for insertion, and the server's first returned row is copied
            // back into this same object so it gets its key.
            DataDmsLohnStichwortPostart stichwortPostart = new DataDmsLohnStichwortPostart();
            LohnRequest request = new LohnRequest();
            request.DmsLohnStichwortPostart = stichwortPostart;
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertDmsLohnStichwortPostart, request);
            stichwortPostart.CopyFrom(result?.DmsLohnStichwortPostart?.FirstOrDefault());
            // A key below 1 is taken as a failed insert, so nothing is added to the list or
            // selected.
            if (stichwortPostart.LohnPersonalakteStichwortPostartLfdNr < 1) return;
            TableStichwortPostart.Add(stichwortPostart);

            // Selecting the new row lets the user edit it right away in the grid.
            Parent.GridStichworte.SelectedItem = stichwortPostart;
        }
        public void SelectStichwortPostart(DataDmsLohnStichwortPostart stichwortPostart)
        {
            LohnRequest request = new LohnRequest();
            request.DmsLohnStichwortPostart = stichwortPostart;
            // Updates the passed object in place from the server's first returned row, so the
            // bound grid row shows the current server data.
            LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectDmsLohnStichwortPostart, request);
            stichwortPostart.CopyFrom(result?.DmsLohnStichwortPostart?.FirstOrDefault());
        }
        public void SaveStichwortPostart(DataDmsLohnStichwortPostart stichwortPostart)
        {
            // Null entries and entries without a key above 0 are skipped, because there is no
            // stored entry to update.
            if (stichwortPostart == null || stichwortPostart.LohnPersonalakteStichwortPostartLfdNr < 1) return;
            LohnRequest request = new LohnRequest();
            request.DmsLohnStichwortPostart = stichwortPostart;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateDmsLohnStichwortPostart, request);
        }
        public void DeleteStichwortPostart(DataDmsLohnStichwortPostart stichwortPostart)
        {
            // The user must confirm. After removal the whole child page is reloaded rather than
            // the row being taken out locally.
            if (stichwortPostart == null || !MyRadWindow.Confirm("GlobalHeader-DokumenttypLoeschen")) return;
            LohnRequest request = new LohnRequest();
            request.DmsLohnStichwortPostart = stichwortPostart;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveDmsLohnStichwortPostart, request);
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }
        public void OnPageExit()
        {
            // The as cast gives null when nothing is selected or the item has another type, and
            // SaveStichwortPostart then does nothing.
            SaveStichwortPostart(Parent.GridStichworte.SelectedItem as DataDmsLohnStichwortPostart);
        }
    }
}
