/*
 * Settings page for ticket access rights that delegates everything to its model. The model is
 * created before InitializeComponent and linked back through Parent. The grid shows the model's
 * TableZeilen. BeginRefresh, EndRefresh and OnPageExit are forwarded unchanged to the model.
 */
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using drateTro.GlobalPages;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Zugriffsrechte
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenZugriffsrechteTicket.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZugriffsrechteTicket : MyPageEinstellungen
    {
        private ModelLohnEinstellungenZugriffsrechteTicket _model;

        public PageLohnEinstellungenZugriffsrechteTicket()
        {
            _model = new ModelLohnEinstellungenZugriffsrechteTicket();
            InitializeComponent();

            // The model reaches its page through Parent.
            _model.Parent = this;
            this.DataContext = _model;

            GridZugriffsrechte.ItemsSource = _model.TableZeilen;
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }

        /// <summary>
        /// Leaving the page is handled entirely by the model's OnPageExit.
        /// </summary>
        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
    }
}
