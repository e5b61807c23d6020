/*
 * Picker that lists aggregation entries in a grid, preselects the passed current item once loaded,
 * and reports the choice through Auswahl: double-click or the select button stores the row and
 * closes, while cancel stores null.
 */
using System.Windows;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
	public partial class DlgDokumenteAuswaehlen : RadWindow
	{
		public DlgDokumenteAuswaehlen(RadObservableCollection<privoRo.Lohn.DataLohnAggregation> liste, privoRo.Lohn.DataLohnAggregation currentItem)
		{
			Telerik.Windows.Controls.Animation.AnimationManager.SetIsAnimationEnabled(this, false);

			InitializeComponent();

			Auswahl = currentItem;

			Owner = Application.Current.MainWindow;
			GridAuswahl.ItemsSource = liste;
			// Registered with handledEventsToo set to true so clicks the grid already handled
			// still reach this handler.
			GridAuswahl.AddHandler(MouseLeftButtonDownEvent,
				new MouseButtonEventHandler(GridAuswahl_OnMouseDoubleClick), true);
			Loaded += DlgLohnAggregationAuswaehlen_Loaded;
		}

		void DlgLohnAggregationAuswaehlen_Loaded(object sender, RoutedEventArgs e)
		{
			BringToFront();
			TbFilter.Focus();
			GridAuswahl.SelectedItem = Auswahl;
		}

		public privoRo.Lohn.DataLohnAggregation Auswahl { get; set; }

		private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			// Keeps the select button disabled until a selection change adds a row.
			BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
		}

		private void GridAuswahl_OnMouseDoubleClick(object sender, MouseButtonEventArgs e)
		{
			var row = ((FrameworkElement)e.OriginalSource).ParentOfType<Telerik.Windows.Controls.GridView.GridViewRow>();
			// The handler runs on every left press, so only the second click of a double-click on
			// a row counts.
			if (e.ClickCount == 2 && row != null)
			{
				var dataRow = row.Item as privoRo.Lohn.DataLohnAggregation;
				if (dataRow == null) return;
				Auswahl = dataRow;
				Close();
			}
		}

		void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Auswahl = null;
			Close();
		}

		void OnAuswaehlenClick(object sender, RoutedEventArgs e)
		{
			Auswahl = GridAuswahl.SelectedItem as privoRo.Lohn.DataLohnAggregation;
			Close();
		}
	}
}
