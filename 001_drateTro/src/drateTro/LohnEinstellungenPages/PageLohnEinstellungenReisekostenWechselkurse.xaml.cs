/*
 * Settings page for exchange rates that creates its model, binds it as the DataContext and
 * forwards refresh and page exit to it.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;

namespace drateTro.LohnEinstellungenPages
{
    public partial class PageLohnEinstellungenReisekostenWechselkurse : MyPageEinstellungen
    {
        ModelLohnEinstellungenReisekostenWechselkurse _model;

        public PageLohnEinstellungenReisekostenWechselkurse()
        {
            _model = new ModelLohnEinstellungenReisekostenWechselkurse();

            InitializeComponent();

            _model.Parent = this;
            // No grid or list is set up in code, so all displayed data comes through bindings on
            // this DataContext.
            DataContext = _model;
        }

        /// <summary>
        /// The page adds no refresh logic of its own; the model handles both the start and the end
        /// of a refresh.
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
    }
}
