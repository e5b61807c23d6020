/*
 * Shows a modal pick list of externally supplied absence keys and reports the user's choice
 * through Auswahl once the window closes. The constructor copies the caller's entries behind one
 * blank entry, binds them to the grid, and hooks row activation and loading. A pick made by
 * activating a row or pressing the select button stores that row and closes; cancelling stores
 * null. A caller can therefore tell a cancel (null) from a deliberate pick of the blank entry (an
 * empty, non-null instance).
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Fehlzeiten;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.ZeiterfassungGateway;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages.Fehlzeiten
{
    /// <summary>
    /// Interaction logic for DlgAusfallschluesselExternAuswaehlen.xaml
    /// </summary>
    public partial class DlgAusfallschluesselExternAuswaehlen : MyRadWindowBase
    {
        public RadObservableCollection<DataZeiterfassungFehlzeitenStammRemote> TableSchluessel;
        public DataZeiterfassungFehlzeitenStammRemote Auswahl { get; set; }
        public DlgAusfallschluesselExternAuswaehlen(RadObservableCollection<DataZeiterfassungFehlzeitenStammRemote> tableSchluessel)
        {
            // A new collection is built so the blank first row never enters the caller's
            // collection.
            TableSchluessel = new RadObservableCollection<DataZeiterfassungFehlzeitenStammRemote>();
            TableSchluessel.Add(new DataZeiterfassungFehlzeitenStammRemote());
            TableSchluessel.AddRange(tableSchluessel);
            InitializeComponent();
            Auswahl = null;
            Owner = Application.Current.MainWindow; ;
            GridAuswahl.ItemsSource = TableSchluessel;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            Loaded += DlgAusfallschluesselExternAuswaehlen_Loaded;
        }

        private void DlgAusfallschluesselExternAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            TbFilter.Focus();
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // A null row yields no selection and keeps the dialog open.
            if (e.Row == null) return;
            Auswahl = ((RadRowItem)e.Row).Item as DataZeiterfassungFehlzeitenStammRemote;
            Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // The select button is enabled only when the latest selection change added a row.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = GridAuswahl.SelectedItem as DataZeiterfassungFehlzeitenStammRemote;
            Close();

        }
    }
}
