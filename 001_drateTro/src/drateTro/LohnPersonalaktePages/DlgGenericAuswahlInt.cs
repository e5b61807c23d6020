/*
 * Lets the user pick one DataComboboxAuswahl<int> entry from a grid and returns it in Auswahl,
 * which is null after cancelling. An entry counts as chosen when its row is activated, or when it
 * is selected and confirmed with the select button. That button is enabled only while the last
 * selection change added an item.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.Global;

using privoRo.Global;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
	{
	/// <summary>
	/// Interaktionslogik für DlgGenericAuswahlInt.xaml
	/// </summary>
	public partial class DlgGenericAuswahlInt : MyRadWindowBase 
		{

		//##### properties part ####################################################

		public DataComboboxAuswahl<int> Auswahl { get; set; }

		public DlgGenericAuswahlInt(RadObservableCollection<DataComboboxAuswahl<int>> list)
			{
			InitializeComponent();

			this.Owner = (ContentControl)Application.Current.MainWindow;

			Auswahl = null;
			GridAuswahl.ItemsSource = list;
			GridAuswahl.RowActivated += GridAuswahl_RowActivated;
			Loaded += DlgGenericAuswahlInt_Loaded;
			}

		private void DlgGenericAuswahlInt_Loaded(object sender, RoutedEventArgs e)
			{
			// Auswahl is public, so a caller can set it after construction to preselect that entry
			// when the window loads. If it is left null, nothing is preselected.
			GridAuswahl.SelectedItem = Auswahl;

			// focus text filter
			TbFilter.Focus();
			}

		private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
			{
			Auswahl = (e.Row as RadRowItem)?.Item as DataComboboxAuswahl<int>;
			Close();
			}

		private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
			{
			BtnAuswaehlen.IsEnabled = e.AddedItems.Count>0;
			}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
			{
			Auswahl = null;
			Close();
			}

		private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
			{
			Auswahl = GridAuswahl.SelectedItem as DataComboboxAuswahl<int>; ;
			Close();
			}
		}
	}
