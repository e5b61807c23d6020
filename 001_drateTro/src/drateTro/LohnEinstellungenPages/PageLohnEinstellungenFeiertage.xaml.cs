/*
 * Code-behind for a holiday settings page. It builds its model, makes it the data context and
 * binds three grids to the model's tables: holidays, unselected Bundesland entries and selected
 * Bundesland entries. Grid selection events become calls on the model, which does the saving,
 * selecting, deleting and moving. Refresh and page-exit calls from the hosting page framework are
 * passed to the model unchanged.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Global;
using privoRo.Lohn;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenFeiertage : MyPageEinstellungen
    {
        private ModelLohnEinstellungenFeiertage _model;

        public PageLohnEinstellungenFeiertage()
        {
            _model = new ModelLohnEinstellungenFeiertage();

            InitializeComponent();

            // The named grids exist only after InitializeComponent, so the model and the bindings
            // are set up after it.
            _model.Parent = this;
            this.DataContext = _model;
            GridFeiertage.ItemsSource = _model.TableFeiertage;
            GridBundeslandNotSelected.ItemsSource = _model.TableBundeslandNotSelected;
            GridBundeslandSelected.ItemsSource = _model.TableBundeslandSelected;
        }

        /// <summary>
        /// Each holiday leaving the selection is handed to SaveFeiertag before the newly chosen one
        /// goes to SelectFeiertag, so the model has the previous row before it switches to the
        /// next.
        /// </summary>
        private void GridFeiertage_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            foreach (DataLohnBridalorFeiertag feiertag in e.RemovedItems)
            {
                _model.SaveFeiertag(feiertag);
            }
            foreach (DataLohnBridalorFeiertag feiertag in e.AddedItems)
            {
                _model.SelectFeiertag(feiertag);
            }
        }

        private void OnClickNewFeiertag(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.NewFeiertag();
        }

        /// <summary>
        /// This runs on a selection change, not a click. Every item added to the sender's selection
        /// is passed to LoescheFeiertag, and items removed from the selection are ignored.
        /// </summary>
        private void OnClickRemoveFeiertag(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataLohnBridalorFeiertag feiertag in e.AddedItems)
            {
                _model.LoescheFeiertag(feiertag);
            }
        }

        /// <summary>
        /// Each Bundesland added to the sender's selection goes to SelectBundesland, and removed
        /// items are ignored.
        /// </summary>
        private void OnSelectBundeslandClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataCombobox<MyGlobalEnums.eBundesland> bundesland in e.AddedItems)
            {
                _model.SelectBundesland(bundesland);
            }
        }

        /// <summary>
        /// Same pattern as selecting, but each added item goes to UnSelectBundesland.
        /// </summary>
        private void OnUnSelectBundeslandClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataCombobox<MyGlobalEnums.eBundesland> bundesland in e.AddedItems)
            {
                _model.UnSelectBundesland(bundesland);
            }
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
    }
}
