/*
 * Lets the user pick an NFC token for a terminal-to-employee assignment and writes the choice to
 * the server at once. The constructor copies the given tokens into the grid's own collection, and
 * on load it preselects the token whose number matches the current assignment. Double-clicking a
 * row or pressing the select button hands the token to Save, then closes the dialog. Save updates
 * either the current assignment alone or, in group mode, the matching terminal column of every
 * selected row. Each update is sent as an UpdateZeiterfassungTerminalMatrix request.
 */
using System.Collections.ObjectModel;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using Telerik.Windows.Data;
using drateTro.UserControls;
using privoRo.Lohn.Zeiterfassung;
using drateTro.WebApi;
using privoRo.Lohn;

namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
	public partial class DlgZeiterfassungNfcTokenAuswaehlen : MyRadWindowBase
	{
		/// <summary>
		/// These are rows selected in the calling grid. Save casts every entry to
		/// DataZeiterfassungStammTerminalZeileClient, so the collection may hold only that type or
		/// null.
		/// </summary>
		private ObservableCollection<object> _selectedItems;

		#region Properties

		public RadObservableCollection<DataZeiterfassungStammNfcToken> TableAuswahl { get; set; }
		public DataZeiterfassungStammTerminalMitarbeiterZuordnungClient CurrentItem { get; set; }

		#endregion

		#region Constructor

		public DlgZeiterfassungNfcTokenAuswaehlen(RadObservableCollection<DataZeiterfassungStammNfcToken> liste, DataZeiterfassungStammTerminalMitarbeiterZuordnungClient currentItem, ObservableCollection<object> selectedItems)
		{
			InitializeComponent();

			CurrentItem = currentItem;

			_selectedItems = selectedItems;

			//Tabelle
			TableAuswahl = new RadObservableCollection<DataZeiterfassungStammNfcToken>();

			// avoid pass by reference
			foreach (var item in liste)
			{
				// Only the list is new; the token objects are the same instances the caller holds.
				TableAuswahl.Add(item);
			}

			Owner = Application.Current.MainWindow;
			GridAuswahl.ItemsSource = TableAuswahl;

			//Events
			GridAuswahl.RowActivated += GridAuswahl_RowActivated;

			Loaded += DlgZeiterfassungKonfigurationAuswaehlen_Loaded;
		}

		#endregion

		#region Events

		private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
		{
			// If the row is null, Save returns without changing anything, but the dialog still
			// closes.
			Save(e.Row?.Item as DataZeiterfassungStammNfcToken);

			Close();
		}

		private void DlgZeiterfassungKonfigurationAuswaehlen_Loaded(object sender, RoutedEventArgs e)
		{
			foreach (var item in TableAuswahl)
			{
				// If several tokens share the number, the last match stays selected.
				if (item.ZeiterfassungStammNfcTokenLfdNr == CurrentItem.FkZeiterfassungStammNfcTokenLfdNr)
				{
					GridAuswahl.SelectedItem = item;
				}
			}
		}

		#endregion

		#region Helper

		private void Save(DataZeiterfassungStammNfcToken zeile)
		{
			if (zeile == null)
			{
				return;
			}

			// Group mode starts when the current assignment's employee appears among the selected
			// rows. For example, with current employee 7 and selected rows for employees 3 and 7,
			// the flag becomes true. Rows with employee number 0 or lower never set the flag.
			bool isGroup = false;
			foreach (DataZeiterfassungStammTerminalZeileClient zeileSelected in _selectedItems)
			{
				if (zeileSelected != null && zeileSelected.FkInternetMandantLohnMitarbeiterLfdNr > 0)
				{
					if (CurrentItem.FkInternetMandantLohnMitarbeiterLfdNr == zeileSelected.FkInternetMandantLohnMitarbeiterLfdNr)
					{
						isGroup = true;
					}
				}
			}

			if (isGroup)
			{
				// In group mode every non-null selected row is updated, including rows without an
				// employee, for the column whose terminal matches the current assignment's
				// terminal.
				foreach (DataZeiterfassungStammTerminalZeileClient zeileSelected in _selectedItems)
				{
					if (zeileSelected != null)
					{
						foreach (DataZeiterfassungStammTerminalMitarbeiterZuordnungClient spalte in zeileSelected.Spalten)
						{
							if (spalte.FkZeiterfassungStammTerminalLfdNr == CurrentItem.FkZeiterfassungStammTerminalLfdNr)
							{
								CopyFrom(spalte, zeile);
							}
						}
					}
				}
			}
			else
			{
				CopyFrom(CurrentItem, zeile);
			}
		}

		private void CopyFrom(DataZeiterfassungStammTerminalMitarbeiterZuordnungClient target, DataZeiterfassungStammNfcToken source)
		{
			// Only assignments that have an employee get a label and lose group status. A blank
			// token label falls back to the serial number, so a label of "  " yields SerialNumber.
			if (target.FkInternetMandantLohnMitarbeiterLfdNr > 0)
			{
				target.Bezeichnung = string.IsNullOrWhiteSpace(source.Bezeichnung) ? source.SerialNumber : source.Bezeichnung;
				target.IsGruppenzuordnung = false;
			}

			target.FkZeiterfassungStammNfcTokenLfdNr = source.ZeiterfassungStammNfcTokenLfdNr;

			// update to db immediately
			var request = new LohnRequest();
			request.ZeiterfassungStammTerminalMitarbeiterZuordnungClient = target;
			// Each target is sent separately, so group mode makes one server call per matching
			// column; the result is not inspected.
			WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateZeiterfassungTerminalMatrix, request);
		}

		private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
		{
			Save(GridAuswahl.SelectedItem as DataZeiterfassungStammNfcToken);

			Close();
		}

		#endregion Helper
	}
}
