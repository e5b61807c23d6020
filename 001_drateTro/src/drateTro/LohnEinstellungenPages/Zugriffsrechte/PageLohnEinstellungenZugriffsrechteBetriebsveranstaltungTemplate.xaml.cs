using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using System.Windows;

namespace drateTro.LohnEinstellungenPages.Zugriffsrechte
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenZugriffsrechteBetriebsveranstaltungTemplate.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZugriffsrechteBetriebsveranstaltungTemplate : MyPageEinstellungen
    {
        private ModelLohnEinstellungenZugriffsrechteBetriebsveranstaltungTemplate _model;

        /// <summary>
        /// The model is created before InitializeComponent, and Parent is set before the
        /// DataContext, so the model knows its page before any binding reads it.
        /// </summary>
        public PageLohnEinstellungenZugriffsrechteBetriebsveranstaltungTemplate()
        {
            _model = new ModelLohnEinstellungenZugriffsrechteBetriebsveranstaltungTemplate();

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
            // Refresh work is done entirely by the model. The page only forwards the
            // background-worker action.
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
