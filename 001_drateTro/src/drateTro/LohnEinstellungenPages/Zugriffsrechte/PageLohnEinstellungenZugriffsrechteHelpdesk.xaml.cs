using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages.Zugriffsrechte
{
    /// <summary>
    /// Interaktionslogik für PageLohnEinstellungenZugriffsrechteHelpdesk.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZugriffsrechteHelpdesk : MyPageEinstellungen
    {
        private ModelLohnEinstellungenZugriffsrechteHelpdesk _model;

        /// <summary>
        /// The model gets a reference to the login grid and provides the toolbar buttons.
        /// </summary>
        public PageLohnEinstellungenZugriffsrechteHelpdesk()
        {
            _model = new ModelLohnEinstellungenZugriffsrechteHelpdesk();

            // Starte den Designer
            InitializeComponent();

            // Registriere dieses Objekt bei dem Model
            _model.Parent = this;

            // Erstelle den Data Context
            this.DataContext = _model;

            // Hands the grid to the model before the items and the selection handler are attached.
            this._model.SetGridRef(GridZugriffLogin);

            // Die Anzeige Tabelle setzen
            GridZugriffLogin.ItemsSource = _model.TableHelpdeskZeilen;
            // Every selection change in the login grid lets the model update the UI state.
            GridZugriffLogin.SelectionChanged += GridZugriffLogin_SelectionChanged;

            Buttons.ItemsSource = this._model.ToolbarButtons;
        }

        private void GridZugriffLogin_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // The null check covers events that might arrive when no model is set.
            this._model?.UpdateUI();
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
