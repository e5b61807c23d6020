/*
 * Shows a list of payroll employees in a grid and lets the user pick one, which the caller reads
 * from Auswahl after the window closes. The constructor keeps the full list and binds the grid to
 * a separate observable collection. On load, Refresh fills that collection with only the employees
 * still in service, and the Ausgeschieden checkbox can refill it with everyone. Activating a row
 * or pressing the select button stores the chosen item and closes the window, while cancelling
 * leaves Auswahl null.
 */
using drateTro.GlobalPages;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using privoRo.Lohn;
using drateTro.Global;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System;

namespace drateTro.LohnDashboardPages
{
    /// <summary>
    /// Interaction logic for DlgMitarbeiterAuswaehlenEnterpriseDashboard.xaml
    /// </summary>
    public partial class DlgMitarbeiterAuswaehlenEnterpriseDashboard : MyRadWindowBase
    {
        /// <summary>
        /// The constructor sets these two flags to opposite values from the same setting, so only
        /// one numbering scheme is active at a time.
        /// </summary>
        public bool IsUseBetrieblichePersonalnummer { get; set; }
        public bool IsUseDatevMitarbeiternummer { get; set; }

        List<DataLohnMitarbeiterlisteEnterprise> _tableMitarbeiter;
        /// <summary>
        /// This is the grid's ItemsSource, and Refresh clears and refills it instead of replacing
        /// it, so the binding stays intact.
        /// </summary>
        RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> TableMitarbeiter;
        public DataLohnMitarbeiterlisteEnterprise Auswahl { get; set; }

        public DlgMitarbeiterAuswaehlenEnterpriseDashboard(List<DataLohnMitarbeiterlisteEnterprise> tableMitarbeiter)
        {
            IsUseBetrieblichePersonalnummer = MySettings.IsUseBetrieblichePersonalnummer;
            IsUseDatevMitarbeiternummer = !( MySettings.IsUseBetrieblichePersonalnummer);
            TableMitarbeiter = new RadObservableCollection<DataLohnMitarbeiterlisteEnterprise>();
            _tableMitarbeiter = tableMitarbeiter;

            InitializeComponent();
            Auswahl = null;
            Owner = (ContentControl)Application.Current.MainWindow;

            GridAuswahl.ItemsSource = TableMitarbeiter;

            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgMitarbeiterAuswaehlenEnterpriseDashboard_Loaded;
        }

        private void DlgMitarbeiterAuswaehlenEnterpriseDashboard_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh(false);
            TbFilter.Focus();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            if (e.Row == null) return;

            Auswahl = (e.Row as RadRowItem).Item as DataLohnMitarbeiterlisteEnterprise;
            Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // The button is enabled only when the change added at least one item, so a change that
            // only removes the selection disables it.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAusgeschiedenClick(object sender, RoutedEventArgs e)
        {
            Refresh(CbAusgeschieden.IsChecked ?? false);
        }
        private void Refresh(bool isAlleAusgeschiedeneMitarbeiterAnzeigen)
        {
            TableMitarbeiter.Clear();

            if (isAlleAusgeschiedeneMitarbeiterAnzeigen)
            {
                TableMitarbeiter.AddRange(_tableMitarbeiter);
            }
            else
            {
                foreach (var mi in _tableMitarbeiter)
                {
                    // DateTime.MinValue stands for no exit date. The comparison includes the time
                    // of day, so an exit date of today at 00:00 is already earlier than Now and is
                    // hidden.
                    if (mi.Austritt == DateTime.MinValue ||
                        mi.Austritt >= DateTime.Now)
                    {
                        TableMitarbeiter.Add(mi);
                    }
                }
            }
        }
        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            this.Close();
        }
        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = GridAuswahl.SelectedItem as DataLohnMitarbeiterlisteEnterprise;
            this.Close();
        }
    }
}
