/*
 * Runs the wizard for creating a new trip, with every page working on one shared ModelReise.
 * Loaded builds the page sequence: master data, then an optional VMA page, then trip, overnight
 * stays and receipts. Each page sits inside a Frame. When a page is left, a page implementing
 * IPageReiseNeu gets OnPageExit and the window refreshes its data. Completion either saves or
 * discards the trip through the model and then closes the window.
 */
namespace drateTro.LohnReisekostenPages
{
    using drateTro.Global;
    using drateTro.GlobalPages;
    using drateTro.Help;
    using System;
    using System.Windows;
    using System.Windows.Controls;
    using Telerik.Windows.Controls;

    public partial class DlgReiseNeu : MyRadWindowBase
    {
        /// <summary>
        /// True only after the wizard finished with Finish and ReiseSpeichern was called. Callers
        /// can read it after the window closes.
        /// </summary>
        public bool IsSpeichern;
        private drateTro.LohnReisekostenModel.ModelReise _mainModel { get; set; }

        public DlgReiseNeu(drateTro.LohnReisekostenModel.ModelReise mainModel)
        {
            _mainModel = mainModel;
            // The same model also serves as the background model and gets this window as its
            // ParentWindow. The receipt dialog, for example, takes its Owner from that property.
            _backgroundModel = _mainModel;
            InitializeComponent();
            IsSpeichern = false;
            _mainModel.ParentWindow = this;
            _myBusyIndicator = MyBusyIndicator;
            Loaded += DlgReiseNeu_Loaded;
        }

        private void DlgReiseNeu_Loaded(object sender, RoutedEventArgs e)
        {
            String finishButtonText =  MyGlobal.GetTranslation("GlobalHeader-Speichern");
            Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode buttonFlags =
                Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Cancel |
                Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Finish;

            // Every page offers Finish with the translated save text, so the trip can be saved
            // from any step. Only Previous and Next differ: the first page has no Previous and the
            // last page has no Next.
            PageReiseNeuStamm page = new PageReiseNeuStamm(_mainModel);
            WelcomeWizardPage welcomeWizardPage = new WelcomeWizardPage { Content = new Frame() {Content=page } };
            welcomeWizardPage.AllowFinish= true;
            welcomeWizardPage.FinishButtonContent = finishButtonText;
            welcomeWizardPage.ButtonsVisibilityMode = buttonFlags | Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Next;
            ReiseAnlegen.WizardPages.Add(welcomeWizardPage);

            // The VMA page is added only when the trip asks for it, so the wizard has either four
            // or five pages.
            if (_mainModel.AktReise.IsVmaAbfragen)
            {
                PageReiseNeuVma pageVma = new PageReiseNeuVma(_mainModel, this);
                WizardPage vmaWpage = new WizardPage { Content = new Frame() { Content = pageVma } };
                vmaWpage.AllowFinish = true;
                vmaWpage.FinishButtonContent = finishButtonText;
                vmaWpage.ButtonsVisibilityMode = buttonFlags | Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Previous | Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Next;
                ReiseAnlegen.WizardPages.Add(vmaWpage);
            }

            PageReiseNeuReise pageReise = new PageReiseNeuReise(_mainModel);
            WizardPage wpage = new WizardPage { Content = new Frame() { Content = pageReise } };
            wpage.AllowFinish = true;
            wpage.FinishButtonContent = finishButtonText;
            wpage.ButtonsVisibilityMode = buttonFlags | Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Previous | Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Next;
            ReiseAnlegen.WizardPages.Add(wpage);

            PageReiseNeuUebernachtung pageUebernachtung = new PageReiseNeuUebernachtung(_mainModel);
            WizardPage wizardPageUebernachtung = new WizardPage { Content = new Frame() { Content = pageUebernachtung } };
            wizardPageUebernachtung.AllowFinish = true;
            wizardPageUebernachtung.FinishButtonContent = finishButtonText;
            wizardPageUebernachtung.ButtonsVisibilityMode = buttonFlags | Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Previous | Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Next;
            ReiseAnlegen.WizardPages.Add(wizardPageUebernachtung);

            PageReiseNeuBeleg pageBelege = new PageReiseNeuBeleg(_mainModel);
            WizardPage wizardPageBelege = new WizardPage { Content = new Frame() { Content = pageBelege } };
            wizardPageBelege.AllowFinish = true;
            wizardPageBelege.FinishButtonContent = finishButtonText;
            wizardPageBelege.ButtonsVisibilityMode = buttonFlags | Telerik.Windows.Controls.Wizard.WizardPageButtonsDisplayMode.Previous;
            ReiseAnlegen.WizardPages.Add(wizardPageBelege);

            ModelHilfeMain.InitHelp(this);
        }

        private void ReiseAnlegen_SelectionChanged(object sender, SelectedPageChangedEventArgs e)
        {
            // OldPage is the page being left. Its Frame content gets OnPageExit before the
            // refresh, so the refresh sees that page's values. Pages that do not implement
            // IPageReiseNeu trigger neither call.
            Frame frame = (e?.OldPage?.Content as Frame);
            if (frame?.Content is IPageReiseNeu)
            {
                ((IPageReiseNeu)frame.Content).OnPageExit();
                RefreshData(MyPageBackgroundWorker.eAction.Unknown);
            }
        }

        private void ReiseAnlegen_Completed(object sender, Telerik.Windows.Controls.Wizard.WizardCompletedEventArgs e)
        {
            // Finished saves the trip and Cancelled discards it. Any other completion action calls
            // neither method, but the window still closes.
            if (e.Action == Telerik.Windows.Controls.Wizard.WizardCompletionAction.Finished)
            {
                _mainModel.ReiseSpeichern();
                IsSpeichern = true;
            }
            else if (e.Action == Telerik.Windows.Controls.Wizard.WizardCompletionAction.Cancelled)
            {
                _mainModel.ReiseAbbrechen();
            }
            Close();
        }
    }
}
