/*
 * Lets the user pick one Ausfallschluessel from a grid and hands it back through Auswahl. The
 * constructor copies the caller's keys behind a newly constructed entry, binds the grid and wires
 * activation and focus handlers. Activating a row or pressing the select button stores that row in
 * Auswahl and closes, while cancelling closes with Auswahl null.
 */
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.GlobalPages;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgAusfallschluesselAuswaehlen : MyRadWindowBase
    {
        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableSchluessel;
        
        /// <summary>
        /// With five keys passed in, the grid shows six rows, the first being the
        /// default-constructed entry; the caller's collection itself is not bound to the grid.
        /// </summary>
        public DlgAusfallschluesselAuswaehlen(RadObservableCollection<DataFehlzeitenStammAusfallschluessel> tableSchluessel)
        {
            TableSchluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>();
            TableSchluessel.Add(new DataFehlzeitenStammAusfallschluessel());
            TableSchluessel.AddRange(tableSchluessel);

            InitializeComponent();

            // Starts as null so that closing the window without a choice reports nothing selected.
            Auswahl = null;

            this.Owner = (System.Windows.Application.Current.MainWindow);
            
            this.GridAuswahl.ItemsSource = TableSchluessel;
            this.GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            this.Loaded += DlgAusfallschluesselAuswaehlen_Loaded;
        }

        private void DlgAusfallschluesselAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            this.TbFilter.Focus();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            if (e.Row == null) return;

            this.Auswahl = (e.Row as RadRowItem).Item as DataFehlzeitenStammAusfallschluessel;

            this.Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // A change that only removes items leaves the button disabled.
            this.BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = null;

            this.Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            this.Auswahl = this.GridAuswahl.SelectedItem as DataFehlzeitenStammAusfallschluessel;

            this.Close();
        }

        public DataFehlzeitenStammAusfallschluessel Auswahl { get; set; }
    }
}
