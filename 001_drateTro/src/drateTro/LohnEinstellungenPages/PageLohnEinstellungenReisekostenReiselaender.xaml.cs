/*
 * Settings page for travel countries. It binds a grid to the model's country table and, once the
 * page is loaded, fills two combo box columns, one with the model's currency list and one with a
 * static table of special functions. When the user moves between rows, the row being left is saved
 * before the newly selected row is handed to the model, so edits are stored on row change. Add and
 * delete go to the model, and the page's refresh and exit hooks are forwarded to it.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenReisekostenReiselaender : MyPageEinstellungen
    {
        ModelLohnEinstellungenReisekostenReiselaender _model;

        public PageLohnEinstellungenReisekostenReiselaender()
        {
            // The model exists before InitializeComponent, so it is already available when the
            // XAML is built.
            _model = new ModelLohnEinstellungenReisekostenReiselaender();

            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;

            GridLaender.ItemsSource = _model.TableReiselaender;

            Loaded += PageLohnEinstellungenReisekostenReiselaender_Loaded;
        }

        private void PageLohnEinstellungenReisekostenReiselaender_Loaded(object sender, RoutedEventArgs e)
        {
            // The columns are found by position, so reordering the columns in XAML changes which
            // ones receive these lists. If a position holds a column that is not a combo column,
            // the cast yields null and the assignment below throws.
            GridViewComboBoxColumn currencyColumn = GridLaender.Columns[6] as GridViewComboBoxColumn;
            GridViewComboBoxColumn sonderfunktionColumn = GridLaender.Columns[7] as GridViewComboBoxColumn;

            currencyColumn.ItemsSource = _model.TableWaehrungen;
            sonderfunktionColumn.ItemsSource = DataReisekostenStammOrt.TableSonderfunktionen;
        }

        private void GridLaender_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Saving the rows being left before selecting new ones keeps edits from being lost
            // when the selection moves. For example, moving from Austria to Italy saves Austria
            // first.
            foreach (DataReisekostenStammOrt data in e.RemovedItems)
            {
                _model.SaveReiseland(data);
            }

            foreach (DataReisekostenStammOrt data in e.AddedItems)
            {
                _model.SelectReiseland(data);
            }
        }

        private void OnClickNewLand(object sender, RoutedEventArgs e)
        {
            _model.NewReiseland();
        }

        /// <summary>
        /// Each item newly selected in the control raising this event is deleted through the model.
        /// </summary>
        private void OnClickRemoveLand(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammOrt data in e.AddedItems)
            {
                _model.LoescheReiseland(data);
            }
        }

        /// <summary>
        /// The page adds nothing to refresh or exit handling; all of the work happens in the model.
        /// </summary>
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
