/*
 * View model for a page that lists terminal records and lets the user assign one login from
 * TableZugriffLogin to each. A page background worker calls BeginRefresh and then EndRefresh with
 * the same action. BeginRefresh fetches terminals, logins and access rights into _result, and
 * EndRefresh copies them into the bound collections and recomputes write access. Selecting a
 * terminal looks up its login by FkZugriffLoginLfdNr, while insert, remove and update go straight
 * to WebApiLohn and then adjust the local list. SelectTerminal and SaveTerminal also overwrite
 * _result, so EndRefresh must follow BeginRefresh with neither of them in between.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using ReactiveUI;
using ReactiveUI.Primitives;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Zeiterfassung;
using drateTro.LohnEinstellungenPages.Zeiterfassung;
using drateTro.Session;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel.Zeiterfassung
{
    /// <summary>
    /// SetProperty from BindableBase stores the value and raises the change notification that
    /// WhenAnyValue and the bindings react to.
    /// </summary>
    public class ModelLohnEinstellungenZeiterfassungTerminal : BindableBase
    {
        /// <summary>
        /// Filled by EndRefresh and grown or shrunk locally by NewTerminal and RemoveTerminal.
        /// </summary>
        public RadObservableCollection<DataZeiterfassungStammTerminal> TableZeiterfassungTerminal { get; set; }
        public PageLohnEinstellungenZeiterfassungTerminal Parent { get; set; }
        /// <summary>
        /// Login list used as the source of the selection dialog and for resolving AktZugriffLogin.
        /// </summary>
        public RadObservableCollection<DataExtrasZugriffLogin> TableZugriffLogin { get; private set; }

        /// <summary>
        /// Login assigned to the selected terminal, or null when no loaded login carries the
        /// terminal's key.
        /// </summary>
        private DataExtrasZugriffLogin _aktZugriffLogin;
        private MyZugriffsrechte _zugriffsrechte;
        /// <summary>
        /// Last server answer, shared by BeginRefresh, EndRefresh, SelectTerminal and SaveTerminal.
        /// </summary>
        private LohnResult _result;
        /// <summary>
        /// Set only by CheckButtons, so it stays false until the first refresh completes.
        /// </summary>
        private bool _isWriteAccess;
        private DataZeiterfassungStammTerminal _selectedTerminal;

        public ModelLohnEinstellungenZeiterfassungTerminal()
        {
            _zugriffsrechte = new MyZugriffsrechte();
            _result = null;

            AktZugriffLogin = new DataExtrasZugriffLogin();
            TableZeiterfassungTerminal = new RadObservableCollection<DataZeiterfassungStammTerminal>();
            TableZugriffLogin = new RadObservableCollection<DataExtrasZugriffLogin>();

            // WhenAnyValue also fires at once with the initial null selection, while
            // TableZugriffLogin is still empty, so the login created above is replaced by null
            // right away. Later selections only find a login once EndRefresh has filled the table.
            this.WhenAnyValue(x => x.SelectedTerminal)
                .Subscribe(terminal =>
                {
                    // Load AktZugriffLogin
                    AktZugriffLogin = TableZugriffLogin?.FirstOrDefault(x => x.ZugriffLoginLfdNr == terminal?.FkZugriffLoginLfdNr);
                });
        }

        /// <summary>
        /// Only does the web call and the rights setup, leaving the bound collections to
        /// EndRefresh. For any other action _result stays null.
        /// </summary>
        public void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _result = null;

            // Nur PageChild ist wichtig
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Alle ZeiterfassungTerminal und alle ExtrasZugriffLogin
                LohnRequest request = new LohnRequest();
                // A single call returns both the terminals and the logins, so both tables come
                // from the same server state.
                _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllZeiterfassungTerminal, request);

                // Zugriffsrechte
                _zugriffsrechte.Init(_result);
            }
        }

        public void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Nur PageChild ist wichtig
            if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
            {
                // Daten an angezeigte Tabellen übergeben
                TableZeiterfassungTerminal.Replace(_result?.ZeiterfassungStammTerminal);
                // CheckButtons runs after both tables are replaced, so the raised notifications
                // reflect rights from the same result.
                TableZugriffLogin.Replace(_result?.ExtrasZugriffLogin);

                // Buttons im Header anpassen
                CheckButtons();
            }
        }
        /// <summary>
        /// Saves the grid's selected row rather than SelectedTerminal, and the save's return value
        /// is not used.
        /// </summary>
        public void OnPageExit()
        {
            // Aktuellen Terminal speichern
            SaveTerminal(Parent.GridTerminal.SelectedItem as DataZeiterfassungStammTerminal);
        }

        /// <summary>
        /// IsReadOnly and IsReadOnlySelect both negate the flag, and IsReadWrite and IsWriteAccess
        /// both return it. None of them notifies on its own, and CheckButtons raises changes for
        /// all four.
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return !_isWriteAccess;
            }
        }
        public bool IsReadWrite
        {
            get
            {
                return _isWriteAccess;
            }
        }

        /// <summary>
        /// Without a rights object the ?? yields false, which leaves the page read-only.
        /// </summary>
        public void CheckButtons()
        {
            // Buttons-Enable
            _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Zeiterfassung#Terminal#Schreiben") ?? false;

            // Dependency-Properties anpacken
            OnPropertyChanged(nameof(IsReadWrite));
            OnPropertyChanged(nameof(IsReadOnly));
            OnPropertyChanged(nameof(IsWriteAccess));
            OnPropertyChanged(nameof(IsReadOnlySelect));
        }
        public bool IsWriteAccess
        {
            get
            {
                return _isWriteAccess;
            }
        }
        public bool IsReadOnlySelect
        {
            get
            {
                return !_isWriteAccess;
            }
        }

        public DataZeiterfassungStammTerminal SelectedTerminal
        {
            get => _selectedTerminal;
            set => SetProperty(ref _selectedTerminal, value);
        }
        public DataExtrasZugriffLogin AktZugriffLogin
        {
            get => _aktZugriffLogin;
            set => SetProperty(ref _aktZugriffLogin, value);
        }

        /// <summary>
        /// The server creates the record, with only the group key of the session's current mandant
        /// set beforehand.
        /// </summary>
        internal void NewTerminal()
        {
            // Neuer ZeiterfassungTerminal mit FkBridalorMandantGruppeLfdNr
            LohnRequest request = new LohnRequest();
            request.ZeiterfassungTerminal = new DataZeiterfassungStammTerminal();
            request.ZeiterfassungTerminal.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

            var newTerminal = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertZeiterfassungTerminal, request);
            // If the answer has no records, neither the list nor the selection changes.
            if (newTerminal?.ZeiterfassungStammTerminal == null || newTerminal.ZeiterfassungStammTerminal.Count < 1)
            {
                return;
            }

            // in Liste übernehmen und selektieren
            var terminal = newTerminal.ZeiterfassungStammTerminal[0];
            TableZeiterfassungTerminal.Add(terminal);
            // Setting the grid's SelectedItem moves the page selection onto the new row.
            Parent.GridTerminal.SelectedItem = terminal;
        }

        /// <summary>
        /// A null terminal or a declined confirmation returns before any server call.
        /// </summary>
        internal void RemoveTerminal(DataZeiterfassungStammTerminal terminal)
        {
            if (terminal == null)
            {
                return;
            }

            // Sicherheitsabfrage
            if (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen", false))
            {
                return;
            }

            // Satz löschen
            LohnRequest request = new LohnRequest();
            request.ZeiterfassungTerminal = terminal;
            // The row is deleted on the server first and only then removed from the local list.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveZeiterfassungTerminal, request);

            // Lokal löschen
            TableZeiterfassungTerminal.Remove(terminal);
        }

        /// <summary>
        /// Only _result is updated, and the tables and selection stay as they are.
        /// </summary>
        internal void SelectTerminal(DataZeiterfassungStammTerminal terminal)
        {
            if (terminal == null)
            {
                return;
            }

            // Terminal laden
            LohnRequest request = new LohnRequest();
            request.ZeiterfassungTerminal = terminal;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectZeiterfassungTerminal, request);
        }

        /// <summary>
        /// Returns true only for KeinFehler. A login already assigned elsewhere shows an alert and
        /// returns false, and any other error returns false without a message.
        /// </summary>
        internal bool SaveTerminal(DataZeiterfassungStammTerminal terminal)
        {
            if (terminal == null)
            {
                return false;
            }

            // Terminal speichern
            LohnRequest request = new LohnRequest();
            request.ZeiterfassungTerminal = terminal;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZeiterfassungTerminal, request);

            // Fehlermeldung : Aktueller ZugriffSchutz bereits zugewiesen
            if (_result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.LoginKennungBereitsZugeordnet)
            {
                // The alert is not awaited, so false is returned while the message may still be
                // showing.
                MyRadWindow.AlertAsync("Combobox-LoginKennungBereitsZugeordnet");
                return false;
            }

            return _result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler;
        }

        /// <summary>
        /// Nothing happens when the dialog is cancelled or closed without a selection.
        /// </summary>
        internal void OnAuswahlZugriffLogin()
        {
            var columns = new[] { new GridViewDataColumn { DataMemberBinding = new System.Windows.Data.Binding(nameof(DataExtrasZugriffLogin.LoginName)), Header = MyGlobal.GetTranslation("GlobalLabel-LoginName"), Width = GridViewLength.Auto, MinWidth = 300} };
            var dlg = new UserControls.DlgRealGenericAuswahl<DataExtrasZugriffLogin>(MyGlobal.GetTranslation("GlobalHeader-LoginAuswaehlen"), TableZugriffLogin.ToList(), columns, new[] { nameof(DataExtrasZugriffLogin.LoginName) }, 900, 800);
            if (dlg.ShowDialog() == true)
            {
                if (dlg.SelectedItem != null)
                {
                    // ZugriffLogin an Terminal zuordnen
                    SelectedTerminal.FkZugriffLoginLfdNr = dlg.SelectedItem.ZugriffLoginLfdNr;
                    if (SaveTerminal(Parent.GridTerminal.SelectedItem as DataZeiterfassungStammTerminal))
                    {
                        // AktZugriffLogin aktualisieren
                        AktZugriffLogin = dlg.SelectedItem;
                        SelectedTerminal.FkZugriffLoginLfdNr = AktZugriffLogin.ZugriffLoginLfdNr; // Save verursacht einen Refresh; die Zuordnung geht dann verloren; aus diesem Grund gleich noch einmal zuordnen
                    }
                    else
                    {
                        // ZugriffLogin geht nicht
                        SelectedTerminal.FkZugriffLoginLfdNr = -1;
                        AktZugriffLogin = null;
                    }

                    // Anzeige aktualisieren
                    CheckButtons();
                }
            }
        }
    }
}
