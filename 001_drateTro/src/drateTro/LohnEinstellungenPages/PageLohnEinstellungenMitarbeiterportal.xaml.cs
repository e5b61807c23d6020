/*
 * Employee portal settings page. It binds its model as data context, fills the default role combo
 * box from the model's role table and forwards refresh and page-exit calls to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Global;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenMitarbeiterportal : MyPageEinstellungen
    {
        private ModelLohnEinstellungenMitarbeiterportal _model;

        public PageLohnEinstellungenMitarbeiterportal()
        {
            _model = new ModelLohnEinstellungenMitarbeiterportal();

            InitializeComponent();

            _model.Parent = this;
            this.DataContext = _model;

            // CbDefaultRolle exists only after InitializeComponent, so its items are bound here.
            CbDefaultRolle.ItemsSource = _model.TableRollen;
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
