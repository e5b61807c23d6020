/*
 * Backs the monthly movement-data entry page, where the data belongs to a selected folder
 * ("Mappe") and pay period. Refreshing happens in two steps: BeginRefresh calls the web API and
 * stores the response in _result, then EndRefresh copies that response into the shared data object
 * and TableMitarbeiter, attaches a grid and passes control to CurrentView. CurrentView is a
 * separate instance of a subclass, either the table view or the single-employee view; it receives
 * the data through Init and its own EndRefresh. The commands and SetZeitraum only change state,
 * then ask ParentPage to run the refresh again.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungPagesNeu;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatsdaten;
using static privoRo.Lohn.Monatsdaten.DataLohnMonatsdatenVorerfassungBewegungsdatenStandard;
using System;
using System.Collections.Generic;
using System.Linq;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnMonatserfassungModelNeu
{
    public class ModelMonatserfassungBewegungsdatenStandardBase : BindableBase, IMyModelBackgroundWorker
    {
        /// <summary>
        /// One grid row per employee, with employee number, name and key, plus a Spalten list for
        /// value columns that subclasses may fill.
        /// </summary>
        public class DataVorerfassungZeile : BindableBase
        {
            /// <summary>
            /// Strings start empty and numbers start at zero, so a row that is bound before it is
            /// filled never shows null.
            /// </summary>
            public DataVorerfassungZeile()
            {
                Mitarbeitername = "";
                Mitarbeiternummer = "";
                IsAusgetreten = false;
                InternetMandantMitarbeiterLfdNr = 0;
                LohnMonatsdatenVorerfassungMitarbeiterLfdNr = 0;
                Spalten = new List<DataLohnMonatsdatenVorerfassungWert>();
            }

            string _mitarbeitername;
            public string Mitarbeitername { get { return _mitarbeitername; } set { SetProperty(ref _mitarbeitername, value); } }

            int _lohnMonatsdatenVorerfassungMitarbeiterLfdNr;
            
            string _mitarbeiternummer;
            public string Mitarbeiternummer { get { return _mitarbeiternummer; } set { SetProperty(ref _mitarbeiternummer, value); } }

            bool _isAusgetreten;
            public bool IsAusgetreten { get { return _isAusgetreten; } set { SetProperty(ref _isAusgetreten, value); } }

            int _internetMandantMitarbeiterLfdNr;
            public int InternetMandantMitarbeiterLfdNr { get { return _internetMandantMitarbeiterLfdNr; } set { SetProperty(ref _internetMandantMitarbeiterLfdNr, value); } }

            public int LohnMonatsdatenVorerfassungMitarbeiterLfdNr { get { return _lohnMonatsdatenVorerfassungMitarbeiterLfdNr; } set { SetProperty(ref _lohnMonatsdatenVorerfassungMitarbeiterLfdNr, value); } }
            
            /// <summary>
            /// Plain auto-property with no change notification, unlike the other members, so
            /// replacing the list does not update bindings.
            /// </summary>
            public List<DataLohnMonatsdatenVorerfassungWert> Spalten { get; set; }
        }


        public ModelMonatserfassungBewegungsdatenStandardBase()
        {
            Zugriffsrechte = new MyZugriffsrechte();
            AktVorerfassungMappe = new DataLohnMonatsdatenVorerfassungMappeClient();
            LohnMonatsdatenVorerfassungBewegungsdatenStandard = new DataLohnMonatsdatenVorerfassungBewegungsdatenStandard();
            MitarbeiterZeilen = new RadObservableCollection<DataVorerfassungZeile>();
        }

        /// <summary>
        /// Copies the given folder into the instance that this() created, rather than keeping a
        /// reference to it, then takes the folder's period as the selected date.
        /// </summary>
        public ModelMonatserfassungBewegungsdatenStandardBase(DataLohnMonatsdatenVorerfassungMappeClient aktMappe, ModelMonatserfassungBewegungsdatenStandardTabelle currentView) : this()
        {
            AktVorerfassungMappe.CopyFrom(aktMappe);
            ZeitraumDatum = AktVorerfassungMappe.Zeitraum;
            CurrentView = null;
            CurrentView = currentView;
        }


        DateTime _zeitraumDatum;
        public DateTime ZeitraumDatum { get { return _zeitraumDatum; }  set { SetProperty(ref _zeitraumDatum, value); } }
        /// <summary>
        /// Current default pay period, set only by a RefreshZeitraum refresh; until then it stays
        /// DateTime.MinValue, and EndRefresh compares it with ZeitraumDatum.
        /// </summary>
        public DateTime AktZeitraum { get; set; }

        /// <summary>
        /// Created lazily and has no setter, so bindings always point at the same collection;
        /// refreshes clear and refill it in place.
        /// </summary>
        public RadObservableCollection<DataMitarbeiter> TableMitarbeiter {
            get {
                if (_tableMitarbeiter == null)
                {
                    _tableMitarbeiter = new RadObservableCollection<DataMitarbeiter>();
                }
                return _tableMitarbeiter;
            } 
        }

        public DlgLohnMonatserfassungMappeBewegungsdaten? ParentPage { get; set; }
        public MyZugriffsrechte Zugriffsrechte;

        public DataLohnMonatsdatenVorerfassungMappeClient AktVorerfassungMappe { get; set; }
        public DataLohnMonatsdatenVorerfassungBewegungsdatenStandard LohnMonatsdatenVorerfassungBewegungsdatenStandard { get { return _lohnMonatsdatenVorerfassungBewegungsdatenStandard; } set { SetProperty(ref _lohnMonatsdatenVorerfassungBewegungsdatenStandard, value); } }

        /// <summary>
        /// When the field is null, the getter stores and returns a new table model, so callers
        /// always get an instance and the default view is the table.
        /// </summary>
        public ModelMonatserfassungBewegungsdatenStandardBase CurrentView { 
            get
            {
                if (_currentView == null)
                {
                    _currentView = new ModelMonatserfassungBewegungsdatenStandardTabelle();
                }

                return _currentView;
            } 
            set 
            { 
                SetProperty(ref _currentView, value); 
            } 
        }

        bool _isTabelleSelected;
        public bool IsTabelleSelected { get { return _isTabelleSelected; } set { SetProperty(ref _isTabelleSelected, value); } }

        DelegateCommand _commandEinzeldaten;
        DelegateCommand _commandTabelle;
        public DelegateCommand CommandTabelle { get { if (_commandTabelle == null) { _commandTabelle = new DelegateCommand(ExecuteCommandTabelle); } return _commandTabelle; } }
        public DelegateCommand CommandEinzeldaten { get { if (_commandEinzeldaten == null) { _commandEinzeldaten = new DelegateCommand(ExecuteCommandEinzeldaten); } return _commandEinzeldaten; } }


        /// <summary>
        /// Swaps in a fresh table model, which has no grid or data yet; the refresh it triggers
        /// assigns RadGridViewTabelle and calls Init in EndRefresh. ParentPage must be set, because
        /// it is used without a null check.
        /// </summary>
        private void ExecuteCommandTabelle(object obj)
        {
            if (CurrentView != null)
            {
                CurrentView = new ModelMonatserfassungBewegungsdatenStandardTabelle();
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
            }
        }
        private void ExecuteCommandEinzeldaten(object obj)
        {
            if (CurrentView != null)
            {
                CurrentView = new ModelMonatserfassungBewegungsdatenStandardEinzeln();
                ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
            }
        }

        /// <summary>
        /// Changes the selected period and reloads through ParentPage, which must be assigned
        /// beforehand.
        /// </summary>
        internal void SetZeitraum(DateTime dt)
        {
            ZeitraumDatum = dt;
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
        }



        RadObservableCollection<DataVorerfassungZeile> _mitarbeiterZeilen;
        public RadObservableCollection<DataVorerfassungZeile> MitarbeiterZeilen { get { return _mitarbeiterZeilen; } set { SetProperty(ref _mitarbeiterZeilen, value); } }
        public RadGridView RadGridView { get; set; }

        ModelMonatserfassungBewegungsdatenStandardBase _currentView;
        LohnResult? _result;

        /// <summary>
        /// Fetches data only and fills _result for EndRefresh, so it must run before EndRefresh for
        /// the same action. Actions other than the two handled here leave _result null.
        /// </summary>
        public virtual void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                _result = null;
                LohnRequest request = new LohnRequest();
                // A folder number of 0 or less sends no request and leaves _result null;
                // EndRefresh then re-inits the view with the data it already holds.
                if (AktVorerfassungMappe.LohnMonatsdatenVorerfassungMappeLfdNr > 0)
                {
                    request = new LohnRequest();
                    request.LohnMonatsdatenVorerfassungMappeLfdNr = AktVorerfassungMappe.LohnMonatsdatenVorerfassungMappeLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungMappeBewegungsdatenStandard, request);
                    Zugriffsrechte.Init(_result);
                }
            }
            else if (action == MyPageBackgroundWorker.eAction.RefreshZeitraum)
            {
                LohnRequest rLohnLiesMonatszeitraeumeAuswahl = new LohnRequest();
                // First call: the first entry of the default period list becomes AktZeitraum, the
                // month that counts as current.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLiesDefaultMonatszeitraum, rLohnLiesMonatszeitraeumeAuswahl);

                if (_result.LohnMonatsdatenVorerfassungMainShort != null && _result.LohnMonatsdatenVorerfassungMainShort.Count > 0)
                {
                    AktZeitraum = _result.LohnMonatsdatenVorerfassungMainShort.First().Zeitraum;
                }

                /// Liefere alle Zeiträume ab ZeitraumDatum
                rLohnLiesMonatszeitraeumeAuswahl = new LohnRequest();
                rLohnLiesMonatszeitraeumeAuswahl.DatumVon = ZeitraumDatum;
                rLohnLiesMonatszeitraeumeAuswahl.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                // The chain runs periods from ZeitraumDatum, then the folders of the first period,
                // then the movement data of the first folder. If a step returns nothing, the chain
                // stops and _result keeps that step's response.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.MonatsdatenLiesMonatszeitraeumeAuswahl, rLohnLiesMonatszeitraeumeAuswahl);
                if ((_result != null) && (_result.LohnMonatsdatenVorerfassungMainShort?.Count > 0))
                {
                    /// Liefere alle Mappen für den ersten Zeitraum
                    rLohnLiesMonatszeitraeumeAuswahl = new LohnRequest();
                    rLohnLiesMonatszeitraeumeAuswahl.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                    rLohnLiesMonatszeitraeumeAuswahl.LohnMonatsdatenVorerfassungMainLfdNr = _result.LohnMonatsdatenVorerfassungMainShort.FirstOrDefault().LohnMonatsdatenVorerfassungMainLfdNr;
                    _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungMappe, rLohnLiesMonatszeitraeumeAuswahl);
                    if ((_result != null) && (_result.LohnMonatsdatenVorerfassungMappeClient?.Count > 0))
                    {
                        /// Liefere Bewegungsdaten anhand der Mappe aus dem ersten Zeitraum
                        rLohnLiesMonatszeitraeumeAuswahl = new LohnRequest();
                        rLohnLiesMonatszeitraeumeAuswahl.LohnMonatsdatenVorerfassungMappeLfdNr = _result.LohnMonatsdatenVorerfassungMappeClient.FirstOrDefault().LohnMonatsdatenVorerfassungMappeLfdNr;
                        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectMonatsdatenVorerfassungMappeBewegungsdatenStandard, rLohnLiesMonatszeitraeumeAuswahl);
                        // Access rights come from the last response only, the movement data of the
                        // first folder, and are set only when the whole chain succeeds.
                        Zugriffsrechte.Init(_result);
                    }
                }
            }
        }

        /// <summary>
        /// Turns the response stored by BeginRefresh into bound state, then lets CurrentView build
        /// its grid from the shared data.
        /// </summary>
        public virtual void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Empties MitarbeiterZeilen and re-binds both registered grids before the view
            // rebuilds anything.
            Clear();

            // The view instance gets its grid from this model, whose grids are registered through
            // InitGridEinzeln and InitGridTabelle; any other subclass gets no grid here.
            if (CurrentView is ModelMonatserfassungBewegungsdatenStandardEinzeln)
            {
                CurrentView.RadGridView = RadGridViewEinzeln;
            }
            else if (CurrentView is ModelMonatserfassungBewegungsdatenStandardTabelle)
            {
                CurrentView.RadGridView = RadGridViewTabelle;
            }



            // For a folder reload, the employee table is always cleared, and the view is
            // re-initialised even when no data came back.
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableMitarbeiter.Clear();
                if (_result?.LohnMonatsdatenVorerfassungBewegungsdatenStandard != null)
                {
                    TableMitarbeiter.AddRange(_result.LohnMonatsdatenVorerfassungBewegungsdatenStandard.Mitarbeiter?.Select(a => a.Value));
                    LohnMonatsdatenVorerfassungBewegungsdatenStandard.CopyFrom(_result.LohnMonatsdatenVorerfassungBewegungsdatenStandard);
                }

                CurrentView?.Init(LohnMonatsdatenVorerfassungBewegungsdatenStandard);
                CurrentView?.EndRefresh(action);
            }
            else if (action == MyPageBackgroundWorker.eAction.RefreshZeitraum)
            {
                // For a period change, the table and the view are updated only when movement data
                // arrived; otherwise the previous employees remain in TableMitarbeiter.
                if (_result?.LohnMonatsdatenVorerfassungBewegungsdatenStandard != null)
                {
                    TableMitarbeiter.Clear();
                    TableMitarbeiter.AddRange(_result.LohnMonatsdatenVorerfassungBewegungsdatenStandard.Mitarbeiter?.Select(a => a.Value));
                    LohnMonatsdatenVorerfassungBewegungsdatenStandard.CopyFrom(_result.LohnMonatsdatenVorerfassungBewegungsdatenStandard);

                    CurrentView?.Init(LohnMonatsdatenVorerfassungBewegungsdatenStandard);
                    CurrentView?.EndRefresh(action);
                }
            }

            // The comparison uses the full DateTime values. For example, if ZeitraumDatum is one
            // month after AktZeitraum, the warning appears; if they are equal, the bar is cleared.
            if (AktZeitraum != ZeitraumDatum)
            {
                AlertBar?.SetWarningAlert("Achtung! Sie befinden sich derzeit nicht im aktuellen Monat.");
            }
            else
            {
                AlertBar?.Clear();
            }
        }

        public RadGridView RadGridViewEinzeln { get; private set; }
        public RadGridView RadGridViewTabelle { get; private set; }

        /// <summary>
        /// The page registers its grid controls here; EndRefresh later hands the matching one to
        /// CurrentView.
        /// </summary>
        internal void InitGridEinzeln(RadGridView radgrid)
        {
            RadGridViewEinzeln = radgrid;
        }

        internal void InitGridTabelle(RadGridView radgrid)
        {
            RadGridViewTabelle = radgrid;
        }

        public virtual void Init(DataLohnMonatsdatenVorerfassungBewegungsdatenStandard lmvbs)
        {
        }

        /// <summary>
        /// Re-assigns ItemsSource after clearing, so both grids show this model's row collection
        /// even if a view had bound its own collection to them.
        /// </summary>
        public virtual void Clear()
        {
            MitarbeiterZeilen.Clear();
            if (RadGridViewTabelle != null)
            {

                RadGridViewTabelle.ItemsSource = MitarbeiterZeilen;
            }
            if (RadGridViewEinzeln != null)
            {

                RadGridViewEinzeln.ItemsSource = MitarbeiterZeilen;
            }
        }

        DataLohnMonatsdatenVorerfassungBewegungsdatenStandard _lohnMonatsdatenVorerfassungBewegungsdatenStandard;
        RadObservableCollection<DataMitarbeiter> _tableMitarbeiter;
        
        public LBAlertBar? AlertBar { get; private set; }
        /// <summary>
        /// Optional; while it is unset, EndRefresh skips the period warning.
        /// </summary>
        internal void InitAlertBar(LBAlertBar? alertBar)
        {
            AlertBar = alertBar;
        }
    }
}
