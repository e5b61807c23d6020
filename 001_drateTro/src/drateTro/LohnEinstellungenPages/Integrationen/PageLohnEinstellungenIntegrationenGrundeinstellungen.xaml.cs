/*
 * Shows the basic integration settings. The constructor fills each source combobox with a fixed
 * list and binds the page to one model. The button saves the current setting before a modal dialog
 * works on that same model, and the parent page's details are refreshed once the dialog closes.
 * Refresh and exit calls go straight to the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Integrationen;
using drateTro.LohnEinstellungenPages.Integrationen;
using System.Windows;
using System.Windows.Controls;
using privoRo.Lohn.Integrationen;

namespace drateTro.LohnEinstellungenPages.Integrationen
{
    public partial class PageLohnEinstellungenIntegrationenGrundeinstellungen : MyPageEinstellungen
    {
        /// <summary>
        /// Created before InitializeComponent and never replaced, so every handler and the dialog
        /// work on this one instance.
        /// </summary>
        private ModelLohnEinstellungenIntegrationGrundeinstellungen _model;

        public PageLohnEinstellungenIntegrationenGrundeinstellungen()
        {
            _model = new ModelLohnEinstellungenIntegrationGrundeinstellungen();

            InitializeComponent();

            // The back reference to the page is set after InitializeComponent, so the named
            // controls already exist by the time the model holds it.
            _model.Parent = this;

            // Each source combobox gets a fixed list from
            // DataBridalorIntegrationGrundeinstellungen; no list depends on the model.
            CbQuelleAnwesenheiten.ItemsSource = DataBridalorIntegrationGrundeinstellungen.TableQuelleAnwesenheiten;
            CbQuelleArbeitsunfaehigkeit.ItemsSource = DataBridalorIntegrationGrundeinstellungen.TableQuelleArbeitsunfaehigkeit;
            CbQuelleArbeitszeit.ItemsSource = DataBridalorIntegrationGrundeinstellungen.TableQuelleArbeitszeit;
            CbQuelleBerechnungUrlaubstage.ItemsSource = DataBridalorIntegrationGrundeinstellungen.TableQuelleBerechnungUrlaubstage;
            CbQuelleFeiertageBetriebsurlaub.ItemsSource = DataBridalorIntegrationGrundeinstellungen.TableQuelleFeiertageBetriebsurlaub;
            CbQuelleSonstigeFehlzeiten.ItemsSource = DataBridalorIntegrationGrundeinstellungen.TableQuelleSonstigeFehlzeiten;
            CbQuelleUrlaubsanspruch.ItemsSource = DataBridalorIntegrationGrundeinstellungen.TableQuelleUrlaubsanspruch;
            CbQuelleUrlaubstage.ItemsSource = DataBridalorIntegrationGrundeinstellungen.TableQuelleUrlaubstage;
            
            // DataContext is set last, after the combobox lists, so bindings against the model
            // resolve with their item lists already in place.
            DataContext = _model;
        }

        void OnEinstellungenClick(object sender, RoutedEventArgs e)
        {
            // The setting now shown is saved first. The dialog receives this same model object, so
            // whatever it selects is visible to the page through the existing DataContext.
            _model.SaveEinstellung(_model.AktEinstellung);
            
            DlgIntegrationGrundeinstellungenAuswaehlen dlg = new DlgIntegrationGrundeinstellungenAuswaehlen(_model);

            dlg.ShowDialog();

            // Runs only after the modal dialog has closed; RefreshDetails is the action passed to
            // the parent page's refresh.
            ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
        }

        /// <summary>
        /// Both refresh hooks and OnPageExit delegate to the model, which holds all state; the page
        /// adds no logic of its own.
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
