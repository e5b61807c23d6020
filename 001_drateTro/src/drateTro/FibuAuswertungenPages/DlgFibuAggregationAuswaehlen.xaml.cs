/*
 * A selection window that lists aggregations in a grid and hands the chosen one back through
 * Auswahl. The caller passes the list and the current item and reads Auswahl after the window has
 * closed. Auswahl starts as the current item, which is preselected once the window has loaded.
 * Activating a row or pressing the select button replaces it, and cancelling sets it to null.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.FibuAuswertungenModel;
using privoRo.Fibu;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls.ChartView;
using System.Windows.Markup;
using privoRo.Dms;

namespace drateTro.FibuAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgFibuAggregationAuswaehlen.xaml
    /// </summary>
    public partial class DlgFibuAggregationAuswaehlen : MyRadWindowBase
    {
        public DlgFibuAggregationAuswaehlen(Telerik.Windows.Data.RadObservableCollection<DataFibuAggregation> liste, DataFibuAggregation currentItem)
        {
            InitializeComponent();
            // Auswahl starts as the item passed in, so if the window is closed any way other than
            // through the handlers below, it still holds that item.
            Auswahl = currentItem;
            Owner = (ContentControl)Application.Current.MainWindow;
            GridAuswahl.ItemsSource = liste;
            // Activating a row picks that row and closes the window without the select button.
            GridAuswahl.RowActivated += new EventHandler<RowEventArgs>(GridAuswahl_RowActivated);
            Loaded += DlgFibuAggregationAuswaehlen_Loaded;
        }

        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // If the row is missing or holds another type, the window stays open and Auswahl is
            // unchanged.
            var item = e.Row?.Item as DataFibuAggregation;
            if (item == null)
            {
                return;
            }

            Auswahl = item;
            Close();
        }




        private void DlgFibuAggregationAuswaehlen_Loaded(object sender, RoutedEventArgs e)
        {
            // The handler removes itself, so the focus and the preselection run only on the first
            // Loaded.
            Loaded -= DlgFibuAggregationAuswaehlen_Loaded;
            BringToFront();
            TbFilter.Focus();
            GridAuswahl.SelectedItem = Auswahl;
        }

        public DataFibuAggregation Auswahl { get; set; }




        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The button is enabled only while the change adds an item, so a change that only
            // removes items disables it.
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Null tells the caller that the selection was cancelled.
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
        {
            // With no row selected, the cast gives null, which the caller cannot tell apart from a
            // cancel.
            Auswahl = GridAuswahl.SelectedItem as DataFibuAggregation;
            Close();

        }

    }
}
