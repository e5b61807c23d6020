/*
 * The page for editing interest groups. It creates its model, binds the grid to the model's
 * TableGruppen, and passes refresh and exit calls from the main model on to its own model. When
 * the grid selection changes, it saves the previous working copy, refreshes the affected rows from
 * the store, copies the newly selected row into AktGruppe, and then asks the main page for a
 * details refresh.
 */
using drateTro.AblageEinstellungenModel;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Ablage;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.AblageEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageAblageEinstellungenInteressen.xaml
    /// </summary>
    public partial class PageAblageEinstellungenInteressen : IMyPageAblageEinstellungen
    {

        private ModelAblageEinstellungenInteressen _model;

        public PageAblageEinstellungenInteressen()
        {
           
            _model = new ModelAblageEinstellungenInteressen();

            InitializeComponent();
            // The model is linked after InitializeComponent so that GridGruppen exists by the time
            // the model uses it.
            _model.Parent = this;
            DataContext = _model;
            DataContext = _model;

            GridGruppen.ItemsSource = _model.TableGruppen;

            Loaded += PageAblageEinstellungenInteressen_Loaded;

        }

        #region Events

        private void PageAblageEinstellungenInteressen_Loaded(object sender, RoutedEventArgs e)
        {
            Global.MyTracking.TrackFeature("Ablage.Einstellungen.Interessen");
        }

        

        private void GridGruppen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Edits to the previous group are saved before AktGruppe is overwritten with the new
            // selection; otherwise they would be lost.
            if (_model.AktGruppe.PrimaryKey > 0)
            {
                _model.AblageInteresseGruppe.Update(_model.AktGruppe, false);
            }

            foreach (var item in e.RemovedItems)
            {
                _model.AblageInteresseGruppe.RefreshRow(item);
            }

            foreach (var item in e.AddedItems)
            {
                _model.AblageInteresseGruppe.RefreshRow(item);
                // If several rows are added at once, AktGruppe ends up holding the last of them.
                _model.AktGruppe.CopyFrom(item as DataAblageInteresseGruppe);
            }

            // ParentPage is assigned by the main model right after this page is created.
            ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
        }

        private void OnClickNewGruppe(object sender, RoutedEventArgs e)
        {
            _model.OnClickNewGruppe();
        }


        
        private void OnClickRemoveGruppe(object sender, SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems)
            {
                // Each added item asks for its own confirmation, and only a confirmed item is
                // removed.
                if (MyRadWindow.Confirm("GlobalLabel-GruppeLoeschen"))
                {
                    _model.RemoveGruppe(item);
                }
            }

            // The details refresh runs even when nothing was removed.
            ParentPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshDetails);
        }

        #endregion

        #region Interface IMyPageAblageEinstellungen

        public void BeginRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public void EndRefresh(MyBackgroundWorkerPage.eAction action)
        {
            _model.EndRefresh(action);
        }

        public void OnPageExit()
        {
            _model.OnPageExit();
        }

        public PageAblageEinstellungenMain ParentPage { get; set; }

        #endregion
    }


}
