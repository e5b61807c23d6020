/*
 * View model for one workflow task in which an approver accepts or rejects an absence request.
 * BeginRefresh sends the load request for the task. EndRefresh copies the returned request, its
 * extra info, the employee dashboard and the task into the model. It then derives the day count,
 * remaining leave, the leave-quota list and the approval-step list, and builds the team absence
 * calendar from a second query around the request start. OnConfirm and OnCancel write an approved
 * or rejected status and the remark into the approval step that matches the task kind, send the
 * request back and ask for a task refresh. The shared field _result holds whichever web API
 * response came last, so the order of these calls decides what later steps read.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.UserControls.AbsenseCalendar;
using drateTro.UserControls.AbsenseCalendar.Models;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Workflow;
using privoRo.WorkflowsShared;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;
using Absence = drateTro.UserControls.AbsenseCalendar.Models.Absence;

namespace drateTro.LohnAufgabenModel
{
    public class ModelWorkflowFehlzeitGenehmigen : ModelLohnAufgabenBase
    {
        #region Variables
        /// <summary>
        /// One entry per calendar day; EndRefresh assigns it several times, and the value left at
        /// the end spans the request's first to last day.
        /// </summary>
        private List<DateTime> _selectedDateTimes;
        private DateTime _beginnFehlzeit;
        private DataFehlzeitenKalenderMitarbeiterMobile _fehlzeitenKalender;
        private MyZugriffsrechte _zugriffsrechte;
        private bool _isAblehnenEnabled;
        private bool _isGenehmigenEnabled;
        private bool _isBemerkungGenehmigung1Visible;
        private bool _isBemerkungGenehmigung2Visible;
        private bool _isBemerkungGenehmigungVertretungVisible;
        private string _aktBemerkung;
        private decimal _anzahlTage;
        private bool _isNeueAnsichtAktiviert;
        private bool _isNeueAnsichtCheckboxVisible;
        private RadObservableCollection<UrlaubskontingentInfo> _urlaubskontingenteListe;
		private RadObservableCollection<GenehmigungInfo> _genehmigungen;
        private RadObservableCollection<DataLohnBridalorMitarbeitergruppe> _tableMitarbeitergruppe;
        private DataLohnBridalorMitarbeitergruppe _aktMitarbeitergruppe;
        private string _reason;
        private string _halfDayText;
        private decimal _resturlaubTage;
        private decimal _urlaubBeantragt;
        /// <summary>
        /// Written by BeginRefresh and again by SelectFehlzeitenAntragFehlzeitKalender; EndRefresh
        /// reads it both before and after that second query.
        /// </summary>
        private LohnResult _result;
		#endregion

		#region Lifecycle
        /// <summary>
        /// Creates the request, extra-info and dashboard objects up front so EndRefresh can copy
        /// into them instead of replacing them; both buttons start enabled and all remark fields
        /// hidden until a load completes.
        /// </summary>
        public ModelWorkflowFehlzeitGenehmigen(DataWorkflowAufgabeClient aufgabe) : base(aufgabe)
        {
            UrlaubskontingenteListe = new RadObservableCollection<UrlaubskontingentInfo>();
			AktDashboard = new DataFehlzeitenDashboardMitarbeiter();
			AktAntragFehlzeit = new DataFehlzeitenAntragFehlzeit();
			AktAntragFehlzeitZusatzinfo = new DataFehlzeitenAntragFehlzeitZusatzinfo();
			Genehmigungen = new RadObservableCollection<GenehmigungInfo>();
			TableMitarbeitergruppe = new RadObservableCollection<DataLohnBridalorMitarbeitergruppe>();

			IsBemerkungGenehmigung1Visible = false;
            IsBemerkungGenehmigung2Visible = false;
            IsBemerkungGenehmigungVertretungVisible = false;

            IsAblehnenEnabled = true;
            IsGenehmigenEnabled = true;
            _zugriffsrechte = new MyZugriffsrechte();

            AbsenceCalendarViewModel = new AbsenceCalendarViewModel();

        }

        /// <summary>
        /// Rebuilds Genehmigungen from the loaded request, adding one entry per required step in
        /// the fixed order step 1, step 2, deputy; a step that is not required gets no entry, so
        /// the list holds zero to three items.
        /// </summary>
        private void InitializeTestData()
        {
			Genehmigungen.Clear();
			if (AktAntragFehlzeitZusatzinfo.IsGenehmigung1Erforderlich) {
				var ogGenehmigung = new GenehmigungInfo{
					Role = AktAntragFehlzeitZusatzinfo.BezeichnungGenehmigungStufe1,
					Status = "pending"
				};

				// Only Unbearbeitet, Unbekannt and Genehmigt are mapped; any other status, such as
				// Abgelehnt, leaves Status at the "pending" set in the initialiser.
				switch (AktAntragFehlzeit.Genehmigung1.GenehmigungStatus)
				{
					case DataWorkflowGenehmigung.eGenehmigungStatus.Unbearbeitet:
					case DataWorkflowGenehmigung.eGenehmigungStatus.Unbekannt:
						ogGenehmigung.Status = "pending";
						break;
					case DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt:
						ogGenehmigung.Status = "approved";
						// Only step 1 receives a GenehmigungsText, made of the approver name, a
						// comma and the approval time.
						ogGenehmigung.GenehmigungsText = AktAntragFehlzeit.Genehmigung1.GenehmigtDurch + ", " + AktAntragFehlzeit.Genehmigung1.GenehmigtAm.FormatToGermanDateString("{0:dd.MM.yyyy hh:mm}");
						break;
				}
				Genehmigungen.Add(ogGenehmigung);
			}

			if (AktAntragFehlzeitZusatzinfo.IsGenehmigung2Erforderlich)
			{
				var ogGenehmigung = new GenehmigungInfo
				{
					Role = AktAntragFehlzeitZusatzinfo.BezeichnungGenehmigungStufe2,
					Status = "pending"
				};

				switch (AktAntragFehlzeit.Genehmigung2.GenehmigungStatus)
				{
					case DataWorkflowGenehmigung.eGenehmigungStatus.Unbearbeitet:
					case DataWorkflowGenehmigung.eGenehmigungStatus.Unbekannt:
						ogGenehmigung.Status = "pending"; 
						break;
					case DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt:
						ogGenehmigung.Status = "approved";
						break;
				}
				Genehmigungen.Add(ogGenehmigung);

			}

			// Unlike the two steps above, this entry gets no Status in its initialiser, so an
			// unmapped status leaves whatever GenehmigungInfo sets by default.
			if (AktAntragFehlzeitZusatzinfo.IsVertretungMussGenehmigen)
			{
				var ogGenehmigung = new GenehmigungInfo
				{
					Role = "Vertretung"
				};

				// The name is filled only when the request carries a deputy label; otherwise Name
				// stays unset even though the entry is added.
				if (!string.IsNullOrEmpty(AktAntragFehlzeit?.BezeichnungVertretung))
				{
					ogGenehmigung.Name = AktAntragFehlzeitZusatzinfo?.VertretungVorname + " " + AktAntragFehlzeitZusatzinfo?.VertretungNachname;
				}

				switch (AktAntragFehlzeit.GenehmigungVertreter.GenehmigungStatus)
				{
					case DataWorkflowGenehmigung.eGenehmigungStatus.Unbearbeitet:
					case DataWorkflowGenehmigung.eGenehmigungStatus.Unbekannt:
						ogGenehmigung.Status = "pending"; 
						break;
					case DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt:
						ogGenehmigung.Status = "approved";
						break;
				}
				Genehmigungen.Add(ogGenehmigung);

			}
		}

		#endregion

		#region LifecycleOverrides

		/// <summary>
		/// Only the LoadAufgabe action fetches data; the query window is the current moment minus
		/// six months to plus six months.
		/// </summary>
		public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.BeginRefresh(action);

            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
            {
                LohnRequest oRequest = new LohnRequest();
                oRequest.WorkflowAufgabe = AktAufgabe;
                oRequest.DatumVon = DateTime.Now.AddMonths(-6);
                oRequest.DatumBis = DateTime.Now.AddMonths(6);

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowAntragFehlzeitGenehmigenDesktop, oRequest);
            }
        }

        /// <summary>
        /// Order matters: the request and its extra info are copied first because the day count,
        /// calendar bounds and approval list below all read AktAntragFehlzeit.
        /// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            base.EndRefresh(action);

            if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
			{
                AktAntragFehlzeit.CopyFrom(_result?.FehlzeitenAntragFehlzeit);
                AktAntragFehlzeitZusatzinfo.CopyFrom(_result?.FehlzeitenAntragFehlzeitZusatzinfo);

                // The step 1 remark is shown after every load, while the step 2 and deputy remarks
                // depend on the task kind.
                IsBemerkungGenehmigung1Visible = true;
                IsBemerkungGenehmigung2Visible = (AktAufgabe.Art == DataWorkflowAufgabe.eAufgabeArt.FehlzeitenGenehmigung2);
                IsBemerkungGenehmigungVertretungVisible = (AktAufgabe.Art == DataWorkflowAufgabe.eAufgabeArt.FehlzeitenGenehmigungVertretung);

                AnzahlTage = CalculateAnzahlTage();

                AktDashboard.CopyFrom(_result?.FehlzeitenDashboardMitarbeiter);
                // The task itself is replaced with the server's copy, so later reads of
                // AktAufgabe.Art see the loaded value.
                AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
                FehlzeitenKalender = _result?.FehlzeitenKalenderMitarbeiterMobile;
                SelectedDateTimes = GetDatesBetween(AktAntragFehlzeit.BeginnFehlzeit, AktAntragFehlzeit.EndeFehlzeit);

                // Worked example: entitlement 30, carry-over 5, planned 4, taken 10, requested 3,
                // provisional 2, expired 1 gives UrlaubBeantragt 3 + 2 = 5 and ResturlaubTage 30 +
                // 5 - 14 - 5 - 1 = 15.
                decimal oCalcUrlaubBeantragtTage = AktDashboard.UrlaubGeplant + AktDashboard.UrlaubGenommen;
                decimal oCalcResturlaubWenigerBeantragt = AktDashboard.UrlaubBeantragt + AktDashboard.UrlaubVorlaeufig;

                UrlaubBeantragt = AktDashboard.UrlaubBeantragt + AktDashboard.UrlaubVorlaeufig;
                ResturlaubTage = AktDashboard.AnspruchUrlaubJahr + AktDashboard.AnspruchUrlaubVortragVorjahr - oCalcUrlaubBeantragtTage - oCalcResturlaubWenigerBeantragt - AktDashboard.UrlaubVerfallen;

                // Needs AktDashboard already filled, so it must run after the dashboard copy
                // above.
                UpdateUrlaubskontingenteListe();

                // Lade Kalenderdaten für einen sinnvollen Bereich um den Antrag herum (z.B. 2 Monate vorher und nachher)
                // Dies stellt sicher, dass synchronisierte Abwesenheiten visualisiert werden können.
                SelectFehlzeitenAntragFehlzeitKalender(AktAntragFehlzeit.BeginnFehlzeit.AddMonths(-2), AktAntragFehlzeit.BeginnFehlzeit.AddMonths(2));

                // Runs after the copies so the approval list reflects the loaded request rather
                // than the empty objects from the constructor.
                InitializeTestData();

                // Rebuilds the calendar view model a second time from the same FehlzeitenKalender
                // set by the query above.
                if (FehlzeitenKalender != null)
                {
                    UpdateAbsenceCalendarViewModel();
                }

                SelectedDateTimes = GetDatesBetween(DateTime.Now.AddMonths(-6), DateTime.Now.AddMonths(6));
                // At this point _result holds the response of the calendar query above, not the
                // first load.
                _zugriffsrechte.Init(_result);
                
                IsNeueAnsichtAktiviert = true;
                // Takes the checkbox visibility as it stands right now; the
                // IsNeueAnsichtCheckboxVisible setter does not update HasOuterBorder later.
                HasOuterBorder = !IsNeueAnsichtCheckboxVisible;


                // This final assignment wins over the earlier ones, so after a load the selection
                // is exactly the request's days.
                SelectedDateTimes = GetDatesBetween(AktAntragFehlzeit.BeginnFehlzeit, AktAntragFehlzeit.EndeFehlzeit);
                // Runs after the calendar view model was built, so the rows built above still
                // include entries without a name; only later readers of
                // FehlzeitenKalender.FehlzeitenTagZeile see the filtered list.
                if (FehlzeitenKalender?.FehlzeitenTagZeile != null)
                {
                    FehlzeitenKalender.FehlzeitenTagZeile = FehlzeitenKalender.FehlzeitenTagZeile.Where(x => !string.IsNullOrEmpty(x.BezeichnungFehlzeit)).ToList();
                }
            }
        }

		/// <summary>
		/// Counts calendar days inclusively and subtracts half a day for each half-day flag.
		/// Request from the 10th to the 14th gives 4 + 1 = 5. An afternoon start gives 4.5, and a
		/// morning end as well gives 4. A single day with both flags gives 0. TimeSpan.Days
		/// truncates, so differing times of day can drop a day.
		/// </summary>
		private decimal CalculateAnzahlTage()
		{
			if (AktAntragFehlzeit == null)
			{ 
				return decimal.Zero;
			}

			// Berechnet die Anzahl Tage inklusive halber Tage
			decimal rc = 0;

			TimeSpan ts = AktAntragFehlzeit.EndeFehlzeit - AktAntragFehlzeit.BeginnFehlzeit;
            rc = ts.Days + 1;

            if (AktAntragFehlzeit.IsErsterTagNachmittag)
            {
                rc -= 0.5m;
            }

            if (AktAntragFehlzeit.IsLetzterTagVormittag)
            {
                rc -= 0.5m;
            }

			return rc;
		}

		/// <summary>
		/// Rebuilds the quota list from scratch: one computed leave line first, then up to five
		/// named quotas in order 01 to 05.
		/// </summary>
		private void UpdateUrlaubskontingenteListe()
		{
			UrlaubskontingenteListe.Clear();

			// A null dashboard leaves the list empty.
			if (AktDashboard == null)
				return;

			// Urlaubsanspruch (berechnet)
			UrlaubskontingenteListe.Add(new UrlaubskontingentInfo
			{
				Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-Urlaubsanspruch"),
				Anspruch = (AktDashboard.AnspruchUrlaubJahr + AktDashboard.AnspruchUrlaubVortragVorjahr - AktDashboard.UrlaubGenommen - AktDashboard.UrlaubGeplant - AktDashboard.UrlaubBeantragt)
			});

			// Weitere Urlaubskontingente
			if (!string.IsNullOrWhiteSpace(AktDashboard.BezeichnungKontingent01))
			{
				// A quota with a blank or whitespace-only name is skipped, whatever its amount.
				UrlaubskontingenteListe.Add(new UrlaubskontingentInfo
				{
					Bezeichnung = AktDashboard.BezeichnungKontingent01,
					Anspruch = AktDashboard.AnspruchKontingent01
				});
			}
			if (!string.IsNullOrWhiteSpace(AktDashboard.BezeichnungKontingent02))
			{
				UrlaubskontingenteListe.Add(new UrlaubskontingentInfo
				{
					Bezeichnung = AktDashboard.BezeichnungKontingent02,
					Anspruch = AktDashboard.AnspruchKontingent02
				});
			}
			if (!string.IsNullOrWhiteSpace(AktDashboard.BezeichnungKontingent03))
			{
				UrlaubskontingenteListe.Add(new UrlaubskontingentInfo
				{
					Bezeichnung = AktDashboard.BezeichnungKontingent03,
					Anspruch = AktDashboard.AnspruchKontingent03
				});
			}
			if (!string.IsNullOrWhiteSpace(AktDashboard.BezeichnungKontingent04))
			{
				UrlaubskontingenteListe.Add(new UrlaubskontingentInfo
				{
					Bezeichnung = AktDashboard.BezeichnungKontingent04,
					Anspruch = AktDashboard.AnspruchKontingent04
				});
			}
			if (!string.IsNullOrWhiteSpace(AktDashboard.BezeichnungKontingent05))
			{
				UrlaubskontingenteListe.Add(new UrlaubskontingentInfo
				{
					Bezeichnung = AktDashboard.BezeichnungKontingent05,
					Anspruch = AktDashboard.AnspruchKontingent05
				});
			}
		}

		#endregion

		#region Helpers

		// Aktualisierung des AbsenceCalendarViewModel
		private void UpdateAbsenceCalendarViewModel()
		{
			// Without calendar data or a view model there is nothing to build, and the previous
			// calendar state stays untouched.
			if (FehlzeitenKalender == null || AbsenceCalendarViewModel == null)
			{
				return;
			}

			try
			{
				// 1. Zeitraum festlegen basierend auf dem beantragten Urlaub (bei Bedarf gleichmäßig bis zur Mindestanzeige erweitert)
				DateTime reqStart = AktAntragFehlzeit.BeginnFehlzeit;
				DateTime reqEnd = AktAntragFehlzeit.EndeFehlzeit;

				int minDays = 40; // Mindestanzeige in Tagen
				// The visible window is at least 40 days, padded around the request with the odd
				// day going after it. A 10-day request gets 15 days on each side, a 5-day request
				// 17 before and 18 after, and a request of 40 days or more is shown as is.
				int totalDays = (reqEnd - reqStart).Days + 1;
				
				DateTime viewStart = reqStart;
				DateTime viewEnd = reqEnd;

				if (totalDays < minDays)
				{
					int missingDays = minDays - totalDays;
					int paddingBefore = missingDays / 2;
					int paddingAfter = missingDays - paddingBefore;

					viewStart = reqStart.AddDays(-paddingBefore);
					viewEnd = reqEnd.AddDays(paddingAfter);
				}

				AbsenceCalendarViewModel.StartDate = viewStart;
				AbsenceCalendarViewModel.EndDate = viewEnd;
				
				// Markierten Bereich für den Antrag setzen
				AbsenceCalendarViewModel.RequestStartDate = AktAntragFehlzeit.BeginnFehlzeit;
				AbsenceCalendarViewModel.RequestEndDate = AktAntragFehlzeit.EndeFehlzeit;

				// Minimaler und maximaler Datumsbereich für Navigation
				AbsenceCalendarViewModel.MinDate = AktAntragFehlzeit.BeginnFehlzeit.AddMonths(-2);
				AbsenceCalendarViewModel.MaxDate = AktAntragFehlzeit.BeginnFehlzeit.AddMonths(2);

				// Vorherige Mitarbeiter löschen
				AbsenceCalendarViewModel.Employees.Clear();

				// Prüfe ob genügend Daten vorhanden sind
				if (FehlzeitenKalender.FehlzeitenTagZeile != null && FehlzeitenKalender.FehlzeitenTagZeile.Count > 0)
				{
					// Only reached when there is at least one row; otherwise the fallback below
					// supplies a single row.
					List<DataFehlzeitenKalenderMitarbeiterMobile.DataFehlzeitenTagZeile> ogFehlzeiten = FehlzeitenKalender.FehlzeitenTagZeile;

					// Setze die Feiertage auf das AbsenceCalendarViewModel
					AbsenceCalendarViewModel.SetHolidays(FehlzeitenKalender.FehlzeitenTag);

					// Parse DataFehlzeitenTagZeile in EmployeeRowViewModels und Absences
					// Gruppiere nach Mitarbeiter
					var groupedByMitarbeiter = ogFehlzeiten.GroupBy(x => x.BezeichnungMitarbeiter);

					// Konvertiert DataFehlzeitenTagZeile zu EmployeeRowViewModels
					int employeeIdCounter = 1;
					// The requester's row is held apart from tempRows so it can be placed first,
					// ahead of the alphabetical rest.
					List<EmployeeRowViewModel> tempRows = new List<EmployeeRowViewModel>();
					EmployeeRowViewModel aktMitarbeiterRow = null;

					foreach (var mitarbeiterGroup in groupedByMitarbeiter)
					{
						var anyFehlzeit = mitarbeiterGroup.First();

						// Erstelle Absences für diesen Mitarbeiter
						List<Absence> ogAbwesenheiten = new List<Absence>();
						int absenceIdCounter = 1;

						// Gruppiere zuerst nach Fehlzeiten-Antrag LfdNr
						var groupedByAntrag = mitarbeiterGroup.GroupBy(x => x.FkFehlzeitenAntragFehlzeitLfdNr);
						// A row is marked as current when any of its entries belongs to the
						// request being approved.
						bool isCurrentEmployee = false;

						foreach (var antragGroup in groupedByAntrag)
						{
							// Prüfe ob dieser Mitarbeiter der aktuelle ist
							if (antragGroup.Key == AktAntragFehlzeit.FehlzeitenAntragFehlzeitLfdNr)
							{
								isCurrentEmployee = true;
							}

							// Entries without a real date (DateTime.MinValue) are dropped, and the
							// rest are sorted so that runs of days can be detected.
							var tagFehlzeiten = antragGroup.Where(x => x.Datum > DateTime.MinValue).OrderBy(x => x.Datum).ToList();
							int count = tagFehlzeiten.Count;
							
							for (int i = 0; i < count; i++)
							{
								var current = tagFehlzeiten[i];
								var rangeEnd = current;
								
								// Bestimme Typ
								AbsenceType type = AbsenceType.Vacation; // Default
								
								// Versuche aufeinanderfolgende Tage zu gruppieren
								int j = i + 1;
								// Merges consecutive days with the same absence label into one
								// absence. Days 3, 4 and 5 as leave plus day 6 as sick give two
								// absences, 3–5 and 6–6. A gap such as a weekend, or a repeated
								// date, starts a new absence.
								while (j < count && 
									   tagFehlzeiten[j].Datum == rangeEnd.Datum.AddDays(1) && 
									   tagFehlzeiten[j].BezeichnungFehlzeit == current.BezeichnungFehlzeit) 
								{
									rangeEnd = tagFehlzeiten[j];
									j++;
								}
								
								// Colour and half-day flags are taken from the run's first day
								// only; Type is always Vacation.
								var abwesenheit = new Absence
								{
									Id = absenceIdCounter++,
									EmployeeId = employeeIdCounter,
									StartDate = current.Datum,
									EndDate = rangeEnd.Datum,
									Type = type,
									Description = current.BezeichnungFehlzeit ?? "Abwesenheit",
									Color = current.Farbe,
									// Markiere den aktuellen Antrag - vergleiche sowohl LfdNr als auch Datum
									IsHighlighted = antragGroup.Key == AktAntragFehlzeit.FehlzeitenAntragFehlzeitLfdNr && 
													current.Datum == AktAntragFehlzeit.BeginnFehlzeit && 
													rangeEnd.Datum == AktAntragFehlzeit.EndeFehlzeit,
									IsHalfDayMorning = current.IsVormittags && !current.IsNachmittags,
									IsHalfDayAfternoon = !current.IsVormittags && current.IsNachmittags
								};
								
								ogAbwesenheiten.Add(abwesenheit);
								
								// Springe zum nächsten Eintrag nach dem gruppierten Bereich
								i = j - 1; 
							}
						}

						// The employee Id comes from the same counter value that was stamped on
						// this row's absences, and the counter advances only here. Absence ids
						// restart at 1 for each employee.
						var employeeRowViewModel = new EmployeeRowViewModel(
							new Employee 
							{ 
								Id = employeeIdCounter++, 
								FullName = anyFehlzeit.BezeichnungMitarbeiter ?? ""
							},
							ogAbwesenheiten,
							AbsenceCalendarViewModel.StartDate,
							AbsenceCalendarViewModel.EndDate,
							50d
						)
						{
							IsCurrentEmployee = isCurrentEmployee
						};

						// Wenn das der aktuelle Mitarbeiter ist, merke es separat für später
						if (isCurrentEmployee)
						{
							// If more than one row is flagged as current, each later one replaces
							// the earlier, and the replaced row is not added to the calendar.
							aktMitarbeiterRow = employeeRowViewModel;
						}
						else
						{
							// Andernfalls zur temporären Liste hinzufügen
							tempRows.Add(employeeRowViewModel);
						}
					}

					// Sortiere alphabetisch nach Mitarbeitername (außer dem aktuellen Mitarbeiter)
					tempRows = tempRows.OrderBy(e => e.Employee.FullName).ToList();

					// Aktuellen Mitarbeiter zuerst hinzufügen (falls vorhanden)
					if (aktMitarbeiterRow != null)
					{
						AbsenceCalendarViewModel.Employees.Add(aktMitarbeiterRow);
					}


					// Dann die anderen Mitarbeiter hinzufügen
					foreach (var row in tempRows)
					{
						AbsenceCalendarViewModel.Employees.Add(row);
					}
				}



				// Wenn immer noch keine Mitarbeiter vorhanden sind, erstelle die aktuelle Mitarbeiter-Zeile aus dem Antrag
				if (AbsenceCalendarViewModel.Employees.Count == 0)
				{
					var currentEmployee = new Employee
					{
						Id = 1,
						FullName = "Antragsteller"
					};

					// Erstelle eine Abwesenheit aus dem aktuellen Antrag
					var abwesenheitFromRequest = new Absence
					{
						Id = 1,
						EmployeeId = 1,
						StartDate = AktAntragFehlzeit.BeginnFehlzeit,
						EndDate = AktAntragFehlzeit.EndeFehlzeit,
						Type = AbsenceType.Vacation,
						Description = AktAntragFehlzeit.BezeichnungFehlzeit ?? "Beantragter Urlaub"
					};

					var currentEmployeeAbsences = new List<Absence> { abwesenheitFromRequest };

					// Erstelle die EmployeeRowViewModel und markiere sie als aktuelle Mitarbeiter
					var employeeRowViewModel = new EmployeeRowViewModel(
						currentEmployee,
						currentEmployeeAbsences,
						AbsenceCalendarViewModel.StartDate,
						AbsenceCalendarViewModel.EndDate,
						50d
					)
					{
						IsCurrentEmployee = true
					};

					AbsenceCalendarViewModel.Employees.Add(employeeRowViewModel);
				}

				// Markiere Kalendertage innerhalb des beantragten Bereichs
				foreach (var calendarDay in AbsenceCalendarViewModel.CalendarDays)
				{
					calendarDay.IsInRequestRange = calendarDay.Date >= AktAntragFehlzeit.BeginnFehlzeit && 
												   calendarDay.Date <= AktAntragFehlzeit.EndeFehlzeit;
				}
			}
			catch (Exception)
			{
			}
		}
		#endregion

		#region Commands
		/// <summary>
		/// Sets Genehmigt and the remark on the approval step that matches the task kind. Any other
		/// kind changes nothing, yet the request is still sent, and the server response is not
		/// read. The refresh afterwards reloads the task list.
		/// </summary>
		public override void OnConfirm()
        {
            base.OnConfirm();
            switch (AktAufgabe.Art)
            {
                case DataWorkflowAufgabe.eAufgabeArt.FehlzeitenGenehmigung1:
                    AktAntragFehlzeit.Genehmigung1.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
                    AktAntragFehlzeit.Genehmigung1.Bemerkung = AktBemerkung;
                    break;
                case DataWorkflowAufgabe.eAufgabeArt.FehlzeitenGenehmigung2:
                    AktAntragFehlzeit.Genehmigung2.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
                    AktAntragFehlzeit.Genehmigung2.Bemerkung = AktBemerkung;
                    break;
                case DataWorkflowAufgabe.eAufgabeArt.FehlzeitenGenehmigungVertretung:
                    AktAntragFehlzeit.GenehmigungVertreter.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt;
                    AktAntragFehlzeit.GenehmigungVertreter.Bemerkung = AktBemerkung;
                    break;
            }

            LohnRequest oRequest = new LohnRequest(); 

            oRequest.WorkflowAufgabe = AktAufgabe;
            oRequest.FehlzeitenAntragFehlzeit = AktAntragFehlzeit;
			
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowAntragFehlzeitGenehmigen, oRequest);
			RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }

        /// <summary>
        /// Queries the same command for the given window, filtered by AktMitarbeitergruppe. It
        /// replaces _result and FehlzeitenKalender and, when data came back, rebuilds the calendar
        /// view model. A null result leaves the existing calendar view model as it was.
        /// </summary>
        public void SelectFehlzeitenAntragFehlzeitKalender(DateTime vonDatum, DateTime bisDatum)
        {
            LohnRequest oRequest = new LohnRequest();
            oRequest.WorkflowAufgabe = AktAufgabe;
            oRequest.DatumVon = vonDatum;
            oRequest.DatumBis = bisDatum;
            oRequest.LohnBridalorMitarbeitergruppe = AktMitarbeitergruppe;

            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowAntragFehlzeitGenehmigenDesktop, oRequest);

            FehlzeitenKalender = _result?.FehlzeitenKalenderMitarbeiterMobile;
            
            if (FehlzeitenKalender != null)
            {
                UpdateAbsenceCalendarViewModel();
            }

            // The selection is kept when its first day equals vonDatum's date. In EndRefresh the
            // selection starts at the request begin and vonDatum is two months earlier, so it is
            // replaced by every day of the four-month window.
            if (SelectedDateTimes.Count > 0)
            {
                var referenceDateTime = SelectedDateTimes.FirstOrDefault();

                if (referenceDateTime.Date == vonDatum.Date)
                {
                    return;
                }
            }
            SelectedDateTimes = GetDatesBetween(vonDatum, bisDatum);
        }

        /// <summary>
        /// Returns every day from startDate to endDate inclusive, keeping startDate's time of day,
        /// and an empty list when startDate is later. 3 March 10:00 to 5 March 08:00 yields only 3
        /// and 4 March, because the 5 March 10:00 step exceeds endDate.
        /// </summary>
        private List<DateTime> GetDatesBetween(DateTime startDate, DateTime endDate)
        {
            var dates = new List<DateTime>();
            for (DateTime date = startDate; date <= endDate; date = date.AddDays(1))
            {
                dates.Add(date);
            }
            return dates;
        }

        /// <summary>
        /// Called by the AktMitarbeitergruppe setter only when the value changes; because the body
        /// does nothing, a new group takes effect only on the next
        /// SelectFehlzeitenAntragFehlzeitKalender call.
        /// </summary>
        public void OnMitarbeitergruppeChanged()
        {
        }

        /// <summary>
        /// Mirrors OnConfirm with Abgelehnt. For an informational task (FehlzeitenZurKenntnis), the
        /// deputy step is set to Abgelehnt without storing the remark.
        /// </summary>
        public override void OnCancel()
        {
            base.OnCancel();

            switch (AktAufgabe.Art)
            {
                case DataWorkflowAufgabe.eAufgabeArt.FehlzeitenGenehmigung1:
                    AktAntragFehlzeit.Genehmigung1.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt;
                    AktAntragFehlzeit.Genehmigung1.Bemerkung = AktBemerkung;
                    break;
                case DataWorkflowAufgabe.eAufgabeArt.FehlzeitenGenehmigung2:
                    AktAntragFehlzeit.Genehmigung2.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt;
                    AktAntragFehlzeit.Genehmigung2.Bemerkung = AktBemerkung;
                    break;
                case DataWorkflowAufgabe.eAufgabeArt.FehlzeitenGenehmigungVertretung:
                    AktAntragFehlzeit.GenehmigungVertreter.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt;
                    AktAntragFehlzeit.GenehmigungVertreter.Bemerkung = AktBemerkung;
                    break;

                case DataWorkflowAufgabe.eAufgabeArt.FehlzeitenZurKenntnis:
                    AktAntragFehlzeit.GenehmigungVertreter.GenehmigungStatus = DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt;

                    break;
            }

            LohnRequest oRequest = new LohnRequest();

            oRequest.WorkflowAufgabe = AktAufgabe;
            oRequest.FehlzeitenAntragFehlzeit = AktAntragFehlzeit;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowAntragFehlzeitGenehmigen, oRequest);
			RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
		}

		#endregion

		#region PublicProperties
		/// <summary>
		/// Each of the three remark flags also passes the name of IsBemerkungLabelVisible, which is
		/// derived from all three.
		/// </summary>
		public bool IsBemerkungGenehmigung1Visible
		{
			get => _isBemerkungGenehmigung1Visible;
			set => SetPropertyEx(ref _isBemerkungGenehmigung1Visible, value, "IsBemerkungLabelVisible");
		}
		public bool IsBemerkungGenehmigung2Visible
		{
			get => _isBemerkungGenehmigung2Visible;
			set => SetPropertyEx(ref _isBemerkungGenehmigung2Visible, value, "IsBemerkungLabelVisible");
		}
		public bool IsBemerkungGenehmigungVertretungVisible
		{
			get => _isBemerkungGenehmigungVertretungVisible;
			set => SetPropertyEx(ref _isBemerkungGenehmigungVertretungVisible, value, "IsBemerkungLabelVisible");
		}

		public decimal AnzahlTage
		{
			get => _anzahlTage;
			set => SetProperty(ref _anzahlTage, value);
		}

        /// <summary>
        /// True when any remark field is visible; it has no setter or field of its own.
        /// </summary>
        public bool IsBemerkungLabelVisible
        {
            get => (_isBemerkungGenehmigung1Visible || _isBemerkungGenehmigung2Visible || _isBemerkungGenehmigungVertretungVisible);
        }

        public bool IsAblehnenEnabled
        {
            get => _isAblehnenEnabled;
            set => SetProperty(ref _isAblehnenEnabled, value);
        }

        public bool IsGenehmigenEnabled
        {
            get => _isGenehmigenEnabled;
            set => SetProperty(ref _isGenehmigenEnabled, value);
        }

        public string AktBemerkung
        { 
            get => _aktBemerkung;
            set => SetProperty(ref _aktBemerkung, value);
        }

        /// <summary>
        /// These objects are created once in the constructor and filled in place by EndRefresh, and
        /// their auto-properties raise no change notification here.
        /// </summary>
        public DataFehlzeitenAntragFehlzeit  AktAntragFehlzeit { get; set; }
        public DataFehlzeitenAntragFehlzeitZusatzinfo  AktAntragFehlzeitZusatzinfo { get; set; }
        public DataFehlzeitenKalenderMitarbeiterMobile FehlzeitenKalender
        {
            get => _fehlzeitenKalender;
            set => SetProperty(ref _fehlzeitenKalender, value);
        }

        // ViewModel für den Abwesenheitskalender
        public AbsenceCalendarViewModel AbsenceCalendarViewModel { get; set; }

        public DateTime BeginnFehlzeit
        {
            get => _beginnFehlzeit;
            set => SetProperty(ref _beginnFehlzeit, value);    
        }

        public List<DateTime> SelectedDateTimes
        {
            get => _selectedDateTimes;
            set => SetProperty(ref _selectedDateTimes, value);
        }

        /// <summary>
        /// The private setter is used only in the constructor, so the same instance is kept and
        /// EndRefresh copies new values into it.
        /// </summary>
        public DataFehlzeitenDashboardMitarbeiter AktDashboard { get; private set; }
        public bool IsNeueAnsichtAktiviert
        {
            get => _isNeueAnsichtAktiviert;
            set => SetProperty(ref _isNeueAnsichtAktiviert, value);
        }

        public bool IsNeueAnsichtCheckboxVisible
        {
            get => _isNeueAnsichtCheckboxVisible;
            set => SetProperty(ref _isNeueAnsichtCheckboxVisible, value);
        }
		public RadObservableCollection<GenehmigungInfo> Genehmigungen
		{
			get => _genehmigungen;
            set => SetProperty(ref _genehmigungen, value);
		}
		public string Reason
        {
            get => _reason;
            set => SetProperty(ref _reason, value);
        }

        public string HalfDayText
        {
            get => _halfDayText;
            set => SetProperty(ref _halfDayText, value);
        }

        public RadObservableCollection<DataLohnBridalorMitarbeitergruppe> TableMitarbeitergruppe
        {
            get => _tableMitarbeitergruppe;
            set => SetProperty(ref _tableMitarbeitergruppe, value);
        }

        public DataLohnBridalorMitarbeitergruppe AktMitarbeitergruppe
        {
            get => _aktMitarbeitergruppe;
            set
            {
                // OnMitarbeitergruppeChanged runs only when SetProperty reports a changed value,
                // so assigning the same group again does not trigger it.
                if (SetProperty(ref _aktMitarbeitergruppe, value))
                {
                    OnMitarbeitergruppeChanged();
                }
            }
        }

        public RadObservableCollection<UrlaubskontingentInfo> UrlaubskontingenteListe
        {
            get => _urlaubskontingenteListe;
            set => SetProperty(ref _urlaubskontingenteListe, value);
        }

        /// <summary>
        /// Includes provisional leave as well as requested leave, as summed in EndRefresh.
        /// </summary>
        public decimal UrlaubBeantragt
        {
            get => _urlaubBeantragt;
            set => SetProperty(ref _urlaubBeantragt, value);
        }

        /// <summary>
        /// Set only in EndRefresh; see the worked example there for how it is composed.
        /// </summary>
        public decimal ResturlaubTage 
        {
            get => _resturlaubTage;
            set => SetProperty(ref _resturlaubTage, value);
        }

#endregion
    }
}
