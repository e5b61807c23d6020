/*
 * Builds a three-step wizard for creating or editing a compliance document once the window has
 * loaded, linking a generic wizard control to the step models of one wizard model. The Loaded
 * handler creates the model and runs its initialize command. It sets the header from whether the
 * current document already has a positive number, then registers the steps, layout and events.
 * Moving between steps copies the target document description and refreshes the summary. Finishing
 * is allowed only while step 3 is confirmed, and completion runs the complete command and closes
 * with a true dialog result.
 */
using drateTro.GlobalPages;
using static drateTro.BridalorControls.BridalorLookup;
using drateTro.LohnLohnarchivModel;
using drateTro.UserControls.Wizard;
using ReactiveUI.Primitives;
using System;
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.LohnLohnarchivPages
{
	/// <summary>
	/// Interaktionslogik für DlgComplianceDokumentAnlegenWizard.xaml
	/// </summary>
	public partial class DlgComplianceDokumentAnlegenWizard : MyRadWindowBase
	{
		// --- Selbstausführendes Fenster ------------------------------------------

		string _title;
		public string Title { get => _title; set => SetProperty(ref _title, value); }

		/// <summary>
		/// The wizard model and the three step properties are assigned only in the Loaded handler,
		/// so they are null before the window has loaded.
		/// </summary>
		public ModelComplianceDokumentAnlegenWizard WizardModel { get; private set; }
		public ModelComplianceDokumentStep1 Step1 { get; private set; }
		public ModelComplianceDokumentStep2 Step2 { get; private set; }
		public ModelComplianceDokumentStep3 Step3 { get; private set; }
		public DlgComplianceDokumentAnlegenWizard()
		{
			this.InitializeComponent();
			this.Loaded += DlgComplianceDokumentAnlegenWizard_Loaded;
		}
		
		private void DlgComplianceDokumentAnlegenWizard_Loaded(object sender, RoutedEventArgs e)
		{

			// Model erstellen
			WizardModel = new ModelComplianceDokumentAnlegenWizard();
			// The step properties point at the wizard model's own step objects, so the wizard
			// pages and the summary work on the same instances.
			Step1 = WizardModel.Step1;
			Step2  = WizardModel.Step2;
			Step3  = WizardModel.Step3;


			// Daten laden
			WizardModel.CommandInitialize.Execute().Subscribe();

			// Anzeige Titel.
			this.Header = (WizardModel.AktDokument.ComplianceStammDokumentLfdNr > 0) ?
				"Compliance Dokument bearbeiten" :
				"Neues Compliancedokument erstellen";
				
			// Wizard-Content erstellen
			 GenericWizard wizard = this.FindName("GenericWizard") as GenericWizard;
			// If the XAML has no element named GenericWizard, a new wizard replaces the whole
			// window content.
			if (wizard == null)
			{
				wizard = new GenericWizard();
				this.Content = wizard;
			}

			// Steps definieren
			var steps = new System.Collections.Generic.List<IWizardStep>
			{
				new ComplianceWizardStep("Allgemein", this.Step1),
				new ComplianceWizardStep("Mitarbeiter auswählen", this.Step2),
				new ComplianceWizardStep("Zusammenfassung", this.Step3)
			};

			// The list order fixes the step indices 0, 1 and 2 that Wizard_StepChanged checks.
			wizard.SetSteps(steps);
			wizard.SetLayout(WizardLayout.Vertical, "Compliance-Wizard", 300);

			wizard.WizardCompleted += Wizard_WizardCompleted;
			wizard.StepChanged += Wizard_StepChanged;
			wizard.WizardCanceled += (s, ev) => { this.DialogResult = false; this.Close(); };

			// Canfinish freigeben, wenn der Knopf auf der letzen Seite gedrückt wurde.
			Step3.PropertyChanged += (s, ev) => { 
				// Finishing follows the confirmation flag both ways, so clearing it disables
				// finishing again.
				if (ev.PropertyName== "IsBestaetigt" )
				{
					wizard.CanFinish = Step3.IsBestaetigt;
				}
			};

		}
		private void Wizard_StepChanged(object sender, WizardStepChangedEventArgs e)
		{
			var wizard = sender as GenericWizard;

			// The description is copied only on the forward move from the first to the second
			// step, not when going back or jumping.
			if (e.PreviousStepIndex == 0 && e.CurrentStepIndex == 1)
			{
				// Zieldokument gesetzt aktualisieren
				var data = wizard.GetStepData<ModelComplianceDokumentStep1>(0);
				WizardModel.AktDokument.BezeichnungZieldokument = data.BeschreibungZieldokument; // Aktuelle Auswahl auswerten
			}
			// The summary is rebuilt every time step index 2 is entered, so changes made on
			// earlier steps show up.
			if (e.CurrentStepIndex == 2)
			{
				Step3.SetSummary(WizardModel.AktDokument, Step1, Step2);
			}
		}

		private void Wizard_WizardCompleted(object sender, WizardCompletedEventArgs e)
		{
			if (!(sender is GenericWizard)) return;

			// Abschluss dokument durchführen.
			WizardModel.CommandComplete.Execute().Subscribe((_) => { });
			this.DialogResult = true;
			this.Close();
		}

		private void BridalorLookup_OnAfterAuswahlChanged(object sender, RoutedEventArgs e)
		{
			// The lookup can raise its event before Loaded has created the model, and then the
			// selection is ignored.
			if (WizardModel == null)return;
			var args = e as LookupAuswahlEventArgs;
			if (args != null)
			{
				WizardModel.AktDokument.FkLohnPersonalakteStichwortPostartZieldokumentLfdNr = args.Wert;
			}

		}

	}
	/// <summary>
	/// Wraps one step model for the wizard, returning the same object as both content and data;
	/// validation only acts when that object is a ModelComplianceDokumentStep1.
	/// </summary>
	public class ComplianceWizardStep : IWizardStep
	{
		private readonly object _content;

		public string Title { get; }

		public ComplianceWizardStep(string title, object content)
		{
			Title = title;
			_content = content;
		}

		public object GetStepContent() => _content;
		public object GetStepData() => _content;
		public void OnStepEnter() {
			
		}
		public void OnStepExit() { }
		/// <summary>
		/// For example, IsUnterschrift true, HasFiles true and IsSignaturePlaced false blocks the
		/// step, while any other combination or step type passes.
		/// </summary>
		public bool ValidateStep()
		{
			var step1 = _content as ModelComplianceDokumentStep1;
			if (step1 != null && step1.IsUnterschrift && step1.HasFiles && !step1.IsSignaturePlaced)
			{
				return false;
			}
			return true;
		}
		/// <summary>
		/// Uses the same condition as ValidateStep and returns null when the step is valid.
		/// </summary>
		public string GetValidationError()
		{
			var step1 = _content as ModelComplianceDokumentStep1;
			if (step1 != null && step1.IsUnterschrift && step1.HasFiles && !step1.IsSignaturePlaced)
			{
				return "Bitte platzieren Sie das Unterschriftsfeld auf dem Dokument, bevor Sie fortfahren.";
			}
			return null;
		}
	}
}
