/*
 * Code-behind for the absence master-data page of the personnel file. The constructor creates the
 * model, registers it as Model, ParentPage target and DataContext, then fills fifteen combo boxes
 * directly from the model's tables in code rather than through bindings. Loading records a
 * feature-tracking event and hides eight toolbar buttons. OnZeitraumClick saves the current
 * settings through the model, then asks the main page to refresh with EditDetails. A selection
 * change in the month-calendar user setting is passed on to the model.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using privoRo;
using drateTro.UserControls;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnPersonalakteModel;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnPersonalaktePages
{
    //===============================================
    public partial class PageLohnPersonalakteStammdatenFehlzeiten : MyPagePersonalakte
    {
        private ModelPersonalakteStammdatenFehlzeiten _model;

        //-------------------------------------------
        public PageLohnPersonalakteStammdatenFehlzeiten()
        {
            //--------------------------
            _model = new ModelPersonalakteStammdatenFehlzeiten();
            Model = _model;
            InitializeComponent();
			_model.ParentPage = this;
            this.DataContext = _model;
            // These assignments must follow InitializeComponent, because the named combo boxes
            // only exist once the XAML has been loaded; before that they are null.
            CbAllgemeineEinstellungen.ItemsSource = _model.TableAllgemeineEinstellungen;
            CbUrlaubseinstellungen.ItemsSource = _model.TableUrlaubseinstellungen;
            CbAusfallschluesselgruppe.ItemsSource = _model.TableAusfallschluesselgruppe;
            CbGfosEinstellungen.ItemsSource = _model.TableGFOSEinstellungen;
            CbWorkflow1.ItemsSource = _model.TableWorkflowKrankmeldung;
            // CbWorkflow2 to CbWorkflow7 share one TableWorkflowFehlzeit collection, while
            // CbWorkflow1 uses TableWorkflowKrankmeldung; a change to the shared collection shows
            // up in all six boxes.
            CbWorkflow2.ItemsSource = _model.TableWorkflowFehlzeit;
            CbWorkflow3.ItemsSource = _model.TableWorkflowFehlzeit;
            CbWorkflow4.ItemsSource = _model.TableWorkflowFehlzeit;
            CbWorkflow5.ItemsSource = _model.TableWorkflowFehlzeit;
            CbWorkflow6.ItemsSource = _model.TableWorkflowFehlzeit;
            CbWorkflow7.ItemsSource = _model.TableWorkflowFehlzeit;
            //and init too
            CbMitarbeitergruppe1.ItemsSource = _model.TableMitarbeitergruppen;
            // Both group boxes are fed from the same TableMitarbeitergruppen instance.
            CbMitarbeitergruppe2.ItemsSource = _model.TableMitarbeitergruppen;
            CbBenutzereinstellungenMonatskalender.ItemsSource = _model.TableBenutzereinstellungenMonatskalender;
            CbBenutzereinstellungenStammdatenApp.ItemsSource = _model.TableBenutzereinstellungenStammdatenApp;
            //--------------------------
            this.Loaded += PageLohnPersonalakteFehlzeitenStammdaten_Loaded;
        }
        //-------------------------------------------
        private void PageLohnPersonalakteFehlzeitenStammdaten_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Personalakte.FehlzeitenStammdaten");
            MainPage.ToolbarItems.BtnGear.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnPrint.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnSavePdf.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnClipboardCopy.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnDocumentDelete.Visibility = Visibility.Collapsed;
            MainPage.ToolbarItems.BtnCalc.Visibility = Visibility.Collapsed;
        }
        //-------------------------------------------
        private void OnZeitraumClick(object sender, RoutedEventArgs e)
        {
            // The save is called before RefreshData, so the main page is refreshed only after the
            // settings in AktEinstellungen have been handed to the model.
            _model.SaveZeitraum(_model.AktEinstellungen);
            MainPage.RefreshData(eAction.EditDetails);
        }

        //-------------------------------------------
        private void OnBenutzerEinstellungMonatskalenderChanged(object sender, SelectionChangedEventArgs e)
        {
            _model.NotifyBenutzerEinstellungMonatskalenderChanged();
        }
    }

}
