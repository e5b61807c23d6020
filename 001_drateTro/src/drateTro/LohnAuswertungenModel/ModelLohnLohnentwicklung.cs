/*
 * Builds a payroll wage development report for a period of months, shows it in a Telerik grid and
 * exports it to Excel with GemBox. BeginRefresh asks the web API for aggregated per-employee
 * monthly values and stores the result in _mitarbeiterEntgeltAggregiert and LohnLuGMandant.
 * EndRefresh then rebuilds the grid columns from the display flags in AktEinstellungen and loads
 * the rows into TableMitarbeiter. Export reads the same cached result, so it depends on an earlier
 * successful BeginRefresh. It writes either one row per employee and month (on one sheet, or one
 * sheet per department or employee group) or one sheet per employee with a block for each year,
 * including sums and averages.
 */
#region Using Directives

using System;
    using System.Collections.Generic;
using System.Linq;
using GemBox.Spreadsheet;
using drateTro.GlobalPages;
using drateTro.Global;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using privoRo.Lohn;
using privoRo.Excel;
using drateTro.LohnAuswertungenPages;
using drateTro.TelerikExtensions;

#endregion Using Directives

namespace drateTro.LohnAuswertungenModel
{
	/// <summary>
	/// Bindable model for the page; every property raises change notification through SetProperty
	/// with its own name. BeginRefresh fills the cache and does no grid work; EndRefresh does all
	/// the grid work.
	/// </summary>
	public class ModelLohnLohnentwicklung : BindableBase, IMyLohnAuswertungenModel
	{
		#region Member

		/// <summary>
		/// Last server result. It is null until a refresh succeeds, and a failed refresh returns
		/// early without clearing it, so the previous data remains.
		/// </summary>
		private DataMitarbeiterEntgeltAggregiert _mitarbeiterEntgeltAggregiert;

		PageLohnAuswertungenLohnentwicklung _parentPage;
		RadGridView _gridLohnwerte;
		/// <summary>
		/// Rows bound to GridLohnwerte; EndRefresh clears and refills this same collection instead
		/// of replacing it.
		/// </summary>
		Telerik.Windows.Data.RadObservableCollection<DataMitarbeiterEntgeltAggregiert.DataMonatswerte> _tableMitarbeiter;
		/// <summary>
		/// EndRefresh does nothing unless this equals eAction.RefreshAuswertungen.
		/// </summary>
		MyLohnAuswertungenPage.eAction _backgroundAction;

		DataLohnAuswertungEinstellungen _aktEinstellungen;
		DataLohnLuGMandant _lohnLuGMandant;

		/// <summary>
		/// Only the year and month of both period bounds are used; BeginRefresh widens them to
		/// whole months.
		/// </summary>
		private DateTime _periodeVon;
		private DateTime _periodeBis;

        #endregion Member

        #region Konstruktor

        /// <summary>
        /// Starts with empty settings and an empty client, and sets both period ends to one month
        /// before now, so the default report covers the previous month only.
        /// </summary>
        public ModelLohnLohnentwicklung()
		{
			AktEinstellungen = new DataLohnAuswertungEinstellungen();
			LohnLuGMandant = new DataLohnLuGMandant();

			TableMitarbeiter = new Telerik.Windows.Data.RadObservableCollection<DataMitarbeiterEntgeltAggregiert.DataMonatswerte>();

			_mitarbeiterEntgeltAggregiert = null;

			// For example, if now is any day in May, both bounds fall in April, and BeginRefresh
			// turns them into April 1 through April 30.
			PeriodeBis = DateTime.Now.AddMonths(-1);
			PeriodeVon = DateTime.Now.AddMonths(-1);
		}

		#endregion Konstruktor

		#region Properties

		public PageLohnAuswertungenLohnentwicklung ParentPage
		{
			get { return _parentPage; }
			set { SetProperty(ref _parentPage, value, "ParentPage"); }
		}

		public RadGridView GridLohnwerte
		{
			get { return _gridLohnwerte; }
			set { SetProperty(ref _gridLohnwerte, value, "GridLohnwerte"); }
		}

		public Telerik.Windows.Data.RadObservableCollection<DataMitarbeiterEntgeltAggregiert.DataMonatswerte> TableMitarbeiter
		{
			get { return _tableMitarbeiter; }
			set { SetProperty(ref _tableMitarbeiter, value, "TableMitarbeiter"); }
		}

		public MyLohnAuswertungenPage.eAction BackgroundAction
		{
			get { return _backgroundAction; }
			set { SetProperty(ref _backgroundAction, value, "BackgroundAction"); }
		}

		public DataLohnAuswertungEinstellungen AktEinstellungen
		{
			get { return _aktEinstellungen; }
			set { SetProperty(ref _aktEinstellungen, value, "AktEinstellungen"); }
		}

		public DataLohnLuGMandant LohnLuGMandant
		{
			get { return _lohnLuGMandant; }
			set { SetProperty(ref _lohnLuGMandant, value, "LohnLuGMandant"); }
		}

		public DateTime PeriodeVon
		{
			get { return _periodeVon; }
			set { SetProperty(ref _periodeVon, value, "PeriodeVon"); }
		}

		public DateTime PeriodeBis
		{
			get { return _periodeBis; }
			set { SetProperty(ref _periodeBis, value, "PeriodeBis"); }
		}

		#endregion Properties


		#region Refresh-Auswertung

		/// <summary>
		/// Without wage development settings there is nothing to request. Otherwise it builds a
		/// LohnRequest from the period and settings, calls the web API synchronously, and caches
		/// the result for EndRefresh and the exports.
		/// </summary>
		public void BeginRefresh()
		{
			if (AktEinstellungen.Lohnentwicklung == null)
				return;

			LohnRequest request = new LohnRequest();
			LohnResult result;

			if (AktEinstellungen.Lohnentwicklung != null)
			{
				// Wenn die Einstellungen der maske entnommen werden sollen....
				request.DatumVon = new DateTime(PeriodeVon.Year, PeriodeVon.Month, 1);
				// First day of the PeriodeBis month, plus one month, minus one day, gives the last
				// day of that month. For example, any day in February gives March 1 minus one day,
				// which is February 28 or 29.
				request.DatumBis = new DateTime(PeriodeBis.Year, PeriodeBis.Month, 1).AddMonths(1).AddDays(-1);

				// The widened bounds are written back into the settings because ExportSeitenweise
				// later compares against BisDatum.Year.
				AktEinstellungen.Lohnentwicklung.VonDatum = request.DatumVon;
				AktEinstellungen.Lohnentwicklung.BisDatum = request.DatumBis;
			}

			// The request names the aggregation and the settings record only by their numbers; the
			// server resolves the rest.
			request.AggregationLfdNr = AktEinstellungen.Lohnentwicklung.LohnAggregationLfdNr;
			request.LohnAuswertungEinstellungenLfdNr = AktEinstellungen.InternetLohnAuswertungEinstellungLfdNr;

			result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllMitarbeiterEntgeltAggregiert, request);
			// If any part of the answer is missing, the method returns without touching the cache
			// or LohnLuGMandant.
			if (result == null || result.LohnMandant == null || result.MitarbeiterEntgeltAggregiert == null)
				return;

			_mitarbeiterEntgeltAggregiert = result.MitarbeiterEntgeltAggregiert;
			// The new data is copied into the existing LohnLuGMandant object. ExportSeitenweise
			// takes its employee list and name order from this object.
			LohnLuGMandant.CopyFrom(result.LohnMandant);
		}

		/// <summary>
		/// Rebuilds the grid from scratch. The column order here sets the visual layout, and each
		/// binding path must match a property of DataMonatswerte.
		/// </summary>
		public void EndRefresh()
		{
			if (BackgroundAction != MyLohnAuswertungenPage.eAction.RefreshAuswertungen)
				return;

			// Rows and columns are cleared before the settings checks, so a missing configuration
			// leaves an empty grid instead of stale columns.
			TableMitarbeiter.Clear();
			GridLohnwerte.Columns.Clear();

			if (AktEinstellungen == null || AktEinstellungen.Lohnentwicklung == null)
				return;

			//--------------- Grid aufbauen

			if (_mitarbeiterEntgeltAggregiert == null)
				return;

			// Each factory call takes a binding path, a width and a translation key for the
			// header. Both employee number variants share the same header key.
			if (AktEinstellungen.IsAnzeigeMitarbeiternummerDatev)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureInt("Mitarbeiternummer", 70, "GlobalHeader-MitarNr", true));

			if (AktEinstellungen.IsAnzeigeMitarbeiternummerBetrieb)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureInt("BetrieblichePersonalnummer", 70, "GlobalHeader-MitarNr", true));

			GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Familienname", 150, "GlobalHeader-Name"));
			GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Vorname", 150, "GlobalHeader-Vorname"));
			GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDateMonthYear("Zuordnungsdatum", 100, "GlobalHeader-MonatJahr"));

			if (AktEinstellungen.IsAnzeigeAbteilungsnummer)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureInt("Abteilungsnummer", 70, "GlobalHeader-Nr", true));

			if (AktEinstellungen.IsAnzeigeAbteilungszeichnung)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Abteilung", 150, "GlobalHeader-Abteilung"));

			if (AktEinstellungen.IsAnzeigeMitarbeitergruppennummer)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureInt("Mitarbeitergruppe", 70, "GlobalHeader-Nr", true));

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeGeschlecht)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Geschlecht", 100, "GlobalHeader-Geschlecht"));

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeBeruf)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Berufsbezeichnung", 150, "GlobalHeader-Berufsbezeichnung"));

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeAlter)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimal2("Alter", 85, "GlobalHeader-Alter"));

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeBetriebszugehoerigkeit)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimal2("Betriebszugehoerigkeit", 85, "GlobalHeader-Betriebszugehoerigkeit"));

			if (AktEinstellungen.IsAnzeigeMitarbeitergruppenbezeichnung)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Mitarbeitergruppe", 150, "GlobalHeader-Mitarbeitergruppe"));

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeFibuGruppennummer)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("GruppennummerFibu", 80, "GlobalHeader-Fibu"));

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeKostenstelle)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Kostenstelle", 80, "GlobalHeader-Kost"));

			if (AktEinstellungen.Lohnentwicklung.IsPersonengrupenschluesselAnzeigen)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureStringLeft("Personengruppenschluessel", 170, "GlobalHeader-Personengruppenschlüssel"));

			int lfdNr = 0;
			// Each amount column binds to Betrag[n], where n is the position of the Spalte in
			// Spalten. For example, three Spalten give Betrag[0], Betrag[1] and Betrag[2]. The
			// header is the category's name text, not a translation key.
			foreach (DataMitarbeiterEntgeltAggregiert.DataSpalte spalte in _mitarbeiterEntgeltAggregiert.Spalten)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCurrency("Betrag[" + lfdNr++.ToString() + "]", 100, spalte.Kategorie.BezeichnungGlobal));

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeEffektivkosten)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency("Effektivkosten", 100, "GlobalHeader-Effektivkosten"));

			// The hourly wage columns bind to Stundenlohn[1] through Stundenlohn[4]; index 0 is
			// never bound here.
			if (AktEinstellungen.Lohnentwicklung.IsStundenlohn01Anzeigen)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency("Stundenlohn[1]", 100, "GlobalHeader-Stundenlohn01"));

			if (AktEinstellungen.Lohnentwicklung.IsStundenlohn02Anzeigen)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency("Stundenlohn[2]", 100, "GlobalHeader-Stundenlohn02"));

			if (AktEinstellungen.Lohnentwicklung.IsStundenlohn03Anzeigen)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency("Stundenlohn[3]", 100, "GlobalHeader-Stundenlohn03"));

			if (AktEinstellungen.Lohnentwicklung.IsStundenlohn04Anzeigen)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency("Stundenlohn[4]", 100, "GlobalHeader-Stundenlohn04"));

			if (AktEinstellungen.Lohnentwicklung.IsBerechnetenStundenlohnAnzeigen)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency("StundenlohnBerechnet", 100, "GlobalHeader-StundenlohnB"));

			if (AktEinstellungen.Lohnentwicklung.IsBerechnetenStundenlohnMitFaktorAnzeigen)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureCurrency("StundenlohnBerechnetFaktor", 100, "GlobalHeader-StundenlohnBF"));

			// Target hours and days, downtime and the vacation columns are always added; only the
			// columns between them depend on flags.
			GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimalTime("SollStunden", 110, "GlobalHeader-SollStunden"));

			GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimalDays("SollTage", 110, "GlobalHeader-SollTage"));

			if (AktEinstellungen.Lohnentwicklung.IsArbeitszeitAnzeigen)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimalTime("ArbeitszeitWoche", 110, "GlobalHeader-Arbeitszeit"));

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeVollzeitaequivalent)
				GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimal2("Vollzeitaequivalent", 70, "GlobalHeader-Vza"));

			GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimalTime("Ausfallstunden", 110, "GlobalHeader-Ausfallstunden"));
			GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimalDays("Ausfalltage", 110, "GlobalHeader-Ausfalltage"));
			GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimalDays("UrlaubsanspruchLaufendesJahr", 110, "GlobalHeader-UrlaubAnspruch"));
			GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimalDays("UrlaubstageGenommenMonat", 110, "GlobalHeader-UrlaubGenommen"));
			// This is the last column, so it must stay in step with the data properties of
			// DataMonatswerte.
			GridLohnwerte.Columns.Add(MyGridViewDataColumnExtension.CreateCultureDecimalDays("UrlaubstageRest", 110, "GlobalHeader-UrlaubRest"));

			//------------- die feste Spaltenanzahl vorgeben.....

			GridLohnwerte.FrozenColumnCount = 4;

			//------------- Daten im Grid anzeigen....

			TableMitarbeiter.AddRange(_mitarbeiterEntgeltAggregiert.Monatswerte);
			// The frozen count of four does not depend on the optional columns. With both employee
			// number flags on, the frozen columns are the two numbers, the last name and the first
			// name; with neither on, they are the last name, the first name, the month and the
			// next column. CheckButtons runs only after the rows are loaded.
			ParentPage.CheckButtons();
		}

		#endregion Refresh-Auswertung

		#region Export Excel

		/// <summary>
		/// Chooses the export layout. It needs the wage development settings and a cached refresh
		/// result.
		/// </summary>
		public void Export(string dateiname)
		{
			if (AktEinstellungen == null || AktEinstellungen.Lohnentwicklung == null)
				return;

			// Either flag selects one row per employee and month; otherwise each employee gets a
			// sheet with one row per month, grouped by year.
			if (AktEinstellungen.Lohnentwicklung.IsExportZeilenweise || AktEinstellungen.Lohnentwicklung.IsAggregierteWerte)
				ExportZeilenweise(dateiname);
			else
				ExportSeitenweise(dateiname);
		}

		/// <summary>
		/// Export nach Excel, jeden Mitarbeiter pro Zeile...
		/// </summary>
		/// <param name="dateiname"></param>
		private void ExportZeilenweise(string dateiname)
		{
			// Writes the header row and data rows through ExportExcelZeilenweise. Any exception
			// during building or saving is shown to the user instead of being thrown.
			if (AktEinstellungen == null)
				return;

			try
			{
				ExcelFile ef = new ExcelFile();
				ExcelWorksheet ws;

				// With Keine, all rows go on one sheet in server order. With a grouping, each
				// distinct value gets its own sheet, and its rows are sorted by last name and then
				// first name.
				switch (AktEinstellungen.Gruppierung)
				{
					case DataLohnAuswertungEinstellungen.eGruppierung.Keine:
						// The single sheet gets an empty name.
						ws = ef.AddWorksheet("");
						ExportExcelZeilenweise(ws, _mitarbeiterEntgeltAggregiert.Monatswerte);
						break;

					case DataLohnAuswertungEinstellungen.eGruppierung.Abteilungen:
						// Distinct keeps the first-seen order of the sorted sequence, so the
						// sheets come out in ascending department order. Each sheet name is the
						// department value itself.
						foreach (string aktAbteilung in _mitarbeiterEntgeltAggregiert.Monatswerte.OrderBy(g => g.Abteilung).Select(g => g.Abteilung).Distinct())
						{
							ws = ef.AddWorksheet(aktAbteilung);
							// Only the rows of the current department go on its sheet.
							ExportExcelZeilenweise(ws, _mitarbeiterEntgeltAggregiert.Monatswerte.Where(m => m.Abteilung == aktAbteilung).OrderBy(m => m.Familienname).ThenBy(m => m.Vorname));
						}
						break;

					case DataLohnAuswertungEinstellungen.eGruppierung.Mitarbeitergruppen:
						// Same pattern as for departments, keyed on the employee group text.
						foreach (string aktGruppe in _mitarbeiterEntgeltAggregiert.Monatswerte.OrderBy(g => g.Mitarbeitergruppe).Select(g => g.Mitarbeitergruppe).Distinct())
						{
							ws = ef.AddWorksheet(aktGruppe);
							ExportExcelZeilenweise(ws, _mitarbeiterEntgeltAggregiert.Monatswerte.Where(m => m.Mitarbeitergruppe == aktGruppe).OrderBy(m => m.Familienname).ThenBy(m => m.Vorname));
						}
						break;
				}

				// Saved as xlsx to the given path; the success message is shown only after the
				// save has finished.
				ef.Save(dateiname, SaveOptions.XlsxDefault);
				MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
			}
			catch (Exception ex)
			{
				DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
			}
		}

		/// <summary>
		/// Export nach Excel, jeden Mitarbeiter pro Tabellenblatt und jeden Monat eine Zeile...
		/// </summary>
		/// <param name="dateiname"></param>
		private void ExportSeitenweise(string dateiname)
		{
			// One sheet per employee who has data, in last name and first name order taken from
			// LohnLuGMandant, not from the cached rows.
			if (AktEinstellungen == null)
				return;

			try
			{
				ExcelFile ef = new ExcelFile();
				ExcelWorksheet ws;

				//------------ alle Liste schlicht und einfach nach Mitarbeiternummer und dann Datum sortiert bereitstellen....

				Dictionary<int, Dictionary<int, DataMitarbeiterEntgeltAggregiert.DataMonatswerte>> liste = new Dictionary<int, Dictionary<int, DataMitarbeiterEntgeltAggregiert.DataMonatswerte>>();

				// Builds a lookup of employee number to year*100+month to row. For example, year
				// 2020 and month 11 give the key 202011, which ExportExcelSeitenweise rebuilds for
				// its lookups.
				foreach (DataMitarbeiterEntgeltAggregiert.DataMonatswerte w in _mitarbeiterEntgeltAggregiert.Monatswerte)
				{
					if (!liste.ContainsKey(w.Mitarbeiternummer))
						liste.Add(w.Mitarbeiternummer, new Dictionary<int, DataMitarbeiterEntgeltAggregiert.DataMonatswerte>());

					Dictionary<int, DataMitarbeiterEntgeltAggregiert.DataMonatswerte> d = liste[w.Mitarbeiternummer];
					int datum = w.Zuordnungsdatum.Year * 100 + w.Zuordnungsdatum.Month;

					// If the same employee and month appear twice, the first row is kept and later
					// ones are dropped.
					if (!d.ContainsKey(datum))
						d.Add(datum, w);
				}
					

				//------------ die Details für die Auswertung sehen..... 
				
				
				foreach (DataLohnLuGMitarbeiter m in LohnLuGMandant.Mitarbeiter.Values.OrderBy(g => g.Familienname).ThenBy(g => g.Vorname))
				{
					// Employees in the client list without cached rows are skipped; cached rows
					// for numbers missing from the client list are never exported.
					if (liste.ContainsKey(m.Mitarbeiternummer))
					{
						Dictionary<int, DataMitarbeiterEntgeltAggregiert.DataMonatswerte> d = liste[m.Mitarbeiternummer];

						// The sheet title and sheet name are "Familienname, Vorname" with both
						// parts trimmed.
						string strMitarbeitername = m.Familienname.Trim() + ", " + m.Vorname.Trim();

						// The seed values 9999 and 0 are always replaced, because each map entry
						// holds at least one month.
						int minJahr = 9999;
						int maxJahr = 0;

						foreach (DataMitarbeiterEntgeltAggregiert.DataMonatswerte w in d.Values)
						{
							if (w.Zuordnungsdatum.Year < minJahr)
								minJahr = w.Zuordnungsdatum.Year;

							if (w.Zuordnungsdatum.Year > maxJahr)
								maxJahr = w.Zuordnungsdatum.Year;
						}

						//------ nur jene Mitarbeiter anzeigen, die innerhalb der Auswertungsperiode aktiv sind....

						if (maxJahr >= AktEinstellungen.Lohnentwicklung.BisDatum.Year)
						{
							// A sheet is added only when the employee's latest year with data is
							// at least the year of BisDatum. For example, if BisDatum falls in
							// 2020 and the data ends in 2019, the employee is left out.
							ws = ef.AddWorksheet(strMitarbeitername);
							ExportExcelSeitenweise(ws, d, strMitarbeitername, minJahr, maxJahr);
						}
					}
				}

				// The file is saved once, after all employee sheets are built.
				ef.Save(dateiname, SaveOptions.XlsxDefault);
				MyRadWindow.AlertAsync("GlobalMessage-DatenGespeichert", false, null);
			}
			catch (Exception ex)
			{
				DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), ex);
			}
		}

		/// <summary>
		/// ein Blatt eines Excels befüllen...
		/// </summary>
		/// <param name="ws"></param>
		/// <param name="liste"></param>
		private void ExportExcelZeilenweise(ExcelWorksheet ws, IEnumerable<DataMitarbeiterEntgeltAggregiert.DataMonatswerte> liste)
		{
			int lfdRow = 0;
			int lfdCol;

			int lfd;

			// Translated unit text that is appended to every day value.
			string mengeneinheitTage = MyGlobal.GetTranslation("GlobalHeader-Tage");

			ws.SetMargins(0.4, 0.4, 0.6, 0.6);

			//--------------- Titel schreiben

			lfdCol = 0;
			// The employee number is always the first column, whatever the employee number display
			// flags say.
			ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(2000, "GlobalHeader-MitarNr").SetBold();

			if (AktEinstellungen.IsAnzeigeMitarbeiternummerBetrieb)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureLeft(4000, "GlobalHeader-BetrieblichePersonalnummer").SetBold();

			ws.Cells[lfdRow, lfdCol++].SetWidthCultureLeft(8000, "GlobalHeader-Name").SetBold();
			ws.Cells[lfdRow, lfdCol++].SetWidthCultureLeft(8000, "GlobalHeader-Vorname").SetBold();
			ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-MonatJahr").SetBold();

			if (AktEinstellungen.IsAnzeigeAbteilungszeichnung)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureLeft(6000, "GlobalHeader-Abteilung").SetBold();

			if (AktEinstellungen.IsAnzeigeMitarbeitergruppenbezeichnung)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureLeft(6000, "GlobalHeader-Mitarbeitergruppe").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeGeschlecht)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureLeft(3500, "GlobalHeader-Geschlecht").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeBeruf)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureLeft(7000, "GlobalHeader-Berufsbezeichnung").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeAlter)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(2500, "GlobalHeader-Alter").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeBetriebszugehoerigkeit)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(2500, "GlobalHeader-Betriebszugehoerigkeit").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeKostenstelle)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Kost").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeFibuGruppennummer)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(2500, "GlobalHeader-Fibu").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsPersonengrupenschluesselAnzeigen)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(9000, "GlobalHeader-Personengruppenschlüssel").SetBold();

			foreach (DataMitarbeiterEntgeltAggregiert.DataSpalte spalte in _mitarbeiterEntgeltAggregiert.Spalten)
			{
				// Column width in GemBox is measured in 1/256 of a character width, so 4000 is
				// about 15.6 characters.
				ws.Columns[lfdCol].Width = 4000;
				// The category name is written as plain text, one column per Spalte in Spalten
				// order, which matches the Betrag index in the data loop.
				ws.Cells[lfdRow, lfdCol].SetStringRight(spalte.Kategorie.BezeichnungGlobal).SetBold();

				lfdCol++;
			}

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeEffektivkosten)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Effektivkosten").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsStundenlohn01Anzeigen)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Stundenlohn01").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsStundenlohn02Anzeigen)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Stundenlohn02").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsStundenlohn03Anzeigen)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Stundenlohn03").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsStundenlohn04Anzeigen)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Stundenlohn04").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsBerechnetenStundenlohnAnzeigen)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-StundenlohnB").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsBerechnetenStundenlohnMitFaktorAnzeigen)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-StundenlohnBF").SetBold();

			ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-SollStunden").SetBold();
			ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-SollTage").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsArbeitszeitAnzeigen)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(3000, "GlobalHeader-Arbeitszeit").SetBold();

			if (AktEinstellungen.Lohnentwicklung.IsAnzeigeVollzeitaequivalent)
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(2500, "GlobalHeader-Vza").SetBold();

			ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Ausfallstunden").SetBold();
			ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Ausfalltage").SetBold();
			ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-UrlaubAnspruch").SetBold();
			ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-UrlaubGenommen").SetBold();
			ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-UrlaubRest").SetBold();

			// Data begins in row 1, directly under the titles.
			lfdRow++;

			//--------------- Daten schreiben

			foreach (DataMitarbeiterEntgeltAggregiert.DataMonatswerte r in liste)
			{
				lfdCol = 0;

				// Every data row resets the column counter to 0, so each row lines up with the
				// header row.
				ws.Cells[lfdRow, lfdCol++].SetInt(r.Mitarbeiternummer, true);

				if (AktEinstellungen.IsAnzeigeMitarbeiternummerBetrieb)
					ws.Cells[lfdRow, lfdCol++].SetStringLeft(r.BetrieblichePersonalnummer);

				ws.Cells[lfdRow, lfdCol++].SetStringLeft(r.Familienname);
				ws.Cells[lfdRow, lfdCol++].SetStringLeft(r.Vorname);
				ws.Cells[lfdRow, lfdCol++].SetDate(r.Zuordnungsdatum, MySpreadsheetExtensions.eDateFormat.MonatJahrKurz);

				if (AktEinstellungen.IsAnzeigeAbteilungszeichnung)
					ws.Cells[lfdRow, lfdCol++].SetStringLeft(r.Abteilung);

				if (AktEinstellungen.IsAnzeigeMitarbeitergruppenbezeichnung)
					ws.Cells[lfdRow, lfdCol++].SetStringLeft(r.Mitarbeitergruppe);

				if (AktEinstellungen.Lohnentwicklung.IsAnzeigeGeschlecht)
					ws.Cells[lfdRow, lfdCol++].SetStringLeft(r.Geschlecht);

				if (AktEinstellungen.Lohnentwicklung.IsAnzeigeBeruf)
					ws.Cells[lfdRow, lfdCol++].SetStringLeft(r.Berufsbezeichnung);

				if (AktEinstellungen.Lohnentwicklung.IsAnzeigeAlter)
					ws.Cells[lfdRow, lfdCol++].SetDecimal2(r.Alter, true);

				if (AktEinstellungen.Lohnentwicklung.IsAnzeigeBetriebszugehoerigkeit)
					ws.Cells[lfdRow, lfdCol++].SetDecimal2(r.Betriebszugehoerigkeit, true);

				if (AktEinstellungen.Lohnentwicklung.IsAnzeigeKostenstelle)
					ws.Cells[lfdRow, lfdCol++].SetStringLeft(r.Kostenstelle);

				if (AktEinstellungen.Lohnentwicklung.IsAnzeigeFibuGruppennummer)
					ws.Cells[lfdRow, lfdCol++].SetInt(r.GruppennummerFibu, true);

				if (AktEinstellungen.Lohnentwicklung.IsPersonengrupenschluesselAnzeigen)
					ws.Cells[lfdRow, lfdCol++].SetStringLeft(r.Personengruppenschluessel);

				// lfd walks Spalten and Betrag in step, so the n-th Spalte writes Betrag[n].
				lfd = 0;
				foreach (DataMitarbeiterEntgeltAggregiert.DataSpalte spalte in _mitarbeiterEntgeltAggregiert.Spalten)
					ws.Cells[lfdRow, lfdCol++].SetCurrency(r.Betrag[lfd++], false);

				if (AktEinstellungen.Lohnentwicklung.IsAnzeigeEffektivkosten)
					ws.Cells[lfdRow, lfdCol++].SetCurrency(r.Effektivkosten, false);

				// The four hourly wage flags map to Stundenlohn indices 1 to 4.
				if (AktEinstellungen.Lohnentwicklung.IsStundenlohn01Anzeigen)
					ws.Cells[lfdRow, lfdCol++].SetCurrency(r.Stundenlohn[1], false);
				if (AktEinstellungen.Lohnentwicklung.IsStundenlohn02Anzeigen)
					ws.Cells[lfdRow, lfdCol++].SetCurrency(r.Stundenlohn[2], false);
				if (AktEinstellungen.Lohnentwicklung.IsStundenlohn03Anzeigen)
					ws.Cells[lfdRow, lfdCol++].SetCurrency(r.Stundenlohn[3], false);
				if (AktEinstellungen.Lohnentwicklung.IsStundenlohn04Anzeigen)
					ws.Cells[lfdRow, lfdCol++].SetCurrency(r.Stundenlohn[4], false);

				if (AktEinstellungen.Lohnentwicklung.IsBerechnetenStundenlohnAnzeigen)
					ws.Cells[lfdRow, lfdCol++].SetCurrency(r.StundenlohnBerechnet, false);

				if (AktEinstellungen.Lohnentwicklung.IsBerechnetenStundenlohnMitFaktorAnzeigen)
					ws.Cells[lfdRow, lfdCol++].SetCurrency(r.StundenlohnBerechnetFaktor, false);

				// Target hours use the time format; target days get the unit suffix.
				ws.Cells[lfdRow, lfdCol++].SetTime2(r.SollStunden, false, false);

				ws.Cells[lfdRow, lfdCol++].SetDecimal2Unit(r.SollTage, mengeneinheitTage, false);

				if (AktEinstellungen.Lohnentwicklung.IsArbeitszeitAnzeigen)
					ws.Cells[lfdRow, lfdCol++].SetTime2(r.ArbeitszeitWoche, false, false);

				if (AktEinstellungen.Lohnentwicklung.IsAnzeigeVollzeitaequivalent)
					ws.Cells[lfdRow, lfdCol++].SetDecimal2(r.Vollzeitaequivalent, false);

				ws.Cells[lfdRow, lfdCol++].SetTime2(r.Ausfallstunden, false, false);

				ws.Cells[lfdRow, lfdCol++].SetDecimal2Unit(r.Ausfalltage, mengeneinheitTage, false);
				ws.Cells[lfdRow, lfdCol++].SetDecimal2Unit(r.UrlaubsanspruchLaufendesJahr, mengeneinheitTage, false);
				ws.Cells[lfdRow, lfdCol++].SetDecimal2Unit(r.UrlaubstageGenommenMonat, mengeneinheitTage, false);
				ws.Cells[lfdRow, lfdCol++].SetDecimal2Unit(r.UrlaubstageRest, mengeneinheitTage, false);

				lfdRow++;
			}
		}

		/// <summary>
		/// Fills one employee sheet. The name goes in row 0, and then each year from minJahr to
		/// maxJahr gets a block: a header row, twelve month rows, a sum row and an average row,
		/// with two blank rows after it. liste is keyed by year*100+month.
		/// </summary>
		private void ExportExcelSeitenweise(ExcelWorksheet ws, Dictionary<int, DataMitarbeiterEntgeltAggregiert.DataMonatswerte> liste, string mitarbeitername, int minJahr, int maxJahr)
		{
			int lfdRow = 0;
			int lfdCol = 0;

			int lfdRowStart;
			int lfdRowEnde;

			Decimal summeZeilen;

			DateTime dat;
			List<int> kategorieIndexListe = new List<int>();

			string mengeneinheitTage = MyGlobal.GetTranslation("GlobalHeader-Tage");

			// With no months there is nothing to lay out, and the sheet stays empty.
			if (liste.Count() < 1)
				return;

			//-------------- eine Liste der Kategorisen zur Steuerung der Eingabe erstellen....
			
			foreach (DataMitarbeiterEntgeltAggregiert.DataSpalte spalte in _mitarbeiterEntgeltAggregiert.Spalten)
				if (!kategorieIndexListe.Contains(spalte.Kategorie.AuswahlIndex))
					kategorieIndexListe.Add(spalte.Kategorie.AuswahlIndex);

			// Distinct category indices in ascending order. Amount columns are grouped by category
			// even when Spalten interleaves them; for example, Spalten with indices 2, 1, 2 give
			// the blocks [Spalte 1, Summe] and [Spalte 0, Spalte 2, Summe].
			kategorieIndexListe.Sort();

			//--------------- Titel und Spaltenbreiten schreiben

			ws.SetMargins(0.4, 0.4, 0.6, 0.6);

			ws.Cells[lfdRow, 0].SetStringLeft(mitarbeitername).SetBoldBlue();
			// The first year header lands in row 3, leaving rows 1 and 2 blank under the name.
			lfdRow += 3;

			// Column 0 holds the month names.
			ws.Columns[lfdCol++].Width = 5000;		// der Monat (MMMM)

			// Here the loop variable datum is a year, not a date.
			for (int datum = minJahr; datum <= maxJahr; datum++)
			{
				lfdCol = 0;
				// The year is written as the title of the month column.
				ws.Cells[lfdRow, lfdCol++].SetStringCenter(datum.ToString()).SetBold();		// zeigt das Jahr an

				foreach (int katIndex in kategorieIndexListe)
				{
					foreach (DataMitarbeiterEntgeltAggregiert.DataSpalte spalte in _mitarbeiterEntgeltAggregiert.Spalten)
					{
						if (spalte.Kategorie.AuswahlIndex == katIndex)
						{
							ws.Columns[lfdCol].Width = 4000;
							ws.Cells[lfdRow, lfdCol].SetStringRight(spalte.Kategorie.BezeichnungGlobal).SetBold();

							lfdCol++;
						}
					}

					// Each category block ends with its own sum column.
					ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Summe").SetBold(); // für die Summe darunter

					// Spacer after each category block except the last; the column after the last
					// block holds the Effektivkosten title or stays blank.
					if (katIndex != kategorieIndexListe.Last())
						lfdCol++;
				}

				if (AktEinstellungen.Lohnentwicklung.IsAnzeigeEffektivkosten)
					ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Effektivkosten").SetBold();

				// A blank spacer column of width 4000 between Effektivkosten and the hourly wage
				// columns. The data and sum rows leave the same column empty.
				ws.Columns[lfdCol++].Width = 4000;
			
				if (AktEinstellungen.Lohnentwicklung.IsStundenlohn01Anzeigen)
					ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Stundenlohn01").SetBold();

				if (AktEinstellungen.Lohnentwicklung.IsStundenlohn02Anzeigen)
					ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Stundenlohn02").SetBold();

				if (AktEinstellungen.Lohnentwicklung.IsStundenlohn03Anzeigen)
					ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Stundenlohn03").SetBold();

				if (AktEinstellungen.Lohnentwicklung.IsStundenlohn04Anzeigen)
					ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Stundenlohn04").SetBold();

				if (AktEinstellungen.Lohnentwicklung.IsBerechnetenStundenlohnAnzeigen)
					ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-StundenlohnB").SetBold();

				if (AktEinstellungen.Lohnentwicklung.IsBerechnetenStundenlohnMitFaktorAnzeigen)
					ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-StundenlohnBF").SetBold();

				// The columns from here on are the same as in the row-wise export, minus the
				// identity columns.
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-SollStunden").SetBold();
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-SollTage").SetBold();

				if (AktEinstellungen.Lohnentwicklung.IsArbeitszeitAnzeigen)
					ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(3000, "GlobalHeader-Arbeitszeit").SetBold();

				if (AktEinstellungen.Lohnentwicklung.IsAnzeigeVollzeitaequivalent)
					ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Vza").SetBold();

				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Ausfallstunden").SetBold();
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-Ausfalltage").SetBold();
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-UrlaubAnspruch").SetBold();
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-UrlaubGenommen").SetBold();
				ws.Cells[lfdRow, lfdCol++].SetWidthCultureRight(4000, "GlobalHeader-UrlaubRest").SetBold();

				// lfdRow now points to the first month row of this year.
				lfdRow++;

				//--------------- Daten schreiben

				lfdRowStart = lfdRow;
				summeZeilen = 0;

				// Steps from January 1 through twelve monthly increments until the year changes,
				// so there are always exactly twelve month rows.
				for (dat = new DateTime(datum, 1, 1); dat.Year == datum; dat = dat.AddMonths(1))
				{
					lfdCol = 0;
					// The full month name, formatted with the current culture.
					ws.Cells[lfdRow, lfdCol++].SetStringLeft(dat.ToString("MMMM"));

					// Months without data show only their name, and their value cells stay empty.
					if (liste.ContainsKey(dat.Year * 100 + dat.Month))
					{
						DataMitarbeiterEntgeltAggregiert.DataMonatswerte werte = liste[dat.Year * 100 + dat.Month];
						// Counts the months that have data; it becomes the divisor for the
						// averages.
						summeZeilen++;

						//----------- Positionen, die zur Position gehören..

						foreach (int aktKatIndex in kategorieIndexListe)
						{
							int index = -1;

							// Marks the first amount cell of this category in this row, so the row
							// sum covers exactly the cells written for it.
							int zeilenSummeStart = lfdCol;

							foreach (DataMitarbeiterEntgeltAggregiert.DataSpalte spalte in _mitarbeiterEntgeltAggregiert.Spalten)
							{
								index++;
								if (spalte.Kategorie.AuswahlIndex == aktKatIndex)
								{
									// index counts every Spalte, including those of other
									// categories, so it stays equal to the Betrag position.
									ws.Cells[lfdRow, lfdCol].SetCurrency(werte.Betrag[index], false);
									lfdCol++;
								}
							}

							int zeilenSummeEnde = lfdCol - 1;
							// The sum takes the row range from zeilenSummeStart to zeilenSummeEnde
							// and is placed in the block's Summe column, directly under that
							// header.
							if (zeilenSummeStart <= zeilenSummeEnde)		// Summenspalte
								ws.Cells[lfdRow, lfdCol++].SetCurrencySum(lfdRow, zeilenSummeStart, lfdRow, zeilenSummeEnde, false);

							// Skips one column after each category block. Between blocks it is the
							// header's spacer column; after the last block it is the Effektivkosten
							// column (the value steps back into it below) or stays blank.
							lfdCol++;
						}

						//----------- Effektivkosten

						if (AktEinstellungen.Lohnentwicklung.IsAnzeigeEffektivkosten)
						{
							// After the last block lfdCol is two past the Summe column. Stepping
							// back one lands on the Effektivkosten column; the two increments then
							// skip the blank spacer, so the hourly wage values line up with their
							// headers.
							lfdCol--;
							ws.Cells[lfdRow, lfdCol++].SetCurrency(werte.Effektivkosten, false);
							lfdCol++;
						}
						
						// Without Effektivkosten, lfdCol already sits one past the spacer, which
						// matches the header layout.
						if (AktEinstellungen.Lohnentwicklung.IsStundenlohn01Anzeigen)
							ws.Cells[lfdRow, lfdCol++].SetCurrency(werte.Stundenlohn[1], false);

						if (AktEinstellungen.Lohnentwicklung.IsStundenlohn02Anzeigen)
							ws.Cells[lfdRow, lfdCol++].SetCurrency(werte.Stundenlohn[2], false);

						if (AktEinstellungen.Lohnentwicklung.IsStundenlohn03Anzeigen)
							ws.Cells[lfdRow, lfdCol++].SetCurrency(werte.Stundenlohn[3], false);

						if (AktEinstellungen.Lohnentwicklung.IsStundenlohn04Anzeigen)
							ws.Cells[lfdRow, lfdCol++].SetCurrency(werte.Stundenlohn[4], false);

						if (AktEinstellungen.Lohnentwicklung.IsBerechnetenStundenlohnAnzeigen)
							ws.Cells[lfdRow, lfdCol++].SetCurrency(werte.StundenlohnBerechnet, false);

						if (AktEinstellungen.Lohnentwicklung.IsBerechnetenStundenlohnMitFaktorAnzeigen)
							ws.Cells[lfdRow, lfdCol++].SetCurrency(werte.StundenlohnBerechnetFaktor, false);

						ws.Cells[lfdRow, lfdCol++].SetTime2(werte.SollStunden, false, false);
						ws.Cells[lfdRow, lfdCol++].SetDecimal2Unit(werte.SollTage, mengeneinheitTage, false);

						if (AktEinstellungen.Lohnentwicklung.IsArbeitszeitAnzeigen)
							ws.Cells[lfdRow, lfdCol++].SetTime2(werte.ArbeitszeitWoche, false, false);

						if (AktEinstellungen.Lohnentwicklung.IsAnzeigeVollzeitaequivalent)
							ws.Cells[lfdRow, lfdCol++].SetDecimal2(werte.Vollzeitaequivalent, false);

						ws.Cells[lfdRow, lfdCol++].SetTime2(werte.Ausfallstunden, false, false);
						ws.Cells[lfdRow, lfdCol++].SetDecimal2Unit(werte.Ausfalltage, mengeneinheitTage, false);
						ws.Cells[lfdRow, lfdCol++].SetDecimal2Unit(werte.UrlaubsanspruchLaufendesJahr, mengeneinheitTage, false);
						ws.Cells[lfdRow, lfdCol++].SetDecimal2Unit(werte.UrlaubstageGenommenMonat, mengeneinheitTage, false);
						ws.Cells[lfdRow, lfdCol++].SetDecimal2Unit(werte.UrlaubstageRest, mengeneinheitTage, false);
					}

					lfdRow++;
				}

				// The last month row; the sum row is the next row.
				lfdRowEnde = lfdRow - 1;

				//----------- Summen zeichnen

				lfdCol = 0;
				// Light cyan background for the sum areas.
				SpreadsheetColor clr = SpreadsheetColor.FromArgb(224, 255, 255);			// lichtcyan

				ws.Cells[lfdRow, lfdCol].SetCultureLeft("GlobalHeader-Summe").SetBold();
				ws.Cells[lfdRow + 1, lfdCol].SetCultureLeft("GlobalHeader-Durchschnitt").SetBold();
				// Colors column 0 from the header row (lfdRowStart-1) down to the average row
				// (lfdRowEnde+2).
				ws.SetBackground(lfdRowStart - 1, lfdCol, lfdRowEnde + 2, lfdCol, clr);

				lfdCol++;

				//----------- Summenspalten (zuerst Kategoriepositionen)....

				foreach (int aktKatIndex in kategorieIndexListe)
				{
					int lfdColStart = lfdCol;

					foreach (DataMitarbeiterEntgeltAggregiert.DataSpalte spalte in _mitarbeiterEntgeltAggregiert.Spalten)
					{
						if (spalte.Kategorie.AuswahlIndex == aktKatIndex)
						{
							// Column total over the twelve month rows. The average divides it by
							// the number of months with data, not by 12; for example, four months
							// totaling 8000 give 2000.
							ws.Cells[lfdRow, lfdCol].SetCurrencySum(lfdRowStart, lfdCol, lfdRowEnde, lfdCol, false).SetBold();

							// A year with no data months gets no average cell, which avoids
							// dividing by zero.
							if (summeZeilen > 0)
								ws.Cells[lfdRow + 1, lfdCol].SetCurrencyOperation(lfdRow, lfdCol, summeZeilen, MySpreadsheetExtensions.eOperation.Div, false).SetBold();

							lfdCol++;
						}
					}

					// The category's Summe column is also totaled and averaged down the month
					// rows.
					ws.Cells[lfdRow, lfdCol].SetCurrencySum(lfdRowStart, lfdCol, lfdRowEnde, lfdCol, false).SetBold();

					if (summeZeilen > 0)
						ws.Cells[lfdRow + 1, lfdCol].SetCurrencyOperation(lfdRow, lfdCol, summeZeilen, MySpreadsheetExtensions.eOperation.Div, false).SetBold();

					// Colors the whole category block, including its Summe column, from the header
					// row down to the average row.
					ws.SetBackground(lfdRowStart - 1, lfdColStart, lfdRowEnde + 2, lfdCol, clr);

					// Moves past the Summe column and the spacer. After the last block this is two
					// past Summe, the same position the data rows reach.
					lfdCol += 2; // 1 Abstandsspalte....
				}

				if (AktEinstellungen.Lohnentwicklung.IsAnzeigeEffektivkosten)
				{
					// Steps back onto the Effektivkosten column, one past the last Summe, as in
					// the header and data rows.
					lfdCol--;
					ws.Cells[lfdRow, lfdCol].SetCurrencySum(lfdRowStart, lfdCol, lfdRowEnde, lfdCol, false).SetBold();
					
					if (summeZeilen > 0)
						ws.Cells[lfdRow + 1, lfdCol].SetCurrencyOperation(lfdRow, lfdCol, summeZeilen, MySpreadsheetExtensions.eOperation.Div, false).SetBold();
					
					ws.SetBackground(lfdRowStart - 1, lfdCol, lfdRowEnde + 2, lfdCol, clr);
					// Skips the spacer, so lfdCol now points to the first column after it.
					lfdCol += 2; // 1 Abstandsspalte....
				}

				//------ hintergrundfarben...
				int colEnde = 6;		// es fehlen noch die Stundenlöhne
				// The base of 6 covers seven fixed columns (target hours, target days, downtime
				// hours, downtime days and the three vacation columns), and each optional column
				// adds one. With both flags on, the colored range spans lfdCol to lfdCol+8.
				if (AktEinstellungen.Lohnentwicklung.IsArbeitszeitAnzeigen)
					colEnde++;
				if (AktEinstellungen.Lohnentwicklung.IsAnzeigeVollzeitaequivalent)
					colEnde++;

				ws.SetBackground(lfdRowStart - 1, lfdCol, lfdRowEnde + 2, lfdCol + colEnde, clr);

				// Moves from the sum row past the average row and two blank rows to the next
				// year's header row.
				lfdRow += 4;
			}
		}

		#endregion Export Excel

	}
}
