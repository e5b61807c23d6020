/*
 * Code-behind for a settings page that edits Kostengruppen through one model. The model serves as
 * the DataContext and supplies the grid's rows. Grid selection changes, the new and remove
 * actions, and the refresh and page-exit calls are all passed to the model. This page changes no
 * toolbar buttons.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn.Reisekosten;
using System.Windows;
using System.Windows.Controls;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenReisekostenGruppen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenReisekostengruppen : MyPageEinstellungen
    {
        private ModelLohnEinstellungenReisekostengruppen _model;

        public PageLohnEinstellungenReisekostengruppen()
        {
            _model = new ModelLohnEinstellungenReisekostengruppen();
            this.InitializeComponent();
            _model.Parent = this;
            this.DataContext = _model;
            GridGruppen.ItemsSource = _model.TableKostengruppen;
        }
        /// <summary>
        /// Saves each deselected group before selecting the newly chosen one, so pending edits are
        /// handed to the model before the current group changes.
        /// </summary>
        private void GridGruppen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (DataReisekostenStammKostengruppe kostengruppe in e.RemovedItems)
            {
                _model.SaveKostengruppe(kostengruppe);
            }
            foreach (DataReisekostenStammKostengruppe kostengruppe in e.AddedItems)
            {
                _model.SelectKostengruppe(kostengruppe);
            }
        }
        private void OnClickNewKostengruppe(object sender, RoutedEventArgs e)
        {
            _model.NewKostengruppe();
        }
        /// <summary>
        /// Despite the name, this runs on a selection change: every group added to the sender's
        /// selection is passed to LoescheKostengruppe.
        /// </summary>
        private void OnClickRemoveKostengruppe(object sender, SelectionChangedEventArgs e)
        {
            foreach (DataReisekostenStammKostengruppe kostengruppe in e.AddedItems)
            {
                _model.LoescheKostengruppe(kostengruppe);
            }            
        }
        public override void BeginRefresh(eAction action)
        {
            _model.BeginRefresh(action);
        }
        public override void EndRefresh(eAction action)
        {
            _model.EndRefresh(action);
        }
        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
    }
}
