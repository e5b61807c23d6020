/*
 * Builds a meal summary sheet from an Excel workbook the user picks; the other actions of the
 * monthly data page arrive here through the page. OnCook reads every worksheet whose name holds a
 * calendar week number and collects the dated meal entries for each normalised person name. It
 * then adds an "Aufstellung" sheet with one column per day from the earliest to the latest entry,
 * matches each name to an active employee number and saves the workbook back to the same file.
 * CheckButtons and OnRefresh reach the toolbar and refresh through Parent, so Parent must be set
 * first.
 */
using drateTro.GlobalPages;
using drateTro.Session;
using privoRo.Lohn;
using privoRo.Session;
using Telerik.Windows.Data;
using Microsoft.Win32;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using static drateTro.GlobalPages.MyBackgroundWorkerPage;
using drateTro.TelerikExtensions;
using privoRo.Excel;
using privoRo.Global;
using GemBox.Spreadsheet;

namespace drateTro.LohnImport.LohnImportJalneVia
{
   public class ModelLohnMonatsdatenImportJalneVia
   {
      public PageLohnMonatsdatenImportJalneVia Parent { get; set; }

      public void OnPageExit()
      {
      }

      public void OnPrint()
      {
      }

      public void OnListLabel()
      {
      }

      public void OnOpenZeiterfassung()
      {
      }

      public void OnClock()
      {
      }

      public void OnCook()
      {
         OpenFileDialog dlg = new OpenFileDialog();
         dlg.Multiselect = false;
         dlg.DefaultExt = "xlsx";
         dlg.Filter = "Mahlzeiten (*.xlsx)|*.xlsx";
         dlg.Title = "Bitte die Mahlzeitendatei auswählen";
         if (!dlg.ShowDialog().GetValueOrDefault())
            return;
         // The key is the normalised person name, so entries for the same person on several week
         // sheets end up in one list.
         Dictionary<string, List<Tuple<DateTime, string>>> dict = new Dictionary<string, List<Tuple<DateTime, string>>>();
         ExcelFile ef = ExcelFile.Load(dlg.FileName, LoadOptions.XlsxDefault);
         // min and max start inverted so the first entry sets both; with no entries the day loop
         // below never runs and only the header row is written.
         DateTime min = DateTime.MaxValue;
         DateTime max = DateTime.MinValue;
         foreach (ExcelWorksheet og in ef.Worksheets)
         {
            int kw;
            // Strips k and w from the lowercased sheet name, e.g. "KW 12" gives "12" and week 12;
            // a name that does not parse, such as "Aufstellung", leaves kw at 0 and the sheet is
            // skipped.
            int.TryParse(og.Name.ToLower().Replace("k", "").Replace("w", "").Trim(), out kw);
            if (kw != 0)
            {
               int year = DateTime.Now.Year;
               // In January or February a week above 26 is taken as last year's: week 50 read in
               // February goes to the previous year, week 10 stays in the current one.
               if ((DateTime.Now.Month < 3) && (kw > 26))
                  year--;
               DateTime montag = MyDateTimeExtensions.FirstDateOfWeek(year, kw);
               // Scans the first 100 rows; column 0 holds the name and columns 1 to 6 the entries
               // for six consecutive days from the date FirstDateOfWeek returns.
               for (int row = 0; row < 100; row++)
               {
                  // Commas become spaces and one round of double spaces is collapsed, so "x, y"
                  // and "x y" give the same key.
                  string name = og.Cells[row, 0].GetString().Replace(",", " ").Replace("  ", " ").Trim().ToLower();
                  if (!string.IsNullOrWhiteSpace(name))
                  {
                     for (int col = 0; col < 6; col++)
                     {
                        string mahlzeit = og.Cells[row, col + 1].GetString().Trim().ToLower();
                        if (!string.IsNullOrWhiteSpace(mahlzeit))
                        {
                           DateTime datum = montag.AddDays(col);
                           min = (datum < min) ? datum : min;
                           max = (datum > max) ? datum : max;
                           Tuple<DateTime, string> dat = new Tuple<DateTime, string>(datum, mahlzeit);
                           if (!dict.ContainsKey(name))
                              dict.Add(name, new List<Tuple<DateTime, string>>());
                           dict[name].Add(dat);
                        }
                     }
                  }
               }
            }
         }

         // spalte is the worksheet row being written; date columns start at column 4, after Pers#,
         // Mitarbeiter, Anzahl and Betrag.
         int spalte = 0;
         int col1 = 4;
         DateTime date = min;
         // An existing "Aufstellung" sheet is replaced, so running the action again on the saved
         // file rebuilds it.
         if (ef.Worksheets.Contains("Aufstellung"))
            ef.Worksheets.Remove("Aufstellung");
         ExcelWorksheet ws = ef.Worksheets.Add("Aufstellung");
         ws.Columns[0].Width = 2500;
         ws.Columns[1].Width = 8000;
         ws.Columns[2].Width = 2500;
         ws.Columns[3].Width = 2500;
         ws.Cells[spalte, 0].SetStringRight("Pers#").Set10().SetBold();
         ws.Cells[spalte, 1].SetStringLeft("Mitarbeiter").Set10().SetBold();
         ws.Cells[spalte, 2].SetStringRight("Anzahl").Set10().SetBold();
         ws.Cells[spalte, 3].SetStringRight("Betrag").Set10().SetBold();
         while (date <= max)
         {
            ws.Columns[col1].Width = 3500;
            ws.Cells[spalte, col1++].SetDateCenter(date).Set10().SetBold();
            date = date.AddDays(1);
         }

         spalte++;

         List<SessionDataMandantMitarbeiter> liste = MySession.GetListeMitarbeiter();
         foreach (KeyValuePair<string, List<Tuple<DateTime, string>>> kvp in dict.OrderBy(a => a.Key))
         {
            string vname = kvp.Key;
            int pers = 0;
            int anzahl = kvp.Value.Count();
            // The amount is the entry count times 4, e.g. 5 entries give 20.
            decimal betrag = anzahl * 4;
            // Every word of the key must occur in the lowercased employee name; among matching
            // active employees the last one in the list wins, and with no match pers stays 0.
            List<string> suchworte = vname.Split().ToList();
            foreach (SessionDataMandantMitarbeiter ma in liste)
            {
               bool found = true;
               foreach (string wort in suchworte)
                  found = found && ma.Mitarbeitername.ToLower().Contains(wort);
               if ((suchworte.Count > 0) && found && ma.IsAktiv)
                  pers = ma.Mitarbeiternummer;
            }
            ws.Cells[spalte, 0].SetInt(pers, false).Set10();
            ws.Cells[spalte, 1].SetStringLeft(vname).Set10();
            ws.Cells[spalte, 2].SetInt(anzahl, true).Set10();
            ws.Cells[spalte, 3].SetCurrency(betrag, true).Set10();
            foreach (Tuple<DateTime, string> t in kvp.Value)
            {
               TimeSpan diff = t.Item1 - min;
               // Each entry goes into the column of its day, 4 plus whole days since min, e.g. an
               // entry two days after min lands in column 6.
               int tag = ((int)Math.Round(diff.TotalDays, 0)) + 4;
               ws.Cells[spalte, tag].SetStringCenter(t.Item2).Set10();
            }

            spalte++;
         }

         // Saves over the chosen file, keeping the week sheets and adding the summary sheet.
         ef.Save(dlg.FileName);
      }

      public void OnProcess()
      {
      }

      public void OnTableEdit()
      {
      }

      public void OnFilter()
      {
      }

      public void OnImportExcel()
      {
      }

      public void OnDebug()
      {
      }

      public void OnRefresh()
      {
         Parent.MainModel.Parent.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
      }

      public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
      {
      }

      public void EndRefresh(MyBackgroundWorkerPage.eAction action)
      {
      }

      public void CheckButtons()
      {
         // Save and Excel export need a selected row in GridVorlaeufe; Cook and Clock stay enabled
         // either way.
         bool isAccess = (Parent.GridVorlaeufe.SelectedItem != null);
         Parent.ParentPage.ToolbarItems.BtnSave.IsEnabled = isAccess;
         Parent.ParentPage.ToolbarItems.BtnExportExcel.IsEnabled = isAccess;
         Parent.ParentPage.ToolbarItems.BtnCook.IsEnabled = true;
         Parent.ParentPage.ToolbarItems.BtnClock.IsEnabled = true;
      }
  }
}
