/*
 * Lets the user pick one DataComboboxAuswahl<string> entry under a title supplied by the caller
 * and returns it in Auswahl. Auswahl is null after cancelling, or if the activated row holds
 * another type. The window is its own DataContext, so the markup can bind DialogTitle.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.TelerikExtensions;

using privoRo.Global;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalaktePages
	{
	/// <summary>
	/// Interaktionslogik für DlgGenericAuswahlString.xaml
	/// </summary>
	public partial class DlgGenericAuswahlString : MyRadWindowBase 
		{
		//##### properties part ####################################################
		public DataComboboxAuswahl<string> Auswahl { get; set; }
		/// <summary>
		/// A plain auto-property that raises no change notification, so the title must be set
		/// before bindings read it, as the constructor does.
		/// </summary>
		public string DialogTitle { get; set; }

		public DlgGenericAuswahlString(RadObservableCollection<DataComboboxAuswahl<string>> list, string dialogTitle)
			{
			InitializeComponent();
			DataContext = this;

			this.Owner = (ContentControl)Application.Current.MainWindow;

			Auswahl = null;
			DialogTitle = dialogTitle;

			this.SetIsShadow(true);

			GridAuswahl.ItemsSource = list;
			GridAuswahl.RowActivated += GridAuswahl_RowActivated;
			Loaded += DlgGenericAuswahlString_Loaded;
			}

		private void DlgGenericAuswahlString_Loaded(object sender, RoutedEventArgs e)
			{
			// Preselects whatever the caller put into Auswahl between construction and showing the
			// window.
			GridAuswahl.SelectedItem = Auswahl;

			// focus text filter
			TbFilter.Focus();
			}

		private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
			{
			Auswahl = (e.Row as RadRowItem)?.Item as DataComboboxAuswahl<string>;
			Close();
			}

		private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
			{
			// Enabled only when the last change added an item, so clearing the selection disables
			// the button.
			BtnAuswaehlen.IsEnabled = e.AddedItems.Count>0;
			}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
			{
			Auswahl = null;
			Close();
			}

		private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
			{
			Auswahl = GridAuswahl.SelectedItem as DataComboboxAuswahl<string>; ;
			Close();
			}


		}
	}
