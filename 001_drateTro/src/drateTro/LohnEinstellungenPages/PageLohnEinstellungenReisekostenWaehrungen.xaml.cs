/*
 * Settings page for currencies. It binds a grid to the model's currency table and, once the page
 * is loaded, fills the combo box column at position 6 with the static data source table of
 * DataReisekostenStammWaehrung. Leaving a row saves it before the new row is selected. Add,
 * delete, refresh and page exit are handled by the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenReisekostenWaehrungen : MyPageEinstellungen
    {
        ModelLohnEinstellungenReisekostenWaehrungen _model;

        public PageLohnEinstellungenReisekostenWaehrungen()
        {
            _model = new ModelLohnEinstellungenReisekostenWaehrungen();

            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;

            GridWaehrungen.ItemsSource = _model.TableWaehrungen;

            // The combo column is set up on Loaded, once the grid's columns exist.
            Loaded += PageLohnEinstellungenReisekostenReiselaender_Loaded;
        }

        private void PageLohnEinstellungenReisekostenReiselaender_Loaded(object sender, RoutedEventArgs e)
        {
            // The column is found by position; if position 6 is not a combo column, the cast
            // yields null and the next line throws.
            GridViewComboBoxColumn sonderfunktionColumn = GridWaehrungen.Columns[6] as GridViewComboBoxColumn;
            sonderfunktionColumn.ItemsSource = DataReisekostenStammWaehrung.TableDatenquellen;
        }

        private void GridWaehrungen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Saving the rows being left before selecting new ones keeps currency edits from being
            // lost when the user changes rows.
            foreach (DataReisekostenStammWaehrung data in e.RemovedItems)
            {
                _model.SaveWaehrung(data);
            }

            foreach (DataReisekostenStammWaehrung data in e.AddedItems)
            {
                _model.SelectWaehrung(data);
            }
        }

        private void OnClickNewWaehrung(object sender, RoutedEventArgs e)
        {
            _model.NewWaehrung();
        }

        /// <summary>
        /// Each item newly selected in the control raising this event is deleted through the model.
        /// </summary>
        private void OnClickRemoveWaehrung(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammWaehrung data in e.AddedItems)
            {
                _model.LoescheWaehrung(data);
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
