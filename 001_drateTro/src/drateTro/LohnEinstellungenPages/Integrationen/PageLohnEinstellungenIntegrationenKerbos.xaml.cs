/*
 * Shows the Kerbos integration settings page backed by a single model used as DataContext. Its
 * button saves the current integration and then opens a modal selection dialog sharing that model.
 * After the dialog closes, the parent page is asked to refresh its details. Refresh and exit hooks
 * forward to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using drateTro.LohnEinstellungenPages.Integrationen;
using System.Windows;
using System.Windows.Controls;
using privoRo.Lohn.Integrationen;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenKerbos : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationKerbos _model;

        public PageLohnEinstellungenIntegrationenKerbos()
        {
            _model = new ModelLohnEinstellungenIntegrationKerbos();

            InitializeComponent();

            _model.Parent = this;

            DataContext = _model;
        }

        /// <summary>
        /// Saving comes before the dialog, and ShowDialog blocks, so RefreshData runs only after
        /// the user has finished with the dialog.
        /// </summary>
        void OnIntegrationenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(_model.AktIntegration);

            DlgIntegrationKerbosAuswaehlen dlg = new DlgIntegrationKerbosAuswaehlen(_model);

            dlg.ShowDialog();

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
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
