/*
 * View model for the travel-expense dashboard and its filtered trip list, driven by a two-phase
 * refresh. The caller sets Action, runs BeginRefresh, which only sends the web API request for
 * that action and stores the response in fields, and then calls EndRefresh with the same Action,
 * which copies that response into the bound collections, page buttons and visibility flags.
 * _resultMain and _isMainLoaded keep the main dashboard data, so a filter refresh fetches it only
 * until it has been applied once. Delete, edit and employee changes each end by asking
 * ReisekostenPage to run a RefreshFilter cycle.
 */
using System;
using System.ComponentModel;
using Telerik.Windows.Data;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using drateTro.Global;
using MyGlobal = drateTro.Global.MyGlobal;
using drateTro.LohnReisekostenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using drateTro.Session;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.LohnPersonalaktePages;
using System.Windows;
using DlgMitarbeiterAuswaehlen = drateTro.LohnPersonalaktePages.DlgMitarbeiterAuswaehlen;

namespace drateTro.LohnReisekostenModel
{

    public class ModelLohnReisekostenDashboard : BindableBase
    {
        /// <summary>
        /// Selects which request BeginRefresh sends and which branch EndRefresh applies; Unknown
        /// matches no branch, so a cycle with it only clears _result.
        /// </summary>
        public enum eAction
        {
            Unknown,
            RefreshMandant,
            RefreshFilter,
            ReiseEdit
        }

        private DateTime vonDatum;
        private DateTime bisDatum;
        private bool isPersonalDashboardVisible;
        private bool isMitarbeiterAendernVisible;
        /// <summary>
        /// Defaults to all trips in the constructor; it is sent with every filter request and picks
        /// the Header text.
        /// </summary>
        private MyGlobalEnums.eFilterReisekosten _filterReisekosten;

        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// _result holds the response of the latest BeginRefresh; _resultMain holds the main
        /// dashboard response that a filter refresh reuses.
        /// </summary>
        private LohnResult _result, _resultMain;
        /// <summary>
        /// Becomes true once main dashboard data has been applied in EndRefresh, and from then on
        /// BeginRefresh skips fetching it.
        /// </summary>
        private bool _isMainLoaded;

        public DataReisekostenDashboardFilter AktReise { get; set; }
        public RadObservableCollection<DataReisekostenDashboardFilter> TableReisen { get; set; }
        public RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiterliste { get; set; }
        public DataReisekostenDashboard AktDashboard { get; set; }
        public PageLohnReisekostenDashboardFilter ReisekostenPage { get; set; }
        public PageLohnReisekostenDashboard MainPage { get; set; }
        public eAction Action { get; set; }

        /// <summary>
        /// Collections are created empty so bindings have instances before the first refresh fills
        /// them.
        /// </summary>
        public ModelLohnReisekostenDashboard()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _filterReisekosten = MyGlobalEnums.eFilterReisekosten.ReisenAlle;

            AktDashboard = new DataReisekostenDashboard();
            AktReise = new DataReisekostenDashboardFilter();
            TableReisen = new RadObservableCollection<DataReisekostenDashboardFilter>();
            TableMitarbeiterliste = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
        }

        /// <summary>
        /// Has the DoWork handler signature but ignores sender and e; it touches no page or bound
        /// property, leaving all of that to EndRefresh.
        /// </summary>
        public void BeginRefresh(object sender, DoWorkEventArgs e)
        {
            // Cleared first so an unmatched action leaves null for EndRefresh, which reads _result
            // through null-conditional access, instead of a stale response.
            _result = null;

            if (Action == eAction.RefreshMandant)
            {
                var request = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenDashboardMain, request);
                // Access rights come from the main response and are queried by EndRefresh when it
                // enables buttons.
                _zugriffsrechte.Init(_result);
            }

            if (Action == eAction.RefreshFilter)
            {
                // A filter page opened without a prior RefreshMandant in this model also needs the
                // main data for rights and the employee list.
                if (!_isMainLoaded)
                {
                    var request1 = new LohnRequest();
                    _resultMain = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenDashboardMain, request1);
                }

                // Reads the backing fields, which SetParam or SelectJahr fill beforehand.
                var request2 = new LohnRequest
                {
                    QueryFilterReisekosten = _filterReisekosten,
                    DatumVon = vonDatum,
                    DatumBis = bisDatum
                };

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenDashboardFilter, request2);
            }

            if (Action == eAction.ReiseEdit)
            {
                // Loads one trip by the serial number of the currently selected AktReise.
                var request = new LohnRequest
                {
                    QueryParamKey1 = AktReise.ReisekostenReiseStammLfdNr
                };

                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenReise, request);
            }
        }

        /// <summary>
        /// Requires MainPage to be set for RefreshMandant and ReisekostenPage for ReiseEdit, since
        /// those branches use them directly.
        /// </summary>
        public void EndRefresh()
        {
            if (Action == eAction.RefreshMandant)
            {
                AktDashboard.CopyFrom(_result?.ReisekostenDashboard);

                // Example: a user with only the Ausgezahlt right gets BtnAusgezahlt enabled, every
                // other button disabled and IsMitarbeiterAendernVisible false.
                var isAccessAlles = _zugriffsrechte.IsAccess("Lohn#Reisekosten#Dashboard#Alles");
                var isAccessAusgezahlt = _zugriffsrechte.IsAccess("Lohn#Reisekosten#Dashboard#Ausgezahlt");

                MainPage.BtnAusgezahlt.IsEnabled = isAccessAlles || isAccessAusgezahlt;
                MainPage.BtnEingereicht.IsEnabled = isAccessAlles;
                MainPage.BtnGeprueft.IsEnabled = isAccessAlles;
                MainPage.BtnOffen.IsEnabled = isAccessAlles;
                MainPage.BtnPersonalakte.IsEnabled = isAccessAlles;
                MainPage.BtnUngeklaert.IsEnabled = isAccessAlles;

                IsPersonalDashboardVisible = _zugriffsrechte.IsAccess("Hauptmenü#Mitarbeiterportal");
                IsMitarbeiterAendernVisible = isAccessAlles;

                TableMitarbeiterliste.Replace(_result?.MitarbeiterlisteEnterprise);

                // Storing the result here lets a later filter refresh skip the extra main request.
                _resultMain = _result;
                _isMainLoaded = true;
            }

            if (Action == eAction.RefreshFilter)
            {
                // Applies only when the main data was fetched in this cycle; if that fetch
                // returned null, the flag stays false and the next filter refresh tries again.
                if (!_isMainLoaded && _resultMain != null)
                {
                    AktDashboard.CopyFrom(_resultMain?.ReisekostenDashboard);
                    _zugriffsrechte.Init(_resultMain);

                    IsMitarbeiterAendernVisible = _zugriffsrechte.IsAccess("Lohn#Reisekosten#Dashboard#Alles");

                    TableMitarbeiterliste.Replace(_resultMain?.MitarbeiterlisteEnterprise);
                    _isMainLoaded = true;
                }

                // Cleared before adding so the list shows exactly the latest result; a null
                // response leaves it empty.
                TableReisen.Clear();
                if (_result?.ReisekostenDashboardFilter != null)
                {
                    TableReisen.AddRange(_result.ReisekostenDashboardFilter);
                }
            }

            if (Action == eAction.ReiseEdit)
            {
                // Without a loaded trip or with a serial number below 1, no dialog opens and no
                // refresh follows.
                if (_result?.ReisekostenInsertReise == null || _result.ReisekostenInsertReise.ReisekostenReiseStammLfdNr < 1)
                {
                    return;
                }

                var model = new ModelReise();
                model.Init(_result, true);

                // The input template of the loaded trip decides which edit dialog is shown.
                if (model?.AktReise?.EingabeTemplate == DataReisekostenReiseStamm.eEingabeTemplate.Ausgabenbeleg)
                {
                    new DlgReiseBearbeitenAusgabenbeleg(model) { Owner = Application.Current.MainWindow }.ShowDialog();
                }
                else
                {
                    new DlgReiseBearbeiten(model) { Owner = Application.Current.MainWindow }.ShowDialog();
                }

                // ShowDialog blocks until the dialog closes, so this reload picks up whatever was
                // changed in it.
                ReisekostenPage.RefreshData(eAction.RefreshFilter);
            }
        }

        /// <summary>
        /// Dates go through the properties so bound controls are notified; the filter goes straight
        /// into the field.
        /// </summary>
        public void SetParam(LohnRequest param)
        {
            _filterReisekosten = param.QueryFilterReisekosten;
            VonDatum = param.DatumVon;
            BisDatum = param.DatumBis;
        }

        public void SelectJahr(DateTime? datum)
        {
            if (!datum.HasValue)
            {
                return;
            }

            // Example: 2023-06-15 gives VonDatum 2023-01-01, and AddYears(1) yields 2024-01-01
            // minus one day, so BisDatum is 2023-12-31; for year 9999 AddYears throws.
            VonDatum = new DateTime(datum.Value.Year, 1, 1);
            BisDatum = VonDatum.AddYears(1).AddDays(-1);
        }

        /// <summary>
        /// A null trip or serial number below 1 is ignored; a DatumFestgeschrieben later than
        /// DateTime.MinValue blocks deletion with an alert, and the user must confirm before the
        /// remove request is sent.
        /// </summary>
        public void RemoveReise(DataReisekostenDashboardFilter aktReise)
        {
            if (aktReise == null || aktReise.ReisekostenReiseStammLfdNr < 1)
            {
                return;
            }

            if (aktReise.DatumFestgeschrieben > DateTime.MinValue)
            {
                MyRadWindow.AlertAsync("GlobalHeader-FehlerReiseFestgeschrieben", false, null);
                return;
            }

            if (!MyRadWindow.Confirm("GlobalHeader-ReiseLoeschen", false, null))
            {
                return;
            }

            var request = new LohnRequest
            {
                PrimaryKey = aktReise.ReisekostenReiseStammLfdNr
            };

            // The response is not inspected; the list is reloaded from the server afterwards
            // either way.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenReise, request);

            ReisekostenPage.RefreshData(eAction.RefreshFilter);
        }

        /// <summary>
        /// Uses the same guards as RemoveReise, but a trip with DatumFestgeschrieben set is skipped
        /// without any message.
        /// </summary>
        public void ChangeEmployee()
        {
            if (AktReise == null || AktReise.ReisekostenReiseStammLfdNr < 1)
            {
                return;
            }
            if (AktReise.DatumFestgeschrieben > DateTime.MinValue)
            {
                return;
            }

            // Offers the employees loaded with the main dashboard data, so it stays empty until
            // that data has been applied.
            var dlg = new DlgMitarbeiterAuswaehlen(TableMitarbeiterliste, "MitarbeiterWaehlen-Titel")
            {
                Owner = Application.Current.MainWindow
            };

            dlg.ShowDialog();

            // Cancelling still reloads the filtered list, then stops before any update is sent.
            if (dlg.Auswahl == null)
            {
                ReisekostenPage.RefreshData(eAction.RefreshFilter);
                return;
            }

            // QueryParamKey1 names the trip and QueryParamKey2 the newly chosen employee.
            var request = new LohnRequest
            {
                QueryParamKey1 = AktReise.ReisekostenReiseStammLfdNr,
                QueryParamKey2 = dlg.Auswahl.InternetMandantLohnMitarbeiterLfdNr
            };

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateReisekostenReiseMitarbeiter, request);

            ReisekostenPage.RefreshData(eAction.RefreshFilter);
        }

        /// <summary>
        /// Stores the filter, then navigates to the filter page with a request carrying it and the
        /// current date range.
        /// </summary>
        public void SelectReisen(MyGlobalEnums.eFilterReisekosten filterReisekosten)
        {
            _filterReisekosten = filterReisekosten;

            var request = new LohnRequest
            {
                QueryFilterReisekosten = _filterReisekosten,
                DatumVon = vonDatum,
                DatumBis = bisDatum
            };

            MyPageFactory.GoTo(typeof(PageLohnReisekostenDashboardFilter), request, null);
        }

        /// <summary>
        /// Navigates to the staff portal dashboard with an empty request.
        /// </summary>
        public void PersonalDashboardClick()
        {
            var request = new LohnRequest();
            MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalDashboard), request, null);
        }

        public void OnPageExit() { }

        /// <summary>
        /// Maps the filter to a translation key; any value without its own case falls back to the
        /// all-trips text.
        /// </summary>
        public string Header
        {
            get
            {
                switch (_filterReisekosten)
                {
                    case MyGlobalEnums.eFilterReisekosten.ReisenAlle:
                        return MyGlobal.GetTranslation("GlobalHeader-AlleReisenAnzeigen");
                    case MyGlobalEnums.eFilterReisekosten.ReisenAusgezahlt:
                        return MyGlobal.GetTranslation("GlobalHeader-AusgezahlteReisenAnzeigen");
                    case MyGlobalEnums.eFilterReisekosten.ReisenEingereicht:
                        return MyGlobal.GetTranslation("GlobalHeader-EingereichteReisenAnzeigen");
                    case MyGlobalEnums.eFilterReisekosten.ReisenGeprueft:
                        return MyGlobal.GetTranslation("GlobalHeader-GepruefteReisenAnzeigen");
                    case MyGlobalEnums.eFilterReisekosten.ReisenOffen:
                        return MyGlobal.GetTranslation("GlobalHeader-OffeneReisenAnzeigen");
                    case MyGlobalEnums.eFilterReisekosten.ReisenUngeklaert:
                        return MyGlobal.GetTranslation("GlobalHeader-UngeklaerteReisenAnzeigen");
                    default:
                        return MyGlobal.GetTranslation("GlobalHeader-AlleReisenAnzeigen");
                }
            }
        }

        /// <summary>
        /// SetProperty from BindableBase updates the backing field and notifies bindings, while
        /// BeginRefresh reads the fields directly.
        /// </summary>
        public DateTime VonDatum
        {
            get => vonDatum;
            set => SetProperty(ref vonDatum, value);
        }

        public DateTime BisDatum
        {
            get => bisDatum;
            set => SetProperty(ref bisDatum, value);
        }

        public bool IsPersonalDashboardVisible
        {
            get => isPersonalDashboardVisible;
            set => SetProperty(ref isPersonalDashboardVisible, value);
        }

        public bool IsMitarbeiterAendernVisible
        {
            get => isMitarbeiterAendernVisible;
            set => SetProperty(ref isMitarbeiterAendernVisible, value);
        }
    }
}
