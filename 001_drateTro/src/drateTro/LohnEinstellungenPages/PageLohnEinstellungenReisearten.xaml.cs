/*
 * Code-behind for the travel-type settings page, which forwards user actions to
 * ModelLohnEinstellungenReisearten. The model is the DataContext and supplies the grid's rows. A
 * selection change saves the rows being left and then selects the rows being entered. The new and
 * remove handlers and the page's refresh and exit hooks each call the matching model method.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenReisearten.xaml
    /// </summary>
    public partial class PageLohnEinstellungenReisearten : MyPageEinstellungen
    {
        ModelLohnEinstellungenReisearten _model;

        public PageLohnEinstellungenReisearten()
        {
            _model = new ModelLohnEinstellungenReisearten();

            InitializeComponent();

            _model.Parent = this;

            DataContext = _model;

            GridReisearten.ItemsSource = _model.TableReisearten;
        }

        private void GridReisearten_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Rows being left are saved before the new ones are selected, so edits to the previous
            // travel type reach the model before it switches.
            foreach (DataReisekostenStammReiseart reiseart in e.RemovedItems)
            {
                _model.SaveReiseart(reiseart);
            }

            foreach (DataReisekostenStammReiseart reiseart in e.AddedItems)
            {
                _model.SelectReiseart(reiseart);
            }
        }

        private void OnClickNewReiseart(object sender, RoutedEventArgs e)
        {
            _model.NewReiseart();
        }

        private void OnClickRemoveReiseart(object sender, SelectionChangedEventArgs e)
        {
            // Every item in the event's AddedItems is passed to LoescheReiseart, one call per
            // item.
            foreach (DataReisekostenStammReiseart reiseart in e.AddedItems)
            {
                _model.LoescheReiseart(reiseart);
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
