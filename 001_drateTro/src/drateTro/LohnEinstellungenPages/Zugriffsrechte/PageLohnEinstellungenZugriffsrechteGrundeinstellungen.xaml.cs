using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using privoRo.Lohn.Zugriffsrechte;

namespace drateTro.LohnEinstellungenPages.Zugriffsrechte
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenZugriffsrechteGrundeinstellungen.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZugriffsrechteGrundeinstellungen : MyPageEinstellungen
    {
        private ModelLohnEinstellungenZugriffsrechteGrundeinstellungen _model;

        /// <summary>
        /// Same wiring as the other settings pages: model, page registration, DataContext, then the
        /// combo box sources.
        /// </summary>
        public PageLohnEinstellungenZugriffsrechteGrundeinstellungen()
        {
            ModelLohnEinstellungenZugriffsrechteGrundeinstellungen model = new ModelLohnEinstellungenZugriffsrechteGrundeinstellungen();

            // Starte den Designer
            InitializeComponent();

            // Registriere dieses Objekt bei dem Model
            _model = model;
            // Parent is set before the DataContext, so the model can reach the page once bindings
            // start.
            _model.Parent = this;
            // Erstelle den Data Context
            this.DataContext = _model;


            // Die Anzeige Tabelle setzen
            CbRolleNeuanlageMitarbeiter.ItemsSource = _model.TableRollen;
            // The one-time password choices come from a static table on
            // DataBridalorSecurityMandant rather than from the model.
            CbEinmalpasswort.ItemsSource = DataBridalorSecurityMandant.TableEinmalpasswort;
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

        public override void OnPageExit()
        {
            _model.OnPageExit();
        }
    }
}
