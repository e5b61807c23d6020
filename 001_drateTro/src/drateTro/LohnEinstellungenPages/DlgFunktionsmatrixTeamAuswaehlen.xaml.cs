/*
 * Lets the user pick a team entry for one cell of the function matrix and sends the choice to the
 * server. The constructor filters the entries by whether the cell belongs to an employee
 * (FkInternetMandantMitarbeiterLfdNr > 0) or to a group (== 0). Loaded preselects the cell's
 * current team and shows the matching name column. Double-click and the select button both go
 * through Save, which picks the cells to change, and CopyFrom writes each of those cells and sends
 * one update request per cell.
 */
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static privoRo.Lohn.LohnRequestXamarin;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgFunktionsmatrixTeamAuswaehlen.xaml
    /// </summary>
    public partial class DlgFunktionsmatrixTeamAuswaehlen : MyRadWindowBase
    {
        /// <summary>
        /// Stays false until CopyFrom writes a group-level cell; the caller can read it after the
        /// dialog closes to learn that a group assignment changed.
        /// </summary>
        public bool IsRefresh;
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixAuswahlClient> TableAuswahl { get; set; }

        public DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient CurrentItem { get; set; }

        /// <summary>
        /// The rows selected in the calling matrix; Save treats each entry as a matrix row.
        /// </summary>
        private ObservableCollection<object> _selectedItems;

        public DlgFunktionsmatrixTeamAuswaehlen(RadObservableCollection<DataLohnBridalorFunktionsmatrixAuswahlClient> liste, DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient currentItem, ObservableCollection<object> selectedItems)
        {
            InitializeComponent();
            this.CurrentItem = currentItem;
            this._selectedItems = selectedItems;
            TableAuswahl = new RadObservableCollection<DataLohnBridalorFunktionsmatrixAuswahlClient>();

            foreach (DataLohnBridalorFunktionsmatrixAuswahlClient dataLohnBridalorFunktionsmatrixAuswahlClient in liste)
            {
                // Entries with team number 0 are always offered. The others are dropped when the
                // name this kind of cell would show is blank: BezeichnungZelle for an employee,
                // BezeichnungSpalte for a group.
                if (dataLohnBridalorFunktionsmatrixAuswahlClient.FkBridalorFunktionsmatrixTeamLfdNr == 0)
                    TableAuswahl.Add(dataLohnBridalorFunktionsmatrixAuswahlClient);
                else if (currentItem.FkInternetMandantMitarbeiterLfdNr > 0 && string.IsNullOrWhiteSpace(dataLohnBridalorFunktionsmatrixAuswahlClient.BezeichnungZelle)) continue;
                else if (currentItem.FkInternetMandantMitarbeiterLfdNr == 0 && string.IsNullOrWhiteSpace(dataLohnBridalorFunktionsmatrixAuswahlClient.BezeichnungSpalte)) 
                    continue;
                else
                    TableAuswahl.Add(dataLohnBridalorFunktionsmatrixAuswahlClient);
            }
            this.Owner = (ContentControl)Application.Current.MainWindow;

            IsRefresh = false;

            GridAuswahl.ItemsSource = TableAuswahl;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.Loaded += DlgFunktionsmatrixTeamAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            Save(e.Row?.Item as DataLohnBridalorFunktionsmatrixAuswahlClient);

            this.Close();
        }

        private void DlgFunktionsmatrixTeamAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            foreach (DataLohnBridalorFunktionsmatrixAuswahlClient aktauswahl in TableAuswahl)
            {
                // There is no break, so if several entries share the team number, the last one
                // stays selected.
                if (aktauswahl.FkBridalorFunktionsmatrixTeamLfdNr == CurrentItem.FkBridalorFunktionsmatrixTeamLfdNr)
                    this.GridAuswahl.SelectedItem = aktauswahl;
            }

            GridViewDataColumn columnMitarbeiter = this.GridAuswahl.Columns[0] as GridViewDataColumn;
            GridViewDataColumn columnGruppe = this.GridAuswahl.Columns[1] as GridViewDataColumn;

            // Column 0 is shown for an employee cell and column 1 for a group cell.
            columnMitarbeiter.IsVisible = CurrentItem.FkInternetMandantMitarbeiterLfdNr > 0;
            columnGruppe.IsVisible = CurrentItem.FkInternetMandantMitarbeiterLfdNr == 0;
        }

        private void Save(DataLohnBridalorFunktionsmatrixAuswahlClient zeile)
        {
            if (null == zeile) return;
            
            var isSelected = false;

            foreach (DataLohnBridalorFunktionsmatrixZeileClient matrixZeileClient in _selectedItems)
            {
                // Only an employee cell whose employee also has a row among the selected ones
                // matches; a group cell, with employee number 0, never does.
                if(null != matrixZeileClient && matrixZeileClient.FkInternetMandantMitarbeiterLfdNr > 0 && CurrentItem.FkInternetMandantMitarbeiterLfdNr == matrixZeileClient.FkInternetMandantMitarbeiterLfdNr)
                    isSelected = true;
            }

            if (isSelected)
            {
                // Example: the current cell is for employee 7 in column 3, and the selected rows
                // are for employees 7 and 9, so the column-3 cell of both rows is updated and two
                // requests are sent.
                foreach (DataLohnBridalorFunktionsmatrixZeileClient zeileClient in _selectedItems)
                {
                    if (zeileClient != null)
                        foreach (DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient mitarbeiterMitarbeiterZuordnungClient in zeileClient.Spalten)
                        {
                            if (mitarbeiterMitarbeiterZuordnungClient.FkBridalorFunktionsmatrixGruppeSpalteLfdNr == CurrentItem.FkBridalorFunktionsmatrixGruppeSpalteLfdNr)
                            {
                                CopyFrom(mitarbeiterMitarbeiterZuordnungClient, zeile);
                            }

                        }
                }
            }

            else
            {

                CopyFrom(CurrentItem, zeile);

            }
        }

        private void CopyFrom(DataLohnBridalorFunktionsmatrixMitarbeiterZuordnungClient target, DataLohnBridalorFunktionsmatrixAuswahlClient source)
        {
            // An employee cell takes the cell name and is marked as not a group assignment; a
            // group cell takes the column name and sets IsRefresh.
            if (target.FkInternetMandantMitarbeiterLfdNr > 0)
            {
                target.Bezeichnung = source.BezeichnungZelle;
                target.IsGruppenzuordnung = false;
            }
            else
            {
                target.Bezeichnung = source.BezeichnungSpalte;
                target.IsGruppenzuordnung = true;
                IsRefresh = true;
            }

            target.FkBridalorFunktionsmatrixTeamLfdNr = source.FkBridalorFunktionsmatrixTeamLfdNr;
            target.IsTeamFehlerhaft = source.IsTeamFehlerhaft;

            LohnRequest request = new LohnRequest();
            request.LohnBridalorFunktionsmatrixMitarbeiterZuordnungClient = target;
            // The target is changed in place before the request is sent, so the matrix on screen
            // already holds the new values.
            WebApiLohn.Execute(eCommand.UpdateZugriffsrechtFunktionsmatrix, request);
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The button is enabled only when this change added a row; a change that only removes
            // rows disables it.
            this.BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
            
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            DataLohnBridalorFunktionsmatrixAuswahlClient zeile = GridAuswahl.SelectedItem as DataLohnBridalorFunktionsmatrixAuswahlClient;
            // SelectedItem is null when nothing is selected, and Save ignores that; the dialog
            // closes either way.
            Save(zeile);
            this.Close();
        }
    }
}
