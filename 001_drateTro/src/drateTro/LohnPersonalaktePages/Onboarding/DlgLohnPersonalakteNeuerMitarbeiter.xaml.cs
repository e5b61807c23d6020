/*
 * A wizard that either hires a new employee or records a re-entry, both driven by one
 * ModelPersonalakteNeuerMitarbeiter. All pages are created on load and added in a single linear
 * order: choice, hire page, hire end page, re-entry page, re-entry end page. SelectionChanged
 * redirects navigation so that each path only visits its own pages. Next and Finish on each page
 * are bound to save flags on the current employee, and Completed calls the model's hire or
 * re-entry method before closing.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.Help;
using drateTro.LohnPersonalakteModel.Onboarding;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.Wizard;

namespace drateTro.LohnPersonalaktePages.Onboarding
{
	/// <summary>
	/// Interaction logic for DlgLohnPersonalakteNeuerMitarbeiter.xaml
	/// </summary>
	public partial class DlgLohnPersonalakteNeuerMitarbeiter
	{
		public ModelPersonalakteNeuerMitarbeiter   MainModel { get; set; }

		/// <summary>
		/// These two pages are kept as fields because SelectionChanged jumps directly to them.
		/// </summary>
		private WelcomeWizardPage?   _wizardAuswahl;
		private WizardPage?          _wizardWiedereintritt1;

		public DlgLohnPersonalakteNeuerMitarbeiter()
		{
			MainModel   = new ModelPersonalakteNeuerMitarbeiter();
			_backgroundModel =  MainModel;

			InitializeComponent();

			MainModel.MainPage = this;
			_myBusyIndicator   = MyBusyIndicator;            

			Loaded += DlgLohnPersonalakteNeuerMitarbeiter_Loaded;
		}

		private void DlgLohnPersonalakteNeuerMitarbeiter_Loaded(object sender, RoutedEventArgs e)
		{
			string   textEinstellen   = MyGlobal.GetTranslation("GlobalHeader-Anlegen");
			string   textWiedereintritt   = MyGlobal.GetTranslation("GlobalHeader-Wiedereintritt");

			PageLohnPersonalakteNeuerMitarbeiterAuswahl   pageAuswahl   = new PageLohnPersonalakteNeuerMitarbeiterAuswahl(MainModel);
			// Each page is placed inside a Frame, since a WPF Page can only be hosted by a Window
			// or a Frame.
			_wizardAuswahl = new WelcomeWizardPage { Content= new Frame { Content= pageAuswahl}};
			// The Finish button is shown but disabled here, so from the choice page the user can
			// only go Next.
			_wizardAuswahl.AllowFinish           = false;
			_wizardAuswahl.FinishButtonContent      = textEinstellen;
			_wizardAuswahl.ButtonsVisibilityMode   = WizardPageButtonsDisplayMode.Next | WizardPageButtonsDisplayMode.Finish;
			MitarbeiterAnlegen.WizardPages.Add(_wizardAuswahl);

			// The binding has no Source, so it resolves against the wizard page's DataContext,
			// which is set to MainModel.AktMitarbeiter below. IsSpeichern is therefore read from
			// the current employee.
			Binding              bindingSpeichernNeueinstellung = new Binding();
			bindingSpeichernNeueinstellung.Path      = new PropertyPath("IsSpeichern");           // Wizzard kann für eine Neuinstallung erst weiter, wenn der Ersteinstellung-Datensatz gespeichert ist
			PageLohnPersonalakteNeuerMitarbeiterSeite1   page1           = new PageLohnPersonalakteNeuerMitarbeiterSeite1(MainModel);
			WizardPage                                    wizardPage1    = new WizardPage { Content= new Frame { Content=page1}};
			wizardPage1.SetBinding(WizardPage.AllowNextProperty, bindingSpeichernNeueinstellung);
			wizardPage1.DataContext        = MainModel.AktMitarbeiter;
			wizardPage1.AllowFinish        = false;
			wizardPage1.ButtonsVisibilityMode   = WizardPageButtonsDisplayMode.Previous | WizardPageButtonsDisplayMode.Next | WizardPageButtonsDisplayMode.Finish;
			MitarbeiterAnlegen.WizardPages.Add(wizardPage1);

			Binding              bindingSpeichenGruppe = new Binding();                 // Wizzard kann für eine Neuinstallung weitergehen wenn der Gruppen-Datensatz gespeichert ist
			bindingSpeichenGruppe.Path      = new PropertyPath("IsSpeichernGruppen");
			PageLohnPersonalakteNeuerMitarbeiterSeiteEnde   pageNeuerMitarbeiterSeite2   = new PageLohnPersonalakteNeuerMitarbeiterSeiteEnde(MainModel);
			WizardPage                                       wizardPage2              = new WizardPage { Content= new Frame { Content=pageNeuerMitarbeiterSeite2}};
			// On the hire end page, Finish is enabled only once the employee's IsSpeichernGruppen
			// flag is true.
			wizardPage2.SetBinding(WizardPage.AllowFinishProperty, bindingSpeichenGruppe);
			wizardPage2.FinishButtonContent   = textEinstellen;
			wizardPage2.DataContext        = MainModel.AktMitarbeiter;
			wizardPage2.ButtonsVisibilityMode   = WizardPageButtonsDisplayMode.PreviousFinishCancel;
			MitarbeiterAnlegen.WizardPages.Add(wizardPage2);

			// One binding object serves two targets: Next on the re-entry page and Finish on the
			// re-entry end page both follow IsSpeichernWiedereintritt.
			Binding              bindingSpeichernWiedereintritt = new Binding();
			bindingSpeichernWiedereintritt.Path         = new PropertyPath("IsSpeichernWiedereintritt");
			PageLohnPersonalakteWiedereintrittSeite1   pageWiederEintritt1        = new PageLohnPersonalakteWiedereintrittSeite1(MainModel);
			_wizardWiedereintritt1                    = new WizardPage { Content= new Frame { Content=pageWiederEintritt1}};
			_wizardWiedereintritt1.SetBinding(WizardPage.AllowNextProperty, bindingSpeichernWiedereintritt);
			_wizardWiedereintritt1.AllowFinish           = false;
			_wizardWiedereintritt1.DataContext        = MainModel.AktMitarbeiter;
			_wizardWiedereintritt1.ButtonsVisibilityMode   = WizardPageButtonsDisplayMode.Previous | WizardPageButtonsDisplayMode.Next | WizardPageButtonsDisplayMode.Finish;
			MitarbeiterAnlegen.WizardPages.Add(_wizardWiedereintritt1);
			PageLohnPersonalakteWiedereintrittSeiteEnde   pageWiederEintritt2   = new PageLohnPersonalakteWiedereintrittSeiteEnde(MainModel);
			WizardPage                                     wizardPage3       = new WizardPage { Content= new Frame { Content=pageWiederEintritt2}};
			wizardPage3.SetBinding(WizardPage.AllowFinishProperty, bindingSpeichernWiedereintritt);
			wizardPage3.FinishButtonContent      = textWiedereintritt;
			wizardPage3.DataContext           = MainModel.AktMitarbeiter;
			wizardPage3.ButtonsVisibilityMode   = WizardPageButtonsDisplayMode.PreviousFinishCancel;
			MitarbeiterAnlegen.WizardPages.Add(wizardPage3);

			ModelHilfeMain.InitHelp(this);

			// Data is loaded only after all pages exist, so their bindings are already in place
			// when the employee record is refreshed.
			RefreshData(MyPageBackgroundWorker.eAction.RefreshMitarbeiter);
		}

		/// <summary>
		/// Without these redirects, Next from the choice page would open the hire page. For a
		/// re-entry, this jumps forward to the re-entry page instead, skipping the two hire pages.
		/// Going back from the re-entry page would otherwise land on the hire end page, which sits
		/// just before it, so this returns to the choice page. The hire path needs no redirect
		/// because its pages already follow in order.
		/// </summary>
		private void MitarbeiterAnlegen_SelectionChanged(object sender, SelectedPageChangedEventArgs e)
		{
			// Aufgrund der Mehrgleisigkeit des Wizards müssen wir hier was manuell anpassen, bei normalem Durchgang, müssen wir bei Wiedereintritt (wir überspringen dabei Seite2) aber besondere Behandlung
			if (e?.OldPage?.Content is Frame {Content: PageLohnPersonalakteNeuerMitarbeiterAuswahl}
			                          && MainModel.IsWiedereintritt && e.Direction == WizardDirection.Forward)
				((RadWizard) sender).SelectedPage = _wizardWiedereintritt1;
			if (e?.OldPage?.Content is Frame {Content: PageLohnPersonalakteWiedereintrittSeite1} 
			                         && e.Direction == WizardDirection.Backward)
				((RadWizard) sender).SelectedPage = _wizardAuswahl;
		}

		private void MitarbeiterAnlegen_Completed(object sender, WizardCompletedEventArgs e)
		{
			// IsNeueinstellung decides which model action runs. Any completion other than Finish
			// or Cancel leaves the window open.
			if (e.Action == WizardCompletionAction.Finish)
			{
				if (MainModel.IsNeueinstellung)
					MainModel.MitarbeiterAnlegen();
				else
					MainModel.MitarbeiterWiedereintritt();
				Close();
			}
			else if (e.Action == WizardCompletionAction.Cancel)
			{
				// Cancel discards the entered employee data before closing.
				MainModel.AktMitarbeiter.Clear();
				Close();
			}
		}
	}
}
