/*
 * A settings page for choosing a time-tracking gateway from a combo box filled from the model's
 * gateway table. When the selection changes, only the gateway that was deselected is passed to the
 * model's Update. Nothing is done for the newly selected gateway here. Refresh and exit calls are
 * passed on to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using privoRo.Lohn.ZeiterfassungGateway;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenZeiterfassungGateway.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZeiterfassungGateway : MyPageEinstellungen
    {
        private ModelLohnEinstellungenZeiterfassungGateway _model;

        public PageLohnEinstellungenZeiterfassungGateway()
        {
            this._model = new ModelLohnEinstellungenZeiterfassungGateway();
            this.InitializeComponent();
            this._model.Parent = this;

            // The combo box gets the model's gateway table before the DataContext is set.
            this.CbGateway.ItemsSource = this._model.TableZeiterfassungGateway;
            this.DataContext = this._model;
        }

        private void CbGateway_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // On the first selection RemovedItems is empty, so nothing is updated; after that, the
            // gateway that was left is handed to Update.
            foreach (DataBridalorZeiterfassungGateway gateway in e.RemovedItems)
            {
                this._model.Update(gateway);
            }
        }

        #region IGlobalPage
        /// <summary>
        /// BeginRefresh, EndRefresh and OnPageExit just pass the call on to the model.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            this._model.OnPageExit();
        }
        #endregion
    }
}
