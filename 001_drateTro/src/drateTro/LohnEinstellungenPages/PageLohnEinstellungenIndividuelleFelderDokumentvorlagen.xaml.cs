/*
 * Settings page for individual fields of document templates. It creates its model, binds it as
 * data context and fills five unit combo boxes with the same shared list of formatting options for
 * individual decimal fields. Refresh and page-exit calls are forwarded to the model unchanged.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Global;

namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenIndividuelleFelderDokumentvorlagen : MyPageEinstellungen
    {
        private ModelLohnEinstellungenIndividuelleFelderDokumentvorlagen _model;

        public PageLohnEinstellungenIndividuelleFelderDokumentvorlagen()
        {
            _model = new ModelLohnEinstellungenIndividuelleFelderDokumentvorlagen();

            InitializeComponent();

            _model.Parent = this;
            this.DataContext = _model;

            // All five boxes use one shared list, so each offers the same choices.
            // InitializeComponent has to run first, because these named controls exist only after
            // it.
            CbEinheit01.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit02.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit03.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit04.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
            CbEinheit05.ItemsSource = MyGlobalEnums.TableFormatierungIndividuellesDecimalFeld;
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
