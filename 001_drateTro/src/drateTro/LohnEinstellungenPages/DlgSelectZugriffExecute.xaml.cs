/*
 * Lets the user pick one entry from a name-to-number dictionary shown in a grid, where each pair
 * becomes a DataCombobox<int> with the key as its German label and the value as Wert. The caller
 * reads AktZugriffExecute after the window closes, and null means cancelled. Selection changes
 * keep that property current, so the select button only closes, while row activation sets it
 * directly and closes.
 */
using drateTro.GlobalPages;
using privoRo.Global;
using privoRo.Lohn;
using System.Collections.Generic;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for DlgSelectZugriffExecute.xaml
    /// </summary>
    public partial class DlgSelectZugriffExecute : MyRadWindowBase
    {
        public DlgSelectZugriffExecute(Dictionary<string, int> dictZugriffExecute)
        {
            InitializeComponent();
            var dataColl = new RadObservableCollection<DataCombobox<int>>();
            // Rows appear in the order in which the dictionary enumerates its pairs.
            foreach (var item in dictZugriffExecute)
            {
                dataColl.Add(new DataCombobox<int>() { BezeichnungDeutsch = item.Key, Wert = item.Value });
            }
            AktZugriffExecute = null;
            GridZugriffExecute.ItemsSource = dataColl;
            GridZugriffExecute.RowActivated += GridZugriffExecute_RowActivated;
            Loaded += DlgSelectZugriffExecute_Loaded;
        }
        public DataCombobox<int> AktZugriffExecute { get; set; }
        private void GridZugriffExecute_RowActivated(object sender, RowEventArgs e)
        {
            if (e.Row == null)
                return;
            AktZugriffExecute = e.Row.Item as DataCombobox<int>;
            Close();
        }
        private void DlgSelectZugriffExecute_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            TblFilter.Focus();
        }
        private void GridZugriffExecute_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // If one change adds several items, the last one enumerated becomes AktZugriffExecute;
            // a change that adds none leaves the previous value in place.
            foreach (var dta in e.AddedItems)
            {
                AktZugriffExecute = (DataCombobox<int>)dta;
            }
            // Buttons entsprechend setzen
            BtnAuswaehlen.IsEnabled = AktZugriffExecute != null;
        }
        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            AktZugriffExecute = null;
            Close();
        }

        /// <summary>
        /// Nothing is read from the grid here, because the value already comes from the last
        /// selection change.
        /// </summary>
        private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            Close();
        }
    }
}
