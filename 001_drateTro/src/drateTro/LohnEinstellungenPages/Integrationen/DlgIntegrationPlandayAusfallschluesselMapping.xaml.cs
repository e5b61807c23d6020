/*
 * Maps one Planday absence key to an absence key of the application, either through a shift type
 * or through a set of Planday account types. Account types are split over two grids: the available
 * ones in TableSyncPlandayAccountTypes and the chosen ones in SelectedSyncPlandayAccountTypes, and
 * selecting a row in either grid moves it to the other. CheckButtons reruns whenever the edited
 * key raises PropertyChanged or the count of chosen types changes. DialogResult tells whether the
 * user confirmed, and the chosen account types remain in the public collection.
 */
using drateTro.GlobalPages;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Global;
using privoRo.Lohn.Integrationen.Planday;
using ReactiveUI;
using ReactiveUI.Primitives;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Dialog zum Mappong von einem ausfallschlüssel
    /// </summary>
    public partial class DlgIntegrationPlandayAusfallschluesselMapping : MyRadWindowBase
    {
        public DataBridalorIntegrationPlandayAusfallschluessel AktPlandayAusfallschluessel { get; }

        public RadObservableCollection<DataFehlzeitenStammAusfallschluessel> TableAusfallschluessel { get; set; }
        public RadObservableCollection<DataCombobox<int>> TableSyncPlandayShiftTypes { get; }
        public RadObservableCollection<DataCombobox<int>> TableSyncPlandayAccountTypes { get; }
        public RadObservableCollection<DataCombobox<int>> SelectedSyncPlandayAccountTypes { get; }

        private bool _isMehrereAccountTypes = false;

        public DlgIntegrationPlandayAusfallschluesselMapping(DataBridalorIntegrationPlandayAusfallschluesselClient plandayAusfallschluessel, IEnumerable<DataFehlzeitenStammAusfallschluessel> listAusfallschluessel, DataBridalorIntegrationPlandayZusatzInfo bridalorIntegrationPlandayZusatzInfo)
        {
            TableSyncPlandayAccountTypes = new RadObservableCollection<DataCombobox<int>>();
            SelectedSyncPlandayAccountTypes = new RadObservableCollection<DataCombobox<int>>();

            Owner = Application.Current.MainWindow;

            InitializeComponent();

            AktPlandayAusfallschluessel = plandayAusfallschluessel;
            TableAusfallschluessel = new RadObservableCollection<DataFehlzeitenStammAusfallschluessel>(listAusfallschluessel);
            TableSyncPlandayShiftTypes = new RadObservableCollection<DataCombobox<int>>(bridalorIntegrationPlandayZusatzInfo.TableSyncPlandayShiftTypes);
            TableSyncPlandayAccountTypes = new RadObservableCollection<DataCombobox<int>>(bridalorIntegrationPlandayZusatzInfo.TableSyncPlandayAccountTypes);
            // The dialog is its own DataContext, so the XAML binds to these properties and,
            // through AktPlandayAusfallschluessel, to the edited key.
            DataContext = this;

            gridSyncPlandayAccountsNotSelected.ItemsSource = TableSyncPlandayAccountTypes;
            gridSyncPlandayAccountsSelected.ItemsSource = SelectedSyncPlandayAccountTypes;

            // Account types already stored on the key move from the available list to the chosen
            // list, and entries whose Wert is 0 or less are never preselected. Example: stored {3,
            // 7} with available 3, 5, 7 leaves 5 available and 3 and 7 chosen.
            if (plandayAusfallschluessel.SelectedAccountTypes?.Count > 0)
            {
                SelectedSyncPlandayAccountTypes.AddRange(TableSyncPlandayAccountTypes.Where(x => x.Wert > 0 && plandayAusfallschluessel.SelectedAccountTypes.Contains(x.Wert)));
                TableSyncPlandayAccountTypes.RemoveRange(SelectedSyncPlandayAccountTypes);
            }

            // An existing key, with LfdNr above 0, that is not mapped by shift type opens in the
            // mode for several account types.
            if (!AktPlandayAusfallschluessel.IsSchichttypZuordnen && AktPlandayAusfallschluessel.BridalorIntegrationPlandayAusfallschluesselLfdNr > 0)
            {
                IsMehrereAccountTypes = true;
            }

            AktPlandayAusfallschluessel.PropertyChanged += (sender, args) =>
            {
                CheckButtons();
            };

            // WhenAnyValue also emits the current count when subscribed, and the chosen collection
            // is never replaced, so this keeps tracking additions and removals.
            this.WhenAnyValue(x => x.SelectedSyncPlandayAccountTypes.Count).Subscribe(_ =>
            {
                CheckButtons();
            });

            CheckButtons();
        }

        public override void CheckButtons()
        {
            base.CheckButtons();

            // Confirming is allowed when both a shift type and an absence key are set, or when the
            // key is not mapped by shift type and at least one account type is chosen. Example:
            // shift type 0, IsSchichttypZuordnen false and two chosen types give false or true, so
            // the button is enabled.
            bool btnOkEnabled1 = AktPlandayAusfallschluessel.FkBridalorSyncPlandayShiftTypeLfdNr > 0 && AktPlandayAusfallschluessel.FkFehlzeitenStammAusfallschluesselLfdNr > 0;
            bool btnOkEnabled2 = !AktPlandayAusfallschluessel.IsSchichttypZuordnen && SelectedSyncPlandayAccountTypes.Count > 0;

            BtnAuswaehlen.IsEnabled = btnOkEnabled1 || btnOkEnabled2;
        }

        private void BtnSelect_Click(object sender, SelectionChangedEventArgs e)
        {
            // Only the first added item is moved into the chosen list, so one selection moves one
            // row.
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is DataCombobox<int> comboModel)
                {
                    SelectedSyncPlandayAccountTypes.Add(comboModel);
                    TableSyncPlandayAccountTypes.Remove(comboModel);
                }
            }
        }
        private void BtnUnselect_Click(object sender, SelectionChangedEventArgs e)
        {
            // This mirrors BtnSelect_Click: the first newly selected row among the chosen types
            // goes back to the available list.
            if (e.AddedItems.Count > 0)
            {
                if (e.AddedItems[0] is DataCombobox<int> comboModel)
                {
                    TableSyncPlandayAccountTypes.Add(comboModel);
                    SelectedSyncPlandayAccountTypes.Remove(comboModel);
                }
            }
        }

        private void BtnAuswaehlen_Click(object sender, RoutedEventArgs e)
        {
            // Only the dialog result is set here; nothing in this class writes the chosen account
            // types back onto AktPlandayAusfallschluessel.
            DialogResult = true;
            Close();
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }
        /// <summary>
        /// The constructor sets this for existing keys that are not mapped by shift type, and
        /// nothing in this class sets it back to false.
        /// </summary>
        public bool IsMehrereAccountTypes {
            get
            {
                return _isMehrereAccountTypes;
            }
            set
            {
                SetProperty(ref _isMehrereAccountTypes, value);
            }
        }
    }
}
