/*
 * Lets the user pick, create and delete the Zeitraum entries of the model's current Richtlinie in
 * a modal dialog bound to TableRichtlinieZeitraum. Rows that lose the selection are saved through
 * SaveZeitraum, and choosing a row by activation or with the select button hands it to
 * SelectZeitraum. No DialogResult is set, so a choice takes effect only through the model.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Fehlzeiten;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Fehlzeiten;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages.Fehlzeiten
{
    /// <summary>
    /// Interaction logic for DlgFehlzeitenRichtlinieZeitraumAuswaehlen.xaml
    /// </summary>
    public partial class DlgFehlzeitenRichtlinieZeitraumAuswaehlen : MyRadWindowBase
    {
		private ModelLohnEinstellungenFehlzeitenRichtlinie _model { get; set; }

		public DlgFehlzeitenRichtlinieZeitraumAuswaehlen(ModelLohnEinstellungenFehlzeitenRichtlinie model)
        {
			_model = model;

			InitializeComponent();

			Owner = System.Windows.Application.Current.MainWindow;
			DataContext = _model;

			GridAuswahl.ItemsSource = _model.TableRichtlinieZeitraum;
			GridAuswahl.RowActivated += GridAuswahl_RowActivated;
		}

		private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
		{
			DataFehlzeitenStammRichtlinie data = e?.Row?.Item as DataFehlzeitenStammRichtlinie;
			// Activating a row whose item is not a DataFehlzeitenStammRichtlinie leaves the dialog
			// open and does nothing.
			if (data != null)
			{
				_model.SelectZeitraum(data);
				Close();
			}
		}

		private void OnClickNewEintrag(object sender, RoutedEventArgs e)
		{
			// The entry returned by CreateZeitraum becomes the grid's selection.
			GridAuswahl.SelectedItem = _model.CreateZeitraum();
		}

		private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
		{
			foreach (DataFehlzeitenStammRichtlinie data in e.RemovedItems)
			{
				// Each row leaving the selection is saved, so edits survive switching to another
				// period.
				_model.SaveZeitraum(data);
			}
		}

		private void OnClickRemoveEintrag(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
		{
			// Deletion needs write access and a confirmed prompt; if either is missing, nothing is
			// removed.
			if (_model.IsReadWrite && MyRadWindow.Confirm("GlobalHeader-ZeitraumLoeschen"))
			{
				foreach (DataFehlzeitenStammRichtlinie data in e.AddedItems)
				{
					_model.RemoveZeitraum(data);
				}
			}
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Close();
		}

		private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
		{
			DataFehlzeitenStammRichtlinie data = GridAuswahl.SelectedItem as DataFehlzeitenStammRichtlinie;
			if (data != null)
			{
				_model.SelectZeitraum(data);
			}
			// The select button closes the dialog even with no selection, in which case
			// SelectZeitraum is not called.
			Close();
		}
	}
}
