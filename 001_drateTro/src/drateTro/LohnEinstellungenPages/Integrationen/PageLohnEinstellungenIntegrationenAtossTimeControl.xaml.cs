/*
 * Code-behind for a settings page that edits an Atoss Time Control integration through a model
 * object, which is also the page's data context. The page hands the refresh cycle and page exit
 * straight to the model. The integrations button saves the current integration, opens a selection
 * dialog on the same model, then has the parent page reload its details.
 */
using Microsoft.Win32;

using Telerik.Windows.Controls;

using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenAtossTimeControl : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationAtossTimeControl _model;

        public PageLohnEinstellungenIntegrationenAtossTimeControl()
        {
            _model = new ModelLohnEinstellungenIntegrationAtossTimeControl();
            InitializeComponent();
            _model.Parent  = this;
            DataContext    = _model;
        }

        private void OnIntegrationenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The current integration is saved before the dialog, which works on the same model,
            // is opened.
            _model.SaveIntegration(_model.AktIntegration);
            DlgIntegrationAtossTimeControlAuswaehlen dlg = new DlgIntegrationAtossTimeControlAuswaehlen(_model);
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
