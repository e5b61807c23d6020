/*
 * The integrations settings page creates its own model, gives the model a back reference to the
 * page and uses the model as its binding source. It forwards the clear-cache and recalc clicks and
 * the refresh and page-exit hooks to the model unchanged.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using System.Windows;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenIntegrationen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenIntegrationen : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationen _model;
        public PageLohnEinstellungenIntegrationen()
        {
            _model = new ModelLohnEinstellungenIntegrationen();
            InitializeComponent();
            // Parent is assigned before DataContext, so the model already knows this page when it
            // becomes the binding source.
            _model.Parent = this;
            DataContext = _model;
        }

        private void PbClearCache_Click(object sender, RoutedEventArgs e)
        {
            _model.ClearCache();
        }

        private void PbRecalc_Click(object sender, RoutedEventArgs e)
        {
            _model.Recalc();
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
