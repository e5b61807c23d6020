/*
 * A dialog that lists the history log of one helpdesk login. Its grid is bound to the model's
 * TableHistoryLog. On Loaded, RefreshHistory is called with the login's FkZugriffLoginLfdNr to
 * fill that collection. The back button only closes the window.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Zugriffsrechte;
using System.Windows;

namespace drateTro.LohnEinstellungenPages.Zugriffsrechte
{
    /// <summary>
    /// Interaktionslogik für DlgHelpdeskHistorie.xaml
    /// </summary>
    public partial class DlgHelpdeskHistorie : MyRadWindowBase
    {
        private ModelLohnEinstellungenZugriffsrechteHelpdesk _model;
        public DataZugriffLoginHelpdeskZeile AktLogin { get; set; }

        public DlgHelpdeskHistorie(ModelLohnEinstellungenZugriffsrechteHelpdesk model, DataZugriffLoginHelpdeskZeile aktLogin)
        {

            AktLogin = new DataZugriffLoginHelpdeskZeile();
            AktLogin.CopyFrom(aktLogin);
            // Starte den Designer
            InitializeComponent();

            // Erstelle den Data Context
            DataContext = this;

            _model = model;
            WindowBaseShadowEx.SetIsShadow(this, true);

            // The grid shows the model's own collection instance. Whatever RefreshHistory puts
            // into it appears here without rebinding.
            GridDevices.ItemsSource = _model.TableHistoryLog;

            Loaded += DlgHelpdeskAktivierungscodesUebersicht_Loaded;
        }

        private void DlgHelpdeskAktivierungscodesUebersicht_Loaded(object sender, RoutedEventArgs e)
        {
            // Called on Loaded rather than in the constructor, so the grid is already bound when
            // the history arrives.
            this._model.RefreshHistory(AktLogin.FkZugriffLoginLfdNr);    

        }    


        private void OnZurueckClick(object sender, RoutedEventArgs e)
        {
            Close();
        }
      
    }
}
