/*
 * A modal picker shows a list of GFOS keys and leaves the chosen key in Auswahl for the caller to
 * read after the dialog closes. Double-click and the select button set Auswahl, while cancel
 * leaves it null, so null means nothing was chosen.
 */
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using Telerik.Windows.Data;
using static privoRo.Lohn.Integrationen.Gfos.DataGfosMitarbeiterStammdatenZusatzinfo;
using drateTro.UserControls;

namespace drateTro.LohnEinstellungenPages.Zeiterfassung
{
	public partial class DlgZeiterfassungSchluesselGfos : MyRadWindowBase
	{
		#region Properties
		public DataGfosSchluessel Auswahl { get; set; }
		public string DialogTitle { get; set; }
		#endregion

		#region Constructor

		public DlgZeiterfassungSchluesselGfos(RadObservableCollection<DataGfosSchluessel> list, string dialogTitle)
		{
			InitializeComponent();
			DataContext = this;

			Owner = Application.Current.MainWindow;

			Auswahl = null;
			DialogTitle = dialogTitle;
			this.SetIsShadow(true);

			GridAuswahl.ItemsSource = list;

			//Events
			GridAuswahl.RowActivated += GridAuswahl_RowActivated;

			Loaded += DlgGenericAuswahlString_Loaded;
		}

		#endregion

		#region Events

		private void DlgGenericAuswahlString_Loaded(object sender, RoutedEventArgs e)
		{
			// Auswahl is still null here from the constructor, so the grid opens with no selection
			// and the filter box gets focus.
			GridAuswahl.SelectedItem = Auswahl;
			TbFilter.Focus();
		}

		private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
		{
			// If the row is null, Auswahl becomes null, the same result as cancelling.
			Auswahl = e.Row?.Item as DataGfosSchluessel;

			Close();
		}

		private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			// The select button is enabled only while the change adds at least one item.
			BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Auswahl = null;
			Close();
		}

		private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
		{
			Auswahl = GridAuswahl.SelectedItem as DataGfosSchluessel;

			Close();
		}

		#endregion Events
	}
}
