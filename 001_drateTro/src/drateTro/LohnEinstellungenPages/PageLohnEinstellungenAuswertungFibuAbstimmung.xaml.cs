/*
 * Builds a page with four grids that each show one list from a single
 * ModelLohnEinstellungenAuswertungFibuAbstimmung: a not-selected and a selected list for Lohnart
 * items, and the same pair for Fibukonto items. Selection events in these grids become calls on
 * the model, which moves entries between its lists. The page keeps no other state, and the
 * framework's refresh and page-exit calls go straight to the model.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnEinstellungenModel.Auswertung;
using privoRo.Lohn;

namespace drateTro.LohnEinstellungenPages
{
     /// <summary>
    /// Interaction logic for PageLohnEinstellungenAuswertungFibuAbstimmung.xaml
    /// </summary>
   public partial class PageLohnEinstellungenAuswertungFibuAbstimmung : MyPageEinstellungen
    {
        /// <summary>
        /// The page's only state. It is created before InitializeComponent and then serves as
        /// DataContext and as the item source of all four grids.
        /// </summary>
        private ModelLohnEinstellungenAuswertungFibuAbstimmung _model;

        public PageLohnEinstellungenAuswertungFibuAbstimmung()
        {
            _model = new ModelLohnEinstellungenAuswertungFibuAbstimmung();
            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;
            GridFibuKontoNotSelected.ItemsSource = _model.TableKontenNotSelected;
            // This line holds two assignments; the second one binds the not-selected Lohnart grid.
            GridFibuKontoSelected.ItemsSource = _model.TableKontenSelected;            GridLohnartNotSelected.ItemsSource = _model.TableLohnartenNotSelected;
            GridLohnartSelected.ItemsSource = _model.TableLohnartenSelected;
        }
        /// <summary>
        /// Each item newly selected in the grid is passed to SelectLohnart on its own, and removed
        /// items are ignored. A selection that adds three rows therefore makes three model calls.
        /// </summary>
        private void OnSelectLohnart_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (privoRo.Lohn.DataLohnLuGLohnart item in e.AddedItems)
            {
                _model.SelectLohnart(item);
            }
        }

        /// <summary>
        /// This handler also reads AddedItems, so selecting a row in this grid is what sends that
        /// row to UnSelectLohnart.
        /// </summary>
        private void OnUnSelectLohnart_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (privoRo.Lohn.DataLohnLuGLohnart item in e.AddedItems)
            {
                _model.UnSelectLohnart(item);
            }
        }

        /// <summary>
        /// Fibukonto items follow the same pattern: each added item goes to SelectFibuKonto, and
        /// the handler below sends each one to UnSelectFibuKonto.
        /// </summary>
        private void OnSelectFibuKonto_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (privoRo.Lohn.DataLohnLuGFibukonto item in e.AddedItems)
            {
                _model.SelectFibuKonto(item);
            }
        }

        private void OnUnSelectFibuKonto_Click(object sender, SelectionChangedEventArgs e)
        {
            foreach (privoRo.Lohn.DataLohnLuGFibukonto item in e.AddedItems)
            {
                _model.UnSelectFibuKonto(item);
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
