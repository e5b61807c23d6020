/*
 * Shows a modal employee picker sized to 60 percent of the main window, with a grid bound to the
 * collection the caller passes in. The chosen row is left in Auswahl for the caller to read after
 * the dialog closes. A row can be chosen by activating it, by pressing Return, or by selecting it
 * and clicking the select button. Cancelling clears Auswahl. Up and Down in the filter box move
 * the grid's current item, so the user can browse without leaving the text field.
 */
using drateTro.Global;
using privoRo;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using Telerik.Windows.Documents.Spreadsheet.Expressions;
using drateTro.TelerikExtensions;

namespace drateTro.LohnPersonalaktePages
{
	public partial class DlgMitarbeiterAuswaehlen : GlobalPages.MyRadWindowBase
	{
		/// <summary>
		/// A null value after closing means nothing was chosen.
		/// </summary>
		public privoRo.Lohn.DataLohnMitarbeiterlisteEnterprise Auswahl { get; set; }

		/// <summary>
		/// The translated text of titelResourceKey is used for both the window header and the title
		/// text block.
		/// </summary>
		public DlgMitarbeiterAuswaehlen(RadObservableCollection<DataLohnMitarbeiterlisteEnterprise> tableMitarbeiter, string titelResourceKey="GlobalHeader-MitarbeiterAuswaehlen")
		{
			Auswahl = null;
			this.Owner = Application.Current.MainWindow;
			InitializeComponent();
			string caption = MyGlobal.GetTranslation(titelResourceKey);
			this.Header=caption;
			this.TbTitel.Text=caption;
			this.SetIsShadow(true);
			this.MyResizeToPercent(Application.Current.MainWindow, 60);
			GridAuswahl.ItemsSource=tableMitarbeiter;
			GridAuswahl.RowActivated += GridAuswahl_RowActivated;
			// The window's PreviewKeyDown tunnels before the filter box's own handler, so Return
			// reaches the window-level handler first.
			this.PreviewKeyDown += DlgMitarbeiterAuswaehlenNeu_PreviewKeyDown;
			TbFilter.PreviewKeyDown += TbFilter_PreviewKeyDown;
		}

		private void TbFilter_PreviewKeyDown(object? sender, KeyEventArgs e)
		{
			if(e.Key==Key.Up)
			{
				GridAuswahl.Items.MoveCurrentToPrevious();
				e.Handled=true;
			}
			if(e.Key==Key.Return)
			{
				GridAuswahl.Items.MoveCurrentToPrevious();
				e.Handled=true;
			}
			if(e.Key==Key.Down)
			{
				GridAuswahl.Items.MoveCurrentToNext();
				e.Handled=true;
			}
		}

		private void DlgMitarbeiterAuswaehlenNeu_PreviewKeyDown(object? sender, KeyEventArgs e)
		{
			if (e.Key == Key.Return)
			{
				// abbrechen nur wenn nur 1 eintrag im grid steht
				if(GridAuswahl.Items.Count==1)
				{
					// When the grid shows exactly one row, for example after filtering, Return
					// picks that row even if it was never selected.
					Auswahl=GridAuswahl.Items[0] as DataLohnMitarbeiterlisteEnterprise;
					Close();
					return;
				}

				// wenn nichts ausgewählt ist soll nichts passieren und onclick auch nicht ausgelöst werden
				Auswahl=GridAuswahl.SelectedItem as DataLohnMitarbeiterlisteEnterprise;
				// With several rows and no selection, the dialog stays open and Auswahl remains
				// null.
				if (Auswahl == null) return;

				Close();
			}
		}

		private void GridAuswahl_RowActivated(object? sender, RowEventArgs e)
		{
			// If the row is not a RadRowItem or holds another type, Auswahl becomes null and the
			// dialog still closes, which the caller reads as no choice.
			Auswahl=(e.Row as RadRowItem)?.Item as DataLohnMitarbeiterlisteEnterprise;
			Close();
		}

		private void GridAuswahl_SelectionChanged(object? sender, SelectionChangeEventArgs e)
		{
			// Each added item overwrites Auswahl, so the last one wins. The button is enabled here
			// and is never disabled again.
			foreach (DataLohnMitarbeiterlisteEnterprise x in e.AddedItems)
			{
				Auswahl=x;
				BtnAuswaehlen.IsEnabled= true;
			}
		}

		private void OnAbbrechenClick(object? sender, RoutedEventArgs e)
		{
			Auswahl=null;
			Close();
		}

		private void OnAuswaehlenClick(object? sender, RoutedEventArgs e)
		{
			// Auswahl was already set by the selection handler, so closing is enough to return it.
			Close();
		}

		
	}
}
