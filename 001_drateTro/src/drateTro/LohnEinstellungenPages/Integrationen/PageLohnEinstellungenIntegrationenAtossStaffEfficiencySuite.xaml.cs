/*
 * The settings page for the Atoss Staff Efficiency Suite integration creates its own model and
 * hands refresh and page-exit hooks straight to it. The integration dialog is opened modally with
 * the same model instance.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using System.Windows;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenIntegrationenAtossStaffEfficiencySuite.xaml
    /// </summary>
    public partial class PageLohnEinstellungenIntegrationenAtossStaffEfficiencySuite : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationAtossStaffEfficiencySuite _model;
        public PageLohnEinstellungenIntegrationenAtossStaffEfficiencySuite()
        {
            _model = new ModelLohnEinstellungenIntegrationAtossStaffEfficiencySuite();
            InitializeComponent();
            // Parent is assigned before DataContext, so the model already knows this page when it
            // becomes the binding source.
            _model.Parent = this;
            DataContext = _model;
        }

        private void OnIntegrationenClick(object sender, RoutedEventArgs e)
        {
            // The dialog receives the page's own model rather than a copy of its data.
            DlgIntegrationAtossStaffEfficiencySuiteAuswaehlen dlg = new DlgIntegrationAtossStaffEfficiencySuiteAuswaehlen(_model);
            // ShowDialog blocks until the dialog closes. Its return value is not read, so any
            // outcome is left in the shared model.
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
