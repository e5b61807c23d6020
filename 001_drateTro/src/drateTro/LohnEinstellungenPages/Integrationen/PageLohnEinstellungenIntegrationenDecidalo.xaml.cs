/*
 * Code-behind for the Decidalo integration settings page, which edits the current integration and
 * its field-mapping table through a single model that is also the data context. The field grid is
 * bound to the model's mapping table. Changing the grid selection saves the row being left and
 * then selects the new one, and a mouse press on a combo box inside a row first selects that row.
 * The token test, the file choices and the refresh cycle are all forwarded to the model.
 */
using System.Linq;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using drateTro.LohnEinstellungenPages.Fehlzeiten;
using privoRo.Lohn.Integrationen.Decidalo;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenDecidalo : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationDecidalo _model;

        public PageLohnEinstellungenIntegrationenDecidalo()
        {
            _model = new ModelLohnEinstellungenIntegrationDecidalo();
            InitializeComponent();
            _model.Parent = this;
            DataContext = _model;
            // The grid shows the model's mapping table directly, so mappings the model adds or
            // removes appear without rebinding.
            GridFelder.ItemsSource = _model.TableFeldMappings;
        }

        private void OnIntegrationenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The current integration is saved before the selection dialog works on the same
            // model, and the details are reloaded afterwards.
            _model.SaveIntegration(_model.AktIntegration);
            DlgIntegrationDecidaloAuswaehlen dlg = new DlgIntegrationDecidaloAuswaehlen(_model);
            dlg.ShowDialog();
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        private void OnTokenTestClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The token check is done by the model with the current settings.
            _model.TestToken();
        }

        private void SelectFeldBridalorClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems.Cast<DataBridalorIntegrationDecidaloFeld>())
            {
                _model.SelectFeldBridalor(item);
            }
        }

        private void SelectFeldDecidaloClick(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            foreach (var item in e.AddedItems.Cast<DataBridalorIntegrationDecidaloFeld>())
            {
                _model.SelectFeldDecidalo(item);
            }
        }

        private void OnClickNewFeld(object sender, System.Windows.RoutedEventArgs e)
        {
            _model.NewFeldMapping();
        }

        private void OnClickRemoveFeld(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
        {
            // Removal is driven by a selection event, so each newly selected entry is removed from
            // the model.
            foreach (var item in e.AddedItems.Cast<DataBridalorIntegrationDecidaloFeld>())
            {
                _model.RemoveFeldMapping(item);
            }
        }

        private void GridFelder_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Aktuelles Datenobjekt in Datenbank speichern.
            foreach (DataBridalorIntegrationDecidaloFeld item in e.RemovedItems)
            {
                _model.SaveFeldMapping(item);
            }
            // Zum Bearbeiten markiertes Item setzen.
            foreach (DataBridalorIntegrationDecidaloFeld item in e.AddedItems)
            {
                _model.SelectFeldMapping(item);
            }
        }

        // Beim Klick in die Combobox die zugehörige Zeile selektieren.
        private void RadComboBox_PreviewMouseDown(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // PreviewMouseDown runs before the combo box handles the press. Selecting the
            // enclosing row here fires the grid's SelectionChanged, which saves the previous row
            // and selects this one, so the combo box's change applies to the selected row. A press
            // outside any grid row changes nothing.
            var cb = sender as Telerik.Windows.Controls.RadComboBox;
            if (cb == null) return;
            var row = Telerik.Windows.Controls.ParentOfTypeExtensions.ParentOfType<Telerik.Windows.Controls.GridView.GridViewRow>(cb);
            if (row != null)
                row.IsSelected = true;
        }

        private void OnAuswahlBewerbungClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The null-conditional makes these handlers do nothing if no model is set.
            _model?.OnAuswahlBewerbungClick();
        }

        private void OnAuswahlLebenslaufClick(object sender, System.Windows.RoutedEventArgs e)
        {
            _model?.OnAuswahlLebenslaufClick();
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
