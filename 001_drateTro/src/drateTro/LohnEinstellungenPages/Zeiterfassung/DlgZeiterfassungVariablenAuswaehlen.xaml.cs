/*
 * Shows the time-tracking models from the model's TableZeiterfassungModell and copies the chosen
 * one into AktEinstellungen. On load it asks the parent page to refresh its child data. Cancel
 * clears AktEinstellungen instead of leaving it unchanged.
 */
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using privoRo.Lohn.Zeiterfassung;

namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
	public partial class DlgZeiterfassungVariablenAuswaehlen : MyRadWindowBase
	{
		public DlgZeiterfassungVariablenAuswaehlen(ModelLohnEinstellungenZeiterfassungVariablen model)
		{
			// The owner is set before InitializeComponent, unlike the other dialogs.
			Owner = Application.Current.MainWindow;

			InitializeComponent();

			_model = model;

			DataContext = _model;
			GridZeiterfassungVariablen.ItemsSource = _model.TableZeiterfassungModell;
			GridZeiterfassungVariablen.RowActivated += GridAuswahl_RowActivated;

			Loaded += DlgZeiterfassungVariablenAuswaehlen_Loaded;
		}

		#region Events

		private void DlgZeiterfassungVariablenAuswaehlen_Loaded(object sender, RoutedEventArgs e)
		{
			// This reaches the page through _model.Parent.ParentPage, so the model must have a
			// parent with a page.
			_model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
		}

		private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
		{
			_model.AktEinstellungen.CopyFrom(e.Row?.Item as DataZeiterfassungStammModell);

			Close();
		}

		public override void CheckButtons()
		{
			base.CheckButtons();
			// Keeps the select button tied to whether the grid has a selection whenever the base
			// class checks buttons.
			BtnAuswaehlen.IsEnabled = GridZeiterfassungVariablen.SelectedItem != null;
		}

		private void GridZeiterfassungVariablen_SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
		}
		private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
		{
			_model.AktEinstellungen.CopyFrom(GridZeiterfassungVariablen.SelectedItem as DataZeiterfassungStammModell);

			Close();
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			// Cancelling empties the current settings rather than keeping what they held before.
			_model.AktEinstellungen.Clear();

			Close();
		}

		#endregion

		private ModelLohnEinstellungenZeiterfassungVariablen _model { get; set; }
	}
}
