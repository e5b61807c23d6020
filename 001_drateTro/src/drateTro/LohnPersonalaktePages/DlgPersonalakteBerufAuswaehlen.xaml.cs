/*
 * Presents a list of DataComboboxAuswahl<int> entries in a grid and leaves the chosen entry in
 * Auswahl for the caller to read after the window closes. Activating a row returns that row at
 * once. The button returns whatever the selection handler last stored. Cancelling, or closing by
 * any other means, leaves Auswahl null.
 */
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Global;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
{
    /// <summary>
    /// Interaktionslogik für DlgPersonalakteBerufAuswaehlen.xaml
    /// </summary>
    public partial class DlgPersonalakteBerufAuswaehlen : MyRadWindowBase
    {
        public DlgPersonalakteBerufAuswaehlen(RadObservableCollection<DataComboboxAuswahl<int>> listeBerufNummer)
        {
            // Auswahl starts as null so that closing the window without a choice yields null.
            Auswahl = null;

            Owner = (ContentControl)Application.Current.MainWindow;
            WindowBaseShadowEx.SetIsShadow(this, true);

            InitializeComponent();

            GridAuswahl.ItemsSource = listeBerufNummer;

            GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        }

        private void GridAuswahl_RowActivated(object? sender, RowEventArgs e)
        {
            // If the activated row's item is not a DataComboboxAuswahl<int>, Auswahl becomes null
            // and the window still closes.
            Auswahl = ((RadRowItem)e.Row)?.Item as DataComboboxAuswahl<int>;
            Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // If several items are added at once, the last one wins. Nothing in this class
            // disables the button again after the first selection.
            foreach (DataComboboxAuswahl<int> addedItem in e.AddedItems)
            {
                _markierteAuswahl = addedItem;
                BtnAuswaehlen.IsEnabled = true;
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancelling always yields null.
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {           
            // Takes over whatever the selection handler stored and closes.
            Auswahl = _markierteAuswahl;
            Close();
        }

        private DataComboboxAuswahl<int>? _markierteAuswahl;

        public DataComboboxAuswahl<int>? Auswahl { get; set; }
    }
}
