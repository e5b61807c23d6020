/*
 * Builds a cash-register revenue evaluation: BeginRefresh loads daily or time-based sales records
 * from the Fibu web API into a private list, and EndRefresh turns that list into chart and grid
 * collections for the page held in Parent. Which API command runs, which chart is made visible and
 * which aggregation is done are all chosen by AktEinstellungen.KasseQuorion.Auswertungstyp. Both
 * refresh steps act only when BackgroundAction is RefreshAuswertungen, and BeginRefresh must run
 * before EndRefresh, since EndRefresh reads only what BeginRefresh stored. ExcelExport reads the
 * collections EndRefresh filled, so it reflects the last completed refresh of the matching
 * evaluation type.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows;
using drateTro.FibuAuswertungenPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Excel;
using privoRo.Fibu;
using GemBox.Spreadsheet;
using privoRo.Global;
using Telerik.Windows.Controls.GridView;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.FibuAuswertungenModel {

	

	public class ModelFibuKasseQuorion : BindableBase, IMyFibuAuswertungenModel {

		/// <summary>
		/// One chart point or grid row: Kategorie is the label, Wert the plotted number, and Anzahl
		/// and Betrag the count and amount shown beside it. In TableWertenachweisGesamt, Anzahl
		/// instead carries the product group number, which the product group export reads back as a
		/// row offset.
		/// </summary>
		public class DataGrafik: BindableBase {
			private DateTime _datum;
			private String _kategorie;
			private double _wert;
			private decimal _anzahl;
			private decimal _betrag;

			public DataGrafik () {
				Datum = DateTime.MinValue;
				Kategorie = "";
				Wert = 0;
				Anzahl = 0;
				Betrag = 0;
			}

			public DateTime Datum {
				get { return _datum; }
				set { SetProperty(ref _datum, value); }
			}

			public String Kategorie {
				get { return _kategorie; }
				set { SetProperty(ref _kategorie, value); }
			}

			public double Wert {
				get { return _wert; }
				set { SetProperty(ref _wert, value); }
			}

			public decimal Anzahl {
				get { return _anzahl; }
				set { SetProperty(ref _anzahl, value); }
			}

			public decimal Betrag {
				get { return _betrag; }
				set { SetProperty(ref _betrag, value); }
			}
		}

		/// <summary>
		/// Bar chart source, filled only by the per-hour evaluation.
		/// </summary>
		public Telerik.Windows.Data.RadObservableCollection<DataGrafik> TableWerteBar;

		/// <summary>
		/// Line chart source, filled only by the per-day evaluation.
		/// </summary>
		public Telerik.Windows.Data.RadObservableCollection<DataGrafik> TableWerteLine;

		/// <summary>
		/// Pie chart source, filled only by the product group evaluation.
		/// </summary>
		public Telerik.Windows.Data.RadObservableCollection<DataGrafik> TableWertePie;

		/// <summary>
		/// Grid source shared by all evaluations; each evaluation clears it and adds the same item
		/// instances it adds to its chart collection.
		/// </summary>
		public Telerik.Windows.Data.RadObservableCollection<DataGrafik> TableWertenachweis;

		/// <summary>
		/// Dated per-group rows, filled only by the product group evaluation and read only by its
		/// Excel export.
		/// </summary>
		public Telerik.Windows.Data.RadObservableCollection<DataGrafik> TableWertenachweisGesamt;

		/// <summary>
		/// Raw records from the last BeginRefresh; cleared at the start of each refresh, so a
		/// failed or empty API call leaves it empty.
		/// </summary>
		private readonly List<DataKasseQuorionTagesabschluss> _tableUmsaetze;

		private MyPageBackgroundWorker.eAction _backgroundAction;

		private DataFibuAuswertungEinstellungen _aktEinstellungen;

		private PageFibuKasseQuorion _parent;

		public ModelFibuKasseQuorion () {
			AktEinstellungen = new DataFibuAuswertungEinstellungen();
			_tableUmsaetze = new List<DataKasseQuorionTagesabschluss>();
			TableWerteBar = new Telerik.Windows.Data.RadObservableCollection<DataGrafik>();
			TableWerteLine = new Telerik.Windows.Data.RadObservableCollection<DataGrafik>();
			TableWertePie = new Telerik.Windows.Data.RadObservableCollection<DataGrafik>();
			TableWertenachweis = new Telerik.Windows.Data.RadObservableCollection<DataGrafik>();
			TableWertenachweisGesamt = new Telerik.Windows.Data.RadObservableCollection<DataGrafik>();
		}

		public void BeginRefresh () {

			if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshAuswertungen) {
				if (AktEinstellungen == null || AktEinstellungen.KasseQuorion == null) return;

				_tableUmsaetze.Clear();

				// Missing dates are written back into the settings, so the defaults persist: for
				// example, with both dates unset, the range becomes one month before today through
				// today.
				if (AktEinstellungen.DatumVon == DateTime.MinValue) AktEinstellungen.DatumVon = DateTime.Now.Date.AddMonths(-1);
				if (AktEinstellungen.DatumBis == DateTime.MinValue) AktEinstellungen.DatumBis = DateTime.Now.Date;

				var request = new FibuRequest();
				request.PeriodeVon = AktEinstellungen.DatumVon;
				request.PeriodeBis = AktEinstellungen.DatumBis;

				// If no evaluation type matches, result stays an empty FibuResult and nothing is
				// added to the list.
				var result = new FibuResult();
				if (AktEinstellungen.KasseQuorion.Auswertungstyp == DataFibuAuswertungEinstellungen.eAuswertungQuorion.NachStunden
				|| AktEinstellungen.KasseQuorion.Auswertungstyp == DataFibuAuswertungEinstellungen.eAuswertungQuorion.NachWochentagen
				) {
					result = WebApiFibu.Execute(FibuRequest.eCommand.SelectKasseQuorionUmsatzZeit, request);
				}

				if (AktEinstellungen.KasseQuorion.Auswertungstyp == DataFibuAuswertungEinstellungen.eAuswertungQuorion.Zeitreihe
				|| AktEinstellungen.KasseQuorion.Auswertungstyp == DataFibuAuswertungEinstellungen.eAuswertungQuorion.ZeitreiheKummuliert
				) {
					result = WebApiFibu.Execute(FibuRequest.eCommand.SelectKasseQuorionUmsatzTag, request);
				}

				if (AktEinstellungen.KasseQuorion.Auswertungstyp == DataFibuAuswertungEinstellungen.eAuswertungQuorion.Warengruppen) {
					result = WebApiFibu.Execute(FibuRequest.eCommand.SelectKasseQuorionUmsatzWarengruppen, request);
				}

				// A null result or a null record list is tolerated and leaves the list empty.
				if(result != null && result.KasseQuorionTagesabschluss != null) _tableUmsaetze.AddRange(result.KasseQuorionTagesabschluss);
			}
		}

		/// <summary>
		/// Consumes _tableUmsaetze and changes controls on Parent, so Parent must be set before
		/// this runs.
		/// </summary>
		public void EndRefresh () {
			if (BackgroundAction == MyPageBackgroundWorker.eAction.RefreshAuswertungen) {
				if (AktEinstellungen == null || AktEinstellungen.KasseQuorion == null) return;

				switch (AktEinstellungen.KasseQuorion.Auswertungstyp) {
					case DataFibuAuswertungEinstellungen.eAuswertungQuorion.NachStunden:
						AuswertungNachStunden();
						break;
					case DataFibuAuswertungEinstellungen.eAuswertungQuorion.NachWochentagen:
						break;
					case DataFibuAuswertungEinstellungen.eAuswertungQuorion.Zeitreihe:
						AuswertungNachTagen(false);
						break;
					case DataFibuAuswertungEinstellungen.eAuswertungQuorion.ZeitreiheKummuliert:
						AuswertungNachTagen(true);
						break;
					case DataFibuAuswertungEinstellungen.eAuswertungQuorion.Warengruppen:
						AuswertungNachWarengruppen();
						break;
				}
			}
		}

		/// <summary>
		/// Averages each hour across all records whose weekday is enabled. The first pass finds the
		/// lowest and highest hour from 1 to 23 that occurs, so hour 0 records never enter the
		/// range; if nothing matches, minStunde 24 stays above maxStunde 0 and no rows are
		/// produced.
		/// </summary>
		private void AuswertungNachStunden () {
			Parent.ChartBars.Visibility = Visibility.Visible;
			Parent.ChartLine.Visibility = Visibility.Collapsed;
			Parent.ChartPie.Visibility = Visibility.Collapsed;
			Parent.GridMain.Columns[0].IsVisible = false;
			Parent.GridMain.Columns[1].IsVisible = true;

			TableWerteBar.Clear();
			TableWertenachweis.Clear();

			var minStunde = 24;
			var maxStunde = 0;

			var akt = AktEinstellungen.KasseQuorion;
			foreach (var item in _tableUmsaetze) {
				if (CheckWochentag(item.Nummer)) {
					var val = item.Datum.Hour;
					if (val >= 1 && val <= 23) {
						if (minStunde > val) minStunde = val;
						if (maxStunde < val) maxStunde = val;
					}
				}
			}

			// Every hour in the range gets a row, including hours without records, which end up
			// with zeros.
			for (var i = minStunde; i <= maxStunde; i++) {
				decimal anzahl = 0;

				var item = new DataGrafik();
				item.Kategorie = i.ToString("0") + " h";

				foreach (var tage in _tableUmsaetze) {
					if (CheckWochentag(tage.Nummer)) {
						if (tage.Datum.Hour == i) {
							// Wert follows IsAnzahlKundenAnzeigen: the customer count when set,
							// otherwise the gross amount.
							item.Wert += (akt.IsAnzahlKundenAnzeigen ? Convert.ToDouble(tage.Anzahl) : Convert.ToDouble(tage.Brutto));
							item.Anzahl += tage.Anzahl;
							item.Betrag += tage.Brutto;

							anzahl++;
						}
					}
				}

				// Forcing the divisor to 1 avoids dividing by zero for empty hours. For example,
				// two records at 10 h with Brutto 100 and 50 give Betrag (100 + 50) / 2 = 75.
				if (anzahl == 0) anzahl = 1;

				item.Wert = item.Wert / Convert.ToDouble(anzahl);
				item.Anzahl = item.Anzahl / anzahl;
				item.Betrag = item.Betrag / anzahl;

				TableWerteBar.Add(item);
				TableWertenachweis.Add(item);
			}
		}

		/// <summary>
		/// Produces one point per record in the order the API returned them. When cumulative,
		/// running totals are used instead of daily values, so Brutto values 100, 50 and 80 become
		/// 100, 150 and 230.
		/// </summary>
		private void AuswertungNachTagen (bool isKummuliert) {
			Parent.ChartBars.Visibility = Visibility.Collapsed;
			Parent.ChartLine.Visibility = Visibility.Visible;
			Parent.ChartPie.Visibility = Visibility.Collapsed;
			Parent.GridMain.Columns[0].IsVisible = true;
			Parent.GridMain.Columns[1].IsVisible = true;

			TableWerteLine.Clear();
			TableWertenachweis.Clear();

			var akt = AktEinstellungen.KasseQuorion;
			decimal kummuliertValue = 0;
			decimal kummuliertAnzahl = 0;
			foreach (var tage in _tableUmsaetze) {
				kummuliertValue += tage.Brutto;
				kummuliertAnzahl += tage.Anzahl;

				var item = new DataGrafik();
				item.Datum = tage.Datum.Date;
				// The label is the weekday name, formatted with the current culture.
				item.Kategorie = tage.Datum.Date.ToString("dddd");
				item.Betrag = (isKummuliert ? kummuliertValue : tage.Brutto);
				item.Anzahl = (isKummuliert ? kummuliertAnzahl : tage.Anzahl);
				item.Wert = (akt.IsAnzahlKundenAnzeigen ? Convert.ToDouble(item.Anzahl) : Convert.ToDouble(item.Betrag));

				TableWerteLine.Add(item);
				TableWertenachweis.Add(item);
			}
		}

		private void AuswertungNachWarengruppen () {
			Parent.ChartBars.Visibility = Visibility.Collapsed;
			Parent.ChartLine.Visibility = Visibility.Collapsed;
			Parent.ChartPie.Visibility = Visibility.Visible;
			Parent.GridMain.Columns[0].IsVisible = false;
			Parent.GridMain.Columns[1].IsVisible = true;

			var akt = AktEinstellungen.KasseQuorion;

			TableWertePie.Clear();
			TableWertenachweis.Clear();
			TableWertenachweisGesamt.Clear();


			// Records without a date are treated as per-group totals for the pie chart; dated
			// records become the per-group breakdown, sorted by date and then group number.
			var listFix = _tableUmsaetze.Where(w => w.Datum == DateTime.MinValue).OrderBy(w => w.Nummer);
			var listBetrag = _tableUmsaetze.Where(w => w.Datum != DateTime.MinValue).OrderBy(w => w.Datum).ThenBy(w => w.Nummer);

			foreach (var tage in listFix) {
				// Pie Chart
				var item = new DataGrafik();
				item.Kategorie = $"{tage.Name} ({tage.Nummer})";
				item.Wert = (akt.IsAnzahlKundenAnzeigen ? Convert.ToDouble(tage.Anzahl) : Convert.ToDouble(tage.Brutto));
				item.Anzahl = tage.Anzahl;
				item.Betrag = tage.Brutto;

				TableWertePie.Add(item);
				TableWertenachweis.Add(item);
			}

			foreach (var tage in listBetrag) {
				// Nachweis Gesamt
				var item = new DataGrafik();
				item.Kategorie = $"{tage.Name} ({tage.Nummer})";
				item.Betrag = tage.Brutto;
				item.Datum = tage.Datum.Date;
				// Stores the group number in Anzahl; AuswertungNachWarengruppenExcelExport uses it
				// to choose the row.
				item.Anzahl = tage.Nummer;

				TableWertenachweisGesamt.Add(item);
			}
		}

		// Wochentag true false prüfen
		private bool CheckWochentag (int wochentag) {
			var akt = AktEinstellungen.KasseQuorion;
			// Maps record numbers 1 to 7, Monday through Sunday, onto the weekday flags in the
			// settings; any other number returns false, so such records are left out of the hourly
			// evaluation.
			switch (wochentag) {
				case 1:  return akt.IsMontag;
				case 2:  return akt.IsDienstag;
				case 3:  return akt.IsMittwoch;
				case 4:  return akt.IsDonnerstag;
				case 5:  return akt.IsFreitag;
				case 6:  return akt.IsSamstag;
				case 7:  return akt.IsSonntag;
			}
			return false;
		}

		/// <summary>
		/// Writes a fixed file name into the user's Documents folder, replacing any file of that
		/// name. Only the daily series and product group types produce a file; the other types do
		/// nothing.
		/// </summary>
		public void ExcelExport () {
			var path = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

			if (AktEinstellungen == null || AktEinstellungen.KasseQuorion == null) return;

			switch (AktEinstellungen.KasseQuorion.Auswertungstyp) {
				case DataFibuAuswertungEinstellungen.eAuswertungQuorion.Zeitreihe:
					AuswertungNachTagenExcelExport(path + @"\Umsatzentwicklung nach Tagen.xlsx");
					break;
				case DataFibuAuswertungEinstellungen.eAuswertungQuorion.Warengruppen:
					AuswertungNachWarengruppenExcelExport(path + @"\Umsatzentwicklung nach Warengruppen.xlsx");
					break;
			}
		}

		/// <summary>
		/// Lays out TableWertenachweis as a calendar, with one row per week and columns 1 to 7 for
		/// Monday to Sunday. Row 1 stays empty because row is incremented again before the first
		/// week is written. Any exception is shown in the error dialog instead of being thrown.
		/// </summary>
		private void AuswertungNachTagenExcelExport (String dateiname) {
			try {
				var file = new ExcelFile();
				var sheet = file.AddWorksheet("");

				var row = 0;
				int calendarWeek = 0;

				var globalizationextension = new CultureInfo("de-DE");
				Calendar cal = globalizationextension.Calendar;

				sheet.SetMargins(0.4, 0.4, 0.6, 0.6, true);

				sheet.Columns[0].Width = 3000;
				sheet.Columns[1].Width = 3000;
				sheet.Columns[2].Width = 3000;
				sheet.Columns[3].Width = 3000;
				sheet.Columns[4].Width = 3000;
				sheet.Columns[5].Width = 3000;
				sheet.Columns[6].Width = 3000;
				sheet.Columns[7].Width = 3000;

				sheet.Cells[row, 0].SetStringRight("Woche").SetBold();
				sheet.Cells[row, 1].SetStringRight("Montag").SetBold();
				sheet.Cells[row, 2].SetStringRight("Dienstag").SetBold();
				sheet.Cells[row, 3].SetStringRight("Mittwoch").SetBold();
				sheet.Cells[row, 4].SetStringRight("Donnerstag").SetBold();
				sheet.Cells[row, 5].SetStringRight("Freitag").SetBold();
				sheet.Cells[row, 6].SetStringRight("Samstag").SetBold();
				sheet.Cells[row, 7].SetStringRight("Sonntag").SetBold();

				row++;

				foreach (var item in TableWertenachweis) {
					// Weeks are numbered with the first-four-day rule starting on Monday, and a
					// new row starts only when the number differs from the previous item's, so the
					// layout depends on the items being in date order.
					int calendarWoche = cal.GetWeekOfYear(item.Datum, CalendarWeekRule.FirstFourDayWeek, DayOfWeek.Monday);
					// DayOfWeek counts Sunday as 0; remapping it to 7 makes the index equal the
					// sheet column, Monday 1 through Sunday 7.
					int calendarDayIndex = (item.Datum.DayOfWeek == DayOfWeek.Sunday ? 7 : (Int32) item.Datum.DayOfWeek);

					if (calendarWoche != calendarWeek) {
						row++;

						calendarWeek = calendarWoche;

						// Steps back to that week's Monday: a Friday has index 5, so 1 − 5 = −4
						// days.
						var datum = item.Datum.AddDays(1 - calendarDayIndex);
						sheet.Cells[row, 0].SetDate(datum, MySpreadsheetExtensions.eDateFormat.Default);
					}

					sheet.Cells[row, calendarDayIndex].SetCurrency(item.Betrag, true);
				}

				file.Save(dateiname, SaveOptions.XlsxDefault);

				MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
			} catch (Exception ex) {
				DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
			}
		}

		/// <summary>
		/// Creates one worksheet per year found in TableWertenachweisGesamt, in order of first
		/// appearance, with a column for each month from 1 to 12. Each product group gets a fixed
		/// row at 1 plus its group number, so group 5 lands in row 6, and its label is written the
		/// first time that group appears on the sheet.
		/// </summary>
		private void AuswertungNachWarengruppenExcelExport (String dateiname) {
			try {
				List<int> listYears = new List<int>();

				// collect years
				foreach (var tage in TableWertenachweisGesamt) {
					var year = tage.Datum.Year;
					if (!listYears.Contains(year)) listYears.Add(year);
				}

				var file = new ExcelFile();

				// create years
				foreach (var year in listYears) {
					// Reset for each year, so every sheet writes its own group labels.
					List<int> listWarengruppen = new List<int>();

					var sheet = file.AddWorksheet(year.ToString());

					var row = 0;

					sheet.SetMargins(0.4, 0.4, 0.6, 0.6, false);

					sheet.Columns[0].Width = 6000;
					sheet.Columns[1].Width = 3500;
					sheet.Columns[2].Width = 3500;
					sheet.Columns[3].Width = 3500;
					sheet.Columns[4].Width = 3500;
					sheet.Columns[5].Width = 3500;
					sheet.Columns[6].Width = 3500;
					sheet.Columns[7].Width = 3500;
					sheet.Columns[8].Width = 3500;
					sheet.Columns[9].Width = 3500;
					sheet.Columns[10].Width = 3500;
					sheet.Columns[11].Width = 3500;
					sheet.Columns[12].Width = 3500;

					sheet.Cells[row, 0].SetStringLeft("Warengruppe").SetBold();
					sheet.Cells[row, 1].SetStringRight("Januar").SetBold();
					sheet.Cells[row, 2].SetStringRight("Februar").SetBold();
					sheet.Cells[row, 3].SetStringRight("März").SetBold();
					sheet.Cells[row, 4].SetStringRight("April").SetBold();
					sheet.Cells[row, 5].SetStringRight("Mai").SetBold();
					sheet.Cells[row, 6].SetStringRight("Juni").SetBold();
					sheet.Cells[row, 7].SetStringRight("Juli").SetBold();
					sheet.Cells[row, 8].SetStringRight("August").SetBold();
					sheet.Cells[row, 9].SetStringRight("September").SetBold();
					sheet.Cells[row, 10].SetStringRight("Oktober").SetBold();
					sheet.Cells[row, 11].SetStringRight("November").SetBold();
					sheet.Cells[row, 12].SetStringRight("Dezember").SetBold();

					row++;

					foreach (var tage in TableWertenachweisGesamt) {
						if (tage.Datum.Year == year) {
							var monat = tage.Datum.Month;

							var warengruppe = (int)tage.Anzahl;

							if (!listWarengruppen.Contains((int)tage.Anzahl)) {
								listWarengruppen.Add(warengruppe);
								sheet.Cells[row + warengruppe, 0].SetStringLeft(tage.Kategorie);
							}

							// If several records share a group and month, the later one overwrites
							// the cell.
							sheet.Cells[row + warengruppe, monat].SetCurrency(tage.Betrag, true);
						}
					}
				}

				file.Save(dateiname, SaveOptions.XlsxDefault);
				MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
			} catch (Exception ex) {
				DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
			}
		}




		/// <summary>
		/// Gates BeginRefresh and EndRefresh: both return without doing anything unless this is
		/// RefreshAuswertungen.
		/// </summary>
		public MyPageBackgroundWorker.eAction BackgroundAction {
			get { return _backgroundAction; }
			set { SetProperty(ref _backgroundAction, value); }
		}

		/// <summary>
		/// A settings change asks for a full reload of the evaluation.
		/// </summary>
		public MyPageBackgroundWorker.eAction EinstellungenChangedAction {
			get { return MyPageBackgroundWorker.eAction.RefreshAuswertungen; }
		}

		/// <summary>
		/// A Mandant change also asks for a full reload of the evaluation.
		/// </summary>
		public MyPageBackgroundWorker.eAction MandantChangedAction {
			get { return MyPageBackgroundWorker.eAction.RefreshAuswertungen; }
		}

		public DataFibuAuswertungEinstellungen AktEinstellungen {
			get { return _aktEinstellungen; }
			set { SetProperty(ref _aktEinstellungen, value); }
		}

		/// <summary>
		/// The page whose charts and GridMain columns the evaluation methods switch on and off;
		/// none of those methods check it for null.
		/// </summary>
		public PageFibuKasseQuorion Parent {
			get { return _parent; }
			set { SetProperty(ref _parent, value); }
		}
	}
}
