/*
 * Code-behind for the travel cost types settings page, backed by
 * ModelLohnEinstellungenReisekostenarten. The grid lists the model's cost types and the combo box
 * lists its cost groups. Leaving a row saves it before the newly entered row is selected. The new,
 * remove and VAT actions and the page's refresh and exit hooks each call the matching model
 * method.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenReisekostenarten.xaml
    /// </summary>
    public partial class PageLohnEinstellungenReisekostenarten : MyPageEinstellungen
    {
        ModelLohnEinstellungenReisekostenarten _model;

        public PageLohnEinstellungenReisekostenarten()
        {
            _model = new ModelLohnEinstellungenReisekostenarten();

            InitializeComponent();

            _model.Parent = this;

            DataContext = _model;

            GridArten.ItemsSource = _model.TableKostenarten;
            // The combo box takes its choices from the model's cost groups, assigned here in code.
            CbReisekostengruppe.ItemsSource = _model.TableKostengruppen;
        }

        private void GridArten_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Removed rows are saved before added rows are selected, so the model stores the old
            // cost type before it switches.
            foreach (DataReisekostenStammKostenart kostenart in e.RemovedItems)
            {
                _model.SaveKostenart(kostenart);
            }

            foreach (DataReisekostenStammKostenart kostenart in e.AddedItems)
            {
                _model.SelectKostenart(kostenart);
            }
        }

        private void OnClickNewKostenart(object sender, RoutedEventArgs e)
        {
            _model.NewKostenart();
        }

        private void OnClickRemoveKostenart(object sender, SelectionChangedEventArgs e)
        {
            // Each item in the event's AddedItems is passed to LoescheKostenart.
            foreach (DataReisekostenStammKostenart kostenart in e.AddedItems)
            {
                _model.LoescheKostenart(kostenart);
            }
        }

        private void OnUmsatzsteuerClick(object sender, RoutedEventArgs e)
        {
            _model.OnUmsatzsteuer();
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
