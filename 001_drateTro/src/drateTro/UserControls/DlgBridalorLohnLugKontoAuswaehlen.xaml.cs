/*
 * Two-list picker for ledger accounts (Fibukonto). Accounts already selected are shown in one grid
 * and the rest in another, and the user moves entries between them one at a time or all at once.
 * Both grids are bound to observable collections, so each Add or Remove updates the UI without any
 * reload. An account is matched across the lists by Kontonummer, not by object identity. The
 * caller reads TableSelected after the window closes, and DialogResult tells whether the user
 * confirmed.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn;

// ReSharper disable RedundantEmptyDefaultSwitchBranch, UnusedVariable

namespace drateTro.UserControls
{
    public partial class DlgBridalorLohnLugKontoAuswaehlen
    {
        #region Constructor

        public DlgBridalorLohnLugKontoAuswaehlen(List<DataLohnLuGFibukonto> tableAlle, List<DataLohnLuGFibukonto> tableSelected)
        {
            InitializeComponent();

            Owner = (System.Windows.Controls.ContentControl)Application.Current.MainWindow;
            Auswahl = null;

            WindowBaseShadowEx.SetIsShadow(this, true);

            // Null inputs are replaced with empty lists, so both collections always exist and the
            // grids bind to empty lists.
            if (tableAlle == null)
            {
                tableAlle = new List<DataLohnLuGFibukonto>();
            }
            if (tableSelected == null)
            {
                tableSelected = new List<DataLohnLuGFibukonto>();
            }

            TableSelected = new RadObservableCollection<DataLohnLuGFibukonto>(tableSelected);
            TableAlle = new RadObservableCollection<DataLohnLuGFibukonto>(tableAlle);

            // Removes from the available list every account that is already selected, comparing by
            // Kontonummer. Only the first match is removed for each selected entry, so an account
            // number that appears twice in tableAlle leaves one copy behind.
            foreach (var element in tableSelected)
            {
                var item = TableAlle.FirstOrDefault(x => x.Kontonummer == element.Kontonummer);
                if (item != null)
                {
                    TableAlle.Remove(item);
                }
            }
            // Each grid binds to its own collection, so moving an item between the collections
            // moves it between the grids.
            GridFibuKontoSelected.ItemsSource = TableSelected;
            GridFibuKontoNotSelected.ItemsSource = TableAlle;

            // Für den DataContext
            DataContext = this;
        }
        #endregion Constructor

        #region UI Properties

        public string DialogTitle
        {
            get
            {
                return _dialogTitle;
            }
            set
            {
                this.SetProperty(ref _dialogTitle, value);
            }
        }
        private string _dialogTitle;

        #region TableSelected
        public RadObservableCollection<DataLohnLuGFibukonto> TableSelected { get; }

        #endregion

        #region TableAlle
        public RadObservableCollection<DataLohnLuGFibukonto> TableAlle { get; }
        #endregion

        #region Auswahl
        public DataLohnAggregation Auswahl { get; set; }
        #endregion

        #endregion UI Properties

        #region Events
        // ReSharper disable once FlagArgument
        private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
        {
            // The activated row's item is cast with "as", so any item that is not a
            // DataLohnAggregation leaves Auswahl null before the window closes.
            Auswahl = (e.Row as Telerik.Windows.Controls.RadRowItem)?.Item as DataLohnAggregation;
            Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
        }

        private void OnSelectFibuKonto_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // A selection event can also report only removed items, and in that case there is
            // nothing to move.
            if (e.AddedItems.Count == 0)
            {
                return;
            }

            // Konto aus der Liste entfernen
            var sel = e.AddedItems[0];
            if (sel is DataLohnLuGFibukonto konto)
            {
                // The item is looked up again by Kontonummer, so the entry removed from TableAlle
                // is the one the list holds. A new object carrying only Kontonummer and
                // Buchungstext goes into TableSelected.
                var item = TableAlle.FirstOrDefault(x => x.Kontonummer == konto.Kontonummer);
                TableAlle.Remove(item);

                // und in die andere Liste hinzufügen (wg Änderung bei TableSelected Events kein Neuladen der Liste notwendig
                TableSelected.Add(new DataLohnLuGFibukonto() { Kontonummer = konto.Kontonummer, Buchungstext = konto.Buchungstext});
            }
        }

        private void OnUnSelectFibuKonto_Click(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 0)
            {
                return;
            }

            // The same instance goes back into TableAlle and is appended at the end, so after
            // single moves TableAlle is no longer sorted.
            var item = e.AddedItems[0] as DataLohnLuGFibukonto;
            if (item != null)
            {
                TableAlle.Add(item);
                TableSelected.Remove(item);
            }
        }

        private void OnSelectAll(object sender, System.Windows.RoutedEventArgs e)
        {
            // The snapshot is needed because TableAlle is changed inside the loop, and changing a
            // collection while enumerating it directly would throw.
            var temp = TableAlle.ToList();

            foreach (var element in temp)
            {
                TableSelected.Add(new DataLohnLuGFibukonto() { Kontonummer = element.Kontonummer, Buchungstext = element.Buchungstext });
                TableAlle.Remove(element);
            }
            // die Liste muss sortiert werden
            var y = TableSelected.OrderBy(x => x.Kontonummer).ToList();
            TableSelected.Clear();

            foreach (var element in y)
            {
                TableSelected.Add(element);
            }
        }

        private void OnUnselectAll(object sender, System.Windows.RoutedEventArgs e)
        {
            // This is a snapshot for the same reason as in OnSelectAll. Instances move back
            // unchanged and are then sorted by Kontonummer.
            var temp = TableSelected.ToList();

            foreach (var element in temp)
            {
                TableAlle.Add(element);
                TableSelected.Remove(element);
            }
            // die Liste muss sortiert werden
            var y = TableAlle.OrderBy(x => x.Kontonummer).ToList();
            TableAlle.Clear();

            foreach (var element in y)
            {
                TableAlle.Add(element);
            }
        }

        private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Auswahl is cleared as well, so a cancelled dialog never hands back a value set by an
            // earlier row activation.
            DialogResult = false;
            Auswahl = null;
            Close();
        }

        private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            DialogResult = true;
            Close();
        }

        #endregion Events
    }
}
