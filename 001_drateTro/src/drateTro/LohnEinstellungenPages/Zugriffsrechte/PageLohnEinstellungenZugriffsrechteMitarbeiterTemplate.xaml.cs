/*
 * Settings page for employee-template access rights that delegates everything to its model. The
 * model is created before InitializeComponent and linked back to the page through Parent. The grid
 * is bound to the model's TableZeilen. BeginRefresh, EndRefresh and OnPageExit are passed straight
 * to the model, which does the loading and saving.
 */
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using drateTro.GlobalPages;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Zugriffsrechte
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenZugriffsrechteMitarbeiterTemplate.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZugriffsrechteMitarbeiterTemplate : MyPageEinstellungen
    {
        private ModelLohnEinstellungenZugriffsrechteMitarbeiterTemplate _model;

        public PageLohnEinstellungenZugriffsrechteMitarbeiterTemplate()
        {
            _model = new ModelLohnEinstellungenZugriffsrechteMitarbeiterTemplate();
            InitializeComponent();

            // The model reaches its page through Parent.
            _model.Parent = this;
            this.DataContext = _model;

            GridZugriffsrechte.ItemsSource = _model.TableZeilen;

        }

        /// <summary>
        /// The model receives the same action value in both the begin and end phases.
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
