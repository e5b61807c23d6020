/*
 * Code-behind for the SAP SuccessFactors integration settings page. It creates its model and makes
 * it the data context. Apart from the integrations button it only passes the page framework's
 * refresh and exit calls to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using drateTro.LohnEinstellungenPages;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenSapSuccessFactors : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationSapSuccessFactors _model;

        public PageLohnEinstellungenIntegrationenSapSuccessFactors()
        {
            _model = new ModelLohnEinstellungenIntegrationSapSuccessFactors();

            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;
        }

        #region EVENTHANDLER

        /// <summary>
        /// The current integration is saved first, ShowDialog then blocks until the chooser closes,
        /// and only after that does the parent page reload its details.
        /// </summary>
        private void OnIntegrationenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(_model.AktIntegration);
            DlgIntegrationSapSuccessFactorsAuswaehlen pDlg = new(_model);
            pDlg.ShowDialog();

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }


        #endregion


        #region METHODEN

        /// <summary>
        /// These overrides only pass the framework's action on to the model.
        /// </summary>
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
        #endregion

    }
}
