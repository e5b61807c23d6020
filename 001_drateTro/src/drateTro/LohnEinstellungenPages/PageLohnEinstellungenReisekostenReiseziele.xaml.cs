/*
 * Settings page for travel destinations. Its grid shows the model's destinations, and two combo
 * boxes offer the model's travel countries and destination groups. Leaving a row saves it and
 * choosing a row passes it to the model. Picking a country in the combo box copies that country's
 * German name into the selected destination's NameLand. Add, delete, refresh and page exit are
 * forwarded to the model.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn.Reisekosten;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenReisekostenReiseziele : MyPageEinstellungen
    {
        ModelLohnEinstellungenReisekostenReiseziele _model;

        public PageLohnEinstellungenReisekostenReiseziele()
        {
            _model = new ModelLohnEinstellungenReisekostenReiseziele();

            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;

            GridReiseziele.ItemsSource = _model.TableReiseziele;

            // The country and group lists are set in code; the binding to the selected destination
            // is not made here.
            CbReiseland.ItemsSource = _model.TableReiselaender;
            CbReisezielgruppe.ItemsSource = _model.TableReisezielgruppen;
        }

        private void GridReiseziele_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // The row being left is saved before the new one is selected, so pending edits are
            // stored when the user switches rows.
            foreach (DataReisekostenStammReiseziel data in e.RemovedItems)
            {
                _model.SaveReiseziel(data);
            }

            foreach (DataReisekostenStammReiseziel data in e.AddedItems)
            {
                _model.SelectReiseziel(data);
            }
        }

        private void CbReiseland_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Without a selected destination there is nothing to update, so the country choice is
            // ignored.
            DataReisekostenStammReiseziel dataReiseziel = GridReiseziele.SelectedItem as DataReisekostenStammReiseziel;
            if (dataReiseziel == null)
            {
                return;
            }

            // Only the display name NameLand is set here. For example, choosing a country whose
            // BezeichnungDeutsch is "Frankreich" makes the destination's NameLand "Frankreich".
            foreach (DataReisekostenStammOrt data in e.AddedItems)
            {
                dataReiseziel.NameLand = data.BezeichnungDeutsch;
            }
        }

        private void OnClickNewReiseziel(object sender, RoutedEventArgs e)
        {
            _model.NewReiseziel();
        }

        /// <summary>
        /// Each item newly selected in the control raising this event is deleted through the model.
        /// </summary>
        private void OnClickRemoveReiseziel(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammReiseziel data in e.AddedItems)
            {
                _model.LoescheReiseziel(data);
            }
        }

        /// <summary>
        /// Refresh and exit logic lives entirely in the model; the page only passes the calls on.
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
