/*
 * Hosts a three-step Telerik wizard that creates a new employee record, starting from the Dayforce
 * selection page. The constructor creates the shared ModelPersonalakteOnboardingDayforce and links
 * it with the window in both directions. The Loaded handler then builds the pages, each wrapped in
 * a Frame: the Dayforce selection page, a data page and a final page. The last two pages take
 * MainModel.AktMitarbeiter as DataContext, so their Next and Finish buttons follow that object's
 * IsSpeichern and IsSpeichernGruppen values. Finishing calls MainModel.MitarbeiterAnlegen,
 * cancelling clears AktMitarbeiter, and both then close the window.
 */
using drateTro.LohnPersonalakteModel.Onboarding;
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Shapes;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Help;
using Telerik.Windows.Controls;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalaktePages.Onboarding
{
    /// <summary>
    /// Interaction logic for DlgLohnPersonalakteOnboardingDayforce.xaml
    /// </summary>
    public partial class DlgLohnPersonalakteOnboardingDayforce : MyRadWindowBase
    {
        /// <summary>
        /// First wizard page, kept in a field. It shows only Next and Cancel and never allows
        /// finishing.
        /// </summary>
        private WelcomeWizardPage _wizardAuswahl;

        #region Properties

        /// <summary>
        /// Shared state for the window and all three pages. Each page receives this same instance
        /// in its constructor.
        /// </summary>
        public ModelPersonalakteOnboardingDayforce MainModel { get; set; }
        #endregion

        #region Constructors

        public DlgLohnPersonalakteOnboardingDayforce()
        {
            // The model is created and handed to the base window as _backgroundModel before
            // InitializeComponent, so it already exists while the XAML is being loaded.
            MainModel = new ModelPersonalakteOnboardingDayforce();
            _backgroundModel = MainModel;
            InitializeComponent();
            // Back-reference so the model can reach this window.
            MainModel.MainPage = this;
            // MyBusyIndicator is a named XAML element and is null until InitializeComponent has
            // run, so this assignment must stay below that call.
            _myBusyIndicator = MyBusyIndicator;
            // The wizard pages are built on Loaded rather than in the constructor, once the
            // window's XAML tree exists.
            Loaded += new RoutedEventHandler(DlgLohnPersonalakteNeuerMitarbeiter_Loaded);
        }
        #endregion

        #region Methods
        private void DlgLohnPersonalakteNeuerMitarbeiter_Loaded(object sender, RoutedEventArgs e)
        {
            // Translated caption used for the Finish button of both the first and the last page.
            string sFertig = MyGlobal.GetTranslation("GlobalHeader-Anlegen");

            var pageNeu = new PageLohnPersonalakteNeuerMitarbeiterDayforce(MainModel);
            var f1 = new Frame() { Content = pageNeu };
            _wizardAuswahl = new WelcomeWizardPage() { Content = f1 };
            _wizardAuswahl.AllowFinish = false;
            _wizardAuswahl.FinishButtonContent = sFertig;
            _wizardAuswahl.ButtonsVisibilityMode = Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Next | Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Cancel;
            // The wizard shows pages in the order they are added: selection, data page, end page.
            this.MitarbeiterAnlegen.WizardPages.Add(_wizardAuswahl);

            // The binding has no Source, so it resolves against the DataContext set on wp1 below,
            // which is AktMitarbeiter.IsSpeichern. While that value is false, Next is not allowed.
            var bindingAllowNext = new Binding() { Path = new PropertyPath("IsSpeichern") };

            var pageSeite1 = new PageLohnPersonalakteNeuerMitarbeiterSeite1(MainModel);
            var f2 = new Frame() { Content = pageSeite1 };
            var wp1 = new WizardPage() { Content = f2 };
            wp1.SetBinding(WizardPage.AllowNextProperty, bindingAllowNext);
            wp1.DataContext = MainModel.AktMitarbeiter;
            wp1.AllowFinish = false;
            wp1.ButtonsVisibilityMode = Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Previous | Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Next | Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Cancel;
            this.MitarbeiterAnlegen.WizardPages.Add(wp1);

            // The last page follows the same pattern: Finish is allowed only while
            // AktMitarbeiter.IsSpeichernGruppen is true.
            var bindingAllowFinish = new Binding() { Path = new PropertyPath("IsSpeichernGruppen") };

            var pageGruppen = new PageLohnPersonalakteNeuerMitarbeiterSeiteEnde(MainModel);
            var f3 = new Frame() { Content = pageGruppen };
            var wp2 = new WizardPage() { Content = f3 };
            wp2.SetBinding(WizardPage.AllowFinishProperty, bindingAllowFinish);
            wp2.FinishButtonContent = sFertig;
            wp2.DataContext = MainModel.AktMitarbeiter;
            wp2.ButtonsVisibilityMode = Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Previous | Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Cancel | Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Finish;
            this.MitarbeiterAnlegen.WizardPages.Add(wp2);

            // Help and the employee refresh run only after all pages have been added.
            ModelHilfeMain.InitHelp(this);
            RefreshData(MyPageBackgroundWorker.eAction.RefreshMitarbeiter);
        }
        #endregion

        #region ClickEvents
        /// <summary>
        /// Finish saves through MainModel.MitarbeiterAnlegen and then closes. Cancel clears
        /// AktMitarbeiter before closing, which discards the entered data. Any other completion
        /// action leaves the window open.
        /// </summary>
        private void MitarbeiterAnlegen_Completed(object sender, Telerik.Windows.Controls.Wizard.WizardCompletedEventArgs e)
        {
            if (e.Action == Telerik.Windows.Controls.Wizard.WizardCompletionAction.Finish)
            {
                MainModel.MitarbeiterAnlegen();
                Close();
            }
            else if (e.Action == Telerik.Windows.Controls.Wizard.WizardCompletionAction.Cancel)
            {
                MainModel.AktMitarbeiter.Clear();
                Close();
            }
        }
        #endregion
    }
}
