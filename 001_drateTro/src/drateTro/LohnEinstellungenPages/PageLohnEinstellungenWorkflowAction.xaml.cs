/*
 * Hosts the page for editing workflow actions: a grid lists the model's TableWorkflowAction rows,
 * and the fields for the selected row are edited through combo boxes and label dialogs. When the
 * grid selection changes, the row being left is saved before the new row is selected, which keeps
 * edits to one row from being lost when the user moves on. Buttons whose Tag names a label
 * property open an edit dialog on that property of the selected row. Refresh and page-exit calls
 * from the framework go straight to the model.
 */
using drateTro.Global;
using drateTro.LohnEinstellungenModel.Workflow;
using drateTro.GlobalPages;
using privoRo.Global;
using privoRo.Lohn.Workflow;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenPages;

public partial class PageLohnEinstellungenWorkflowAction : MyPageEinstellungen
{
	/// <summary>
	/// Made in the constructor; grid events, buttons and the framework callbacks all work through
	/// this one instance.
	/// </summary>
	private readonly ModelLohnEinstellungenWorkflowAction _model;

	public PageLohnEinstellungenWorkflowAction()
	{
		_model = new ModelLohnEinstellungenWorkflowAction();

		InitializeComponent();

		_model.Parent = this;

		DataContext = _model;

		GridWorkflowAction.ItemsSource = _model.TableWorkflowAction;

		// Task types are sorted by BezeichnungGlobal and copied into a new list when the page is
		// built, so changes to TableAufgabeArt made later do not reach this combo.
		CbAufgabeArt.ItemsSource = DataBridalorWorkflowStammAction.TableAufgabeArt.OrderBy(a => a.BezeichnungGlobal).ToList();
		// All four group-type combos share the unsorted TableGruppeArt collection itself rather
		// than a copy.
		CbArtGruppe1.ItemsSource = DataBridalorWorkflowStammAction.TableGruppeArt;
		CbArtGruppe2.ItemsSource = DataBridalorWorkflowStammAction.TableGruppeArt;
		CbArtGruppe3.ItemsSource = DataBridalorWorkflowStammAction.TableGruppeArt;
		CbArtGruppe4.ItemsSource = DataBridalorWorkflowStammAction.TableGruppeArt;

	}

	/// <summary>
	/// Saves every deselected row first and only then selects the new one, so the row that was left
	/// is written before the model switches to the next row.
	/// </summary>
	private void GridWorkflowAction_SelectionChanged(object sender, SelectionChangeEventArgs e)
	{
		foreach (DataBridalorWorkflowStammAction removedRow in e.RemovedItems)
		{
			_model.SaveWorkflowAction(removedRow);
		}

		foreach (DataBridalorWorkflowStammAction addRow in e.AddedItems)
		{
			_model.SelectWorkflowAction(addRow);
		}
	}

	private void OnClickNewWorkflowAction(object sender, RoutedEventArgs e)
	{
		_model.NewWorkflowAction();
	}

	/// <summary>
	/// Each item in AddedItems is passed to LoescheWorkflowAction; if the list is empty, nothing is
	/// deleted.
	/// </summary>
	private void OnClickRemoveWorkflowAction(object sender, SelectionChangedEventArgs e)
	{
		foreach (DataBridalorWorkflowStammAction dataBridalorDatev in e.AddedItems)
		{
			_model.LoescheWorkflowAction(dataBridalorDatev);
		}
	}
	/// <summary>
	/// The clicked button's Tag picks which label property of the selected row gets edited, for
	/// example Tag "Block2Gruppe1Beschriftung" opens Block2Gruppe1Beschriftung.
	/// </summary>
	private void OnBeschriftungClick(object sender, RoutedEventArgs e)
	{
		var button = sender as RadButton;

		// The handler quietly does nothing when the sender is not a RadButton, the Tag is not a
		// string, or no row is selected.
		if (button == null) return;

		string param = (button.Tag as string);

		if (param == null) return;

		DataBridalorWorkflowStammAction dataBridalorWorkflowAction = GridWorkflowAction.SelectedItem as DataBridalorWorkflowStammAction;

		if (dataBridalorWorkflowAction == null) return;

		// The nine checks are separate ifs that compare against distinct strings, so at most one
		// dialog opens; a Tag that matches none of them opens nothing.
		if (param == "Block1Beschriftung")
		{
			// The dialog gets the row's current label value and is shown modally, so the handler
			// waits until it closes.
			var dlg = new DlgEditWorkflowActionNachricht(dataBridalorWorkflowAction.Block1Beschriftung);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Beschriftung");
			dlg.ShowDialog();
		}

		if (param == "Block1MitarbeiterBeschriftung")
		{
			var dlg = new DlgEditWorkflowActionNachricht(dataBridalorWorkflowAction.Block1MitarbeiterBeschriftung);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Beschriftung");
			dlg.ShowDialog();
		}

		if (param == "Block1Gruppe1Beschriftung")
		{
			var dlg = new DlgEditWorkflowActionNachricht(dataBridalorWorkflowAction.Block1Gruppe1Beschriftung);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Beschriftung");
			dlg.ShowDialog();
		}

		if (param == "Block1Gruppe2Beschriftung")
		{
			var dlg = new DlgEditWorkflowActionNachricht(dataBridalorWorkflowAction.Block1Gruppe2Beschriftung);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Beschriftung");
			dlg.ShowDialog();
		}

		if (param == "Block2Beschriftung")
		{
			var dlg = new DlgEditWorkflowActionNachricht(dataBridalorWorkflowAction.Block2Beschriftung);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Beschriftung");
			dlg.ShowDialog();
		}

		if (param == "Block2MitarbeiterBeschriftung")
		{
			var dlg = new DlgEditWorkflowActionNachricht(dataBridalorWorkflowAction.Block2MitarbeiterBeschriftung);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Beschriftung");
			dlg.ShowDialog();
		}

		if (param == "Block2Gruppe1Beschriftung")
		{
			var dlg = new DlgEditWorkflowActionNachricht(dataBridalorWorkflowAction.Block2Gruppe1Beschriftung);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Beschriftung");
			dlg.ShowDialog();
		}

		if (param == "Block2Gruppe2Beschriftung")
		{
			var dlg = new DlgEditWorkflowActionNachricht(dataBridalorWorkflowAction.Block2Gruppe2Beschriftung);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Beschriftung");
			dlg.ShowDialog();
		}

		if (param == "EskalationGruppeBeschriftung")
		{
			var dlg = new DlgEditWorkflowActionNachricht(dataBridalorWorkflowAction.EskalationGruppeBeschriftung);
			dlg.Header = MyGlobal.GetTranslation("GlobalHeader-Beschriftung");
			dlg.ShowDialog();
		}

	}

	/// <summary>
	/// These pass the refresh action and the page exit on to the model without adding any handling
	/// of their own.
	/// </summary>
	public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
	{
		_model.BeginRefresh(action);
	}

	public override void EndRefresh(MyPageBackgroundWorker.eAction action)
	{
		_model.EndRefresh(action);
	}

	public override void OnPageExit()
	{
		_model.OnPageExit();
	}
}
