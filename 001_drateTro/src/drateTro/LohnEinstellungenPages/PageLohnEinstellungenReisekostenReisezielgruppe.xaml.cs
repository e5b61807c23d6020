/*
 * Settings page for destination groups. It binds a grid to the model's group table, saves the row
 * being left and selects the new one on each selection change, and passes add, delete, refresh and
 * page exit to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenReisekostenReisezielgruppe : MyPageEinstellungen
    {
        ModelLohnEinstellungenReisekostenReisezielgruppe _model;

        public PageLohnEinstellungenReisekostenReisezielgruppe()
        {
            _model = new ModelLohnEinstellungenReisekostenReisezielgruppe();

            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;

            // The grid is bound to the model's collection itself, so changes the model makes to
            // that collection appear in the grid.
            GridGruppen.ItemsSource = _model.TableReisezielgruppen;
        }

        private void GridGruppen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Saving the rows being left comes first, so edits to a group are stored before the
            // next group is loaded for editing.
            foreach (DataReisekostenStammReisezielgruppe data in e.RemovedItems)
            {
                _model.SaveReisezielgruppe(data);
            }

            foreach (DataReisekostenStammReisezielgruppe data in e.AddedItems)
            {
                _model.SelectReisezielgruppe(data);
            }
        }

        private void OnClickNewReisezielgruppe(object sender, RoutedEventArgs e)
        {
            _model.NewReisezielgruppe();
        }

        /// <summary>
        /// Each item newly selected in the control raising this event is deleted through the model.
        /// </summary>
        private void OnClickRemoveReisezielgruppe(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammReisezielgruppe data in e.AddedItems)
            {
                _model.LoescheReisezielgruppe(data);
            }
        }

        /// <summary>
        /// Refresh and exit handling is done by the model; the page only passes the calls on.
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
