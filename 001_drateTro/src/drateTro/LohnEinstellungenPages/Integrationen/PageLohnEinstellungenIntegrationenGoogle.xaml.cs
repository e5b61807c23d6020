/*
 * Shows the Google integration settings page, whose state all lives in one model. The constructor
 * binds the page to that model. The button saves the current integration, then opens a modal
 * selection dialog that works on the same model instance. Refresh and exit calls from the page
 * framework are passed to the model unchanged.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using drateTro.LohnEinstellungenPages.Integrationen;
using System.Windows;
using System.Windows.Controls;
using privoRo.Lohn.Integrationen;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenGoogle : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationGoogle _model;

        public PageLohnEinstellungenIntegrationenGoogle()
        {
            _model = new ModelLohnEinstellungenIntegrationGoogle();

            InitializeComponent();

            _model.Parent = this;

            DataContext = _model;
        }

        /// <summary>
        /// ShowDialog blocks, so the parent refresh runs only after the dialog has closed and sees
        /// whatever the dialog changed in the shared model.
        /// </summary>
        void OnIntegrationenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(_model.AktIntegration);

            DlgIntegrationGoogleAuswaehlen dlg = new DlgIntegrationGoogleAuswaehlen(_model);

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
