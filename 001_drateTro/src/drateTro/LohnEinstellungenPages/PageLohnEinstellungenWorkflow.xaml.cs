/*
 * Hosts the payroll workflow settings page: it creates a ModelLohnEinstellungenWorkflow, makes it
 * the page's DataContext and binds each workflow combo box to one of the model's tables. Refresh
 * and page-exit calls from the page framework go straight to the model, so the model holds all
 * state and logic and the page only wires controls to it.
 */
using drateTro.Global;
using drateTro.LohnEinstellungenModel.Workflow;
using drateTro.GlobalPages;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages;

public partial class PageLohnEinstellungenWorkflow : MyPageEinstellungen
{
	/// <summary>
	/// Made once in the constructor and used by all members; the combo sources and the refresh and
	/// exit calls all use this same instance.
	/// </summary>
	private readonly ModelLohnEinstellungenWorkflow _model;

	public PageLohnEinstellungenWorkflow()
	{
		_model = new ModelLohnEinstellungenWorkflow();

		InitializeComponent();

		// Links the model back to this page before it becomes the DataContext, so the model can
		// reach its hosting page.
		_model.Parent = this;

		// XAML bindings on the page resolve against the model from here on.
		DataContext = _model;

		// The combo box fields are only set by InitializeComponent, so these assignments must stay
		// after it or they would hit null references.
		CbWorkflowA1Bescheinigung.ItemsSource = _model.TableWorkflowA1Bescheinigung;
		CbWorkflowBefristungArbeitserlaubnis.ItemsSource = _model.TableWorkflowBefristungArbeitserlaubnis;
		CbWorkflowBefristungArbeitsverhaeltnis.ItemsSource = _model.TableWorkflowBefristungArbeitsverhaeltnis;
		CbWorkflowCompliance.ItemsSource = _model.TableWorkflowCompliance;
		CbWorkflowGeburtstag.ItemsSource = _model.TableWorkflowGeburtstag;
		CbWorkflowJubilaeum.ItemsSource = _model.TableWorkflowJubilaeum;
		CbWorkflowMonatsfreigabe.ItemsSource = _model.TableWorkflowMonatsfreigabe;
		CbWorkflowOffboarding.ItemsSource = _model.TableWorkflowOffboarding;
		CbWorkflowPosteingang.ItemsSource = _model.TableWorkflowPosteingang;
		CbWorkflowProbezeit.ItemsSource = _model.TableWorkflowProbezeit;
		CbWorkflowReisekostenabrechnung.ItemsSource = _model.TableWorkflowReisekostenabrechnung;
		// Eight combo boxes on this page share the TableWorkflowStammdatenpflegeMitarbeiter table:
		// Adresse, Bankverbindung, Notfallkontakt, Elterneigenschaft, Krankenkasse, StammdatenA1,
		// IndividuelleFelder and Kinder. They all show the same choices.
		CbWorkflowStammdatenpflegeMitarbeiterAdresse.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;
		CbWorkflowStammdatenpflegeMitarbeiterBankverbindung.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;
		CbWorkflowStammdatenpflegeMitarbeiterNotfallkontakt.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;
		CbWorkflowStammdatenpflegeMitarbeiterElterneigenschaft.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;
		CbWorkflowStammdatensynchronisation.ItemsSource = _model.TableWorkflowStammdatensynchronisation;
		CbWorkflowKrankenkasse.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;
		CbWorkflowStammdatenA1.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;
		CbWorkflowStammdatenIndividuelleFelder.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;
		CbWorkflowElternzeitBeginn.ItemsSource = _model.TableWorkflowElternzeitBeginn;
		CbWorkflowElternzeitEnde.ItemsSource = _model.TableWorkflowElternzeitEnde;
		CbWorkflowOffice365.ItemsSource = _model.TableWorkflowOffice365;
		CbWorkflowZeiterfassungSync.ItemsSource = _model.TableWorkflowZeiterfassungSync;
		CbWorkflowStammdatenKinder.ItemsSource = _model.TableWorkflowStammdatenpflegeMitarbeiter;
		CbWorkflowFreieAufgaben.ItemsSource = _model.TableWorkflowFreieAufgaben;
		CbWorkflowAbfrageVersicherungsnummer.ItemsSource = _model.TableWorkflowAbfrageversicherungsnummer;
		CbWorkflowDokumentZurUnterschrift.ItemsSource = _model.TableWorkflowDokumentElektronischeUnterschrift;
		CbWorkflowSofortmeldung.ItemsSource = _model.TableWorkflowSofortmeldung;
		CbWorkflowTicketsystem.ItemsSource = _model.TableWorkflowTicketystem;
		CbWorkflowZeiterfassungGFOS.ItemsSource = _model.TableWorkflowZeiterfassungGFOS;

	}

	/// <summary>
	/// The framework calls this pair around a background refresh; both pass the action on to the
	/// model unchanged.
	/// </summary>
	public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
	{
		_model.BeginRefresh(action);
	}

	public override void EndRefresh(MyPageBackgroundWorker.eAction action)
	{
		_model.EndRefresh(action);
	}

	/// <summary>
	/// Leaving the page is handled entirely by the model.
	/// </summary>
	public override void OnPageExit()
	{
		_model.OnPageExit();
	}
}
