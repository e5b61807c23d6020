/*
 * View model for a payroll settings page that edits time-recording periods: each period links to a
 * model, whose variables are shown grouped. BeginRefresh sends the requests for an action and
 * keeps the responses in _result and _resultSelect. EndRefresh, called afterwards with the same
 * action, copies them into the bindable tables, sets the current period and model, and recomputes
 * the button flags. Commands send insert, update or remove requests and then ask Parent.ParentPage
 * to refresh with a chosen action, so Parent must be set before EndRefresh or any command runs.
 */
using System.Collections.ObjectModel;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Zeiterfassung;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Zeiterfassung;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Zeiterfassung
{
    public class ModelLohnEinstellungenZeiterfassungParameter : BindableBase
    {
        #region Properties
        /// <summary>
        /// Current period; the shown code changes it in place through CopyFrom and Clear rather
        /// than replacing it.
        /// </summary>
        public DataZeiterfassungVariablenMandant AktZeitraum { get; set; }

        public RadObservableCollection<DataZeiterfassungVariablenMandant> TableZeitraeume { get; set; }

        public RadObservableCollection<DataZeiterfassungStammModell> TableZeiterfassungModell { get; set; }

        public RadObservableCollection<DataZeiterfassungStammVariable> TableZeiterfassungVariablen { get; set; }

        public ObservableCollection<VariablenGruppierung> VariablenGruppierungen { get; set; }

        private DataZeiterfassungStammModell _selectedModell;
        public DataZeiterfassungStammModell SelectedModell
        {
            get => _selectedModell;
            set
            {
                SetProperty(ref _selectedModell, value);
            }
        }

        /// <summary>
        /// Set up once in the constructor and filled from the list response in the RefreshChildPage
        /// branch of BeginRefresh.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Only CheckButtons sets this, so the Is* flags keep their last value until CheckButtons
        /// runs again.
        /// </summary>
        private bool _isWriteAccess;

        public PageLohnEinstellungenZeiterfassungParameter Parent { get; set; }

        /// <summary>
        /// Response of the select-all request, holding the periods and models.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Response of the single-period request, holding that period and its variables; both
        /// fields are reset at the start of each BeginRefresh, so a branch that does not fetch one
        /// leaves it null for EndRefresh.
        /// </summary>
        private LohnResult _resultSelect;
        #endregion

        #region Construct
        public ModelLohnEinstellungenZeiterfassungParameter()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
            _resultSelect = null;

            AktZeitraum = new DataZeiterfassungVariablenMandant();

            TableZeitraeume = new RadObservableCollection<DataZeiterfassungVariablenMandant>();
            TableZeiterfassungModell = new RadObservableCollection<DataZeiterfassungStammModell>();
            TableZeiterfassungVariablen = new RadObservableCollection<DataZeiterfassungStammVariable>();

            VariablenGruppierungen = new ObservableCollection<VariablenGruppierung>();
        }
        #endregion

        #region Refresh
        /// <summary>
        /// Sends requests only and leaves the bindable collections untouched; EndRefresh applies
        /// the results.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;
            _resultSelect = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                LohnRequest reqAll = new LohnRequest();

                _result = drateTro.WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungVariablenMandant, reqAll);

                _zugriffsrechte.Init(_result);

                // The single-period request is built from the first model's key with period number
                // 0, not from a stored period.
                DataZeiterfassungStammModell modell = _result?.ZeiterfassungStammModell?.FirstOrDefault();

                if (modell != null)
                {
                    LohnRequest reqSelect = new LohnRequest();
                    reqSelect.ZeiterfassungVariablenMandant = new DataZeiterfassungVariablenMandant();
                    reqSelect.ZeiterfassungVariablenMandant.FkZeiterfassungStammModellLfdNr = modell.ZeiterfassungStammModellLfdNr;
                    reqSelect.ZeiterfassungVariablenMandant.ZeiterfassungVariablenMandantLfdNr = 0;

                    _resultSelect = drateTro.WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZeiterfassungVariablenMandant, reqSelect);
                }
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                LohnRequest req = new LohnRequest();
                // Sends the period most recently copied in by SelectZeitraum.
                req.ZeiterfassungVariablenMandant = AktZeitraum;

                _resultSelect = drateTro.WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZeiterfassungVariablenMandant, req);
            }

            // Only the list of periods is reloaded here, so EndRefresh receives null for the
            // variables.
            if (action == MyPageBackgroundWorker.eAction.RefreshZeitraum)
            {
                LohnRequest reqAll = new LohnRequest();
                _result = drateTro.WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungVariablenMandant, reqAll);
            }

            if (action == MyPageBackgroundWorker.eAction.EditDetails)
            {
                LohnRequest reqAll = new LohnRequest();
                _result = drateTro.WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungVariablenMandant, reqAll);
            }
        }

        /// <summary>
        /// Reads the fields that BeginRefresh filled for the same action.
        /// </summary>
        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableZeitraeume.Replace(_result?.ZeiterfassungVariablenMandant);
                TableZeiterfassungModell.Replace(_result?.ZeiterfassungStammModell);
                TableZeiterfassungVariablen.Replace(_resultSelect?.ZeiterfassungStammVariable);

                // Runs after the model table is replaced, because the model is looked up in that
                // table.
                ApplySelectResult();

                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                TableZeiterfassungVariablen.Replace(_resultSelect?.ZeiterfassungStammVariable);

                ApplySelectResult();

                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.RefreshZeitraum)
            {
                TableZeitraeume.Replace(_result?.ZeiterfassungVariablenMandant);
                TableZeiterfassungVariablen.Replace(_resultSelect?.ZeiterfassungStammVariable);

                // The period list has changed, so the current period is cleared before the flags
                // are recomputed from it.
                AktZeitraum.Clear();

                CheckButtons();
            }

            if (action == MyPageBackgroundWorker.eAction.EditDetails)
            {
                TableZeitraeume.Replace(_result?.ZeiterfassungVariablenMandant);
                TableZeiterfassungVariablen.Replace(_resultSelect?.ZeiterfassungStammVariable);

                AktZeitraum.Clear();

                // The period selection dialog gets this view model; CheckButtons runs only after
                // ShowDialog returns.
                new DlgZeiterfassungVariablenMandantAuswaehlen(this).ShowDialog();

                CheckButtons();
            }
        }

        private void ApplySelectResult()
        {
            AktZeitraum.CopyFrom(_resultSelect?.ZeiterfassungVariablenMandant, true);

            // The flag stays raised only around this assignment, which lets the page tell the
            // code-driven model selection apart from a user change.
            Parent._suppressModellChanged = true;
            // Falls back to the first model when none matches the period's model key.
            SelectedModell = TableZeiterfassungModell.FirstOrDefault(m => m.ZeiterfassungStammModellLfdNr == AktZeitraum.FkZeiterfassungStammModellLfdNr)
                ?? TableZeiterfassungModell.FirstOrDefault();
            Parent._suppressModellChanged = false;

            // Must follow the SelectedModell assignment, because the group labels come from that
            // model.
            BuildGruppierungen();
        }
        #endregion

        #region Command
        public void SelectZeitraum(DataZeiterfassungVariablenMandant zeitraum)
        {
            // The details refresh sends AktZeitraum, so the copy has to come first.
            AktZeitraum.CopyFrom(zeitraum);

            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        public void CreateZeitraum()
        {
            // Mirrors IsCreateEnabled apart from the write-access check.
            if (TableZeiterfassungModell.Count < 1 || SelectedModell == null)
                return;

            DataZeiterfassungVariablenMandant zeitraum = new DataZeiterfassungVariablenMandant();
            zeitraum.FkBridalorMandantGruppeLfdNr = Session.MySession.AktMandant.BridalorMandantGruppeLfdNr;
            zeitraum.FkZeiterfassungStammModellLfdNr = SelectedModell.ZeiterfassungStammModellLfdNr;
            // Valid from today at midnight, because Date drops the time of day.
            zeitraum.GueltigAb = System.DateTime.Now.Date;

            LohnRequest req = new LohnRequest();
            req.ZeiterfassungVariablenMandant = zeitraum;

            drateTro.WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertZeiterfassungVariablenMandant, req);

            // Reloading the periods also clears the current one; the new period is not selected
            // automatically.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
        }

        public void RemoveZeitraum(DataZeiterfassungVariablenMandant zeitraum)
        {
            // The access check uses the current period, not the argument, so removing needs write
            // access and a stored current period.
            if (zeitraum == null || !IsReadWrite)
                return;

            LohnRequest req = new LohnRequest();
            req.ZeiterfassungVariablenMandant = zeitraum;

            drateTro.WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveZeiterfassungVariablenMandant, req);

            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshZeitraum);
        }

        public void SaveZeitraum(DataZeiterfassungVariablenMandant zeitraum)
        {
            // Period number below 1 marks a period that was never stored, so nothing is sent for
            // it.
            if (zeitraum == null || zeitraum.ZeiterfassungVariablenMandantLfdNr < 1)
                return;

            LohnRequest req = new LohnRequest();
            req.ZeiterfassungVariablenMandant = zeitraum;

            drateTro.WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZeiterfassungVariablenMandant, req);

            // Saves without a refresh; only the flags are recomputed.
            CheckButtons();
        }

        public void OnModellChanged(DataZeiterfassungStammModell modell)
        {
            // Ignored while no stored period is current, for example right after the period list
            // is reloaded.
            if (modell == null || AktZeitraum.ZeiterfassungVariablenMandantLfdNr < 1)
                return;

            AktZeitraum.FkZeiterfassungStammModellLfdNr = modell.ZeiterfassungStammModellLfdNr;

            LohnRequest req = new LohnRequest();
            req.ZeiterfassungVariablenMandant = AktZeitraum;

            drateTro.WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZeiterfassungVariablenMandant, req);

            // The refresh reloads the variables for the period's new model.
            Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
        #endregion

        #region Gruppierungen
        /// <summary>
        /// Example: variables in groups 2, 1, 2 give group 1 first and then group 2, each with its
        /// variables in Reihenfolge order.
        /// </summary>
        private void BuildGruppierungen()
        {
            VariablenGruppierungen.Clear();

            // With no model or a model number below 1, the list stays empty.
            if (SelectedModell == null || SelectedModell.ZeiterfassungStammModellLfdNr < 1)
                return;

            var gruppen = TableZeiterfassungVariablen
                .OrderBy(v => v.Reihenfolge)
                .ToList()
                .GroupBy(v => v.BeschriftungGruppierung)
                .OrderBy(g => g.Key);

            foreach (var gruppe in gruppen)
            {
                // Uses the model's label for this group value, and otherwise the raw key as text.
                string bezeichnung = SelectedModell.TableGruppierungen
                    .FirstOrDefault(g => g.Wert == gruppe.Key)?.BezeichnungGlobal
                    ?? gruppe.Key.ToString();

                var variablen = gruppe.OrderBy(v => v.Reihenfolge).ToList();

                if (variablen.Count > 0)
                {
                    VariablenGruppierungen.Add(new VariablenGruppierung
                    {
                        Bezeichnung = bezeichnung,
                        Variablen = variablen
                    });
                }
            }

            // Raised for the collection property itself, in addition to the collection's own
            // change events.
            OnPropertyChanged(nameof(VariablenGruppierungen));
        }
        #endregion

        #region Exit
        public void OnPageExit()
        {
            // Unstored periods are skipped inside SaveZeitraum.
            SaveZeitraum(AktZeitraum);
        }
        #endregion

        #region CheckButtons
        public void CheckButtons()
        {
            // Without a rights object the result is false, which makes the page read-only.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Zeiterfassung#Parameter#Schreiben") ?? false;

            OnPropertyChanged(nameof(IsReadWrite));
            OnPropertyChanged(nameof(IsReadOnly));
            OnPropertyChanged(nameof(IsWriteAccess));
            OnPropertyChanged(nameof(IsReadOnlySelect));
            OnPropertyChanged(nameof(IsModellEnabled));
            OnPropertyChanged(nameof(IsCreateEnabled));
        }
        #endregion

        #region IsReadOnly
        public bool IsReadOnly
        {
            // Example: write access with period number 0 gives true, meaning read-only.
            get { return !_isWriteAccess || AktZeitraum.ZeiterfassungVariablenMandantLfdNr == 0; }
        }

        public bool IsReadWrite
        {
            get { return _isWriteAccess && AktZeitraum.ZeiterfassungVariablenMandantLfdNr > 0; }
        }

        public bool IsWriteAccess
        {
            get { return _isWriteAccess; }
        }

        public bool IsReadOnlySelect
        {
            get { return !_isWriteAccess; }
        }

        public bool IsModellEnabled
        {
            get { return SelectedModell != null; }
        }

        public bool IsCreateEnabled
        {
            // Create needs write access and a selected model from a non-empty model table.
            get { return _isWriteAccess && TableZeiterfassungModell.Count > 0 && SelectedModell != null; }
        }
        #endregion
    }
}
