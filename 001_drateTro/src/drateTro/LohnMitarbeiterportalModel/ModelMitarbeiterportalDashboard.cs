/*
 * Drives the Mitarbeiterportal travel-expense dashboard and its filtered trip list: it loads
 * dashboard data and access rights, lists trips for a status filter and date range, creates, opens
 * and deletes trips, and navigates to related pages. Work runs in two halves keyed by Action.
 * BeginRefresh has the BackgroundWorker DoWork signature, only issues web calls, and stores the
 * reply in _result. EndRefresh then applies that reply to bound collections and tile flags or
 * opens edit dialogs, so both must run in that order with the same Action.
 */
using drateTro.Global;
using drateTro.LohnAufgabenPages;
using drateTro.LohnMitarbeiterportalPages;
using drateTro.LohnReisekostenModel;
using drateTro.LohnReisekostenPages;

using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dashboard;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Reisekosten;
using privoRo.Lohn.Workflow;
using System;
using System.ComponentModel;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnMitarbeiterportalModel
{
    public class ModelMitarbeiterportalDashboard : BindableBase
    {

        /// <summary>
        /// Chooses the branch in BeginRefresh and EndRefresh; Unknown, also the value of Action
        /// until a page sets it, matches no branch, so no request is made and EndRefresh changes
        /// nothing.
        /// </summary>
        public enum eAction
        {
            Unknown,
            RefreshMandant,
            RefreshFilter,
            ReiseEdit,
            ReiseNew
        }

        public ModelMitarbeiterportalDashboard()
        {
            _zugriffsrechte = new MyZugriffsrechte();

            _filterReisekosten = MyGlobalEnums.eFilterReisekosten.ReisenAlle;
            AktDashboard = new DataDashboardMain();
            AktReise = new DataReisekostenDashboardFilter();
            TableReisen = new Telerik.Windows.Data.RadObservableCollection<DataReisekostenDashboardFilter>();
            TableReisearten = new Telerik.Windows.Data.RadObservableCollection<DataReisekostenStammReiseart>();

            // Every tile starts hidden and is only shown after a RefreshMandant cycle finds the
            // matching access right.
            IsDokumentScannenVisible = false;
            IsKrankmeldungVisible = false;
            IsStammdatenVisible = false;
            IsA1BescheinigungVisible = false;
            IsAufgabenVisible = false;
            IsUrlaubsantragVisible = false;
            IsZeiterfassungVisible = false;
        }

        private bool _isKrankmeldungVisible;
        private bool _isAufgabenVisible;
        private bool _isStammdatenVisible;
        private bool _isA1BescheinigungVisible;
        private bool _isDokumentScannenVisible;
        private bool _isUrlaubsantragVisible;
        private bool _isZeiterfassungVisible;


        /// <summary>
        /// Not set by the constructor, so both stay DateTime.MinValue until SetParam or the
        /// properties assign them; they are sent unchanged in RefreshFilter requests and in
        /// SelectReisen's navigation parameter.
        /// </summary>
        private DateTime _vonDatum;
        private DateTime _bisDatum;

        /// <summary>
        /// Filled from the dashboard reply during BeginRefresh and queried in EndRefresh, so the
        /// RefreshMandant access checks depend on that earlier step.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte { get; set; }

        public DataReisekostenDashboardFilter AktReise { get; set; }
        public RadObservableCollection<DataReisekostenDashboardFilter> TableReisen { get; set; }
        public RadObservableCollection<DataReisekostenStammReiseart> TableReisearten { get; set; }

        public DataDashboardMain AktDashboard { get; set; }
        /// <summary>
        /// Reply of the last BeginRefresh, handed over to EndRefresh; it is null when no branch
        /// ran.
        /// </summary>
        private LohnResult _result;

        public string Header
        {
            get
            {
                // Unlisted filter values fall back to the same caption as ReisenAlle.
                switch (_filterReisekosten)
                {
                    case MyGlobalEnums.eFilterReisekosten.ReisenAlle: return MyGlobal.GetTranslation("GlobalHeader-AlleReisenAnzeigen");
                    case MyGlobalEnums.eFilterReisekosten.ReisenAusgezahlt: return MyGlobal.GetTranslation("GlobalHeader-AusgezahlteReisenAnzeigen");
                    case MyGlobalEnums.eFilterReisekosten.ReisenEingereicht: return MyGlobal.GetTranslation("GlobalHeader-EingereichteReisenAnzeigen");
                    case MyGlobalEnums.eFilterReisekosten.ReisenGeprueft: return MyGlobal.GetTranslation("GlobalHeader-GepruefteReisenAnzeigen");
                    case MyGlobalEnums.eFilterReisekosten.ReisenOffen: return MyGlobal.GetTranslation("GlobalHeader-OffeneReisenAnzeigen");
                    case MyGlobalEnums.eFilterReisekosten.ReisenUngeklaert: return MyGlobal.GetTranslation("GlobalHeader-UngeklaerteReisenAnzeigen");
                    default: return MyGlobal.GetTranslation("GlobalHeader-AlleReisenAnzeigen");
                }
            }
        }

        public bool IsKrankmeldungVisible
        {
            get { return _isKrankmeldungVisible; }
            set { SetProperty(ref _isKrankmeldungVisible, value, "IsKrankmeldungVisible"); }
        }

        public bool IsAufgabenVisible
        {
            get { return _isAufgabenVisible; }
            set { SetProperty(ref _isAufgabenVisible, value, "IsAufgabenVisible"); }
        }

        public bool IsDokumentScannenVisible
        {
            get { return _isDokumentScannenVisible; }
            set { SetProperty(ref _isDokumentScannenVisible, value, "IsDokumentScannenVisible"); }
        }

        public bool IsStammdatenVisible
        {
            get { return _isStammdatenVisible; }
            set { SetProperty(ref _isStammdatenVisible, value, "IsStammdatenVisible"); }
        }

        public bool IsA1BescheinigungVisible
        {
            get { return _isA1BescheinigungVisible; }
            set { SetProperty(ref _isA1BescheinigungVisible, value, "IsA1BescheinigungVisible"); }
        }

        public bool IsUrlaubsantragVisible
        {
            get { return _isUrlaubsantragVisible; }
            set { SetProperty(ref _isUrlaubsantragVisible, value, "IsUrlaubsantragVisible"); }
        }
        public bool IsZeiterfassungVisible
        {
            get { return _isZeiterfassungVisible; }
            set { SetProperty(ref _isZeiterfassungVisible, value, "IsZeiterfassungVisible"); }
        }



        public DateTime VonDatum
        {
            get { return _vonDatum; }
            set { SetProperty(ref _vonDatum, value, "VonDatum"); }
        }

        public DateTime BisDatum
        {
            get { return _bisDatum; }
            set { SetProperty(ref _bisDatum, value, "BisDatum"); }
        }


        public PageLohnMitarbeiterportalDashboardFilter ReisekostenPage { get; set; }
        public PageLohnMitarbeiterportalDashboard DashboardPage { get; set; }

        public eAction Action { get; set; }



        private MyGlobalEnums.eFilterReisekosten _filterReisekosten;
        /// <summary>
        /// Trip chosen in NewReise's dialog, kept until the ReiseNew cycle sends it.
        /// </summary>
        private DataReisekostenClientReiseBase _newReise;
        public void BeginRefresh(object sender, DoWorkEventArgs e)
        {
            // Cleared first so the reply of an earlier cycle is not carried into this one.
            _result = null;
            if (Action == eAction.RefreshMandant)
            {
                LohnRequest queryReq = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalReisekostenDashboardMain, queryReq);
                _zugriffsrechte.Init(_result);
            }
            if (Action == eAction.RefreshFilter)
            {
                LohnRequest queryReq = new LohnRequest();
                // The filter request carries the status filter and the date range, for example
                // ReisenOffen with the VonDatum and BisDatum last set.
                queryReq.QueryFilterReisekosten = _filterReisekosten;
                queryReq.DatumVon = _vonDatum;
                queryReq.DatumBis = _bisDatum;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMitarbeiterportalReisekostenDashboardFilter, queryReq);
            }
            if (Action == eAction.ReiseNew)
            {
                LohnRequest reqQuery = new LohnRequest();
                reqQuery.ReisekostenInsertReise = _newReise;
                // Expense-receipt trips use their own create command; every other capture type
                // goes through the standard one.
                if (_newReise.Erfassungsart == DataReisekostenClientReiseBase.eErfassungart.Ausgabenbeleg)
                {
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateReisekostenMitarbeiterportalMitarbeiterAusgabenbeleg, reqQuery);
                }
                else
                {
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.CreateReisekostenMitarbeiterportalMitarbeiterStandard, reqQuery);
                }
            }

            if (Action == eAction.ReiseEdit)
            {
                LohnRequest reqQuery = new LohnRequest();
                // Only the trip's running number from the selected list row is sent; the full trip
                // is loaded from the reply.
                reqQuery.QueryParamKey1 = AktReise.ReisekostenReiseStammLfdNr;
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectReisekostenReise, reqQuery);
            }
        }

        public void EndRefresh()
        {
            if (Action == eAction.RefreshMandant)
            {
                // Clear then Replace rebuilds the list from the reply; if _result is null, the
                // null-conditional passes null on rather than throwing at this point.
                TableReisearten.Clear();

                AktDashboard.CopyFrom(_result?.DashboardMain);
                TableReisearten.Replace(_result?.ReisekostenStammReiseart);

                // Each tile follows the access right at its menu path in the rights loaded during
                // BeginRefresh, so a missing right keeps that tile hidden or hides it again.
                IsA1BescheinigungVisible = _zugriffsrechte.IsAccess(@"Hauptmenü#Mitarbeiterportal#A1Bescheinigung");
                IsAufgabenVisible = _zugriffsrechte.IsAccess(@"Hauptmenü#Mitarbeiterportal#Aufgaben");
                IsDokumentScannenVisible = _zugriffsrechte.IsAccess(@"Hauptmenü#Mitarbeiterportal#Posteingang");
                IsKrankmeldungVisible = _zugriffsrechte.IsAccess(@"Hauptmenü#Mitarbeiterportal#Arbeitsunfaehigkeit");
                IsUrlaubsantragVisible = _zugriffsrechte.IsAccess(@"Hauptmenü#Mitarbeiterportal#Urlaubsantrag");
                IsStammdatenVisible = _zugriffsrechte.IsAccess(@"Hauptmenü#Mitarbeiterportal#Stammdaten");
                IsZeiterfassungVisible = _zugriffsrechte.IsAccess(@"Hauptmenü#Mitarbeiterportal#Zeiterfassung#Gfos");
            }
            if (Action == eAction.RefreshFilter)
            {
                TableReisen.Clear();
                TableReisen.Replace(_result?.ReisekostenDashboardFilter);
            }
            if (Action == eAction.ReiseNew)
            {
                // Stops without opening anything when the reply has no inserted trip or its
                // running number is below 1, for example 0.
                if (_result?.ReisekostenInsertReise == null || _result.ReisekostenInsertReise.ReisekostenReiseStammLfdNr < 1)
                {
                    return;
                }
                // After the new trip is handed on, the dashboard reloads through a fresh
                // RefreshMandant cycle; with no DashboardPage set, the reload is skipped.
                ModelReisekostenModify.CreateReise(_result, _newReise.Erfassungsart);
                DashboardPage?.RefreshData(eAction.RefreshMandant);
            }
            if (Action == eAction.ReiseEdit)
            {
                // The loaded trip must come back in ReisekostenInsertReise with a running number
                // of at least 1; otherwise no dialog opens.
                if (_result?.ReisekostenInsertReise == null || _result.ReisekostenInsertReise.ReisekostenReiseStammLfdNr < 1)
                {
                    return;
                }
                ModelReise modelReise = new ModelReise();
                modelReise.Init(_result, true);
                // The trip's input template picks the dialog: Ausgabenbeleg opens the
                // expense-receipt editor, any other value the standard editor.
                if (modelReise?.AktReise?.EingabeTemplate == DataReisekostenReiseStamm.eEingabeTemplate.Ausgabenbeleg)
                {
                    DlgReiseBearbeitenAusgabenbeleg pageEdit = new LohnReisekostenPages.DlgReiseBearbeitenAusgabenbeleg(modelReise);
                    pageEdit.Owner = System.Windows.Application.Current.MainWindow;
                    pageEdit.ShowDialog();
                }
                else
                {
                    DlgReiseBearbeiten pageEdit = new LohnReisekostenPages.DlgReiseBearbeiten(modelReise);
                    pageEdit.Owner = System.Windows.Application.Current.MainWindow;
                    pageEdit.ShowDialog();
                }
                // ShowDialog blocks until the modal editor closes, so this list refresh reflects
                // the edits made in it.
                ReisekostenPage?.RefreshData(eAction.RefreshFilter);
            }
        }

        public void SetParam(LohnRequest param)
        {
            // Reads the same three fields that SelectReisen puts into its navigation parameter;
            // the dates go through the properties so bound controls are notified, while the filter
            // is written straight to the field.
            _filterReisekosten = param.QueryFilterReisekosten;
            VonDatum = param.DatumVon;
            BisDatum = param.DatumBis;
        }

        public void NewReise()
        {
            DlgReiseNeuBasisdaten dlgNeu = new DlgReiseNeuBasisdaten(0);
            dlgNeu.Owner = System.Windows.Application.Current.MainWindow;
            dlgNeu.ShowDialog();
            // A null trip from the dialog ends here, so no create request is sent.
            if (dlgNeu.AktReise == null)
            {
                return;
            }
            _newReise = dlgNeu.AktReise;
            // Creation itself happens in the ReiseNew cycle started on the dashboard page; if
            // DashboardPage is null, the trip stays stored but nothing is sent.
            DashboardPage?.RefreshData(eAction.ReiseNew);
        }

        public void RemoveReise(DataReisekostenDashboardFilter aktReise)
        {
            if (aktReise == null || aktReise.ReisekostenReiseStammLfdNr < 1)
            {
                return;
            }
            // A DatumFestgeschrieben later than DateTime.MinValue blocks deletion with an alert;
            // only a trip whose value is MinValue reaches the confirmation prompt.
            if (aktReise.DatumFestgeschrieben > DateTime.MinValue)
            {
                MyRadWindow.AlertAsync("GlobalHeader-FehlerReiseFestgeschrieben");
                return;
            }
            if (!MyRadWindow.Confirm("GlobalHeader-ReiseLoeschen"))
            {
                return;
            }

            // The delete is keyed by the trip's running number, and the filtered list is then
            // reloaded through a RefreshFilter cycle on ReisekostenPage.
            LohnRequest reqQuery = new LohnRequest();
            reqQuery.PrimaryKey = aktReise.ReisekostenReiseStammLfdNr;
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveReisekostenReise, reqQuery);
            ReisekostenPage?.RefreshData(eAction.RefreshFilter);
        }


        public void SelectReisen(MyGlobalEnums.eFilterReisekosten filterReisekosten)
        {
            // Remembers the filter so Header and later RefreshFilter requests use it, then opens
            // the filter page with the filter and the current date range.
            _filterReisekosten = filterReisekosten;
            LohnRequest param = new LohnRequest();
            param.QueryFilterReisekosten = _filterReisekosten;
            param.DatumVon = _vonDatum;
            param.DatumBis = _bisDatum;
            MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalDashboardFilter), param);
        }


        public void AufgabenClick()
        {
            // Both navigations pass a request with no values set.
            LohnRequest param = new LohnRequest();
            MyPageFactory.GoTo(typeof(PageLohnAufgabenMaster), param);
        }

        public void KrankmeldungClick()
        {
            LohnRequest param = new LohnRequest();
            MyPageFactory.GoTo(typeof(PageLohnMitarbeiterportalArbeitsunfaehigkeit), param);
        }


        internal void GoToAuswertungen()
        {
        }

        internal void GoToMonatserfassung()
        {
        }

        internal void GoToLohnArchiv()
        {
        }


        internal void GoToFehlzeiten(DataFehlzeitenMitarbeiterAbwesend fehlzeit)
        {
        }


        internal void GoToAufgaben(DataWorkflowAufgabeClient aufgabe)
        {
        }

    }
}
