/*
 * Choice dialog that lists its entries in a Telerik grid sorted by header instead of fixed
 * buttons. Callers add entries with AddMenuItem, which stores the translated header and the tag as
 * an int in MenuItemsSource. Selecting a row sets Auswahl to its tag and enables the choose
 * button, a double click on a row chooses it and closes at once, and cancel resets Auswahl to 0.
 */
using drateTro.Global;
using System.Linq;
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// Interaction logic for DlgAuswahlAsList.xaml
    /// </summary>
    public partial class DlgAuswahlAsList : MyRadWindowBase
    {
        public DlgAuswahlAsList(string keyTitel)
        {
            InitializeComponent();
            Header = MyGlobal.GetTranslation(keyTitel);
            Owner = Application.Current.MainWindow;

            // OrderBy is deferred, so sorting happens when the grid enumerates the sequence, not
            // here, where MenuItemsSource is still empty.
            GridAuswahl.ItemsSource = MenuItemsSource.OrderBy(a => a.Header);
            Auswahl = 0;
        }

        private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Only the first added row counts; a deselection alone leaves Auswahl and the button
            // state unchanged.
            if (e.AddedItems != null && e.AddedItems.Count > 0)
            {
                var aktuelle = e.AddedItems[0] as WorkflowItem;
                BtnAuswaehlen.IsEnabled = true;

                if (aktuelle?.Tag != null)
                {
                    Auswahl = (int)aktuelle.Tag;
                }
            }
        }

        private void GridAuswahl_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // The row is searched upward from the clicked element, so a double click outside any
            // row does nothing.
            var item = ((UIElement)e.OriginalSource).ParentOfType<GridViewRow>()?.Item as WorkflowItem;

            if (item == null) return;

            Auswahl = (int)item.Tag;
            Close();
        }

        public void AddMenuItem(string key, uint tag)
        {
            // The uint tag is boxed as an int to match the int casts in the handlers; values above
            // int.MaxValue wrap to negative under the default unchecked conversion.
            MenuItemsSource.Add(new WorkflowItem() { Header = MyGlobal.GetTranslation(key), Tag = (int)tag });
        }

        private void OnAuswahlClicked(object sender, RoutedEventArgs e)
        {
            // Auswahl already holds the tag of the last selected row, so choosing only closes the
            // dialog.
            Close();
        }

        private void OnAbbrechenClicked(object sender, RoutedEventArgs e)
        {
            Auswahl = 0;
            Close();
        }

        public int Auswahl { get; set; }

        private RadObservableCollection<WorkflowItem> _menuItemsSource;
        public RadObservableCollection<WorkflowItem> MenuItemsSource
        {
            // Created on first access and reused for the life of the dialog.
            get { return _menuItemsSource ?? (_menuItemsSource = new RadObservableCollection<WorkflowItem>()); }
        }

        public class WorkflowItem
        {
            public string Header { get; set; }

            public object Tag { get; set; }
        }
    }
}
