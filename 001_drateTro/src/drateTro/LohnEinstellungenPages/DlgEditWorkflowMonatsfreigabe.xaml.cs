/*
 * Edits the monthly-release ("Monatsfreigabe") workflow of one client in a dialog. The constructor
 * builds a fresh AktWorkflow that carries only the identity of the passed workflow. It binds the
 * combo boxes to static option tables and to the shared TableGruppen collection. On Loaded, one
 * SelectWorkflowStamm web call fills the workflow and the lookup collections. Changes to
 * ArtMonatsfreigabeMitarbeiter re-run CheckButtons to show or hide the scheduling fields. Saving
 * sends the whole AktWorkflow in one request and closes the dialog.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.LohnEinstellungenPages.Workflow;
using drateTro.WebApi;
using drateTro.TelerikExtensions;
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;

namespace drateTro.LohnEinstellungenPages
{
    public partial class DlgEditWorkflowMonatsfreigabe : EditWorkflowBaseView
    {
        /// <summary>
        /// Working copy bound as DataContext: it starts with only category, number and client set,
        /// and gets the stored values on Loaded.
        /// </summary>
        public DataWorkflowMonatsfreigabe AktWorkflow { get; set; }
        public RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }
        public RadObservableCollection<DataCombobox<int>> TableGruppenkategorien { get; set; }
        public RadObservableCollection<DataBridalorWorkflowStammAction> TableStammAction { get; set; }
        public RadObservableCollection<DataWorkflowAction> TableAction { get; set; }

        /// <summary>
        /// Keeps only WorkflowLfdNr and FkMandantLfdNr from the passed workflow; every other field
        /// comes from the server on Loaded.
        /// </summary>
        public DlgEditWorkflowMonatsfreigabe(norbeVo.Workflows.Templates.DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
        {
            AktWorkflow = new DataWorkflowMonatsfreigabe();
            AktWorkflow.Category = norbeVo.Workflows.eWorkflowCategory.Monatsfreigabe;
            AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
            AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;
            this.IsReadWrite = isReadWrite;

            // The collections are created before InitializeComponent so that bindings to these
            // properties find instances; the code later refills them in place and never replaces
            // them.
            TableGruppen = new RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
            TableGruppenkategorien = new RadObservableCollection<DataCombobox<int>>();
            TableStammAction = new RadObservableCollection<DataBridalorWorkflowStammAction>();
            TableAction = new RadObservableCollection<DataWorkflowAction>();
            InitializeComponent();
            DataContext = this;

            CbArtMonatsfreigabe.ItemsSource = DataWorkflowMonatsfreigabe.TableArtMonatsfreigabe;
            CbArtMonatsfreigabeAbruf2.ItemsSource = DataWorkflowMonatsfreigabe.TableArtMonatsfreigabe;
            CbArtBenachrichtigung.ItemsSource = DataWorkflowMonatsfreigabe.TableArtBenachrichtigung;
            CbArtBenachrichtigungAbruf2.ItemsSource = DataWorkflowMonatsfreigabe.TableArtBenachrichtigung;
            CbFreigabeProbeabrechnungMandant.ItemsSource = DataWorkflowMonatsfreigabe.TableFreigabeProbeabrechnungMandant;

            // All eight group combos share the single TableGruppen instance, so the Replace in the
            // Loaded handler fills every one of them at once.
            CbGruppe3.ItemsSource = TableGruppen;
            CbGruppe4.ItemsSource = TableGruppen;
            CbPersonalabteilungGruppe1.ItemsSource = TableGruppen;
            CbPersonalabteilungGruppe2.ItemsSource = TableGruppen;
            CbProbeabrechnungTeam.ItemsSource = TableGruppen;

            CbFreigabeProbeabrechnungGruppe1.ItemsSource = TableGruppen;
            CbFreigabeProbeabrechnungGruppe2.ItemsSource = TableGruppen;
            CbFreigabeProbeabrechnungGruppe3.ItemsSource = TableGruppen;

            // The subscription on this AktWorkflow instance stays valid because Loaded copies into
            // it with CopyFrom rather than assigning a new object.
            AktWorkflow.PropertyChanged += AktWorkflow_PropertyChanged;
            Loaded += DlgEditWorkflowMonatsfreigabe_Loaded;

            // Save is raised by the base view; saving runs through OnSpeichernClick.
            Save += OnSpeichernClick;
        }

        /// <summary>
        /// Sets the visibility of the employee release days and time fields from
        /// ArtMonatsfreigabeMitarbeiter.
        /// </summary>
        public override void CheckButtons()
        {
            base.CheckButtons();

            // Showing all four fields first means a change from a hiding mode to a default mode
            // brings them back; without this reset, collapsed fields would stay hidden.
            labelTageMonatsfreigabeMitarbeiter.Visibility = Visibility.Visible;
            textTageMonatsfreigabeMitarbeiter.Visibility = Visibility.Visible;
            labelUhrzeitMonatsfreigabeMitarbeiter.Visibility = Visibility.Visible;
            textUhrzeitMonatsfreigabeMitarbeiter.Visibility = Visibility.Visible;

            switch (AktWorkflow.ArtMonatsfreigabeMitarbeiter)
            {
                default:
                    break;
                // Manuell and DirektNachDemUpload hide both days and time. AmTagDesUploads hides
                // only days and keeps the time. Any other value keeps all four fields visible.
                case DataWorkflowMonatsfreigabe.eArtMonatsfreigabeMitarbeiter.Manuell :
                    labelTageMonatsfreigabeMitarbeiter.Visibility = Visibility.Collapsed;
                    textTageMonatsfreigabeMitarbeiter.Visibility = Visibility.Collapsed;
                    labelUhrzeitMonatsfreigabeMitarbeiter.Visibility = Visibility.Collapsed;
                    textUhrzeitMonatsfreigabeMitarbeiter.Visibility = Visibility.Collapsed;
                    break;
                case DataWorkflowMonatsfreigabe.eArtMonatsfreigabeMitarbeiter.DirektNachDemUpload :
                    labelTageMonatsfreigabeMitarbeiter.Visibility = Visibility.Collapsed;
                    textTageMonatsfreigabeMitarbeiter.Visibility = Visibility.Collapsed;
                    labelUhrzeitMonatsfreigabeMitarbeiter.Visibility = Visibility.Collapsed;
                    textUhrzeitMonatsfreigabeMitarbeiter.Visibility = Visibility.Collapsed;
                    break;
                case DataWorkflowMonatsfreigabe.eArtMonatsfreigabeMitarbeiter.AmTagDesUploads :
                    labelTageMonatsfreigabeMitarbeiter.Visibility = Visibility.Collapsed;
                    textTageMonatsfreigabeMitarbeiter.Visibility = Visibility.Collapsed;
                    break;
            }
        }

        private void AktWorkflow_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Compares against a literal name, so renaming the property would silently stop the
            // visibility refresh.
            if (e.PropertyName == "ArtMonatsfreigabeMitarbeiter")
            {
                CheckButtons();
            }
        }

        /// <summary>
        /// Loads the stored workflow and all lookup lists with one server call when the dialog is
        /// shown.
        /// </summary>
        private void DlgEditWorkflowMonatsfreigabe_Loaded(object sender, RoutedEventArgs e)
        {
            var request = new LohnRequest();
            request.Workflow = AktWorkflow;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);
            // A new workflow (WorkflowLfdNr 0) keeps its blank defaults and uses the result only
            // for lookup lists.
            if (AktWorkflow.WorkflowLfdNr > 0)
                AktWorkflow.CopyFrom(result?.WorkflowMonatsfreigabe);

            TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
            TableGruppenkategorien.Replace(result?.Mitarbeitergruppenkategorie);
            TableStammAction.Replace(result?.BridalorWorkflowStammAction);
            // Runs after CopyFrom so that the field visibility matches the loaded
            // ArtMonatsfreigabeMitarbeiter value.
            CheckButtons();

            WorkflowStammLoaded(result);
        }

        private void OnClickAddAction(object sender, RoutedEventArgs e)
        {
            var workflowAction = new DataWorkflowAction();
            workflowAction.WorkflowActionGuid = Guid.NewGuid();

            // The last boolean puts the action dialog in read-only mode when this dialog is not
            // read-write.
            DlgEditWorkflowAction dlg = new DlgEditWorkflowAction(workflowAction, TableGruppen, TableGruppenkategorien, TableStammAction, Header as string, null, null, null, null, null, !IsReadWrite, null);
            dlg.AktWorkflowAction.CopyFrom(workflowAction);
            dlg.ShowDialog();
            // Only a confirmed dialog adds the new action; a cancelled dialog discards it.
            if (dlg.IsOk)
            {
                TableAction.Add(workflowAction);
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnSpeichernClick(object sender, RoutedEventArgs e)
        {
            // WorkflowLfdNr 0 marks a workflow not yet stored, and it selects the first of two
            // command codes; a stored workflow selects the second.
            int command = AktWorkflow.WorkflowLfdNr == 0 ? 599 : 601;

            var request = new LohnRequest();
            request.WorkflowMonatsfreigabe = AktWorkflow;

            WebApiLohn.Execute((LohnRequestXamarin.eCommand) command, request);

            // Closes right after the call, without checking the call's result.
            Close();
        }
    }
}
