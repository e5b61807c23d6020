/*
 * Shows one Reisekosten Pauschale record and its per-Ort amounts, saves edits to both, and exports
 * the Ort rows to an Excel file. Loading has two stages. A RefreshChildPage refresh fetches all
 * Pauschale records; its EndRefresh copies the first one into AktPauschale and asks the parent
 * page for a RefreshAuswertungen refresh. That second refresh fetches the Ort rows for the
 * ReisekostenStammPauschaleLfdNr of AktPauschale. In both stages BeginRefresh stages data in
 * private lists, and EndRefresh copies it into the bound TablePauschaleOrt. Writing depends on the
 * Schreiben access right, which IsReadOnly exposes and which both save methods check on their own.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using drateTro.Global;
using privoRo.Excel;

namespace drateTro.LohnEinstellungenModel.Reisekosten
{
   public class ModelLohnEinstellungenReisekostenReisekostenpauschalen : privoRo.Global.BindableBase
   {
      /// <summary>
      /// Filled by Init from the RefreshChildPage reply. IsReadOnly and both save methods ask it
      /// for the Schreiben right.
      /// </summary>
      public Global.MyZugriffsrechte Zugriffsrechte;

      /// <summary>
      /// Computed from Zugriffsrechte on every read and raises no change on its own. EndRefresh
      /// signals it by name after the rights are loaded.
      /// </summary>
      public bool IsReadOnly => !Zugriffsrechte.IsAccess("Lohn#Einstellungen#Reisekosten#Reisekostenpauschalen#Schreiben");

      public Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammPauschaleOrt> TablePauschaleOrt { get; set; }

      /// <summary>
      /// The single working copy of the Pauschale shown. Only the first record of the loaded list
      /// is ever copied into it.
      /// </summary>
      public privoRo.Lohn.Reisekosten.DataReisekostenStammPauschale AktPauschale { get; set; }

      public LohnEinstellungenPages.PageLohnEinstellungenReisekostenReisekostenpauschalen Parent { get; set; }

      private List<privoRo.Lohn.Reisekosten.DataReisekostenStammPauschale> _tablePauschalen { get; set; }
      private List<privoRo.Lohn.Reisekosten.DataReisekostenStammPauschaleOrt> _tablePauschaleOrt { get; set; }

      public ModelLohnEinstellungenReisekostenReisekostenpauschalen()
      {
         AktPauschale = new privoRo.Lohn.Reisekosten.DataReisekostenStammPauschale();
         TablePauschaleOrt = new Telerik.Windows.Data.RadObservableCollection<privoRo.Lohn.Reisekosten.DataReisekostenStammPauschaleOrt>();
         _tablePauschaleOrt = new List<privoRo.Lohn.Reisekosten.DataReisekostenStammPauschaleOrt>();
         _tablePauschalen = new List<privoRo.Lohn.Reisekosten.DataReisekostenStammPauschale>();

         Zugriffsrechte = new Global.MyZugriffsrechte();
      }

      public void BeginRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
      {
         if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
         {
            _tablePauschaleOrt.Clear();
            _tablePauschalen.Clear();

            privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
            privoRo.Lohn.LohnResult result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllReisekostenStammPauschale, request);

            if (result?.ReisekostenStammPauschale != null)
            {
               _tablePauschalen.AddRange(result.ReisekostenStammPauschale);
            }
            Zugriffsrechte.Init(result);
         }

         if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshAuswertungen)
         {
            _tablePauschaleOrt.Clear();

            privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
            request.ReisekostenStammPauschale = new privoRo.Lohn.Reisekosten.DataReisekostenStammPauschale();
            // Only the key of AktPauschale is sent, so this stage depends on the RefreshChildPage
            // stage having set AktPauschale first.
            request.ReisekostenStammPauschale.ReisekostenStammPauschaleLfdNr = AktPauschale.ReisekostenStammPauschaleLfdNr;

            privoRo.Lohn.LohnResult result = WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectAllReisekostenStammPauschaleOrt, request);

            if (result?.ReisekostenStammPauschaleOrt != null)
            {
               _tablePauschaleOrt.AddRange(result.ReisekostenStammPauschaleOrt);
            }
         }
      }

      public void EndRefresh(GlobalPages.MyPageBackgroundWorker.eAction action)
      {
         if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshChildPage)
         {
            // The Ort rows of the previous Pauschale are removed at once. The new ones arrive with
            // the RefreshAuswertungen stage started below.
            TablePauschaleOrt.Clear();

            // With several Pauschale records only the first is used. With none, AktPauschale is
            // cleared, and the next stage asks for Ort rows with whatever key the cleared record
            // holds.
            if (_tablePauschalen.Count > 0)
            {
               AktPauschale.CopyFrom(_tablePauschalen.FirstOrDefault());
            }
            else
            {
               AktPauschale.Clear();
            }

            OnPropertyChanged("IsReadOnly");

            // Starts the second stage through the parent page, which loads the Ort rows for the
            // AktPauschale just set.
            Parent.ParentPage.RefreshData(GlobalPages.MyPageBackgroundWorker.eAction.RefreshAuswertungen);
         }

         if (action == GlobalPages.MyPageBackgroundWorker.eAction.RefreshAuswertungen)
         {
            TablePauschaleOrt.Clear();

            TablePauschaleOrt.AddRange(_tablePauschaleOrt);
         }
      }

      public void LiesWert(privoRo.Lohn.Reisekosten.DataReisekostenStammPauschaleOrt data)
      {
      }

      public void SpeichernStamm()
      {
         if (!Zugriffsrechte.IsAccess("Lohn#Einstellungen#Reisekosten#Reisekostenpauschalen#Schreiben"))
         {
            return;
         }
         // A zero ReisekostenStammPauschaleLfdNr is never sent as an update.
         if (AktPauschale.ReisekostenStammPauschaleLfdNr == 0)
         {
            return;
         }

         privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
         request.ReisekostenStammPauschale = AktPauschale;

         WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateReisekostenStammPauschale, request);
      }

      public void SpeichernWert(privoRo.Lohn.Reisekosten.DataReisekostenStammPauschaleOrt data)
      {
         // Same write-right check as SpeichernStamm. A null row, for example when the grid
         // selection is not an Ort row, is skipped.
         if (!Zugriffsrechte.IsAccess("Lohn#Einstellungen#Reisekosten#Reisekostenpauschalen#Schreiben")) { return; }
         if (data == null)
         {
            return;
         }

         privoRo.Lohn.LohnRequest request = new privoRo.Lohn.LohnRequest();
         request.ReisekostenStammPauschaleOrt = data;

         WebApi.WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.UpdateReisekostenStammPauschaleOrt, request);
      }

      public void ExportExcel(string dateiname)
      {
         // Any failure while building or saving the workbook, including an unusable path, is shown
         // in the error dialog. Success shows the saved message.
         try
         {
            GemBox.Spreadsheet.ExcelFile spreadsheet = new GemBox.Spreadsheet.ExcelFile();
            GemBox.Spreadsheet.ExcelWorksheet worksheet = spreadsheet.AddWorksheet("");
            privoRo.Excel.MySpreadsheetExtensions.SetMargins(worksheet, 0.4, 0.4, 0.6, 0.6, true);

            worksheet.Columns[0].Width = 7000;
            worksheet.Columns[1].Width = 3500;
            worksheet.Columns[2].Width = 3500;
            worksheet.Columns[3].Width = 3500;

            // Layout: row 0 holds the Kurzname, row 1 stays empty, row 2 holds the column headers,
            // and Ort rows start at row 3. With two Ort rows, they land in rows 3 and 4.
            worksheet.Cells[0, 0].SetStringLeft(AktPauschale.Kurzname).SetBoldBlue();

            int reihe = 3;

            worksheet.Cells[2, 0].SetCultureLeft("GlobalHeader-Land").SetBold();
            worksheet.Cells[2, 1].SetCultureRight("GlobalHeader-Pauschale24").SetBold();
            worksheet.Cells[2, 2].SetCultureRight("GlobalHeader-Pauschale8").SetBold();
            worksheet.Cells[2, 3].SetCultureRight("GlobalHeader-PauschaleNacht").SetBold();

            // Exports the bound TablePauschaleOrt as it is currently shown, not a fresh read from
            // the server.
            foreach (var p in TablePauschaleOrt)
            {
               worksheet.Cells[reihe, 0].SetStringLeft(p.BezeichnungDeutsch);
               worksheet.Cells[reihe, 1].SetCurrency(p.Abwesend24, true);
               worksheet.Cells[reihe, 2].SetCurrency(p.Abwesend08, true);
               worksheet.Cells[reihe, 3].SetCurrency(p.Uebernachtung, true);
               reihe++;
            }

            spreadsheet.Save(dateiname, GemBox.Spreadsheet.SaveOptions.XlsxDefault);
            TelerikExtensions.MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
         }
         catch (Exception ex)
         {
            GlobalPages.DlgException.Fehler(Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
         }
      }

      public void OnPageExit()
      {
         // The selected Ort row is saved before the master record, and each call checks the write
         // right on its own.
         SpeichernWert(Parent.GridPauschalen.SelectedItem as privoRo.Lohn.Reisekosten.DataReisekostenStammPauschaleOrt);
         SpeichernStamm();
      }
   }
}
