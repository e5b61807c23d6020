/*
 * A settings page for the GFOS time-tracking options, bound to a model it creates itself. The
 * selection button opens an edit dialog that gets this same model instance, so anything changed in
 * the dialog acts on the page's data directly. When the matrix grid loads, it is handed to the
 * model to be set up. Refresh and exit calls are passed on to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using System.ComponentModel.DataAnnotations;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenZeiterfassungGFOSEinstellungen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZeiterfassungGFOSEinstellungen : MyPageEinstellungen
    {
        private ModelLohnEinstellungenZeiterfassungGFOSEinstellungen _model;

        public PageLohnEinstellungenZeiterfassungGFOSEinstellungen()
        {
            this._model = new ModelLohnEinstellungenZeiterfassungGFOSEinstellungen();
            this.InitializeComponent();
            this._model.Parent = this;

            this.DataContext = this._model;
        }

        private void OnAuswahlClick(object sender, RoutedEventArgs e)
        {
            // The dialog works on this page's own model, not on a copy it builds itself.
            DlgFehlzeitGFOSEinstellungenEdit dlg
                = new DlgFehlzeitGFOSEinstellungenEdit(this._model);
            // ShowDialog blocks the page until the edit dialog closes.
            dlg.ShowDialog();
        }

        private void fehlzeitenMatrix_Loaded(object sender, RoutedEventArgs e)
        {
            // Only a RadGridView sender gets passed to the model; for any other sender the as-cast
            // gives null and the grid is not set up.
            var grid = sender as Telerik.Windows.Controls.RadGridView;
            if (grid != null)
            {
                this._model.InitMatrixGrid(grid);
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

        public override void OnPageExit()
        {
            this._model.OnPageExit();
        }
        #endregion
    }
}
