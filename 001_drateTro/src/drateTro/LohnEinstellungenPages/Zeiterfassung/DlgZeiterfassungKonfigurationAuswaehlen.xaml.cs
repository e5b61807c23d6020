/*
 * Dialog that lets the user pick a terminal configuration for one cell of the terminal-employee
 * matrix and sends the assignment to the web API. The constructor keeps only the configurations
 * that fit the cell: tablet configurations for a real terminal, phone configurations for terminal
 * -1, and the entry with LfdNr 0 in every case. On load, the row matching the cell's current
 * configuration is selected. Saving by double-click or Auswählen applies the choice either to the
 * one cell or, when a selected row belongs to the same employee, to every matching cell of the
 * selected rows. Each cell written triggers one UpdateZeiterfassungTerminalMatrix call, and
 * IsRefresh records whether any group assignment was written.
 */
using Newtonsoft.Json;
using privoRo.Lohn;
using privoRo.Lohn.Zeiterfassung;
using drateTro.GlobalPages;
using drateTro.WebApi;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
    /// <summary>
    /// Interaktionslogik für DlgZeiterfassungKonfigurationAuswaehlen.xaml
    /// </summary>
    public partial class DlgZeiterfassungKonfigurationAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// Starts false and becomes true once CopyFrom writes a group assignment (employee LfdNr
        /// not &gt; 0). Callers can read it after the dialog closes.
        /// </summary>
        public bool IsRefresh;
        public RadObservableCollection<DataZeiterfassungStammTerminalkonfiguration> TableAuswahl { get; set; }

        /// <summary>
        /// The matrix cell being edited; its terminal and employee keys drive both the filtering
        /// and Save.
        /// </summary>
        public DataZeiterfassungStammTerminalMitarbeiterZuordnungClient CurrentItem { get; set; }
        /// <summary>
        /// The caller's selected grid rows. Save iterates them as
        /// DataZeiterfassungStammTerminalZeileClient, so any other element type throws an
        /// InvalidCastException.
        /// </summary>
        private ObservableCollection<object> _selectedItems;

        public DlgZeiterfassungKonfigurationAuswaehlen(RadObservableCollection<DataZeiterfassungStammTerminalkonfiguration> liste, DataZeiterfassungStammTerminalMitarbeiterZuordnungClient currentItem, ObservableCollection<object> selectedItems)
        {
            InitializeComponent();

            CurrentItem = currentItem;
            _selectedItems = selectedItems;

            TableAuswahl = new RadObservableCollection<DataZeiterfassungStammTerminalkonfiguration>();
            foreach (DataZeiterfassungStammTerminalkonfiguration item in liste)
            {
                // && binds tighter than ||, which gives three alternatives. Example: with
                // FkZeiterfassungStammTerminalLfdNr = 5, a Tablet row is kept, while a Handy row
                // is kept only if its LfdNr is 0.
                if(currentItem.FkZeiterfassungStammTerminalLfdNr > 0 && item.Terminalart == DataZeiterfassungStammTerminalkonfiguration.eTerminalart.Tablet ||
                    (currentItem.FkZeiterfassungStammTerminalLfdNr == -1) && item.Terminalart == DataZeiterfassungStammTerminalkonfiguration.eTerminalart.Handy ||
                    item.ZeiterfassungStammTerminalkonfigurationLfdNr == 0)
                {
                    TableAuswahl.Add(item);
                }
            }

            this.Owner = (ContentControl)Application.Current.MainWindow;
            IsRefresh = false;

            GridAuswahl.ItemsSource = TableAuswahl;

            GridAuswahl.RowActivated += GridAuswahl_RowActivated;

            Loaded += DlgZeiterfassungKonfigurationAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            Save(e.Row?.Item as DataZeiterfassungStammTerminalkonfiguration);
            Close();
        }

        private void DlgZeiterfassungKonfigurationAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (var item in TableAuswahl)
            {
                // The loop does not stop at a match, so if several rows share the LfdNr, the last
                // one ends up selected.
                if (item.ZeiterfassungStammTerminalkonfigurationLfdNr == CurrentItem.FkZeiterfassungStammTerminalkonfigurationLfdNr)
                {
                    GridAuswahl.SelectedItem = item;
                }
            }
        }

        private void Save(DataZeiterfassungStammTerminalkonfiguration zeile)
        {
            // A null row, such as from an activation without an item, saves nothing.
            if (zeile == null)
                return;

            // True when any selected row has an employee (> 0) equal to the current cell's
            // employee.
            bool isMitarbeiterLoginSingle = false;
            foreach (DataZeiterfassungStammTerminalZeileClient item in _selectedItems)
            {
                if (item != null && item.FkInternetMandantLohnMitarbeiterLfdNr > 0)
                {
                    if (CurrentItem.FkInternetMandantLohnMitarbeiterLfdNr == item.FkInternetMandantLohnMitarbeiterLfdNr)
                    {
                        isMitarbeiterLoginSingle = true;
                    }
                }
            }

            if (isMitarbeiterLoginSingle)
            {
                // Example: terminal 3 and a selected row of the same employee. Every cell of every
                // selected row whose terminal is 3 receives the configuration, each with its own
                // web API call.
                foreach (DataZeiterfassungStammTerminalZeileClient item in _selectedItems)
                {
                    if (item != null)
                    {
                        foreach (DataZeiterfassungStammTerminalMitarbeiterZuordnungClient zeilenItem in item.Spalten)
                        {
                            if (zeilenItem.FkZeiterfassungStammTerminalLfdNr == CurrentItem.FkZeiterfassungStammTerminalLfdNr)
                            {
                                CopyFrom(zeilenItem, zeile);
                            }
                        }
                    }
                }
            }
            else
            {
                // No selected row belongs to this employee, so only the edited cell is written.
                CopyFrom(CurrentItem, zeile);
            }
        }

        private void CopyFrom(DataZeiterfassungStammTerminalMitarbeiterZuordnungClient target, DataZeiterfassungStammTerminalkonfiguration source)
        {
            // Both branches set the same description. Only the group flag differs, and IsRefresh
            // is set only for group assignments (employee LfdNr 0 or negative).
            if (target.FkInternetMandantLohnMitarbeiterLfdNr > 0)
            {
                target.Bezeichnung = source.BezeichnungGlobal;
                target.IsGruppenzuordnung = false;
            }
            else
            {
                target.Bezeichnung = source.BezeichnungGlobal;
                target.IsGruppenzuordnung = true;
                IsRefresh = true;
            }

            target.FkZeiterfassungStammTerminalkonfigurationLfdNr = source.ZeiterfassungStammTerminalkonfigurationLfdNr;

            LohnRequest lohnRequest = new LohnRequest();

            lohnRequest.ZeiterfassungStammTerminalMitarbeiterZuordnungClient = target;
            // The target is updated locally before the request is sent. One request is made per
            // target cell.
            WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZeiterfassungTerminalMatrix, lohnRequest);


        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Removing the last selection makes AddedItems empty, which disables Auswählen.
            BtnAuswaehlen.IsEnabled = (e.AddedItems.Count > 0);
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Closes without saving anything, so IsRefresh stays false.
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Save(GridAuswahl.SelectedItem as DataZeiterfassungStammTerminalkonfiguration);
            Close();
        }
    }
}
