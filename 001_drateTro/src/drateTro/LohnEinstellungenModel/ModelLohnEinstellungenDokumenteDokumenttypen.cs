/*
 * Loads the personnel-file post types from the DMS web API and keeps the keyword-to-post-type
 * assignments that go with them. Refreshing takes two steps for the same action: BeginRefresh
 * fills a private list, and EndRefresh copies that list into the bindable TablePostarten and
 * reloads the assignments. Changed rows are passed to ModelLohnStichwortPostart.Update from
 * UpdatePostart and OnPageExit. OnExportExcel writes the loaded assignments to an xlsx file the
 * user picks. Parent must be set before OnPageExit runs.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using drateTro.LohnEinstellungenPages;
using privoRo.Ablage;
using privoRo.Dms;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Excel;
using Microsoft.Win32;
using Telerik.Windows.Data;
using GemBox.Spreadsheet;
using privoRo.Global;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenDokumenteDokumenttypen : BindableBase
    {
        public ModelLohnEinstellungenDokumenteDokumenttypen()
        {
            // The private list and the bound collection start empty, so EndRefresh and the grid
            // work even before any fetch has filled them.
            _tablePostarten = new List<DataDmsLohnPostart>();
            ModelLohnStichwortPostart = new ModelStammdaten<DataDmsLohnStichwortPostart>(null);
            TablePostarten = new RadObservableCollection<DataDmsLohnPostart>();
        }

        /// <summary>
        /// Only RefreshChildPage fetches anything, and any other action leaves the list untouched.
        /// The list is cleared first so that repeated refreshes do not pile up entries, and a null
        /// Postarten result leaves it empty.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                _tablePostarten.Clear();

                DmsRequest request = new DmsRequest();
                DmsResult result = WebApiDms.Execute(DmsRequest.eCommand.SelectPostartenPersonalakte, request);
                if (result.Postarten != null)
                    _tablePostarten.AddRange(result.Postarten);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Must follow BeginRefresh for the same action, because it only copies what
            // BeginRefresh buffered.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Clearing before AddRange keeps the bound collection equal to the latest fetch
                // instead of adding to earlier rows.
                TablePostarten.Clear();

                TablePostarten.AddRange(_tablePostarten);

                ModelLohnStichwortPostart.SelectAll();

            }
        }
        public void OnExportExcel()
        {
            var dlg = new SaveFileDialog();
            dlg.Filter = "Dokumententypen (*.xlsx)|*.xlsx";
            dlg.FilterIndex = 0;
            dlg.CreatePrompt = false;
            dlg.OverwritePrompt = false;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "xlsx";
            dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            // Cancelling the dialog ends the export before any file is created.
            if (dlg.ShowDialog() == false)
                return;
            try
            {
                ExcelFile xlsx = new ExcelFile();
                ExcelWorksheet worksheet = xlsx.AddWorksheet("");
                // Row 0 holds the headers, so the first data row is written at index 1.
                int row = 0;
                ObservableCollection<DataCombobox<MyGlobalEnums.eSpecialFunction>> tableCombobox = DataAblageFile.TableSonderfunktion;

                worksheet.SetMargins(0.4, 0.4, 0.6, 0.6, true);

                worksheet.Columns[0].Width = 13000;
                worksheet.Columns[1].Width = 2000;
                worksheet.Columns[2].Width = 2000;
                worksheet.Columns[3].Width = 13000;
                worksheet.Columns[4].Width = 20000;
                worksheet.Columns[5].Width = 5000;

                // header
                worksheet.Cells[row, 0].SetCultureLeft("GlobalHeader-BezeichnungDeutsch").SetBold();
                worksheet.Cells[row, 1].SetCultureCenter("GlobalHeader-MitarNr").SetBold();
                worksheet.Cells[row, 2].SetCultureCenter("GlobalHeader-FrageSteuerberater").SetBold();
                worksheet.Cells[row, 3].SetCultureLeft("GlobalHeader-Postart").SetBold();
                worksheet.Cells[row, 4].SetCultureLeft("GlobalHeader-Ordner").SetBold();
                worksheet.Cells[row, 5].SetCultureLeft("GlobalHeader-Sonderfunction").SetBold();
                row++;

                // Table
                foreach (DataDmsLohnStichwortPostart tableRow in ModelLohnStichwortPostart.Table)
                {
                    // Turns the row's special-function value into display text for the current
                    // language by looking it up in the special-function combobox table.
                    string funcBezeichnung = DataCombobox<MyGlobalEnums.eSpecialFunction>.GetBezeichnungGlobal(
                        tableCombobox,
                        tableRow.SpecialFunction,
                        MyGlobal.Sprache);
                    worksheet.Cells[row, 0].SetStringLeft(tableRow.BezeichnungDeutsch);
                    // The two yes/no flags are written as "x" when set and as an empty cell
                    // otherwise.
                    worksheet.Cells[row, 1].SetStringCenter(tableRow.IsMitMitarbeiternummer ? "x" : "");
                    worksheet.Cells[row, 2].SetStringCenter(tableRow.IsZugriffSteuerberater ? "x" : "");
                    worksheet.Cells[row, 3].SetStringLeft(tableRow.PostartBezeichnung);
                    worksheet.Cells[row, 4].SetStringLeft(tableRow.PostartOrdner);
                    worksheet.Cells[row, 5].SetStringLeft(funcBezeichnung);
                    row++;
                }
                xlsx.Save(dlg.FileName, SaveOptions.XlsxDefault);
                MyRadWindow.Alert("GlobalMessage-DatenGespeichert");
            }
            catch (Exception exp)
            {
                // Any failure while building or saving the workbook shows an error dialog here and
                // is not passed on to the caller.
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), exp);
            }

        }
        public void OnPageExit()
        {
            // The `as` cast yields null when no row is selected or the selection is of another
            // type, and that null is passed on to Update.
            DataDmsLohnStichwortPostart selectedRow = Parent.GridStichworte.SelectedItem as DataDmsLohnStichwortPostart;

            ModelLohnStichwortPostart.Update(selectedRow, false);
        }

        /// <summary>
        /// Copies the number, folder and name of the chosen post type into the keyword row and
        /// saves it. If either argument is null, the method returns without changing anything.
        /// </summary>
        public void UpdatePostart(DataDmsLohnStichwortPostart stichwort, DataDmsLohnPostart postart)
        {
            if (stichwort == null || postart == null)
                return;

            stichwort.PostartLfdNr = postart.PostartLfdNr;
            stichwort.PostartOrdner = postart.BezeichnungOrdner;
            stichwort.PostartBezeichnung = postart.BezeichnungPostart;
            ModelLohnStichwortPostart.Update(stichwort, false);
        }

        /// <summary>
        /// Filled in BeginRefresh and read only in EndRefresh, so it carries the fetched rows from
        /// the first step to the second.
        /// </summary>
        private List<DataDmsLohnPostart> _tablePostarten { get; set; }
        public RadObservableCollection<DataDmsLohnPostart> TablePostarten { get; set; }

        public ModelStammdaten<DataDmsLohnStichwortPostart> ModelLohnStichwortPostart { get; set; }

        public PageLohnEinstellungenDokumenteDokumenttypen Parent { get; set; }
    }
}
