/*
 * Backs the payroll dashboard page: a background worker calls BeginRefresh to fetch one dashboard
 * result from the web API and then EndRefresh to copy it into bindable flags and collections for
 * the page's widgets. Access rights are loaded from that same result and decide which widgets are
 * shown. The private _result field carries the fetched data from BeginRefresh to EndRefresh, so
 * the two must run in that order for the same action. Other members navigate to related payroll
 * pages or open one widget's template enlarged in a modal window, with this model as its content.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnAufgabenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using privoRo.Lohn;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Workflow;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnDashboardModel
{
    /// <summary>
    /// Several collections are created once and refilled in place on refresh, so bindings made
    /// before the first refresh keep working; TableAufgaben is the only table replaced with a new
    /// instance, through SetProperty.
    /// </summary>
    public class ModelLohnDashboardMain : BindableBase, IMyModelBackgroundWorker
    {
        private RadObservableCollection<MyEinAustritt> _tableEintritt;
        private RadObservableCollection<MyEinAustritt> _tableAustritt;
        private bool _isMitarbeiterAbwesendVisible;
        private bool _isPersonalDashboardVisible;
        private bool _isAufgabenVisible;
        private bool _isPosteingangVisible;
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Holds the response between BeginRefresh and EndRefresh; it is null again at the start of
        /// every BeginRefresh.
        /// </summary>
        private LohnResult _result;
        private DataWorkflowAufgabeClient _selectedAufgabe;
        private DataFehlzeitenMitarbeiterAbwesend _selectedMitarbeiterAbwesend;
        private bool _isEintrittAustrittWidgetVisible;
        private bool _isTerminWidgetVisible;
        private bool _isDirektLinksVisible;
        private bool _isAbwesenheitenVisible;
        private string _titleAbwesenheitenButton;
        /// <summary>
        /// Created on first access of CommandOpenInNewWindow and reused after that.
        /// </summary>
        private DelegateCommand _commandOpenInNewWindow;
        private RadObservableCollection<DataWorkflowAufgabeClient> _tableAufgaben;

        /// <summary>
        /// All tables exist before any refresh, so the page can bind to empty lists; the rights
        /// object stays empty until BeginRefresh initialises it.
        /// </summary>
        public ModelLohnDashboardMain()
        {
            DashboardMain = new DataDashboardMain();
            TableMitarbeiterAbwesend = new RadObservableCollection<DataFehlzeitenMitarbeiterAbwesend>();
            TableEreignisse = new RadObservableCollection<MyEreignis>();
            TableAufgaben = new RadObservableCollection<DataWorkflowAufgabeClient>();
            TableTermine = new RadObservableCollection<DataDashboardWidgetTermin>();
            _zugriffsrechte = new MyZugriffsrechte();
        }

        /// <summary>
        /// Clearing _result first keeps an earlier response from being shown again; any action
        /// other than RefreshMandant leaves it null and makes no request.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshMandant)
            {
               var   request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMainDashboard, request);
                // The rights must be loaded here, because EndRefresh reads them through IsAccess
                // to set the widget flags.
                _zugriffsrechte.Init(_result);
            }
        }

        /// <summary>
        /// Does work only for RefreshMandant, the one action that also fetched data in
        /// BeginRefresh.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshMandant)
            {
                // The null-conditional passes null into CopyFrom and Replace when no response
                // arrived.
                DashboardMain.CopyFrom(_result?.DashboardMain);

                TableMitarbeiterAbwesend.Replace(_result?.FehlzeitenMitarbeiterAbwesend);

                // Each of these three flags is true only when the server listed that part in the
                // dashboard's BestandteilDashboard.
                IsPosteingangVisible = DashboardMain.BestandteilDashboard.Contains(DataDashboardMain.eBestandteilDashboard.AnzahlPosteingang);
                IsMitarbeiterAbwesendVisible = DashboardMain.BestandteilDashboard.Contains(DataDashboardMain.eBestandteilDashboard.Abwesenheiten);
                IsAufgabenVisible = DashboardMain.BestandteilDashboard.Contains(DataDashboardMain.eBestandteilDashboard.AnzahlAufgaben);

                IsPersonalDashboardVisible = _zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal");

                if (_result?.WorkflowAufgabe != null)
                {
                    // A new, date-sorted collection is assigned through the property, so the
                    // change is announced and the list rebinds; without task data the previous
                    // list stays.
                    TableAufgaben = new RadObservableCollection<DataWorkflowAufgabeClient>(_result.WorkflowAufgabe.OrderBy(x => x.DatumAufgabe));
                }

                IsEintrittAustrittWidgetVisible = _zugriffsrechte.IsAccess("Dashboard#Ereignisse#EintrittAustrittAnzeigen");
                IsTerminWidgetVisible = _zugriffsrechte.IsAccess("Dashboard#Ereignisse#TermineAnzeigen");
                IsAbwesenheitenVisible = true;

                // Reads the count after TableMitarbeiterAbwesend was refilled above, so four
                // absences give the translated header followed by " (4)".
                TitleAbwesenheitenButton = $"{MyGlobal.GetTranslation("GlobalHeader-Fehlzeiten")} ({TableMitarbeiterAbwesend.Count})";

                // The direct links show exactly when the appointment widget is hidden.
                IsDirektLinksVisible = !IsTerminWidgetVisible;

                if (_result.DashboardWidgetEintrittAustritt != null)
                {
                    // Splits the joins and leavers and groups each by event date; for example,
                    // three joins, two of them on one date, give two groups and so two rows.
                    var eintritteGruppiert = _result?.DashboardWidgetEintrittAustritt.Where(a => a.ArtEreignis == DataDashboardWidgetEintrittAustritt.eArtEreignis.Eintritt).GroupBy(a => a.DatumEreignis);
                    var austritteGruppiert = _result?.DashboardWidgetEintrittAustritt.Where(a => a.ArtEreignis == DataDashboardWidgetEintrittAustritt.eArtEreignis.Austritt).GroupBy(a => a.DatumEreignis);
                    // Both tables are emptied before refilling, so a refresh does not append to
                    // the rows of the previous one.
                    TableEintritt.Clear();
                    TableAustritt.Clear();
                    foreach (var eintritt in eintritteGruppiert)
                    {
                        // Looks for a row with the same date; when none exists a row is created
                        // holding that date's employees, otherwise the group's employees are added
                        // to the found row.
                        var datum = TableEintritt.SingleOrDefault(a => a.Datum == eintritt.Key);
                        if (datum == null)
                        {
                            datum = new MyEinAustritt() { Art = DataDashboardWidgetEintrittAustritt.eArtEreignis.Eintritt, Datum = eintritt.Key, ListeMitarbeiter = eintritt.ToList() };
                        }
                        else
                        {
                            datum.ListeMitarbeiter.AddRange(eintritt.ToList());
                        }
                        TableEintritt.Add(datum);
                    }

                    foreach (var austritt in austritteGruppiert)
                    {
                        // Same handling as the join loop, with rows marked as Austritt.
                        var datum = TableAustritt.SingleOrDefault(a => a.Datum == austritt.Key);
                        if (datum == null)
                        {
                            datum = new MyEinAustritt() { Art = DataDashboardWidgetEintrittAustritt.eArtEreignis.Austritt, Datum = austritt.Key, ListeMitarbeiter = austritt.ToList() };
                        }
                        else
                        {
                            datum.ListeMitarbeiter.AddRange(austritt.ToList());
                        }
                        TableAustritt.Add(datum);
                    }
                }

                if (_result.DashboardWidgetTermin != null)
                {
                    TableTermine.Replace(_result.DashboardWidgetTermin);
                }

                if (_result.WorkflowEreignis != null)
                {
                    // Events are sorted first, so within each month the first event is the
                    // earliest one.
                    var ereignisse = _result.WorkflowEreignis.OrderBy(a => a.DatumEreignis).ToList();
                    TableEreignisse.Clear();

                    // One MyEreignis per calendar month: events on the 3rd and 20th of one month
                    // and the 5th of the next give two entries. Each line reads "German date,
                    // employee name, label".
                    TableEreignisse.AddRange(ereignisse.GroupBy(d => new { d.DatumEreignis.Year, d.DatumEreignis.Month }).Select(g =>
                        new MyEreignis
                        {
                            Datum = g.FirstOrDefault().DatumEreignis,
                            ListeEreignisse = g.Select(a => a.DatumEreignis.ToGermanDateString() + " " + a.Mitarbeitername + " " + a.BezeichnungGlobal).ToList()
                        }).ToList());
                }
            }
        }

        /// <summary>
        /// Opens the task list page with an empty request; GoToAufgaben opens the same page and
        /// also passes one task.
        /// </summary>
        public void AufgabenClick()
        {
            var request = new LohnRequest();
            MyPageFactory.GoTo(typeof(PageLohnAufgabenMaster), request);
        }

        /// <summary>
        /// Expects a string naming a widget; anything else, or an unknown name, shows no window.
        /// </summary>
        private void ExecuteCommandOpenInNewWindow(object o)
        {
            if (o is string command)
            {
                var executeCommand = true;
                var titleCommand = "";
                System.Windows.DataTemplate templateCommand = null;
                var window = new RadWindow();
                window.WindowStartupLocation = System.Windows.WindowStartupLocation.CenterScreen;
                // The window uses a dialog style from the application resources and a shadow, and
                // is sized to 85 percent of the main window.
                window.Style = System.Windows.Application.Current.FindResource("BridalorDialogStyle") as System.Windows.Style;
                WindowBaseShadowEx.SetIsShadow(window, true);
                window.MyResizeToPercent(System.Windows.Application.Current.MainWindow, 85);

                // Maps each widget name to a translated title and a data template looked up on
                // ParentPage, so ParentPage must be set before the command runs.
                switch (command)
                {
                    case "MyEintrittAustritt":
                        titleCommand = MyGlobal.GetTranslation("GlobalHeader-EintrittAustritt");
                        templateCommand = ParentPage.FindResource("dataTemplateEintrittAustritt") as System.Windows.DataTemplate;
                        break;

                    case "MyEreignisse":
                        titleCommand = MyGlobal.GetTranslation("GlobalHeader-Ereignisse");
                        templateCommand = ParentPage.FindResource("dataTemplateEreignisse") as System.Windows.DataTemplate;
                        break;

                    case "MyAbwesenheiten":
                        titleCommand = MyGlobal.GetTranslation("GlobalHeader-Abwesenheiten");
                        templateCommand = ParentPage.FindResource("dataTemplateAbwesenheiten") as System.Windows.DataTemplate;
                        break;

                    case "MyTermine":
                        titleCommand = MyGlobal.GetTranslation("GlobalHeader-Termine");
                        templateCommand = ParentPage.FindResource("dataTemplateTermine") as System.Windows.DataTemplate;
                        break;

                    default:
                        executeCommand = false;
                        break;
                }

                if (!executeCommand)
                {
                    return;
                }
                else
                {
                    // The template gets this model as its content, so the enlarged widget binds to
                    // the same collections as the dashboard, inside a padded scroll area.
                    var container = new System.Windows.Controls.ScrollViewer
                    {
                        BorderThickness = new System.Windows.Thickness(0),
                        Padding = new System.Windows.Thickness(25),
                        Content = new System.Windows.Controls.ContentControl
                        {
                            ContentTemplate = templateCommand,
                            Content = this
                        }
                    };

                    window.Header = titleCommand;
                    window.Content = container;
                    // Owned by the page's window and shown modally, so the call returns only after
                    // the dialog is closed.
                    window.Owner = ParentPage.ParentOfType<System.Windows.Window>();
                    window.ShowDialog();
                }
            }
        }

        /// <summary>
        /// Navigates to the employee portal dashboard, the page whose visibility
        /// IsPersonalDashboardVisible controls.
        /// </summary>
        public void PersonalDashboardClick()
        {
            var request = new LohnRequest();
            MyPageFactory.GoTo(typeof(LohnMitarbeiterportalPages.PageLohnMitarbeiterportalDashboard), request);
        }

        public void OnKalenderClick()
        {
            // Builds a request covering one calendar year and asks the web API for the mobile
            // calendar of absences.
            var request = new LohnRequest()
            {
                DatumVon = new DateTime(2024, 1, 1),
                DatumBis = new DateTime(2024, 12, 31)
            };

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllDashboardKalenderMobile, request)?.FehlzeitenKalenderMitarbeiterMobile;
        }

        public void CheckButtons()
        {
        }

        public void OnPageExit()
        {
        }

        /// <summary>
        /// Each of these GoTo methods builds an empty request and hands it with the target page
        /// type to MyPageFactory.
        /// </summary>
        internal void GoToLohnArchiv()
        {
            var request = new LohnRequest();
            MyPageFactory.GoTo(typeof(LohnLohnarchivPages.PageLohnLohnarchivMain), request);
        }

        internal void GoToMonatserfassung()
        {
            var request = new LohnRequest();
            MyPageFactory.GoTo(typeof(LohnPages.PageLohnMonatsdatenVorerfassungMain), request);
        }

        internal void GoToPersonalakte()
        {
            var request = new LohnRequest();
            MyPageFactory.GoTo(typeof(LohnPersonalaktePages.PageLohnPersonalakteMain), request);
        }

        internal void GoToAuswertungen()
        {
            var request = new LohnRequest();
            MyPageFactory.GoTo(typeof(LohnAuswertungenPagesNeu.PageLohnAuswertungEinstellungMain), request);
        }

        /// <summary>
        /// Passes the chosen task as an extra argument so the task page can open at that entry.
        /// </summary>
        internal void GoToAufgaben(DataWorkflowAufgabeClient aufgabe)
        {
            var request = new LohnRequest();
            MyPageFactory.GoTo(typeof(PageLohnAufgabenMaster), request, aufgabe);
        }

        internal void GoToFehlzeiten(DataFehlzeitenMitarbeiterAbwesend fehlzeit)
        {
        }

        /// <summary>
        /// Visibility flags are set in EndRefresh from the dashboard parts and access rights;
        /// SetProperty notifies the view when they change.
        /// </summary>
        public bool IsPosteingangVisible
        {
            get => _isPosteingangVisible;
            set => SetProperty(ref _isPosteingangVisible, value);
        }

        public bool IsAufgabenVisible
        {
            get => _isAufgabenVisible;
            set => SetProperty(ref _isAufgabenVisible, value);
        }

        public bool IsPersonalDashboardVisible
        {
            get => _isPersonalDashboardVisible;
            set => SetProperty(ref _isPersonalDashboardVisible, value);
        }

        public bool IsMitarbeiterAbwesendVisible
        {
            get => _isMitarbeiterAbwesendVisible;
            set => SetProperty(ref _isMitarbeiterAbwesendVisible, value);
        }

        /// <summary>
        /// Holds the absence entry selected in the view.
        /// </summary>
        public DataFehlzeitenMitarbeiterAbwesend SelectedMitarbeiterAbwesend
        {
            get => _selectedMitarbeiterAbwesend;
            set => SetProperty(ref _selectedMitarbeiterAbwesend, value);
        }

        public bool IsEintrittAustrittWidgetVisible
        {
            get => _isEintrittAustrittWidgetVisible;
            set => SetProperty(ref _isEintrittAustrittWidgetVisible, value);
        }

        public bool IsTerminWidgetVisible
        {
            get => _isTerminWidgetVisible;
            set => SetProperty(ref _isTerminWidgetVisible, value);
        }

        public bool IsAbwesenheitenVisible
        {
            get => _isAbwesenheitenVisible;
            set => SetProperty(ref _isAbwesenheitenVisible, value);
        }

        public bool IsDirektLinksVisible
        {
            get => _isDirektLinksVisible;
            set => SetProperty(ref _isDirektLinksVisible, value);
        }

        /// <summary>
        /// Getter-only and created on first read, so EndRefresh always clears and refills the same
        /// instance the view is bound to.
        /// </summary>
        public RadObservableCollection<MyEinAustritt> TableAustritt => _tableAustritt ?? (_tableAustritt = new RadObservableCollection<MyEinAustritt>());

        public RadObservableCollection<MyEinAustritt> TableEintritt => _tableEintritt ?? (_tableEintritt = new RadObservableCollection<MyEinAustritt>());
        /// <summary>
        /// The only table with change notification, since EndRefresh replaces it with a new
        /// collection.
        /// </summary>
        public RadObservableCollection<DataWorkflowAufgabeClient> TableAufgaben { get => _tableAufgaben; set => SetProperty(ref _tableAufgaben, value); }
        /// <summary>
        /// These three are refilled in place by Replace or Clear and AddRange, so they need no
        /// change notification.
        /// </summary>
        public RadObservableCollection<DataDashboardWidgetTermin> TableTermine { get; set; }
        public RadObservableCollection<DataFehlzeitenMitarbeiterAbwesend> TableMitarbeiterAbwesend { get; set; }
        public RadObservableCollection<MyEreignis> TableEreignisse { get; set; }

        public DataWorkflowAufgabeClient SelectedAufgabe
        {
            get => _selectedAufgabe;
            set => SetProperty(ref _selectedAufgabe, value);
        }

        public string TitleAbwesenheitenButton
        {
            get => _titleAbwesenheitenButton;
            set => SetProperty(ref _titleAbwesenheitenButton, value);
        }

        /// <summary>
        /// Bound by the page's buttons; the parameter selects which widget opens in the modal
        /// window.
        /// </summary>
        public DelegateCommand CommandOpenInNewWindow => _commandOpenInNewWindow ?? (_commandOpenInNewWindow = new DelegateCommand(ExecuteCommandOpenInNewWindow));
        public DataDashboardMain DashboardMain { get; set; }
        /// <summary>
        /// Used as the source of data templates and of the owner window for the modal dialog.
        /// </summary>
        public LohnDashboardPages.PageLohnDashboardMain ParentPage { get; set; }

        /// <summary>
        /// One row of the joins or leavers widget: a date with every employee whose join or leave
        /// falls on it.
        /// </summary>
        public class MyEinAustritt
        {
            public DateTime Datum { get; set; }

            public DataDashboardWidgetEintrittAustritt.eArtEreignis Art { get; set; }

            /// <summary>
            /// Combines a translated prefix for the event type with the German date, and gives an
            /// empty string for any other type.
            /// </summary>
            public string DatumBezeichnung
            {
                get
                {
                    if (Art == DataDashboardWidgetEintrittAustritt.eArtEreignis.Eintritt)
                    {
                        return $"{MyGlobal.GetTranslation("GlobalHeader-EintrittZumX")} {Datum.ToGermanDateString()}";
                    }

                    if (Art == DataDashboardWidgetEintrittAustritt.eArtEreignis.Austritt)
                    {
                        return $"{MyGlobal.GetTranslation("GlobalHeader-AustrittZumX")} {Datum.ToGermanDateString()}";
                    }

                    return string.Empty;
                }
            }

            public List<DataDashboardWidgetEintrittAustritt> ListeMitarbeiter { get; set; }
        }

        /// <summary>
        /// One month of workflow events, with pre-formatted lines for display.
        /// </summary>
        public class MyEreignis
        {
            public DateTime Datum { get; set; }
            /// <summary>
            /// Inserts the month abbreviation and four-digit year, formatted for the current
            /// culture, into a translated header text.
            /// </summary>
            public string DatumBezeichnung => string.Format(MyGlobal.GetTranslation("GlobalHeader-EreignisseImX"), Datum.ToString("MMM yyyy"));

            public List<string> ListeEreignisse { get; set; }
        }
    }
}
