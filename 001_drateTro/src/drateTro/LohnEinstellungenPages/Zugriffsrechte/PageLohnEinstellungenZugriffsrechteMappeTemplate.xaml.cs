using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;

namespace drateTro.LohnEinstellungenPages.Zugriffsrechte
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenZugriffsrechteMappeTemplate.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZugriffsrechteMappeTemplate : MyPageEinstellungen
    {
        private ModelLohnEinstellungenZugriffsrechteMappeTemplate _model;

        /// <summary>
        /// Set up like the other template page: the model is created first, Parent is set before
        /// the DataContext, then the grid is bound to TableZeilen.
        /// </summary>
        public PageLohnEinstellungenZugriffsrechteMappeTemplate()
        {
            _model = new ModelLohnEinstellungenZugriffsrechteMappeTemplate();

            // Starte den Designer
            InitializeComponent();

            // Registriere dieses Objekt bei dem Model
            _model.Parent = this;
            // Erstelle den Data Context
            this.DataContext = _model;


            // Die Anzeige Tabelle setzen
            GridZugriffsrechte.ItemsSource = _model.TableZeilen;
        }


		/// <summary>
		/// Diese Methode muss immer mit ihre Implementierung aufgerufen werden
		/// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Refresh work is done entirely by the model.
            _model.BeginRefresh(action);
        }


		/// <summary>
		/// Diese Methode muss immer mit ihre Implementierung aufgerufen werden
		/// </summary>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Counterpart to BeginRefresh for the same action.
            _model.EndRefresh(action);
        }

        /// <summary>
        /// Lets the model handle leaving the page.
        /// </summary>
        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
    }
}
