/*
 * Hosts the payroll dashboard page and forwards every button, double-click and page hook to a
 * ModelLohnDashboardMain that it creates. The model is also handed to the base class as
 * _backgroundModel, and after InitializeComponent it becomes the DataContext. On Loaded the page
 * records a feature usage, resets the toolbar and calls RefreshData with eAction.RefreshMandant.
 */
using drateTro.GlobalPages;
using drateTro.LohnDashboardModel;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Workflow;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace drateTro.LohnDashboardPages
{
    /// <summary>
    /// Interaction logic for PageLohnDashboardMain.xaml
    /// </summary>
    public partial class PageLohnDashboardMain : MyPageBackgroundWorker
    {
        private ModelLohnDashboardMain _model;

        public PageLohnDashboardMain()
        {
            _model = new ModelLohnDashboardMain();
            // The model gets a reference back to the page before the base class receives it.
            _model.ParentPage = this;
            _backgroundModel = _model;

            TitleBezeichnungKey = "GlobalHeader-Dashboard";

            InitializeComponent();

            DataContext = _model;
            Loaded += PageLohnDashboardMain_Loaded;
        }
        private void PageLohnDashboardMain_Loaded(object sender, RoutedEventArgs e)
        {
            Global.MyTracking.TrackFeature("Lohn.Dashboard.Main");

            ToolbarItems.Reset();

            RefreshData(eAction.RefreshMandant);
        }

        private void BtnPersonalDashboard_Click(object sender, RoutedEventArgs e)
        {
            _model.PersonalDashboardClick();
        }

        private void BtnAufgaben_Click(object sender, RoutedEventArgs e)
        {
            _model.AufgabenClick();
        }

        private void OnKalenderClick(object sender, RoutedEventArgs e)
        {
            _model.OnKalenderClick();
        }

        /// <summary>
        /// Both overrides only delegate, so the model decides button state and exit handling.
        /// </summary>
        public override void CheckButtons()
        {
            _model.CheckButtons();
        }
        public override void OnPageExit()
        {
            _model.OnPageExit();
        }

        private void BtnLohnArchiv_Click(object sender, RoutedEventArgs e)
        {
            _model.GoToLohnArchiv();
        }

        private void BtnPersonalakte_Click(object sender, RoutedEventArgs e)
        {
            _model.GoToPersonalakte();
        }

        private void BtnMonatserfassung_Click(object sender, RoutedEventArgs e)
        {
            _model.GoToMonatserfassung();
        }
        private void BtnAuswertungen_Click(object sender, RoutedEventArgs e)
        {
            _model.GoToAuswertungen();
        }

        private void RadListBox_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is RadListBox list)
            {
                // The selection is cast without a check, so an empty selection or another item
                // type passes null to GoToAufgaben, unlike the absence list below.
                DataWorkflowAufgabeClient item = list.SelectedItem as DataWorkflowAufgabeClient;
                _model.GoToAufgaben(item);
            }
        }

        private void listMitarbeiterAbwesend_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            if (sender is RadListBox list)
            {
                DataFehlzeitenMitarbeiterAbwesend item = list.SelectedItem as DataFehlzeitenMitarbeiterAbwesend;
                // Double-clicks with no selected absence entry are ignored.
                if (item != null)
                {
                    _model.GoToFehlzeiten(item);
                }
            }
        }
    }
}
