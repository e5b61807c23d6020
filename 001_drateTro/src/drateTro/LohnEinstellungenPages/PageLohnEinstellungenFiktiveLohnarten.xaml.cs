/*
 * Edits fictive Lohnart entries (DataBridalorLohnartFiktiv) listed in a single grid bound to
 * ModelLohnEinstellungenFiktiveLohnarten. The row that loses selection goes to SaveLohnartFiktiv,
 * and the row that gains it goes to SelectLohnartFiktiv. This way the grid's selection decides
 * which entry the model works on. Creating an entry, switching rows and leaving the page all hand
 * the current row to the model first.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnEinstellungenModel.Auswertung;
using drateTro.LohnEinstellungenModel.Auswertungsstammdaten;
using privoRo.Lohn.Auswertungen.Einstellungen;

namespace drateTro.LohnEinstellungenPages
{
     /// <summary>
    /// Interaction logic for PageLohnEinstellungenFiktiveLohnarten.xaml
    /// </summary>
   public partial class PageLohnEinstellungenFiktiveLohnarten : MyPageEinstellungen
    {
        private ModelLohnEinstellungenFiktiveLohnarten _model;

        public PageLohnEinstellungenFiktiveLohnarten()
        {
            _model = new ModelLohnEinstellungenFiktiveLohnarten();
            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;

            GridLohnartenFiktiv.ItemsSource = _model.TableLohnartenFiktiv;
            // Usage tracking runs on each Loaded event, not once per construction.
            this.Loaded += PageLohnEinstellungenFiktiveLohnarten_Loaded;
        }

        private void PageLohnEinstellungenFiktiveLohnarten_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.FiktiveLohnarten");
        }


        private void OnClickNewLohnart(object sender, System.Windows.RoutedEventArgs e)
        {
            // The current row goes to SaveLohnartFiktiv before a new one is made. With no
            // selection, the as-cast yields null, and that null is what the model receives.
            _model.SaveLohnartFiktiv(GridLohnartenFiktiv.SelectedItem as DataBridalorLohnartFiktiv);
            DataBridalorLohnartFiktiv lohnart = _model.NewLohnartFiktiv();
            // NewLohnartFiktiv may return null; in that case the selection stays on the previous
            // row.
            if (lohnart != null)
            {
                GridLohnartenFiktiv.SelectedItem = lohnart;
            }
        }

        /// <summary>
        /// Removed items are handled before added ones. Switching from row A to row B therefore
        /// calls SaveLohnartFiktiv(A) first, then SelectLohnartFiktiv(B).
        /// </summary>
        private void GridLohnartenFiktiv_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataBridalorLohnartFiktiv item in e.RemovedItems)
            {
                _model.SaveLohnartFiktiv(item);
            }
            foreach (DataBridalorLohnartFiktiv item in e.AddedItems)
            {
                _model.SelectLohnartFiktiv(item);
            }
        }

        /// <summary>
        /// Only the first newly selected item is used, and only if it is a
        /// DataBridalorLohnartFiktiv. An empty AddedItems returns at once.
        /// </summary>
        private void OnClickRemoveLohnart(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count == 0)
                return;
            if (e.AddedItems[0] is DataBridalorLohnartFiktiv lohnart)
            {
                _model.RemoveLohnartFiktiv(lohnart);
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
            // Unlike the other pages, exit hands the grid's selected row (or null) to the model's
            // OnPageExit.
            _model.OnPageExit(GridLohnartenFiktiv.SelectedItem as DataBridalorLohnartFiktiv);
        }
    }
}
