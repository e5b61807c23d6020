/*
 * Edits a single A1 entry through a model that the caller passes in and that this window shares.
 * The constructor binds the window and its grids and country combo to the model's tables, and
 * hooks row activation and Loaded. Every change to dates, country or checkboxes calls
 * CheckButtons, so the model re-evaluates which actions are allowed. Loaded fills the country list
 * of the destinations grid and reloads details only for an entry that already has a number.
 * Zeitraum and Stornieren close the window only when the model returns true, while Versenden and
 * Speichern always close it.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnMitarbeiterportalModel;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using static privoRo.Lohn.Solratia.DataSolratiaA1ClientEntsendung;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnMitarbeiterportalPages
{
public partial class DlgA1BescheinigungEdit : MyRadWindowBase
{
	public DlgA1BescheinigungEdit(ModelMitarbeiterportalA1BescheinigungEdit model)
	{
		// The same model goes to the typed property used by the handlers here and to the inherited
		// background-model field.
		_model = model;
		_backgroundModel = model;
		this.InitializeComponent();

		// Gives the model a reference back to this window; it is set after InitializeComponent, so
		// the named controls already exist.
		_model.ParentPage = this;

		this.DataContext = _model;
		this.CbReiseland.ItemsSource = model.TableLaender;
		this.GridDokumente.ItemsSource = model.TableDokumente;
		this.GridReiseziele.ItemsSource = model.TableReiseziele;
		this.GridReiseziele.RowActivated += this.GridReiseziele_RowActivated;
		this.GridProtokoll.ItemsSource = model.TableProtokoll;

		this.MyResize(1600d, 1000d);
		this.Loaded += this.DlgA1BescheinigungEdit_Loaded;
	}

	private void DlgA1BescheinigungEdit_Loaded(object sender, RoutedEventArgs e)
	{
		// Relies on the third column being a combo-box column; any other column type makes the
		// cast null, and its country list is then left unset.
		GridViewComboBoxColumn column = this.GridReiseziele.Columns[2] as GridViewComboBoxColumn;

		if (column != null)
		{
			column.ItemsSource = this._model.TableLaender;
		}
		// A number of 0 or less skips the detail refresh, so a new entry keeps only what the model
		// already holds.
		if (_model.AktBescheinigung.SolratiaA1EntsendungLfdNr > 0)
		{
			RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
		}
	}

	private void GridDokumente_SelectionChanged(object sender, SelectionChangeEventArgs e)
	{
		// Each added item is cast to DataDmsDocumentLohn, and a non-document item would throw
		// InvalidCastException; with several added rows SelectDocument runs once per row in order.
		foreach (DataDmsDocumentLohn item in (System.Collections.ObjectModel.ReadOnlyCollection<object>)e.AddedItems)
		{
			_model.SelectDocument(item);
		}
	}

	private void EdtDatumVon_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		_model.CheckButtons();
	}

	private void EdtDatumBis_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		_model.CheckButtons();
	}

	private void CbReiseland_SelectionChanged(object sender, SelectionChangedEventArgs e)
	{
		_model.CheckButtons();
	}

	private void CbBeschaeftigungsstelle_Click(object sender, RoutedEventArgs e)
	{
		_model.CheckButtons();
	}

	private void CbMonatsfrist_Click(object sender, RoutedEventArgs e)
	{
		_model.CheckButtons();
	}

	private void GridReiseziele_RowActivated(object sender, RowEventArgs e)
	{
		// A row that is not a RadRowItem, or that holds something other than a DataReiseziel,
		// yields null and is ignored.
		DataReiseziel rt = (e.Row as RadRowItem)?.Item as DataReiseziel;
		if (rt != null)
		{
			_model.EditReiseziel(rt);
		}
	}

	private void OnClickNewReiseziel(object sender, RoutedEventArgs e)
	{
		_model.NewReiseziel();
	}

	private void OnClickRemoveReiseziel(object sender, SelectionChangedEventArgs e)
	{
		// Every newly added selection item is passed to LoescheReiseziel one at a time.
		foreach (DataReiseziel item in e.AddedItems)
		{
			_model.LoescheReiseziel(item);
		}
	}

	private void OnZeitraumClick(object sender, RoutedEventArgs e)
	{
		// If Zeitraum returns false the dialog stays open, so the user can correct the entry or
		// cancel.
		if (_model.Zeitraum())
		{
			base.Close();
		}
	}

	private void OnStornierenClick(object sender, RoutedEventArgs e)
	{
		if (_model.Stornieren())
		{
			base.Close();
		}
	}

	private void OnVersendenClick(object sender, RoutedEventArgs e)
	{
		// The window closes after Versenden whatever that call did, because its result is not
		// checked.
		_model.Versenden();
		base.Close();
	}

	private void OnAbbrechenClick(object sender, RoutedEventArgs e)
	{
		base.Close();
	}

	private void OnSpeichernClick(object sender, RoutedEventArgs e)
	{
		_model.Speichern();
		base.Close();
	}

	public ModelMitarbeiterportalA1BescheinigungEdit _model { get; set; }
}
}
