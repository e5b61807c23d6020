/*
 * A settings page for GFOS absence booking keys that creates and owns its model. The grid lists
 * the model's absence-key table, and the special-function combo box uses a static table on the
 * data class. On each selection change it saves the deselected keys before the new ones are
 * selected. The New button selects the key the model creates, which sends it through that same
 * selection handler. On page exit the base class runs first, then the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using privoRo.Lohn.Integrationen.Gfos;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenZeiterfassungGFOSEinstellungenBuchungsschluessel.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZeiterfassungGFOSEinstellungenBuchungsschluessel : MyPageEinstellungen
    {
        private ModelLohnEinstellungenZeiterfassungGFOSEinstellungenBuchungsschluessel _model;

        public PageLohnEinstellungenZeiterfassungGFOSEinstellungenBuchungsschluessel()
        {
            this._model = new ModelLohnEinstellungenZeiterfassungGFOSEinstellungenBuchungsschluessel();
            this.InitializeComponent();
            this._model.Parent = this;

            this.DataContext = this._model;

            GridGfosschluessel.ItemsSource = this._model.TableGfosStammFehlzeit;
            // This static table is shared by every instance of the page.
            this.CbSonderfunktion.ItemsSource = DataBridalorIntegrationGfosStammFehlzeit.TableSonderfunktionFehlzeit;
        }

        private void OnAuswahlClick(object sender, RoutedEventArgs e)
        {
            // Choosing booking keys is left entirely to the model.
            this._model.OnAuswahlBuchungsschluessel();
        }
        private void GridAusfallschluessel_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The save for deselected keys comes first, so edits are kept before Select switches
            // the model to another key.
            foreach (DataBridalorIntegrationGfosStammFehlzeit gfosstammfehlzeit in e.RemovedItems)
            {
                this._model.Save(gfosstammfehlzeit);
            }
            foreach (DataBridalorIntegrationGfosStammFehlzeit gfosstammfehlzeit in e.AddedItems)
            {
                this._model.Select(gfosstammfehlzeit);
            }
        }

        #region IGlobalPage
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.EndRefresh(action);
        }
        #endregion

        private void OnClickNewGfosschluessel(object sender, RoutedEventArgs e)
        {
            // Assigning SelectedItem raises SelectionChanged, which saves the key that was
            // selected before and then selects the new one.
            GridGfosschluessel.SelectedItem = this._model.NewGfosschluessel();
        }

        public override void OnPageExit()
        {
            // The base page's exit logic runs before the model's.
            base.OnPageExit();
            this._model.OnPageExit();
        }

        private void OnClickRemoveGfosschluessel(object sender, SelectionChangedEventArgs e)
        {
            // Every key in AddedItems is handed to the model for removal.
            foreach (DataBridalorIntegrationGfosStammFehlzeit gfosstammfehlzeit in e.AddedItems)
            {
                this._model.Remove(gfosstammfehlzeit);
            }
        }
    }
}
