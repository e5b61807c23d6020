/*
 * Lets the user pick one Personio compensation type from the given list, and the caller reads the
 * pick from Auswahl after the window closes, with null meaning cancelled. A pick is made either by
 * activating a row or by the select button, which stays disabled until a row has been selected.
 */
using privoRo.Lohn.Integrationen.Personio;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaktionslogik für DlgCompensationPersonioAuswaehlen.xaml
    /// </summary>
    public partial class DlgCompensationPersonioAuswaehlen : GlobalPages.MyRadWindowBase
    {
        public DataPersonioCompensationType Auswahl { get; set; }

        public DlgCompensationPersonioAuswaehlen(RadObservableCollection<DataPersonioCompensationType> liste)
        {
            InitializeComponent();
            Auswahl = null;
            Owner = Application.Current.MainWindow;
            GridAuswahl.ItemsSource = liste;
            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
            GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;
            Loaded += DlgCompensationPersonioAuswaehlen_Loaded;
        }


        private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            Auswahl = e?.Row?.Item as DataPersonioCompensationType;
            Close();
        }
        private void DlgCompensationPersonioAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs after the window is shown, so an Auswahl set by the caller between the
            // constructor and showing the dialog is preselected here.
            GridAuswahl.SelectedItem = Auswahl;
        }
        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Clearing here also drops a value the caller preset, so cancel always reads as null.
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            Auswahl = GridAuswahl.SelectedItem as DataPersonioCompensationType;
            Close();
        }
    }
}
