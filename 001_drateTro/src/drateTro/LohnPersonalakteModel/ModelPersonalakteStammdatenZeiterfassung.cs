/*
 * Backs an employee's time-recording master data: the employee's list of validity periods, the
 * models and variables of the current period, and the right that decides whether the page may be
 * edited. BeginRefresh issues the web API calls for an action and stores the responses in _result
 * and _resultSelect. EndRefresh, called with the same action, moves those responses into the bound
 * collections. Creating, removing, selecting or changing the model of a period sends a command and
 * then asks ParentPage.MainPage to rerun a refresh, so the screen is updated only by that round
 * trip. The active model's variables are grouped by their label grouping for display.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Zeiterfassung;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel
{
    /// <summary>
    /// Methods that refresh or toggle _suppressModellChanged dereference ParentPage without a null
    /// check, so it must be assigned before they run.
    /// </summary>
    public class ModelPersonalakteStammdatenZeiterfassung : ModelPersonalakteBase
    {
        /// <summary>
        /// Created in the constructor and filled only by a RefreshChildPage pass, so access rights
        /// are renewed only on a full page load.
        /// </summary>
        private MyZugriffsrechte         _zugriffsrechte;
        /// <summary>
        /// Response holding the employee's list of periods; it is set by the RefreshChildPage,
        /// RefreshZeitraum and EditDetails passes.
        /// </summary>
        private LohnResult               _result;
        /// <summary>
        /// Response for one period together with its models and variables; it is read only by
        /// ApplySelectResult.
        /// </summary>
        private LohnResult               _resultSelect;
        private bool                     _isReadWrite;
        private bool                     _isModellEnabled;
        private DataZeiterfassungStammModell _selectedModell;

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Reset on every pass; a RefreshDetails pass leaves it null, and its EndRefresh branch
            // never reads it.
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungVariablenMitarbeiter, new LohnRequest
                {
                    InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                });
                // Rights are taken from the same response as the period list.
                _zugriffsrechte.Init(_result);

                _resultSelect = null;

                // The request names only the employee and no period, so the server's handling of
                // this command decides which period's details come back.
                _resultSelect = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZeiterfassungVariablenMitarbeiter, new LohnRequest
                {
                    ZeiterfassungVariablenMitarbeiter = new DataZeiterfassungVariablenMitarbeiter
                    {
                        FkInternetMandantLohnMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                    }
                });
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // Sends AktZeitraum as it stands; SelectZeitraum and OnModellChanged update it
                // before they trigger this action.
                _resultSelect = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZeiterfassungVariablenMitarbeiter, new LohnRequest
                {
                    ZeiterfassungVariablenMitarbeiter = AktZeitraum
                });
            }

            // Reloads only the list, after an insert or removal; details are not fetched.
            if (action == MyPageBackgroundWorker.eAction.RefreshZeitraum)
            {
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungVariablenMitarbeiter, new LohnRequest
                {
                    InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                });
            }

            // The same list reload as RefreshZeitraum; the difference is the dialog that
            // EndRefresh opens.
            if (action == MyPageBackgroundWorker.eAction.EditDetails)
            {
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungVariablenMitarbeiter, new LohnRequest
                {
                    InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                });
            }
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // If the call returned nothing, Replace receives null through the
                // null-conditional.
                DataZeiterfassungVariablenMitarbeiter.Replace(_result?.ZeiterfassungVariablenMitarbeiter);
                ApplySelectResult();
                IsReadWrite   = _zugriffsrechte.IsAccess("Lohn#Personalakte#StammdatenZeiterfassung#Schreiben");
                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                ApplySelectResult();
                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshZeitraum)
            {
                DataZeiterfassungVariablenMitarbeiter.Replace(_result?.ZeiterfassungVariablenMitarbeiter);
                // After a list reload no period is active, and CheckButtons then recomputes
                // IsModellEnabled from the cleared period.
                AktZeitraum.Clear();
                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.EditDetails)
            {
                DataZeiterfassungVariablenMitarbeiter.Replace(_result?.ZeiterfassungVariablenMitarbeiter);
                AktZeitraum.Clear();
                // ShowDialog runs inside EndRefresh, so CheckButtons runs only after the dialog
                // has closed.
                new DlgZeiterfassungVariablenMitarbeiterAuswaehlen(this).ShowDialog();
                CheckButtons();
            }
        }

        private void ApplySelectResult()
        {
            if (_resultSelect != null)
            {
                // Copies into the existing AktZeitraum instance instead of swapping it, so
                // anything bound to AktZeitraum keeps the same object.
                AktZeitraum.CopyFrom(_resultSelect.ZeiterfassungVariablenMitarbeiter, true);
                DataZeiterfassungStammModell.Replace(_resultSelect.ZeiterfassungStammModell);
                DataZeiterfassungStammVariable.Replace(_resultSelect.ZeiterfassungStammVariable);

                // The flag is raised only around this programmatic assignment, so the page can
                // tell it apart from a user's choice, and it is lowered right after.
                ParentPage._suppressModellChanged = true;
                // Gives null when no loaded model matches the period's model key, which leaves the
                // selection empty.
                SelectedModell = DataZeiterfassungStammModell.FirstOrDefault(
                    m => m.ZeiterfassungStammModellLfdNr == AktZeitraum.FkZeiterfassungStammModellLfdNr);
                ParentPage._suppressModellChanged = false;
            }

            // Runs even when _resultSelect is null, and then regroups from whatever the
            // collections already hold.
            BuildGruppierungen();
        }

        public void SelectZeitraum(DataZeiterfassungVariablenMitarbeiter zeitraum)
        {
            // The chosen period is copied in first because the RefreshDetails request sends
            // AktZeitraum.
            AktZeitraum.CopyFrom(zeitraum);
            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        public void CreateZeitraum()
        {
            // A new period belongs to the current employee and starts today with the time of day
            // stripped; afterwards only the list is refreshed, so the new period is not made
            // active.
            DataZeiterfassungVariablenMitarbeiter zeitraum = new DataZeiterfassungVariablenMitarbeiter
            {
                FkInternetMandantLohnMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                GueltigAb                             = DateTime.Now.Date,
            };

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertZeiterfassungVariablenMitarbeiter, new LohnRequest { ZeiterfassungVariablenMitarbeiter = zeitraum });

            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
        }

        public void RemoveZeitraum(DataZeiterfassungVariablenMitarbeiter zeitraum)
        {
            // Removal is refused for a null period and when the page is not writable.
            if ((zeitraum == null) || (IsReadWrite == false)) return;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveZeiterfassungVariablenMitarbeiter, new LohnRequest
            {
                ZeiterfassungVariablenMitarbeiter = zeitraum
            });

            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
        }

        public void SaveZeitraum(DataZeiterfassungVariablenMitarbeiter zeitraum)
        {
            // Only periods with a positive sequence number are sent; 0 or below returns without a
            // call.
            if ((zeitraum == null) || (zeitraum.ZeiterfassungVariablenMitarbeiterLfdNr < 1)) return;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZeiterfassungVariablenMitarbeiter, new LohnRequest
            {
                ZeiterfassungVariablenMitarbeiter = zeitraum
            });
            // Saving triggers no refresh; only the button states are recomputed.
            CheckButtons();
        }

        public void OnModellChanged(DataZeiterfassungStammModell modell)
        {
            // A null model, or a period whose sequence number is below 1, is ignored.
            if ((modell == null) || (AktZeitraum.ZeiterfassungVariablenMitarbeiterLfdNr < 1)) return;

            // The key is written into AktZeitraum before the update so the request carries the new
            // model; the following RefreshDetails reloads the details and regroups the variables
            // for that model.
            AktZeitraum.FkZeiterfassungStammModellLfdNr = modell.ZeiterfassungStammModellLfdNr;

            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZeiterfassungVariablenMitarbeiter, new LohnRequest
            {
                ZeiterfassungVariablenMitarbeiter = AktZeitraum
            });

            ParentPage.MainPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void BuildGruppierungen()
        {
            // Cleared first so each early return below leaves an empty grouping.
            VariablenGruppierungen.Clear();

            if (AktZeitraum.ZeiterfassungVariablenMitarbeiterLfdNr < 1) return;

            DataZeiterfassungStammModell aktModell = DataZeiterfassungStammModell.FirstOrDefault(
                m => m.ZeiterfassungStammModellLfdNr == AktZeitraum.FkZeiterfassungStammModellLfdNr);
            if (aktModell == null) return;

            // Only the active model's variables are used, grouped by label grouping and ordered by
            // the enum key. For example, (A,2), (B,1), (A,1) as (grouping, Reihenfolge) give group
            // A [1,2] then B [1], provided A's key is lower.
            foreach (IGrouping<DataZeiterfassungStammModell.eBeschriftungGruppierung, DataZeiterfassungStammVariable> gruppe in
                     DataZeiterfassungStammVariable.Where(v => v.FkZeiterfassungStammModellLfdNr == aktModell.ZeiterfassungStammModellLfdNr)
                         .OrderBy(v => v.Reihenfolge)
                         .ToList()
                         .GroupBy(v => v.BeschriftungGruppierung)
                         .OrderBy(g => g.Key))
            {
                // Uses the model's own label for the grouping value and falls back to the enum
                // name when the model has none.
                string bezeichnung = aktModell.TableGruppierungen.FirstOrDefault(g => g.Wert == gruppe.Key)?.BezeichnungGlobal
                                     ?? gruppe.Key.ToString();
                List<DataZeiterfassungStammVariable> variablen = gruppe.OrderBy(v => v.Reihenfolge).ToList();
                if (variablen.Count > 0)
                    VariablenGruppierungen.Add(new VariablenGruppierung()
                    {
                        Bezeichnung = bezeichnung,
                        Variablen   = variablen,
                    });
            }

            OnPropertyChanged("VariablenGruppierungen");
        }

        public override void OnPageExit()
        {
            // Saves the current period before leaving; SaveZeitraum skips it if it has no positive
            // sequence number.
            SaveZeitraum(AktZeitraum);
            base.OnPageExit();
        }

        public override void CheckButtons()
        {
            // Choosing a model is only enabled once a period with a positive sequence number is
            // loaded.
            IsModellEnabled = AktZeitraum.ZeiterfassungVariablenMitarbeiterLfdNr > 0;
            OnPropertyChanged(nameof(IsModellEnabled));
            // IsReadOnly is computed and has no setter, so it is raised here together with
            // IsReadWrite.
            OnPropertyChanged(nameof(IsReadWrite));
            OnPropertyChanged(nameof(IsReadOnly));
            base.CheckButtons();
        }

        public ModelPersonalakteStammdatenZeiterfassung()
        {
            _result       = null;
            // Must exist before the first BeginRefresh, which calls Init on it.
            _zugriffsrechte = new MyZugriffsrechte();

            // Created once; later loads go through Replace and CopyFrom, so these instances stay
            // bound.
            AktZeitraum                   = new DataZeiterfassungVariablenMitarbeiter();
            DataZeiterfassungVariablenMitarbeiter = new RadObservableCollection<DataZeiterfassungVariablenMitarbeiter>();
            DataZeiterfassungStammModell          = new RadObservableCollection<DataZeiterfassungStammModell>();
            DataZeiterfassungStammVariable        = new RadObservableCollection<DataZeiterfassungStammVariable>();
            VariablenGruppierungen        = new ObservableCollection<VariablenGruppierung>();

            IsReadWrite = false;
        }

        public bool IsReadWrite
        {
            get
            { 
                return (_isReadWrite);
            }
            set 
            { 
                SetProperty<bool>(ref this._isReadWrite, value, "IsReadWrite");
            }
        }

        public bool IsReadOnly    => !_isReadWrite;
        public bool IsModellEnabled
        {
            get 
            { 
                return (_isModellEnabled);
            }
            set 
            { 
                SetProperty<bool>(ref this._isModellEnabled, value, "IsModellEnabled");
            }
        }

        public DataZeiterfassungVariablenMitarbeiter                    AktZeitraum                   { get; set; }
        public RadObservableCollection<DataZeiterfassungVariablenMitarbeiter> DataZeiterfassungVariablenMitarbeiter { get; set; }

        // Stammdaten aus dem Server
        public RadObservableCollection<DataZeiterfassungStammModell>          DataZeiterfassungStammModell          { get; set; }
        public RadObservableCollection<DataZeiterfassungStammVariable>        DataZeiterfassungStammVariable        { get; set; }
        // Gruppierte Anzeige
        public ObservableCollection<VariablenGruppierung>             VariablenGruppierungen        { get; set; }

        /// <summary>
        /// Setting this property does not call OnModellChanged; the model update goes through that
        /// method alone.
        /// </summary>
        public DataZeiterfassungStammModell SelectedModell
        {
            get { return _selectedModell; }
            set { SetProperty(ref _selectedModell, value, nameof(SelectedModell)); }
        }

        // Zurück-Referenz auf die Parent-Page für RefreshData
        public PageLohnPersonalakteStammdatenZeiterfassung ParentPage { get; set; }
    }

    /// <summary>
    /// One display group: a label and its variables sorted by Reihenfolge, with both set once when
    /// BuildGruppierungen creates the group.
    /// </summary>
    public class VariablenGruppierung : BindableBase
    {
        public string                              Bezeichnung { get; set; }
        public List<DataZeiterfassungStammVariable> Variablen   { get; set; }
    }
}
