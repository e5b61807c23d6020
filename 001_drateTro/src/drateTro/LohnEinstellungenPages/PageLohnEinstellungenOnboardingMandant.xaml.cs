/*
 * Settings page for the Onboarding Mandant that binds ModelLohnEinstellungenOnboardingMandant as
 * DataContext and fills CbFormatPdfImport from the static
 * DataBridalorOnboardingMandant.TableKonverter list. The PbAnlegen and PbLoeschen handlers call
 * NewMandant and LoescheMandant on the model, and refresh and page exit are forwarded to it as
 * well.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel;
using privoRo.Lohn;
using privoRo.Lohn.Onboarding;
using System.Resources;
using System.Windows;
using System.Security.Principal;
using Telerik.Windows.Controls.Data.PropertyGrid;
using drateTro.TelerikExtensions;
using drateTro.Global;

namespace drateTro.LohnEinstellungenPages
{
	/// <summary>
	/// Interaktionslogik für PageLohnEinstellungenOnboardingMandant.xaml
	/// </summary>
	public partial class PageLohnEinstellungenOnboardingMandant : MyPageEinstellungen
	{

        private ModelLohnEinstellungenOnboardingMandant _model = new ModelLohnEinstellungenOnboardingMandant();

        public PageLohnEinstellungenOnboardingMandant()
        {
            InitializeComponent();

            _model.Parent = this;
            this.DataContext = _model;

            // The converter choices are a static list on DataBridalorOnboardingMandant, not model
            // data.
            CbFormatPdfImport.ItemsSource = DataBridalorOnboardingMandant.TableKonverter;
            this.Loaded += PageLohnEinstellungenOnboardingMandant_Loaded;
        }

        private void PageLohnEinstellungenOnboardingMandant_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.Onboarding.Mandant");
        }

        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.BeginRefresh(action);
        }


        /// <summary>
        /// Calls LoescheMandant directly, with no confirmation prompt on this page.
        /// </summary>
        private void PbLoeschen_Click(object sender, RoutedEventArgs e)
        {
            _model.LoescheMandant();
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            _model.EndRefresh(action);
        }


        private void PbAnlegen_Click(object sender, RoutedEventArgs e)
        {
            _model.NewMandant();
        }

        public override void OnPageExit()
        {

            _model.OnPageExit();
        }
    }
}
