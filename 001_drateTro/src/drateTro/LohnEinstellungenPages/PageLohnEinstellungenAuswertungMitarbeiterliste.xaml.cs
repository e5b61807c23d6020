/*
 * Gives the Mitarbeiterliste evaluation settings a page. The constructor puts the values of a
 * DataLohnAuswertungEinstellungen into a new ModelLohnEinstellungenAuswertungMitarbeiterliste and
 * makes that model the DataContext, so all editing runs through XAML bindings. The remaining
 * members only forward the framework's refresh and exit calls.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnEinstellungenModel.Auswertung;
using privoRo.Lohn;

namespace drateTro.LohnEinstellungenPages
{
     /// <summary>
    /// Interaction logic for PageLohnEinstellungenAuswertungMitarbeiterliste.xaml
    /// </summary>
    public partial class PageLohnEinstellungenAuswertungMitarbeiterliste : MyPageEinstellungen
    {
        private ModelLohnEinstellungenAuswertungMitarbeiterliste _model;

        public PageLohnEinstellungenAuswertungMitarbeiterliste(DataLohnAuswertungEinstellungen aktEinstellungen)
        {
            _model = new ModelLohnEinstellungenAuswertungMitarbeiterliste();
            // This is done before the XAML is built and bound, so the first binding reads already
            // see these values.
            _model.AktEinstellungen.CopyFrom(aktEinstellungen);
            InitializeComponent();

            _model.Parent = this;
            DataContext = _model;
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
