/*
 * Edits an A1 certificate posting as a thin view over ModelPersonalakteA1BescheinigungEdit. That
 * model is also the DataContext, the background model and, through ParentPage, linked back to this
 * window. The constructor binds the country list and the document, destination and protocol grids.
 * On Loaded, the countries are pushed into the destination grid's combobox column, and an already
 * stored certificate has its details refreshed. Every input change calls CheckButtons so the model
 * can re-evaluate button states. Actions delegate to the model, and Zeitraum and Stornieren close
 * the window only when the model returns true.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using drateTro.TelerikExtensions;
using privoRo;
using privoRo.Lohn;
using privoRo.Lohn.Solratia;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using SelectionChangedEventArgs = System.Windows.Controls.SelectionChangedEventArgs;

namespace drateTro.LohnPersonalaktePages
{
    public partial class DlgPersonalakteA1BescheinigungEdit :GlobalPages.MyRadWindowBase
    {
        public ModelPersonalakteA1BescheinigungEdit _model { get; set; }

        public DlgPersonalakteA1BescheinigungEdit(ModelPersonalakteA1BescheinigungEdit model)
        {
            _model=model;
            // The same instance drives background refreshes, so RefreshData below works on this
            // model.
            _backgroundModel=model;
            InitializeComponent();

			// The model needs this reference back to the window it runs in.
			_model.ParentPage=this;

			DataContext=_model;

			CbReiseland.ItemsSource=model.TableLaender;
			GridDokumente.ItemsSource=model.TableDokumente;
			GridReiseziele.ItemsSource=model.TableReiseziele;
			GridReiseziele.RowActivated+=GridReiseziele_RowActivated;
            GridProtokoll.ItemsSource=model.TableProtokoll;

			this.MyResize(1600, 1000);

			this.Loaded+=DlgPersonalakteA1BescheinigungEdit_Loaded;
		}

        private void DlgPersonalakteA1BescheinigungEdit_Loaded(object? sender, RoutedEventArgs e)
        {
            // combobox column in reiseziele
            GridViewComboBoxColumn? column = GridReiseziele.Columns[2] as GridViewComboBoxColumn;
			// This relies on column index 2 being a GridViewComboBoxColumn. Any other column type
			// makes the cast null, and the country list is then not assigned.
			if(column != null)
			{
				column.ItemsSource = _model.TableLaender;
			}

			// Only a certificate that already has a positive number loads its details. A new one
			// with 0 skips the refresh.
			if(_model.AktBescheinigung.SolratiaA1EntsendungLfdNr > 0)
			{
				RefreshData(eAction.RefreshDetails);
			}
		}

		private void GridDokumente_SelectionChanged(object? sender, SelectionChangeEventArgs e)
		{
			// Each newly selected document is handed to the model in the order the grid reports
			// it.
			foreach(DataDmsDocumentLohn x in e.AddedItems)
			{
                _model.SelectDocument(x);
			}
		}

		private void EdtDatumVon_SelectionChanged(object? sender, SelectionChangedEventArgs e)
		{
            // The date pickers, country box and both checkboxes all funnel into CheckButtons, so
            // the model alone decides which actions are allowed.
            _model.CheckButtons();
        }

		private void EdtDatumBis_SelectionChanged(object? sender, SelectionChangedEventArgs e)
		{
			_model.CheckButtons();
		}

		private void CbReiseland_SelectionChanged(object? sender, SelectionChangedEventArgs e)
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

		private void GridReiseziele_RowActivated(object? sender, RowEventArgs e)
		{
			DataSolratiaA1ClientEntsendung.DataReiseziel? tableRow=(e.Row as RadRowItem)?.Item as DataSolratiaA1ClientEntsendung.DataReiseziel;
			// A double-click outside a data row, or on another item type, does nothing.
			if(tableRow == null) return;

			_model.EditReiseziel(tableRow);
		}

		private void OnClickNewReiseziel(object? sender, RoutedEventArgs e)
		{
			_model.NewReiseziel();
		}

		private void OnClickRemoveReiseziel(object? sender, SelectionChangedEventArgs e)
		{
            foreach(DataSolratiaA1ClientEntsendung.DataReiseziel x in e.AddedItems)
			{
				_model.LoescheReiseziel(x);
			}
		}

		private void OnZeitraumClick(object? sender, RoutedEventArgs e)
		{
			// Zeitraum returns false to keep this dialog open, for example when the period step is
			// cancelled.
			if(_model.Zeitraum())
			{
				this.Close();
			}
		}

		private void OnStornierenClick(object? sender, RoutedEventArgs e)
		{
			if(_model.Stornieren())
			{
				this.Close();
			}
		}

		private void OnVersendenClick(object? sender, RoutedEventArgs e)
		{
			// The window closes after Versenden whatever its outcome.
			_model.Versenden();
			this.Close();
		}

		private void OnAbbrechenClick(object? sender, RoutedEventArgs e)
		{
			Close();
		}

		private void OnSpeichernClick(object? sender, RoutedEventArgs e)
		{

			// The window closes after Speichern without checking a result.
			_model.Speichern();
			Close();
		}

	
	}
}
