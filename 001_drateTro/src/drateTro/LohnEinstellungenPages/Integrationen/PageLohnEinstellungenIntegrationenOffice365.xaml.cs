/*
 * Shows the Office 365 integration settings page bound to one model. The grant type combobox gets
 * a fixed list, and the template combobox gets the model's own collection. The button saves the
 * current integration, opens a modal dialog on the same model, and then refreshes the parent
 * page's details. Refresh and exit hooks forward to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using drateTro.LohnEinstellungenPages.Integrationen;
using System.Windows;
using System.Windows.Controls;
using privoRo.Lohn.Integrationen;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenOffice365 : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIntegrationOffice365 _model;

        public PageLohnEinstellungenIntegrationenOffice365()
        {
            _model = new ModelLohnEinstellungenIntegrationOffice365();

            InitializeComponent();

            _model.Parent = this;

            DataContext = _model;

            CbGranttype.ItemsSource = DataBridalorIntegrationOffice365.TableGrantType;
            // TableVorlagen is read once here, so if the model later assigns a different
            // collection to that property, the combobox keeps showing the old one.
            CbVorlage.ItemsSource = _model.TableVorlagen;
        }

        void OnIntegrationenClick(object sender, RoutedEventArgs e)
        {
            _model.SaveIntegration(_model.AktIntegration);

            DlgIntegrationOffice365Auswaehlen dlg = new DlgIntegrationOffice365Auswaehlen(_model);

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
