/*
 * A dialog that shows one helpdesk login and its failed-attempt counter, and lets the user unlock
 * that login through the model. The constructor sets up fresh AktLogin and AktStatus objects,
 * binds the window to itself and stores the model. Loading the counter waits for the Loaded event.
 * The unlock button passes AktLogin to the model and then closes the dialog. The back button
 * closes it without calling the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Zugriffsrechte;
using System.Windows;

namespace drateTro.LohnEinstellungenPages.Zugriffsrechte
{
    /// <summary>
    /// Interaktionslogik für DlgHelpdeskBenutzerEntsperren.xaml
    /// </summary>
    public partial class DlgHelpdeskBenutzerEntsperren : MyRadWindowBase
    {
        private ModelLohnEinstellungenZugriffsrechteHelpdesk _model;
        public DataZugriffLoginHelpdeskZeile AktLogin { get; set; }

        public DataZugriffLoginHelpdeskFehlerzaehler AktStatus { get; set; }


        public DlgHelpdeskBenutzerEntsperren(ModelLohnEinstellungenZugriffsrechteHelpdesk model, DataZugriffLoginHelpdeskZeile aktLogin)
        {
            // Both objects are created before InitializeComponent and DataContext, so the bindings
            // and the later RefreshFehlerzaehler call have a non-null target. CopyFrom is called
            // with the caller's row instead of keeping the caller's reference.
            AktLogin = new DataZugriffLoginHelpdeskZeile();
            AktStatus = new DataZugriffLoginHelpdeskFehlerzaehler();

            AktLogin.CopyFrom(aktLogin);
            // Modaler Background shadow
            WindowBaseShadowEx.SetIsShadow(this, true);
            // Starte den Designer
            InitializeComponent();
            // Erstelle den Data Context
            DataContext = this;

            _model = model;

            Loaded += DlgHelpdeskBenutzerEntsperren_Loaded;
        }

        private void DlgHelpdeskBenutzerEntsperren_Loaded(object sender, RoutedEventArgs e)
        {
            // Runs once the window is loaded, with _model already set. It passes the login's
            // FkZugriffLoginLfdNr so the model fills AktStatus.
            this._model.RefreshFehlerzaehler(this.AktStatus, AktLogin.FkZugriffLoginLfdNr);
        }

        private void OnEntsperrenClick(object sender, RoutedEventArgs e)
        {   
            // The dialog closes right after the model call, whatever that call does.
            this._model.BenutzerEntsperrenUpdate(this.AktLogin);
            Close();
        }


        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
      
    }
}
