/*
 * A settings page that lists the configured workflows and lets the user create or edit them.
 * Activating a grid row asks the model to edit that workflow. The New button opens a list dialog
 * of workflow categories, and the model creates a workflow of the chosen category. After either
 * action the parent page is asked to refresh its child page. Each selection change makes the
 * delete command re-query whether it can run. On Loaded, the first grid column gets the category
 * list.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnEinstellungenModel.Workflow;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using Kjs.AppLife.Logging;
using privoRo.Lohn.Workflow;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using GridViewComboBoxColumn = Telerik.Windows.Controls.GridViewComboBoxColumn;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenWorkflowKonfigurieren.xaml
    /// </summary>
    public partial class PageLohnEinstellungenWorkflowKonfigurieren : MyPageEinstellungen
    {
        private ModelLohnEinstellungenWorkflowKonfigurieren _model;

        public PageLohnEinstellungenWorkflowKonfigurieren()
        {
            this._model = new ModelLohnEinstellungenWorkflowKonfigurieren();
            this.InitializeComponent();
            // The model's Parent is set after InitializeComponent, so the page's controls exist by
            // the time the model holds the page.
            this._model.Parent = this;

            this.DataContext = this._model;

            GridWorkflows.ItemsSource = this._model.TableWorkflow;
            // The row-activation and selection handlers are attached in code rather than in XAML.
            GridWorkflows.RowActivated += GridWorkflows_RowActivated;
            GridWorkflows.SelectionChanged += GridWorkflows_SelectionChanged;
            this.Loaded += PageLohnEinstellungenWorkflow_Loaded;
        }

        private void PageLohnEinstellungenWorkflow_Loaded(object sender, RoutedEventArgs e)
        {
            // The feature is recorded every time the page raises Loaded, not only the first time.
            MyTracking.TrackFeature("Lohn.Einstellungen.Workflows");

            // The first grid column is taken to be the category combo column; if it is a different
            // column type, the as-cast gives null and the column keeps no ItemsSource.
            GridViewComboBoxColumn categoryColumn = this.GridWorkflows.Columns[0] as GridViewComboBoxColumn;
            if (categoryColumn != null)
            {
                categoryColumn.ItemsSource = DataWorkflow.TableWorkflowCategory;
            }
        }

        private void GridWorkflows_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // The delete command's enabled state is re-queried after every selection change; the
            // null-conditional skips this while no model is set.
            this._model?.CommandDeleteWorkflow.InvalidateCanExecute();
        }

        private void GridWorkflows_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // The row is cast to GridViewRow and its Item to DataWorkflow; any other row or item
            // gives null, and then nothing is edited.
            DataWorkflow workflow = (e.Row as Telerik.Windows.Controls.GridView.GridViewRow)?.Item as DataWorkflow;

            if (workflow != null)
            {
                this._model.EditWorkflow(workflow);
            }

            // The child page is refreshed whether or not a workflow was edited.
            this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void OnClickNewWorkflow(object sender, RoutedEventArgs e)
        {
            // The list dialog gets a header key; each menu item added below pairs a text key with
            // a category value.
            DlgAuswahlAsList dlgSelect = new DlgAuswahlAsList("GlobalHeader-AuswahlWorkflow");

            // Each category enum value is cast to uint for the dialog; the entry the user picks
            // comes back as that number in Auswahl.
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowFehlzeitenErstellen", (uint)eWorkflowCategory.WorkflowFehlzeiten);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowGeburtstagErstellen", (uint)eWorkflowCategory.WorkflowGeburtstag);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowKrankmeldungErstellen", (uint)eWorkflowCategory.WorkflowKrankmeldung);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowA1BescheinigungErstellen", (uint)eWorkflowCategory.WorkflowA1Bescheinigung);

            dlgSelect.AddMenuItem("GlobalHeader-WorkflowProbezeit", (uint)eWorkflowCategory.WorkflowProbezeit);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowPosteingang", (uint)eWorkflowCategory.WorkflowPosteingang);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowBefristungArbeitsverhaeltnis", (uint)eWorkflowCategory.WorkflowBefristungArbeitsverhaeltnis);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowBefristungArbeitserlaubnis", (uint)eWorkflowCategory.WorkflowBefristungArbeitserlaubnis);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowGeburtstag", (uint)eWorkflowCategory.WorkflowGeburtstag);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowJubilaeum", (uint)eWorkflowCategory.WorkflowJubilaeum);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowOnboarding", (uint)eWorkflowCategory.WorkflowOnboarding);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowOffboarding", (uint)eWorkflowCategory.WorkflowOffboarding);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowReisekostenabrechnung", (uint)eWorkflowCategory.WorkflowReisekostenabrechnung);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowMonatsfreigabe", (uint)eWorkflowCategory.WorkflowMonatsfreigabe); 
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowStammdatenpflegeMitarbeiter", (uint)eWorkflowCategory.WorkflowStammdatenpflege);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowQualitaetssicherung", (uint)eWorkflowCategory.WorkflowQualitaetssicherung);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowStammdatenpflegeElternzeitBeginn", (uint)eWorkflowCategory.WorkflowStammdatenpflegeElternzeitBeginn);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowStammdatenpflegeElternzeitEnde", (uint)eWorkflowCategory.WorkflowStammdatenpflegeElternzeitEnde);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowAbfrageVersicherungsnummer", (uint)eWorkflowCategory.WorkflowAbfrageVersicherungsnummer);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowSofortmeldung", (uint)eWorkflowCategory.WorkflowSofortmeldung);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowOffice365Integration", (uint)eWorkflowCategory.WorkflowOffice365Integration);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowZeiterfassungSync", (uint)eWorkflowCategory.WorkflowZeiterfassungGateway);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowStammdatenSync", (uint)eWorkflowCategory.WorkflowStammdaten);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowFreieAufgaben", (uint)eWorkflowCategory.WorkflowFreieAufgaben);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowDokumentZurUnterschrift", (uint)eWorkflowCategory.WorkflowDokumentZurUnterschrift);
            dlgSelect.AddMenuItem("GlobalHeader-WorkflowTicketsystem", (uint)eWorkflowCategory.WorkflowTicketsystem);

            dlgSelect.AddMenuItem("GlobalHeader-WorkflowZeiterfassungGFOS", (uint)eWorkflowCategory.WorkflowZeiterfassungGFOS);

            // ShowDialog blocks until the selection dialog closes, so Auswahl is read only after
            // the user is done.
            dlgSelect.ShowDialog();

            // A value of 0 counts as no choice, and then no workflow is created; only positive
            // values reach the model.
            if (dlgSelect.Auswahl > 0)
            {
                // The number is cast back to the enum. For example, picking the entry added with
                // WorkflowJubilaeum returns (uint)WorkflowJubilaeum in Auswahl, which becomes
                // eWorkflowCategory.WorkflowJubilaeum again here.
                this._model.NewWorkflow((eWorkflowCategory) dlgSelect.Auswahl);
            }

            // The refresh runs even when the dialog ended without a choice.
            this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        #region IGlobalPage
        /// <summary>
        /// The IGlobalPage refresh and exit calls are passed straight on to the model.
        /// </summary>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.BeginRefresh(action);
        }

        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.EndRefresh(action);
        }

        public override void OnPageExit()
        {
            this._model.OnPageExit();
        }
        #endregion
    }
}
