/*
 * Loads, shows, deletes, exports and imports short-time-work pay-run batches for the current
 * client. BeginRefresh fetches batches, bookings or employee master data into private lists, and
 * EndRefresh then copies them into the bound tables. BackgroundAction decides which of the two
 * refreshes runs, so it has to be set before BeginRefresh and must stay the same until EndRefresh.
 * The Excel export builds a per-day time sheet from the employee data loaded by RefreshMandant.
 * The import reads such a sheet back, turns it into bookings and uploads them as a new batch
 * before asking Parent to refresh.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Data;

using privoRo.Excel;
using privoRo.Global;
using privoRo.Lohn;

using GemBox.Spreadsheet;

namespace drateTro.LohnModel
{
	/// <summary>
	/// View model behind the Kurzarbeit page, driven by the page's background worker through the
	/// IMyBackgroundModel contract.
	/// </summary>
	public class ModelLohnMonatsdatenKurzarbeit : Global.IMyBackgroundModel
	{
		/// <summary>
		/// Employee master data for the client; stays null until a RefreshMandant run with a set
		/// Periode, and both the export and the import read employees from it.
		/// </summary>
		private DataLohnLuGMandant _lohnMandant;
		/// <summary>
		/// Batches collected by BeginRefresh; only EndRefresh moves them into TableVorlaeufe.
		/// </summary>
		private List<DataLohnMonatsdatenVorerfassungVorlauf> _vorlaeufe;
		/// <summary>
		/// Bookings of the selected batch collected by BeginRefresh; only EndRefresh moves them
		/// into TableBuchungen.
		/// </summary>
		private List<DataLohnMonatsdatenVorerfassungVorlaufBuchung> _buchungen;

		public ModelLohnMonatsdatenKurzarbeit()
		{
			_vorlaeufe = new List<DataLohnMonatsdatenVorerfassungVorlauf>();
			_buchungen = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>();

			_lohnMandant = null;

			TableVorlaeufe = new RadObservableCollection<DataLohnMonatsdatenVorerfassungVorlauf>();
			TableBuchungen = new RadObservableCollection<DataLohnMonatsdatenVorerfassungVorlaufBuchung>();

			// The period starts as the first day of the current month; export and import both
			// derive their date range from it.
			Periode = DateTime.Now.Date.BeginOfMonth();
		}

		// Hintergrundverarbeitung
		public void BeginRefresh()
		{
			// RefreshMandant reloads the batch list for Periode and, in the same pass, the
			// employee master data.
			if (BackgroundAction == GlobalPages.MyBackgroundWorkerPage.eAction.RefreshMandant)
			{
                // Both lists are cleared even when Periode is unset, so EndRefresh then shows
                // empty tables instead of stale rows.
                _vorlaeufe.Clear();
				_buchungen.Clear();

				if (Periode != DateTime.MinValue)
				{
					var request = new LohnRequest();
					request.MandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
					request.DatumVon = Periode;

					var result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLiesVorlaeufe, request);
					// A null result or null list simply leaves the batch list empty.
					if (result?.LohnMonatsdatenVorerfassungVorlaeufe != null)
					{
						_vorlaeufe.AddRange(result.LohnMonatsdatenVorerfassungVorlaeufe);
					}


					// A fresh empty request is used for the employee query, so it carries neither
					// the client number nor the period.
					request = new LohnRequest();
					result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterStammdaten, request);
					// Replaces the employee data the export and import use.
					_lohnMandant = result.LohnMandant;
				}
			}

			// RefreshDetails loads the bookings of AktVorlauf only; with no batch selected it
			// returns with _buchungen already cleared.
			if (BackgroundAction == GlobalPages.MyBackgroundWorkerPage.eAction.RefreshDetails)
			{
				_buchungen.Clear();

                // Wir holen die Details aller Mitarbeiter
                if (AktVorlauf == null)
                    return;

                var request = new LohnRequest();
				request.MandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
                request.LohnMonatsdatenVorerfassungVorlaufLfdNr = AktVorlauf.LohnMonatsdatenVorerfassungLohnVorlaufLfdNr;

                var result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLiesVorlaufDetails, request);
				if (result?.LohnMonatsdatenVorerfassungVorlaufBuchungen != null)
				{
					_buchungen.AddRange(result.LohnMonatsdatenVorerfassungVorlaufBuchungen);
				}
			}
		}

		// Hintergrundverarbeitung beenden mit Daten
		public void EndRefresh()
		{
			// After a batch-list reload the selection is dropped and the booking table emptied,
			// because the old bookings belong to a batch that may be gone.
			if (BackgroundAction == GlobalPages.MyBackgroundWorkerPage.eAction.RefreshMandant)
			{
				TableVorlaeufe.Clear();
				TableBuchungen.Clear();
				TableVorlaeufe.AddRange(_vorlaeufe);
				AktVorlauf = null;
			}

			// Only the booking table changes here; the batch list and selection stay as they are.
			if (BackgroundAction == GlobalPages.MyBackgroundWorkerPage.eAction.RefreshDetails)
			{
				TableBuchungen.Clear();
				TableBuchungen.AddRange(_buchungen);
			}
		}

		/// <summary>
		/// Removes the batch from the table and clears the selection and booking display first,
		/// then sends the delete to the server; the result of the server call is not checked.
		/// </summary>
		public void RemoveVorlauf(DataLohnMonatsdatenVorerfassungVorlauf vorlauf)
		{
			TableVorlaeufe.Remove(vorlauf);
			TableBuchungen.Clear();
            AktVorlauf = null;

            var request = new LohnRequest();
			// The client number comes from the batch itself rather than from the session.
			request.MandantLfdNr = vorlauf.FkMandantLfdNr;
			request.LohnMonatsdatenVorerfassungVorlaufLfdNr = vorlauf.LohnMonatsdatenVorerfassungLohnVorlaufLfdNr;

			WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLoescheVorlauf, request);
        }

		// Der Excel-Export
		public void OnExportExcelClick()
		{
			// Without employee data from a RefreshMandant run, or without a period, there is
			// nothing to export.
			if (_lohnMandant == null || Periode == DateTime.MinValue)
				return;

			// The range is half-open: von is the first of the month and bis the first of the next
			// month. For April this gives anzahl = 30, and the sheet gets one four-column block
			// per day.
			var von = Periode.Date.BeginOfMonth();
			var bis = von.AddMonths(1);
			var datum = von;
			int anzahl = (int)(bis - von).TotalDays;

			// Colons, backslashes, slashes and dots are removed so the client number and month
			// cannot add folders or an extra extension to the suggested file name.
			var path = $"Kurzarbeitergeld {Session.MySession.AktMandant.Mandantennummer} für {von:yyyy-MM}".
																			Replace(":", "").Replace(@"\", "").Replace("/", "").Replace(".", "");

			var dlg = new Microsoft.Win32.SaveFileDialog();
			dlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
			dlg.FileName = path + ".xlsx";
			dlg.FilterIndex = 0;
			dlg.CreatePrompt = false;
			dlg.OverwritePrompt = false;
			dlg.CheckPathExists = true;
			dlg.DefaultExt = "xlsx";
			dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

			if (dlg.ShowDialog() != true)
				return;

			/**
			 * Pos.#/Vorname, Name /Tag 1 /Tag 2 ... // Soll / Ist
			 */

			var excelFile = new ExcelFile();

			// col and row are shared cursors that every later block advances; the block positions
			// below depend on how far each step moves them.
			int col = 0, row = 0;

			ExcelWorksheet sheet = Global.MyClientSpreadsheetExtensions.AddWorksheet(excelFile, "Kurzarbeit");

			var colorBlack = SpreadsheetColor.FromName(GemBox.Spreadsheet.ColorName.Black);
			var colorGrau = SpreadsheetColor.FromArgb(0xee, 0xee, 0xee);
			var colorBlau = SpreadsheetColor.FromArgb(0xebfbe8);
			var colorGelb = SpreadsheetColor.FromArgb(0xf0f8ff);
			var colorGruen = SpreadsheetColor.FromArgb(0xe6e6fa);
			var colorRosa = SpreadsheetColor.FromArgb(0xfbe8eb);

			sheet.SetMargins(0.4, 0.4, 0.6, 0.6, false);

			// Layout of the first table: column 0 personnel number, column 1 name, then four
			// columns per day, a gap column, four sum columns, another gap and three summary
			// columns.
			sheet.Columns[col++].Width = 1500;  // Personalnummer
			sheet.Columns[col++].Width = 13000; // Name, Vorname 

			// Each day takes four columns in the fixed order AZ, Ü-, U-, KU; the import relies on
			// this order.
			for (int i = 0; i < anzahl; i++)
			{
				sheet.Columns[col++].Width = 1000; // AZ
				sheet.Columns[col++].Width = 1000; // Ü-
				sheet.Columns[col++].Width = 1000; // U-
				sheet.Columns[col++].Width = 1000; // KU
			}

			sheet.Columns[col++].Width = 1000;
			sheet.Columns[col++].Width = 1500;  // Lohn
			sheet.Columns[col++].Width = 1500;  // Lohn
			sheet.Columns[col++].Width = 1500;  // Lohn
			sheet.Columns[col++].Width = 1500;  // Lohn
			sheet.Columns[col++].Width = 1000;
			sheet.Columns[col++].Width = 2000;
			sheet.Columns[col++].Width = 2000;
			sheet.Columns[col++].Width = 2000;

			var title = Session.MySession.AktMandant.BezeichnungBetrieb + " (" + Session.MySession.AktMandant.Mandantennummer + ")";
			var subtitle = "Zeiterfassung für " + von.ToString("MMMM yyyy");

			// The import refuses any file whose cell A1 does not hold exactly this text.
			sheet.Cells[0, 0].SetStringLeft("Zeiterfassung für Kurzarbeit").SetBold();
			sheet.Cells[2, 0].SetStringLeft(title);
			sheet.Cells[3, 0].SetStringLeft(subtitle);

			// The legend cells at columns 2, 12, 22 and 32 are each merged across nine columns,
			// and their colours match the data columns they explain.
			sheet.Cells[2, 2].SetStringLeft("AZ = Arbeitszeit");
			sheet.Cells[2, 2].SetBackground(colorBlau);

			sheet.Cells[2, 12].SetStringLeft("Ü- = Abbau Überstunden");
			sheet.Cells[2, 12].SetBackground(colorGelb);
			
			sheet.Cells[2, 22].SetStringLeft("U- = Abbau Urlaub");
			sheet.Cells[2, 22].SetBackground(colorGruen);
			
			sheet.Cells[2, 32].SetStringLeft("KU = Kurzarbeit");
			sheet.Cells[2, 32].SetBackground(colorRosa);

            sheet.Cells.GetSubrangeAbsolute(2, 2, 2, 10).Merged = true;
			sheet.Cells.GetSubrangeAbsolute(2, 12, 2, 20).Merged = true;
			sheet.Cells.GetSubrangeAbsolute(2, 22, 2, 30).Merged = true;
			sheet.Cells.GetSubrangeAbsolute(2, 32, 2, 40).Merged = true;

			// The header uses three rows: 5 for the weekday, 6 for the date and 7 for the
			// AZ/Ü-/U-/KU labels. The import reads the same three rows.
			row = 5; col = 0;
			sheet.Cells.GetSubrangeAbsolute(row + 2, col, row + 2, col + 1).Style.Borders.SetBorders(MultipleBorders.Outside, colorBlack, LineStyle.Medium);
			sheet.Cells[row + 2, col++].SetStringRight("Pers#").SetBold();
			sheet.Cells[row + 2, col++].SetStringLeft("Name, Vorname").SetBold();

			for (int i = 0; i < anzahl; i++)
			{
				// Weekday and date are merged over the day's four columns, so each label sits in
				// the block's first column.
				sheet.Cells[row + 0, col].SetStringCenter(datum.ToString("ddd")).SetBold();

				sheet.Cells[row + 1, col].SetDate(datum).SetBold();
				sheet.Cells[row + 1, col].Style.NumberFormat = "dd.MM.yyyy";
				sheet.Cells[row + 1, col].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;

				sheet.Cells[row + 2, col + 0].SetStringCenter("AZ").SetBold();
				sheet.Cells[row + 2, col + 1].SetStringCenter("Ü-").SetBold();
				sheet.Cells[row + 2, col + 2].SetStringCenter("U-").SetBold();
				sheet.Cells[row + 2, col + 3].SetStringCenter("KU").SetBold();

				sheet.Cells.GetSubrangeAbsolute(row + 0, col, row + 0, col + 3).Merged = true;
				sheet.Cells.GetSubrangeAbsolute(row + 1, col, row + 1, col + 3).Merged = true;

				sheet.Cells.GetSubrangeAbsolute(row + 0, col, row + 2, col + 3).Style.Borders.SetBorders(MultipleBorders.Outside, colorBlack, LineStyle.Medium);

				sheet.Cells[row + 2, col + 0].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);
				sheet.Cells[row + 2, col + 1].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);
				sheet.Cells[row + 2, col + 2].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);

				datum = datum.AddDays(1);
				col += 4;
			}


			// One blank column separates the day blocks from the sum block; for a 30-day month the
			// sums start at column 123.
			col++; // für Summen

			// In the import, the word "Summen" in row 5 marks this block's first column, so its AZ
			// label is not read as a day.
			sheet.Cells[row, col].SetStringCenter("Summen").SetBold();

			sheet.Cells[row + 1, col].SetDate(von).SetBold();
			// The format "MMMM" shows only the month name of the stored first day.
			sheet.Cells[row + 1, col].Style.NumberFormat = "MMMM";
			sheet.Cells[row + 1, col].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;

			sheet.Cells[row + 2, col + 0].SetStringCenter("AZ").SetBold();
			sheet.Cells[row + 2, col + 1].SetStringCenter("Ü-").SetBold();
			sheet.Cells[row + 2, col + 2].SetStringCenter("U-").SetBold();
			sheet.Cells[row + 2, col + 3].SetStringCenter("KU").SetBold();

			sheet.Cells.GetSubrangeAbsolute(row, col, row, col + 3).Merged = true;
			sheet.Cells.GetSubrangeAbsolute(row + 1, col, row + 1, col + 3).Merged = true;
			sheet.Cells.GetSubrangeAbsolute(row, col, row + 2, col + 3).Style.Borders.SetBorders(MultipleBorders.Outside, colorBlack, LineStyle.Medium);

			sheet.Cells[row + 2, col + 0].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);
			sheet.Cells[row + 2, col + 1].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);
			sheet.Cells[row + 2, col + 2].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);

			col += 4;

			// Another blank column before the summary block; for a 30-day month it covers columns
			// 128 to 130.
			col++; // für Summen

			sheet.Cells[row, col].SetStringCenter("Zusammenfassung").SetBold();

			sheet.Cells[row + 1, col].SetDate(von).SetBold();
			sheet.Cells[row + 1, col].Style.NumberFormat = "MMMM";
			sheet.Cells[row + 1, col].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;

			sheet.Cells[row + 2, col + 0].SetStringCenter("bezahlt").SetBold();
			sheet.Cells[row + 2, col + 1].SetStringCenter("KU").SetBold();
			sheet.Cells[row + 2, col + 2].SetStringCenter("in %").SetBold();

			sheet.Cells.GetSubrangeAbsolute(row, col, row, col + 2).Merged = true;
			sheet.Cells.GetSubrangeAbsolute(row + 1, col, row + 1, col + 2).Merged = true;
			sheet.Cells.GetSubrangeAbsolute(row, col, row + 2, col + 2).Style.Borders.SetBorders(MultipleBorders.Outside, colorBlack, LineStyle.Medium);

			sheet.Cells[row + 2, col + 0].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);
			sheet.Cells[row + 2, col + 1].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);


			// Employee rows start at row 8, just below the three header rows.
			row += 3;
			
			// highlight is true only for the first row, which therefore gets no thin top line
			// because the header border already sits there.
			var highlight = true;
			// posNr remembers the first data row of this table. The second table uses it to reach
			// the same employee's cells here, which only lines up because both loops skip the same
			// employees in the same order.
			var posNr = row;

            // Zeitbuchungen für jeden Mitarbeiter
            IOrderedEnumerable<DataLohnLuGMitarbeiter> mitarbeiter =
                            from m in _lohnMandant.Mitarbeiter.Values
                            orderby m.Familienname, m.Vorname
                            select m;

            // Employees are listed by family name, then first name; the query is run again for the
            // second table.
            foreach (var m in mitarbeiter)
			{
				// Each sum formula starts as "=" and gets "+cell" added per day. For the first
				// employee (row 8) and the first day this adds C9, so sumA becomes "=+C9+G9+K9…".
				string sumA = "=", sumB = "=", sumC = "=", sumD = "=";
				string sumG = "", sumK = "", sumu = "";

				datum = m.Eintritt;
				// Employees who join on or after the first day of the next month are skipped.
				if (datum.Date >= bis.Date)
					continue;
			
				// DateTime.MinValue means no leaving date; an employee who left before the first
				// of the month is skipped.
				if (m.Austritt != DateTime.MinValue)
				{
					datum = m.Austritt;
					if (datum.Date < von.Date)
						continue;
				}

				var name = m.Familienname.Trim() + ", " + m.Vorname;
				// Hourly-paid employees get a marked name and blue personnel-number and name
				// cells; the import also books their AZ hours as work time.
				var stundenlohn = m.Standardentlohnung == DataLohnLuGMitarbeiter.eStandardentlohnung.Stundenlohn;

				if (stundenlohn)
					name += " (Stundenlohn)";


				col = 0;

				// Personalnummer
				sheet.Cells[row, col].Style.Borders.SetBorders(MultipleBorders.Left, colorBlack, LineStyle.Medium);
				sheet.Cells[row, col++].SetInt(m.Mitarbeiternummer, true);

				sheet.Cells[row, col++].SetStringLeft(name);
				sheet.Cells[row, col-1].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);

				if (stundenlohn)
				{
					sheet.Cells[row, 0].SetBlue();
					sheet.Cells[row, 1].SetBlue();
				}

				// The per-day cells stay empty for manual entry; only colour, alignment and the
				// closing right border are set.
				for (int i = 0; i < anzahl; i++)
				{
					sheet.Cells[row, col + 0].SetBackground(colorBlau);
					sheet.Cells[row, col + 1].SetBackground(colorGelb);
					sheet.Cells[row, col + 2].SetBackground(colorGruen);
					sheet.Cells[row, col + 3].SetBackground(colorRosa);

					sheet.Cells[row, col + 3].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);

					sheet.Cells[row, col + 0].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
					sheet.Cells[row, col + 1].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
					sheet.Cells[row, col + 2].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
					sheet.Cells[row, col + 3].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;


                    sumA += "+" + CellRange.RowColumnToPosition(row, col);
                    sumB += "+" + CellRange.RowColumnToPosition(row, col + 1);
                    sumC += "+" + CellRange.RowColumnToPosition(row, col + 2);
                    sumD += "+" + CellRange.RowColumnToPosition(row, col + 3);

					col += 4;
				}

				// Skips the same gap column as the header, so the sum cells line up under the
				// "Summen" heading.
				col++;
				
				sheet.Cells[row, col].Style.Borders.SetBorders(MultipleBorders.Left, colorBlack, LineStyle.Medium);

				sheet.Cells[row, col + 0].SetBackground(colorBlau);
				sheet.Cells[row, col + 1].SetBackground(colorGelb);
				sheet.Cells[row, col + 2].SetBackground(colorGruen);
				sheet.Cells[row, col + 3].SetBackground(colorRosa);

				sheet.Cells[row, col + 3].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);

				sheet.Cells[row, col + 0].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
				sheet.Cells[row, col + 1].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
				sheet.Cells[row, col + 2].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
				sheet.Cells[row, col + 3].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;

				sheet.Cells[row, col + 0].SetDecimal1Formula(sumA, false);
				sheet.Cells[row, col + 1].SetDecimal1Formula(sumB, false);
				sheet.Cells[row, col + 2].SetDecimal1Formula(sumC, false);
				sheet.Cells[row, col + 3].SetDecimal1Formula(sumD, false);

				// sumG adds the AZ, Ü- and U- totals for the paid column, and sumu points to the
				// KU total.
				sumG = "=" + CellRange.RowColumnToPosition(row, col + 0) + "+" + CellRange.RowColumnToPosition(row, col + 1) + "+" + CellRange.RowColumnToPosition(row, col + 2);
				sumu = "=" + CellRange.RowColumnToPosition(row, col + 3);
				col += 4;

				col++;
				sheet.Cells[row, col].Style.Borders.SetBorders(MultipleBorders.Left, colorBlack, LineStyle.Medium);

				sheet.Cells[row, col + 0].SetBackground(colorBlau);
				sheet.Cells[row, col + 1].SetBackground(colorRosa);
				sheet.Cells[row, col + 2].SetBackground(colorGrau);
				sheet.Cells[row, col + 2].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);

				sheet.Cells[row, col + 0].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
				sheet.Cells[row, col + 1].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;
				sheet.Cells[row, col + 2].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;

				var x1 = CellRange.RowColumnToPosition(row, col + 0);
				var x2 = CellRange.RowColumnToPosition(row, col + 1);

				// Short-time share = KU / (paid + KU). When both are 0 the IF returns 0 instead of
				// dividing by zero; for example 120 h paid and 40 h KU give 40/160 = 25 %.
				var pr = "=IF(" + x1 + "+" + x2 + ">0," + x2 + "/(" + x1 + "+" + x2 + "),0)";

				sheet.Cells[row, col + 0].SetDecimal1Formula(sumG, false);
				sheet.Cells[row, col + 1].SetDecimal1Formula(sumu, false);
				sheet.Cells[row, col + 2].SetPercentFormula(pr, false);

				col += 3;


				// From the second employee on, each row gets a thin top line as a separator.
				if (!highlight)
				{
					sheet.Cells.GetSubrangeAbsolute(row, 0, row, col - 1).Style.Borders.SetBorders(MultipleBorders.Top, colorBlack, LineStyle.Thin);
				}

				row++;
				highlight = false;
			}

			// After the last row, col is 131 for a 30-day month, so these three lines close the
			// day area (0–121), the sum block (123–126) and the summary block (128–130) and leave
			// the gap columns free.
			sheet.Cells.GetSubrangeAbsolute(row, 0, row, col - 10).Style.Borders.SetBorders(MultipleBorders.Top, colorBlack, LineStyle.Medium);        // Summen links
			sheet.Cells.GetSubrangeAbsolute(row, col - 8, row, col - 5).Style.Borders.SetBorders(MultipleBorders.Top, colorBlack, LineStyle.Medium);  // Summen rechts
			sheet.Cells.GetSubrangeAbsolute(row, col - 3, row, col - 1).Style.Borders.SetBorders(MultipleBorders.Top, colorBlack, LineStyle.Medium);  // Summen Lohn


			// Six empty rows separate the first table from the second, a read-only daily total per
			// employee.
			row += 6; col = 0;


			/** 
			 * Gesamt-Tabelle *
			 */
			
			sheet.Cells.GetSubrangeAbsolute(row + 1, col, row + 1, col + 1).Style.Borders.SetBorders(MultipleBorders.Outside, colorBlack, LineStyle.Medium);
			// The second table's day blocks also start at column 2 with four columns each, so
			// every day uses the same column numbers as in the first table.
			sheet.Cells[row + 1, col++].SetStringRight("Pers#").SetBold();
			sheet.Cells[row + 1, col++].SetStringLeft("Name, Vorname").SetBold();

			datum = von;
			for (int i = 0; i < anzahl; i++)
			{
				sheet.Cells[row + 0, col].SetStringCenter(datum.ToString("ddd")).SetBold();
				sheet.Cells[row + 1, col].SetDate(datum).SetBold();
				sheet.Cells[row + 1, col].Style.NumberFormat = "dd.MM.yyyy";
				sheet.Cells[row + 1, col].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;

				sheet.Cells.GetSubrangeAbsolute(row + 1, col, row + 1, col + 3).Merged = true;
				sheet.Cells.GetSubrangeAbsolute(row, col, row, col + 3).Merged = true;

				sheet.Cells.GetSubrangeAbsolute(row, col, row + 1, col + 3).Style.Borders.SetBorders(MultipleBorders.Outside, colorBlack, LineStyle.Medium);

				datum = datum.AddDays(1);
				col += 4;
			}

			row += 2;
			highlight = true;

			// Same filter and order as the first loop; if either one changes, posNr would point to
			// another employee's row.
			foreach (var m in mitarbeiter)
			{
				datum = m.Eintritt;
				if (datum.Date >= bis.Date)
					continue;

				if (m.Austritt != DateTime.MinValue)
				{
					datum = m.Austritt;
					if (datum.Date < von.Date)
						continue;
				}

				var name = m.Familienname.Trim() + ", " + m.Vorname;
				var stundenlohn = m.Standardentlohnung == DataLohnLuGMitarbeiter.eStandardentlohnung.Stundenlohn;

				if (stundenlohn)
					name += " (Stundenlohn)";

				col = 0;

				// Column 0 gets only a border and no personnel number here; the import skips rows
				// whose first cell does not yield a number of at least 1.
				sheet.Cells[row, col].Style.Borders.SetBorders(MultipleBorders.Left, colorBlack, LineStyle.Medium);
				col++;

				sheet.Cells[row, col++].SetStringLeft(name);
				sheet.Cells[row, col-1].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);

				if (stundenlohn)
				{
					sheet.Cells[row, 0].SetBlue();
					sheet.Cells[row, 1].SetBlue();
				}

				for (int i = 0; i < anzahl; i++)
				{
					sheet.Cells[row, col + 3].Style.Borders.SetBorders(MultipleBorders.Right, colorBlack, LineStyle.Medium);

					// Stunden
					sheet.Cells[row, col].SetDecimal2UnitSum(posNr, col, posNr, col + 3, "h", false);

					sheet.SetBackground(row, col, row, col + 3, colorGrau);
					sheet.Cells.GetSubrangeAbsolute(row, col, row, col + 3).Merged = true;
					sheet.Cells[row, col].Style.HorizontalAlignment = HorizontalAlignmentStyle.Center;

					col += 4;
				}

				if (!highlight)
				{
					sheet.Cells.GetSubrangeAbsolute(row, 0, row, col - 1).Style.Borders.SetBorders(MultipleBorders.Top, colorBlack, LineStyle.Thin);
				}

				row++;
				// Moves posNr along with row so that it stays on the matching employee of the
				// first table.
				posNr++;
				highlight = false;
			}

			sheet.Cells.GetSubrangeAbsolute(row, 0, row, col - 1).Style.Borders.SetBorders(MultipleBorders.Top, colorBlack, LineStyle.Medium);
			// GemBox measures font size in twentieths of a point, so 200 sets 10 pt for everything
			// from row 1 down.
			sheet.Cells.GetSubrangeAbsolute(1, 0, row, col).Style.Font.Size = 200;

			try
			{
				// Save failures are reported through the error dialog; the success message is
				// shown without waiting for it.
				excelFile.Save(dlg.FileName, SaveOptions.XlsxDefault);
				TelerikExtensions.MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false);
			}
			catch (Exception ex)
			{
				GlobalPages.DlgException.Fehler(Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
			}

		}

        // Import eines Kurzarbeit-Datei im Excel-Format
        public void OnImportExcelClick()
        {
            var dlg = new Microsoft.Win32.OpenFileDialog();
            dlg.Multiselect = false;
            dlg.DefaultExt = "xlsx";
            dlg.CheckFileExists = true;
            dlg.Filter = "Kurzarbeitergeld (*.xlsx)|*.xlsx";
            dlg.Title = "Bitte die Kurzarbeitergelddatei auswählen";

            if (dlg.ShowDialog() != true)
                return;

            try
            {
                // Only the first worksheet is read, and the layout is expected to match the
                // export.
                var excelFile = ExcelFile.Load(dlg.FileName, LoadOptions.XlsxDefault);
                var worksheet = excelFile.Worksheets.First();

                // daten maps the column index of each day's AZ column to its date; ufk records
                // whether the sheet has the four-column layout with a U- column.
                var daten = new Dictionary<int, DateTime>();
                var result = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>();
                var ufk = false;

                // Hier der Import der Daten

                var feiertage = new List<DateTime>();

                // Hours on these days are booked with the key FK instead of KU.
                feiertage.Add(new DateTime(2020, 4, 10)); // Karfreitag, als FK statt KU einbuchen
                feiertage.Add(new DateTime(2020, 4, 13)); // Ostermontag, als FK statt KU einbuchen


                // The title check in A1 is the only format check; all later reads assume the
                // export's row and column positions.
                if (worksheet.Cells[0, 0].GetString() != "Zeiterfassung für Kurzarbeit")
                {
                    TelerikExtensions.MyRadWindow.AlertAsync("Dateiformat ist ungültig!", true);
                    return;
                }


                // Alle Datumswerte holen
                for (int i = 0; i < 150; i++)
                {
                    var test = worksheet.Cells[5, i].GetString().Trim().ToLower();

                    // Skips the first sum column, whose row 7 label is also AZ, so that the
                    // monthly total is not read as a day.
                    if (test == "summen")
                        continue;

                    var test2 = worksheet.Cells[7, i].GetString();
                    // Any U- label in row 7 switches the whole import to the four-column layout,
                    // because ufk is never reset.
                    if (test2 == "U-")
                    {
                        ufk = true;
                    }

                    if (test2 != "AZ")
                        continue;

                    var datum = worksheet.Cells[6, i].GetDate();
                    // Only dates from Periode up to the last day of its month are kept, so a sheet
                    // for another month yields no days.
                    if (datum < Periode)
                        continue;

                    if (datum > Periode.AddMonths(1).AddDays(-1))
                        continue;

                    // Add throws on a duplicate column, but each column index is visited only
                    // once.
                    daten.Add(i, datum);
                }


                // Alle Buchungen einlesen
                foreach (var row in worksheet.Rows)
                {
                    // Header, legend and second-table rows are skipped by this check, as are
                    // personnel numbers missing from the loaded employee data.
                    int nr = row.Cells[0].GetInt();
                    if (nr < 1)
                        continue;

                    if (_lohnMandant.Mitarbeiter.ContainsKey(nr) == false)
                        continue;

                    var ma = _lohnMandant.Mitarbeiter[nr];

                    foreach (var kv in daten)
                    {
                        Decimal istAZ = new decimal(0);
                        Decimal istUeMinus = new decimal(0);
                        Decimal istUMinus = new decimal(0);

                        var datum = kv.Value;

                        // tgsoll is the AZ column; istAZ is the KU column (offset 3) in the
                        // four-column layout, otherwise the column directly after AZ.
                        var tgsoll = row.Cells[kv.Key + 0].GetDecimal();

                        if (ufk == true)
                        {
                            istUeMinus = row.Cells[kv.Key + 1].GetDecimal();
                            istUMinus = row.Cells[kv.Key + 2].GetDecimal();

                            istAZ = row.Cells[kv.Key + 3].GetDecimal();
                        }
                        else
                        {
                            istAZ = row.Cells[kv.Key + 1].GetDecimal();
                        }


                        // Positive hours from the KU column become one KU booking for that
                        // calendar day; zero or negative values create nothing.
                        if (istAZ > 0)
                        {
                            var b = new DataLohnMonatsdatenVorerfassungVorlaufBuchung();

                            b.Personalnummer = nr;
                            b.Kalendertag = datum.Day;
                            b.Ausfallschluessel = "KU";

                            if (feiertage.Contains(datum.Date) == true)
                                b.Ausfallschluessel = "FK"; // Buchen "FK" statt "KU"


                            b.Stundenanzahl = istAZ;
                            result.Add(b);
                        }


                        // AZ hours become a work booking with key 1 and wage type 1000, but only
                        // for hourly-paid employees; for salaried staff they are ignored.
                        if (tgsoll > 0)
                        {
                            if (ma.Standardentlohnung == DataLohnLuGMitarbeiter.eStandardentlohnung.Stundenlohn)
                            {
                                var b = new DataLohnMonatsdatenVorerfassungVorlaufBuchung();

                                b.Personalnummer = nr;
                                b.Kalendertag = datum.Day;
                                b.Ausfallschluessel = "1"; // Arbeit
                                b.Stundenanzahl = tgsoll;
                                b.Lohnart = 1000;

                                result.Add(b);
                            }

                        }

                    }
                }



                // Posten zur Buchung bereitstellen !

                if (result.Count > 0)
                {
                    var vorlauf = new DataLohnMonatsdatenVorerfassungVorlauf();

                    vorlauf.ArtVorlauf = DataLohnMonatsdatenVorerfassungVorlauf.eArtVorlauf.ImportKurzarbeit;
                    vorlauf.Beschreibung = "Import Kurzarbeitergeld";
                    // The batch is filed under the current Periode, which is also the month the
                    // dates were filtered by.
                    vorlauf.Zeitraum= Periode;


                    var request = new LohnRequest();

                    request.LohnMonatsdatenVorerfassungVorlauf = vorlauf;
                    request.LohnMonatsdatenVorerfassungVorlaufBuchungen = new List<DataLohnMonatsdatenVorerfassungVorlaufBuchung>(result);
                    request.MandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;

                    WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenUploadVorlauf, request);

                    // in der Buchungsübersicht anzeigen
                    Parent.RefreshData(GlobalPages.MyBackgroundWorkerPage.eAction.RefreshMandant);
                }

            }
            catch (Exception ex)
            {
                // Any read, parse or upload failure ends the import with an error dialog, and no
                // partial batch is uploaded because the upload is the last step.
                GlobalPages.DlgException.Fehler(Global.MyGlobal.GetTranslation("GlobalMessage-FehlerDateiOeffnen"), ex);
            }
        }

        /// <summary>
        /// The first day of the month that is used for loading, exporting and importing.
        /// </summary>
        public DateTime Periode { get; set; }

		/// <summary>
		/// The selected batch; RefreshDetails loads its bookings and is skipped while it is null.
		/// </summary>
		public DataLohnMonatsdatenVorerfassungVorlauf AktVorlauf { get; set; }

        /// <summary>
        /// Selects the branch of BeginRefresh and EndRefresh; the page sets it before each run.
        /// </summary>
        public GlobalPages.MyBackgroundWorkerPage.eAction BackgroundAction { get; set; }

        public RadObservableCollection<DataLohnMonatsdatenVorerfassungVorlauf> TableVorlaeufe { get; set; }
		public RadObservableCollection<DataLohnMonatsdatenVorerfassungVorlaufBuchung> TableBuchungen { get; set; }

		/// <summary>
		/// The hosting page; the import uses it to trigger a RefreshMandant run.
		/// </summary>
		public LohnPages.PageLohnMonatsdatenKurzarbeit Parent { get; set; }
	}
}
