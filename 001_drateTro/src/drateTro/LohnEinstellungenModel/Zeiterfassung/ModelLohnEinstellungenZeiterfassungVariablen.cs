/*
 * Manages the time-tracking variables of a selected model, filtered by variable area. A
 * RefreshChildPage loads the list of models and resets the current model. A RefreshDetails loads
 * the variables of AktEinstellungen. TableZeiterfassungVariablen holds all loaded variables.
 * FilteredTableZeiterfassungVariablen is rebuilt from it whenever the area changes or a variable
 * is inserted, updated or removed. Insert and update first check locally for duplicates, then call
 * the web API. Remove asks for confirmation first. Write permission is read in CheckButtons and
 * exposed through several derived flags that the view binds to.
 */
using System.Collections.Generic;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.LohnEinstellungenPages.Zeiterfassung;
using drateTro.Session;
using drateTro.TelerikExtensions;
using System.Windows;
using privoRo.Global;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Zeiterfassung;

namespace drateTro.LohnEinstellungenModel.Zeiterfassung
{
    public class ModelLohnEinstellungenZeiterfassungVariablen : BindableBase
    {
        private MyZugriffsrechte _zugriffsrechte;
        private LohnResult _result = null;
        /// <summary>
        /// Cached by CheckButtons; IsReadOnly, IsReadWrite, IsWriteAccess and IsReadOnlySelect all
        /// derive from it.
        /// </summary>
        private bool _isWriteAccess;

        public ModelLohnEinstellungenZeiterfassungVariablen()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;
            AktEinstellungen = new DataZeiterfassungStammModell();
            TableZeiterfassungModell = new RadObservableCollection<DataZeiterfassungStammModell>();
            TableZeiterfassungVariablen = new RadObservableCollection<DataZeiterfassungStammVariable>();
            FilteredTableZeiterfassungVariablen = new RadObservableCollection<DataZeiterfassungStammVariable>();
            // Assigned to the field, so the setter's call to FilterVariablen does not run during
            // construction.
            _selectedVariableBereich = MyGlobalEnums.eZeiterfassungVariableBereich.StammdatenMandant;
        }

        #region Start-/EndRefresh

        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                var req = new LohnRequest();
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungVariablen, req);
                // Access rights are initialised only here, so CheckButtons yields no write access
                // until a RefreshChildPage has run.
                _zugriffsrechte.Init(_result);
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                // The request carries the current model, so AktEinstellungen must be selected
                // before a RefreshDetails.
                var req = new LohnRequest() { ZeiterfassungStammModell = AktEinstellungen };
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZeiterfassungVariablen, req);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                TableZeiterfassungModell.Replace(_result?.ZeiterfassungStammModell);
                // Resets the current model object in place rather than replacing it, so bindings
                // to AktEinstellungen keep the same instance.
                AktEinstellungen.Clear();
                CheckButtons();
            }
            if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
            {
                TableZeiterfassungVariablen.Replace(_result?.ZeiterfassungStammVariable);
                // Filtering runs after the full table is replaced so the visible list matches the
                // new data.
                FilterVariablen();
                CheckButtons();
            }
        }

        public void OnPageExit()
        {
        }
        #endregion
        #region Methods

        /// <summary>
        /// Filtert die Variablen nach dem aktuell ausgewaehlten Bereich
        /// und befuellt FilteredTableZeiterfassungVariablen.
        /// </summary>
        public void FilterVariablen()
        {
            // Keeps only variables whose area equals the selected one; with area StammdatenMandant
            // selected, variables of every other area are hidden.
            IEnumerable<DataZeiterfassungStammVariable> query = TableZeiterfassungVariablen
                .Where(v => v.VariableBereich == SelectedVariableBereich);

            FilteredTableZeiterfassungVariablen.Replace(query);
        }
        public DataZeiterfassungStammVariable NewVariable()
        {
            // The new record is prefilled with the client group, the current model key and the
            // selected area; it is not added to any table here.
            return new DataZeiterfassungStammVariable
            {
                FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr,
                FkZeiterfassungStammModellLfdNr = AktEinstellungen.ZeiterfassungStammModellLfdNr,
                VariableBereich = SelectedVariableBereich,
            };
        }
        public bool InsertVariable(DataZeiterfassungStammVariable variable)
        {
            // Pruefung auf doppelten Eintrag
            if (IsDuplicate(variable))
            {
                MyRadWindow.AlertAsync("GlobalHeader-DoppelterDatensatz");
                return false;
            }
            // Pruefung auf doppelte Sonderfunktion
            if (IsSonderfunktionDuplicate(variable))
            {
                MyRadWindow.AlertAsync("GlobalHeader-SonderfunktionBereitsVergeben");
                return false;
            }

            var req = new LohnRequest
            {
                ZeiterfassungStammVariable = variable
            };
            var res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertZeiterfassungVariable, req);
            // A missing result or an empty returned list counts as a failed insert, and the table
            // stays unchanged.
            if (res?.ZeiterfassungStammVariable == null || res.ZeiterfassungStammVariable.Count < 1) 
                return false;

            // The first record returned by the server is added, not the argument, so later update
            // and remove calls work on the server's copy.
            DataZeiterfassungStammVariable created = res.ZeiterfassungStammVariable[0];
            TableZeiterfassungVariablen.Add(created);

            FilterVariablen();
            return true;
        }
        public bool UpdateVariable(DataZeiterfassungStammVariable variable)
        {
            // Pruefung auf doppelten Eintrag (eigenen Datensatz ausschliessen)
            if (IsDuplicate(variable, variable.ZeiterfassungStammVariableLfdNr))
            {
                MyRadWindow.AlertAsync("GlobalHeader-DoppelterDatensatz");
                return false;
            }
            // Sonderfunktion-Duplikat-Check (eigenen Datensatz ausschliessen)
            if (IsSonderfunktionDuplicate(variable, variable.ZeiterfassungStammVariableLfdNr))
            {
                MyRadWindow.AlertAsync("GlobalHeader-SonderfunktionBereitsVergeben");
                return false;
            }

            var req = new LohnRequest
            {
                ZeiterfassungStammVariable = variable
            };
            var res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZeiterfassungVariable, req);
            // A server error counts as a failed update.
            if (res?.Fehlermeldung != LohnResultXamarin.eFehlermeldung.KeinFehler)
                return false;

            FilterVariablen();
            return true;
        }
        public void RemoveVariable(DataZeiterfassungStammVariable variable)
        {
            if (variable == null)
                return;

            // Declining the confirmation leaves both the server and the local tables untouched.
            if (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen"))
                return;

            var req = new LohnRequest
            {
                ZeiterfassungStammVariable = variable
            };
            // The server result is not inspected; the entry is removed locally after the call
            // regardless.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveZeiterfassungVariable, req);

            TableZeiterfassungVariablen.Remove(variable);
            FilterVariablen();
        }

        /// <summary>
        /// Matches on name and area together, skipping the record whose key equals excludeLfdNr.
        /// Example: if "X" exists in area A with key 5, inserting "X" in A returns true, while
        /// updating record 5 itself returns false. With the default of 0, any record with key 0 is
        /// also skipped.
        /// </summary>
        public bool IsDuplicate(DataZeiterfassungStammVariable variable, int excludeLfdNr = 0)
        {
            return TableZeiterfassungVariablen.Any(v =>
                v.Variable == variable.Variable &&
                v.VariableBereich == variable.VariableBereich &&
                v.ZeiterfassungStammVariableLfdNr != excludeLfdNr);
        }

        public bool IsSonderfunktionDuplicate(DataZeiterfassungStammVariable variable, int excludeLfdNr = 0)
        {
            // Keine never conflicts, so any number of variables may have no special function.
            if (variable.VariableSonderfunktion == DataZeiterfassungStammVariable.eVariableSonderfunktion.Keine)
                return false;

            // Each special function may occur at most once per area; the same function in a
            // different area is allowed.
            return TableZeiterfassungVariablen.Any(v =>
                v.VariableSonderfunktion == variable.VariableSonderfunktion &&
                v.VariableBereich == variable.VariableBereich &&
                v.ZeiterfassungStammVariableLfdNr != excludeLfdNr);
        }

        /// <summary>
        /// Liefert die Bezeichnung der angegebenen Gruppierung aus den aktuellen Einstellungen.
        /// </summary>
        public string GetGruppierungBezeichnung(DataZeiterfassungStammModell.eBeschriftungGruppierung gruppierung)
        {
            // Returns an empty string when there is no grouping table or no entry matches.
            if (AktEinstellungen?.TableGruppierungen == null)
                return "";

            return AktEinstellungen.TableGruppierungen.FirstOrDefault(x => x.Wert == gruppierung)?.BezeichnungGlobal ?? "";
        }

        public void CheckButtons()
        {
            // A missing rights object or a denied permission both give read-only behaviour.
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Zeiterfassung#Variablen#Schreiben") ?? false;
            // All derived flags are announced because each depends on _isWriteAccess or on the
            // current model key.
            OnPropertyChanged(nameof(IsReadWrite));
            OnPropertyChanged(nameof(IsReadOnly));
            OnPropertyChanged(nameof(IsEnabled));
            OnPropertyChanged(nameof(IsWriteAccess));
            OnPropertyChanged(nameof(IsReadOnlySelect));
        }
        #endregion

        #region Properties
        //Fuer das CheckBox Verhalten
        public bool IsReadOnly
        {
            // Read-only without write permission or while no model is selected (key 0). A negative
            // key with write permission makes both IsReadOnly and IsReadWrite false.
            get { return !_isWriteAccess || AktEinstellungen.ZeiterfassungStammModellLfdNr == 0; }
        }
        public bool IsReadWrite
        {
            get { return _isWriteAccess && AktEinstellungen.ZeiterfassungStammModellLfdNr > 0; }
        }
        public bool IsWriteAccess
        {
            get { return _isWriteAccess; }
        }

        public bool IsReadOnlySelect
        {
            // Depends only on permission, unlike IsReadOnly, which also needs a selected model.
            get { return !(_isWriteAccess); }
        }

        public bool IsEnabled
        {
            // Requires only a model key above 0; permission is not considered.
            get { return AktEinstellungen.ZeiterfassungStammModellLfdNr > 0; }
        }

        private MyGlobalEnums.eZeiterfassungVariableBereich _selectedVariableBereich;
        public MyGlobalEnums.eZeiterfassungVariableBereich SelectedVariableBereich
        {
            get { return _selectedVariableBereich; }
            set
            {
                // Filtering reruns only when SetProperty reports that the value actually changed.
                if (this.SetProperty(ref _selectedVariableBereich, value))
                {
                    FilterVariablen();
                }
            }
        }

        public List<DataCombobox<MyGlobalEnums.eZeiterfassungVariableBereich>> TableVariableBereich
        {
            get { return DataZeiterfassungStammVariable.TableVariableBereich; }
        }
        public DataZeiterfassungStammModell AktEinstellungen { get; set; }

        public RadObservableCollection<DataZeiterfassungStammModell> TableZeiterfassungModell { get; set; }

        public RadObservableCollection<DataZeiterfassungStammVariable> TableZeiterfassungVariablen { get; set; }
        public RadObservableCollection<DataZeiterfassungStammVariable> FilteredTableZeiterfassungVariablen { get; set; }

        public PageLohnEinstellungenZeiterfassungVariablen Parent { get; set; }

        /// <summary>
        /// Editable list of integer-keyed combobox entries, seeded from a source list.
        /// </summary>
        public class DataWerteComboboxEdit
        {
            public DataWerteComboboxEdit(List<DataCombobox<int>> source)
            {
                Items = new RadObservableCollection<DataCombobox<int>>();
                // A null source gives an empty list.
                if (source != null)
                    Items.AddRange(source);
            }

            public RadObservableCollection<DataCombobox<int>> Items { get; }

            /// <summary>
            /// Neuen Eintrag mit nächstem freien Wert zur Liste hinzufügen.
            /// </summary>
            public DataCombobox<int> NewItem()
            {
                // The next value is the highest existing value plus one, so [0, 3] yields 4; gaps
                // are not reused and an empty list starts at 0.
                int nextValue = Items.Count > 0 ? Items.Max(x => x.Wert) + 1 : 0;
                var newItem = new DataCombobox<int> { Wert = nextValue };
                Items.Add(newItem);
                return newItem;
            }

            /// <summary>
            /// Eintrag aus der Liste entfernen.
            /// </summary>
            public void RemoveItem(DataCombobox<int> item)
            {
                // A null item is ignored.
                if (item != null)
                    Items.Remove(item);
            }

            /// <summary>
            /// Rückgabe der Einträge als neue Liste.
            /// </summary>
            public List<DataCombobox<int>> ToList()
            {
                // Returns a new list, so later changes to Items do not affect it; the entry
                // objects themselves are shared.
                return new List<DataCombobox<int>>(Items);
            }
        }
        #endregion
    }
}
