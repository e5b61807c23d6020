/*
 * Lists the model's StammdatenApp settings in a grid inside a modal dialog owned by the main
 * window, and lets the user add, remove and pick an entry. The constructor wires the grid's
 * activation and selection events, and each selection change saves the rows that lost the
 * selection through SaveAktEinstellungen. Picking a row copies it into
 * AktStammdatenAppEinstellungen and sets DialogResult to true. Cancel saves the selected row,
 * clears the current settings object and closes without a result.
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
    /// Interaction logic for DlgStammdatenAppEinstellungenEdit.xaml
    /// </summary>
    public partial class DlgStammdatenAppEinstellungenEdit : MyRadWindowBase
    {
		private ModelLohnEinstellungenBenutzereinstellungenStammdatenApp _model { get; set; }

		public DlgStammdatenAppEinstellungenEdit(ModelLohnEinstellungenBenutzereinstellungenStammdatenApp model)
        {
			Owner = Application.Current.MainWindow;
			InitializeComponent();

			_model = model;

			DataContext = _model;
			GridStammdatenAppEinstellungen.ItemsSource = _model.TableStammdatenAppEinstellungen;
			GridStammdatenAppEinstellungen.RowActivated += GridAuswahl_RowActivated;
			// Selection changes are hooked here, so saving a row when it is deselected is part of
			// the constructor's setup.
			GridStammdatenAppEinstellungen.SelectionChanged += GridStammdatenAppEinstellungen_SelectionChanged;
			Loaded += DlgStammdatenAppEinstellungenEdit_Loaded;
		}

		public override void CheckButtons()
		{
			base.CheckButtons();
			// The model's CheckButtons runs on every check, after the base class and before the
			// select button is set.
			_model.CheckButtons();
			BtnAuswaehlen.IsEnabled = GridStammdatenAppEinstellungen.SelectedItem != null;
		}

		private void DlgStammdatenAppEinstellungenEdit_Loaded(object sender, RoutedEventArgs e)
		{
			// Once the dialog has loaded, it asks the owning page to refresh with the
			// RefreshChildPage action.
			_model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		private void OnClickNewEinstellung(object sender, RoutedEventArgs e)
		{
			// Selecting the new entry raises SelectionChanged, which saves the row that was
			// selected before it; CheckButtons then updates the select button.
			GridStammdatenAppEinstellungen.SelectedItem = _model.NewEinstellungen();
			CheckButtons();
		}

		private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
		{
			// The row is saved before it is copied, so AktStammdatenAppEinstellungen receives the
			// row with its edits already stored.
			_model.SaveAktEinstellungen(e?.Row?.Item as DataBridalorBenutzereinstellungenStammdatenApp);

			_model.AktStammdatenAppEinstellungen.CopyFrom(e?.Row?.Item as DataBridalorBenutzereinstellungenStammdatenApp);
			DialogResult = true;
			Close();
		}

		private void OnClickRemoveEinstellung(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// Every item this event reports as added is removed from the model, and then the
			// buttons are rechecked.
			foreach (DataBridalorBenutzereinstellungenStammdatenApp data in e.AddedItems)
			{
				_model.Remove(data);
			}
			CheckButtons();
		}

		private void GridStammdatenAppEinstellungen_SelectionChanged(object sender, global::Telerik.Windows.Controls.SelectionChangeEventArgs e)
		{
			foreach (DataBridalorBenutzereinstellungenStammdatenApp data in e.RemovedItems)
			{
				// These are the rows that have just lost the selection, and each is saved before
				// the next row is edited.
				_model.SaveAktEinstellungen(data);
			}
			CheckButtons();
		}

		private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
		{
			_model.SaveAktEinstellungen(GridStammdatenAppEinstellungen.SelectedItem as DataBridalorBenutzereinstellungenStammdatenApp);
			_model.AktStammdatenAppEinstellungen.CopyFrom(GridStammdatenAppEinstellungen.SelectedItem as DataBridalorBenutzereinstellungenStammdatenApp);
			DialogResult = true;
			Close();
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			_model.SaveAktEinstellungen(GridStammdatenAppEinstellungen.SelectedItem as DataBridalorBenutzereinstellungenStammdatenApp);
			// Clear works on the existing object instead of replacing the reference, unlike the
			// cancel path of the month-calendar dialog.
			_model.AktStammdatenAppEinstellungen.Clear();
			Close();
		}
	}
}
