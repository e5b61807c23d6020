/*
 * A WPF dialog for editing the employee master-data maintenance workflow. The constructor builds a
 * fresh workflow record that carries only the category, number and client number of the passed
 * workflow. On Loaded, the record and the group and action lists are fetched through WebApiLohn.
 * On Save, the record is sent back as an insert or an update and the dialog closes. The button
 * handlers open a modal message editor on one of the record's hint texts.
 */
using drateTro.Global;
using drateTro.LohnEinstellungenPages.Workflow;
using drateTro.WebApi;
using norbeVo.Workflows;
using norbeVo.Workflows.Templates;
using privoRo.Lohn;
using privoRo.Lohn.Funktionsmatrix;
using privoRo.Lohn.Workflow;
using System;
using System.Windows;

namespace drateTro.LohnEinstellungenPages
{
	public partial class DlgEditWorkflowStammdatenpflegeMitarbeiter : EditWorkflowBaseView
	{
		/// <summary>
		/// The record this dialog edits and saves; it is created in the constructor, filled on
		/// Loaded and sent on Save.
		/// </summary>
		public DataWorkflowStammdatenpflegeMitarbeiter AktWorkflow { get; set; }

		public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe> TableGruppen { get; set; }

		public Telerik.Windows.Data.RadObservableCollection<DataBridalorWorkflowStammAction> TableStammAction { get; set; }

		public Telerik.Windows.Data.RadObservableCollection<DataWorkflowAction> TableAction { get; set; }

		/// <summary>
		/// Backing field for TableUploadFlags, so that its setter can go through the base's
		/// SetProperty.
		/// </summary>
		Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataCombobox<DataWorkflowStammdatenpflegeMitarbeiter.eUpload>> _tableUploadFlags;

		public Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataCombobox<DataWorkflowStammdatenpflegeMitarbeiter.eUpload>> TableUploadFlags
		{
			get { return _tableUploadFlags; }
			set { SetProperty(ref _tableUploadFlags, value); }
		}

		/// <summary>
		/// The collections are created before InitializeComponent so that they already exist when
		/// XAML elements are built. CbGruppe1 can only be wired after InitializeComponent has
		/// created it.
		/// </summary>
		public DlgEditWorkflowStammdatenpflegeMitarbeiter(DataWorkflow workflow, bool isReadWrite) : base(workflow, isReadWrite)
		{
			AktWorkflow = new DataWorkflowStammdatenpflegeMitarbeiter();
			AktWorkflow.Category = eWorkflowCategory.StammdatenpflegeMitarbeiter;
			AktWorkflow.WorkflowLfdNr = workflow.WorkflowLfdNr;
			AktWorkflow.FkMandantLfdNr = workflow.FkMandantLfdNr;

			IsReadWrite = isReadWrite;

			TableGruppen = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorFunktionsmatrixGruppe>();
			TableStammAction = new Telerik.Windows.Data.RadObservableCollection<DataBridalorWorkflowStammAction>();
			TableAction = new Telerik.Windows.Data.RadObservableCollection<DataWorkflowAction>();
			TableUploadFlags = new Telerik.Windows.Data.RadObservableCollection<privoRo.Global.DataCombobox<DataWorkflowStammdatenpflegeMitarbeiter.eUpload>>(DataWorkflowStammdatenpflegeMitarbeiter.TableUpload);

			InitializeComponent();

			CbGruppe1.ItemsSource = TableGruppen;

			DataContext = this;

			// Loading and saving are attached as event handlers, so the server is contacted only
			// once the dialog is shown or the base raises Save.
			Loaded += DlgEditWorkflowProbezeit_Loaded;
			Save += OnSpeichernClick;
		}

		/// <summary>
		/// The select request is sent even for a new record, because the group and action lists are
		/// needed in both cases. Example: WorkflowLfdNr 0 keeps the constructor's defaults, while 7
		/// overwrites them with the stored workflow.
		/// </summary>
		private void DlgEditWorkflowProbezeit_Loaded(object sender, RoutedEventArgs e)
		{
			LohnRequest request = new LohnRequest();
			request.Workflow = AktWorkflow;

			LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowStamm, request);

			if (AktWorkflow.WorkflowLfdNr > 0)
			{
				AktWorkflow.CopyFrom(result?.WorkflowStammdatenpflegeMitarbeiter);
			}

			// Replace keeps the same collection instances, so the combo box and bindings that
			// already hold them stay attached.
			TableGruppen.Replace(result?.LohnBridalorFunktionsmatrixGruppe);
			TableStammAction.Replace(result?.BridalorWorkflowStammAction);
			WorkflowStammLoaded(result);
		}

		/// <summary>
		/// Closes without sending anything, so edits made in the dialog are not stored.
		/// </summary>
		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void OnSpeichernClick(object sender, RoutedEventArgs e)
		{
			// A number of 0 marks a record not yet stored. For example, 0 gives
			// InsertWorkflowStamm and 12 gives UpdateWorkflowStamm.
			LohnRequestXamarin.eCommand command = ((AktWorkflow.WorkflowLfdNr == 0) ? LohnRequestXamarin.eCommand.InsertWorkflowStamm : LohnRequestXamarin.eCommand.UpdateWorkflowStamm);

			LohnRequest request = new LohnRequest();
			request.WorkflowStammdatenpflegeMitarbeiter = AktWorkflow;

			WebApiLohn.Execute(command, request);

			// The dialog closes right after the request and does not look at the result of the
			// call.
			Close();
		}

		private void auswahlBankverbindung_Click(object sender, RoutedEventArgs e)
		{
			// Each of these handlers opens the same modal message dialog with a translated header;
			// only the hint text passed from AktWorkflow differs.
			DlgEditWorkflowActionNachricht dlg = new DlgEditWorkflowActionNachricht(AktWorkflow.HinweistextBankverbindung);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Nachricht");
			dlg.ShowDialog();
		}

		private void auswahlAdresse_Click(object sender, RoutedEventArgs e)
		{
			DlgEditWorkflowActionNachricht dlg = new DlgEditWorkflowActionNachricht(AktWorkflow.HinweistextAdresse);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Nachricht");
			dlg.ShowDialog();
		}

		private void auswahlKrankenkasse_Click(object sender, RoutedEventArgs e)
		{
			DlgEditWorkflowActionNachricht dlg = new DlgEditWorkflowActionNachricht(AktWorkflow.HinweistextKrankenversicherung);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Nachricht");
			dlg.ShowDialog();
		}

		private void auswahlElterneigenschaft_Click(object sender, RoutedEventArgs e)
		{
			DlgEditWorkflowActionNachricht dlg = new DlgEditWorkflowActionNachricht(AktWorkflow.HinweistextElterneigenschaft);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Nachricht");
			dlg.ShowDialog();
		}

		private void auswahlKinder_Click(object sender, RoutedEventArgs e)
		{
			DlgEditWorkflowActionNachricht dlg = new DlgEditWorkflowActionNachricht(AktWorkflow.HinweistextKinder);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Nachricht");
			dlg.ShowDialog();
		}

  private void auswahlIndividuelleFelder_Click(object sender, RoutedEventArgs e)
  {
	DlgEditWorkflowActionNachricht dlg = new DlgEditWorkflowActionNachricht(AktWorkflow.HinweistextIndividuelleFelder);
	dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Nachricht");
	dlg.ShowDialog();
  }
	}
}
