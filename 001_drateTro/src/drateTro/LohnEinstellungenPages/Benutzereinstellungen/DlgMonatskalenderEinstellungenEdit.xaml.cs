/*
 * Shows the model's month-calendar settings in a grid inside a modal dialog owned by the main
 * window, where the user can add, remove and pick an entry. A row's edits go back to the model
 * through SaveAktEinstellungen when it loses the selection, and again just before the dialog
 * closes. Picking a row, by activation or with the select button, copies it into
 * AktMonatskalenderEinstellungen and sets DialogResult to true.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Benutzereinstellungen;
using privoRo.Lohn.Benutzereinstellungen;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Benutzereinstellungen
{
    /// <summary>
    /// Interaction logic for DlgMonatskalenderEinstellungenEdit.xaml
    /// </summary>
    public partial class DlgMonatskalenderEinstellungenEdit : MyRadWindowBase
    {
		private ModelLohnEinstellungenBenutzereinstellungenMonatskalender _model { get; set; }

		public DlgMonatskalenderEinstellungenEdit(ModelLohnEinstellungenBenutzereinstellungenMonatskalender model)
        {
			Owner = Application.Current.MainWindow;
			InitializeComponent();

			_model = model;

			DataContext = _model;
			// The grid is given the model's table object itself, not a copy of it.
			GridMonatskalenderEinstellungen.ItemsSource = _model.TableMonatskalenderEinstellungen;
			GridMonatskalenderEinstellungen.RowActivated += GridAuswahl_RowActivated;
			Loaded += DlgMonatskalenderEinstellungenEdit_Loaded;
		}

		private void DlgMonatskalenderEinstellungenEdit_Loaded(object sender, RoutedEventArgs e)
		{
			// Once the dialog has loaded, it asks the owning page to refresh with the
			// RefreshChildPage action.
			_model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		private void OnClickNewEinstellung(object sender, RoutedEventArgs e)
		{
			// The entry returned by the model becomes the grid's selection, and CheckButtons then
			// sets the select button from that selection.
			GridMonatskalenderEinstellungen.SelectedItem = _model.NewEinstellungen();
			CheckButtons();
		}

		private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
		{
			// The row is saved before it is copied, so AktMonatskalenderEinstellungen receives the
			// row with its pending edits already stored.
			_model.SaveAktEinstellungen(e?.Row?.Item as DataBridalorBenutzereinstellungenMonatskalender);

			_model.AktMonatskalenderEinstellungen.CopyFrom(e?.Row?.Item as DataBridalorBenutzereinstellungenMonatskalender);
			DialogResult = true;
			Close();
		}

		private void OnClickRemoveEinstellung(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// Every item this event reports as added is removed from the model, and then the
			// buttons are rechecked.
			foreach (DataBridalorBenutzereinstellungenMonatskalender data in e.AddedItems)
			{
				_model.Remove(data);
			}
			CheckButtons();
		}

		private void GridMonatskalenderEinstellungen_SelectionChanged(object sender, global::Telerik.Windows.Controls.SelectionChangeEventArgs e)
		{
			// RemovedItems holds the rows that have just lost the selection, so saving them here
			// keeps their edits when the user moves to another row.
			foreach (DataBridalorBenutzereinstellungenMonatskalender data in e.RemovedItems)
			{
				_model.SaveAktEinstellungen(data);
			}
			CheckButtons();
		}

		public override void CheckButtons()
		{
			base.CheckButtons();
			// The select button can be used only while a row is selected.
			BtnAuswaehlen.IsEnabled = GridMonatskalenderEinstellungen.SelectedItem != null;
		}

		private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
		{
			_model.SaveAktEinstellungen(GridMonatskalenderEinstellungen.SelectedItem as DataBridalorBenutzereinstellungenMonatskalender);
			_model.AktMonatskalenderEinstellungen.CopyFrom(GridMonatskalenderEinstellungen.SelectedItem as DataBridalorBenutzereinstellungenMonatskalender);
			DialogResult = true;
			Close();
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			// Cancel still saves edits to the selected row, but it sets blank current settings and
			// leaves DialogResult unset.
			_model.SaveAktEinstellungen(GridMonatskalenderEinstellungen.SelectedItem as DataBridalorBenutzereinstellungenMonatskalender);
			// Assigning a new object replaces the reference instead of emptying the old object, so
			// anything still holding the old object keeps its values.
			_model.AktMonatskalenderEinstellungen = new DataBridalorBenutzereinstellungenMonatskalender();
			Close();
		}
	}
}
