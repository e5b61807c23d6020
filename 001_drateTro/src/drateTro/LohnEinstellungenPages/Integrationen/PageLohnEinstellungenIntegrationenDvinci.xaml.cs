/*
 * Code-behind for the d.vinci integration settings page, which holds one model as its data context
 * and passes the refresh cycle and page exit to it. Its integrations button opens a selection
 * dialog on that model.
 */
using Microsoft.Win32;

using Telerik.Windows.Controls;

using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenDvinci : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationDvinci _model;

        public PageLohnEinstellungenIntegrationenDvinci()
        {
            _model = new ModelLohnEinstellungenIntegrationDvinci();
            InitializeComponent();
            _model.Parent  = this;
            DataContext    = _model;
        }

        private void OnIntegrationenClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // Unlike the other integration pages, the current integration is not saved before the
            // dialog, and no reload follows it.
            DlgIntegrationDvinciAuswaehlen dlg = new DlgIntegrationDvinciAuswaehlen(_model);
            dlg.ShowDialog();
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
