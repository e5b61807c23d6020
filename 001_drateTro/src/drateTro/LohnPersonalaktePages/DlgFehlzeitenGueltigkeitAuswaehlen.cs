/*
 * Lets the user pick, add and remove validity periods of a ModelPersonalakteStammdatenFehlzeiten,
 * listed from the model's TableMitarbeitereinstellungenZeitraum. A row can be chosen by activating
 * it or with the select button. Either way, it is first saved through the model and then made the
 * current period. In read-write mode, a row is also saved whenever it loses the selection.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;

using drateTro.Global;

using drateTro.LohnPersonalakteModel;
using privoRo.Global;
using privoRo.Lohn.Fehlzeiten;

namespace drateTro.LohnPersonalaktePages
	{
	/// <summary>
	/// Interaktionslogik für DlgFehlzeitenGueltigkeitAuswaehlen.xaml
	/// </summary>
	public partial class DlgFehlzeitenGueltigkeitAuswaehlen : MyRadWindowBase 
		{
		private ModelPersonalakteStammdatenFehlzeiten _model { get; set; }

		public DlgFehlzeitenGueltigkeitAuswaehlen(ModelPersonalakteStammdatenFehlzeiten model)
			{
			this.Owner = (ContentControl)Application.Current.MainWindow;

			_model = model;

			InitializeComponent();

			GridAuswahl.ItemsSource = _model.TableMitarbeitereinstellungenZeitraum;
			GridAuswahl.RowActivated += GridAuswahl_RowActivated;
			}

		private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
			{
			// Null-conditional access tolerates an event without a row. A row holding any other
			// type is ignored and the dialog stays open.
			DataFehlzeitenStammMitarbeitereinstellungen selectedZeitraum = e?.Row?.Item as DataFehlzeitenStammMitarbeitereinstellungen;
			if (selectedZeitraum != null)
				{
				_model.SaveZeitraum(selectedZeitraum);
				_model.SelectZeitraum(selectedZeitraum);
				this.Close();
				}
			}

		private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
			{
			// selection changed but readonly --> do nothing!
			if(!_model.IsReadWrite) return;

			// Every row that loses the selection is saved, so a row is stored as soon as the user
			// moves away from it.
			foreach (DataFehlzeitenStammMitarbeitereinstellungen item in e.RemovedItems)
				{
				_model.SaveZeitraum(item);
				}
			}

		private void OnClickNewEintrag(object sender, RoutedEventArgs e)
			{
			_model.CreateZeitraum();
			}

		private void OnClickRemoveEintrag(object sender, SelectionChangedEventArgs e)
			{
			// removed only if read/write
			if (!_model.IsReadWrite) return;

			// confirm deletion
			if(!MyRadWindow.Confirm("GlobalHeader-ZeitraumLoeschen")) return;

			// remove item
			foreach (DataFehlzeitenStammMitarbeitereinstellungen item in e.AddedItems)
				{
				_model.RemoveZeitraum(item);
				}

			}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
			{
			Close();
			}

		private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
			{

			// With nothing selected, the dialog still closes, and the model is neither saved nor
			// switched to another period.
			DataFehlzeitenStammMitarbeitereinstellungen selectedZeitraum = GridAuswahl.SelectedItem as DataFehlzeitenStammMitarbeitereinstellungen;
			if (selectedZeitraum != null)
				{
				_model.SaveZeitraum(selectedZeitraum);
				_model.SelectZeitraum(selectedZeitraum);
				}

			Close();
			}
		}
	}
