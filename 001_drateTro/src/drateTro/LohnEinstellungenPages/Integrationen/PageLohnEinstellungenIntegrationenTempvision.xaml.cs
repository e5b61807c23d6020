/*
 * Code-behind for the Tempvision integration settings page. It creates its model, makes it the
 * data context and fills the grant type combo box from a static table. The integrations button and
 * the page framework's refresh and exit calls are passed to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using drateTro.LohnEinstellungenPages;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenTempvision : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationTempvision _model;

        public PageLohnEinstellungenIntegrationenTempvision()
        {
            _model = new ModelLohnEinstellungenIntegrationTempvision();

            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;

            // CbGranttype is created by InitializeComponent, so its ItemsSource, taken from the
            // static table on DataCredentialsTempvision, can only be set here.
            CbGranttype.ItemsSource = DataCredentialsTempvision.TableGrantType;
        }

        #region EVENTHANDLER

        /// <summary>
        /// The integration is saved first, the chooser then runs modally, and the parent page
        /// refreshes its details only once ShowDialog returns.
        /// </summary>
        private void OnIntegrationenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(_model.AktIntegration);
            DlgIntegrationTempvisionAuswaehlen pDlg = new(_model);
            pDlg.ShowDialog();

            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }
        #endregion


        #region METHODEN

        /// <summary>
        /// These overrides only pass the framework's calls on to the model.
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
