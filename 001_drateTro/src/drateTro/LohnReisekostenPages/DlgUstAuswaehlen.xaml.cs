/*
 * Lets the user pick a VAT tax key from a grid and follows the same pattern as the
 * special-allowance picker. The current key is matched by running number into Auswahl, and a row
 * activation or the choose button stores the pick and closes. Cancelling sets Auswahl to null.
 * When foreign VAT is not allowed, the grid shows domestic keys only.
 */
using drateTro.Help;
using privoRo.Lohn.Reisekosten;
using System;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.LohnReisekostenPages {
	/// <summary>
	/// Interaktionslogik für DlgUstAuswaehlen.xaml
	/// </summary>
	public partial class DlgUstAuswaehlen : GlobalPages.MyRadWindowBase {
		public DataReisekostenStammLandUstSteuerschluessel Auswahl;

		public DlgUstAuswaehlen(RadObservableCollection<DataReisekostenStammLandUstSteuerschluessel> liste, DataReisekostenStammLandUstSteuerschluessel aktUmsatzsteuerschluessel, bool isAuslaendischeUSt) {
			InitializeComponent();
			// aktUmsatzsteuerschluessel is read on every pass, so it must be non-null whenever the
			// list has entries.
			foreach (DataReisekostenStammLandUstSteuerschluessel reisekostenStammLandUstSteuerschluessel in liste) {
				if (reisekostenStammLandUstSteuerschluessel.ReisekostenStammLandUstSteuerschluesselLfdNr == aktUmsatzsteuerschluessel.ReisekostenStammLandUstSteuerschluesselLfdNr) {
					Auswahl = reisekostenStammLandUstSteuerschluessel;
				}
			}
			// The filter keeps only items whose IsUmsatzsteuerDeutschland is true; Auswahl may
			// still hold a matched foreign key that the grid then hides.
			if (!isAuslaendischeUSt) {
				FilterDescriptor newFilter = new FilterDescriptor();
				newFilter.Member = "IsUmsatzsteuerDeutschland";
				newFilter.Operator = FilterOperator.IsEqualTo;
				newFilter.Value = true;
				GridAuswahl.FilterDescriptors.Add(newFilter);
			}
			GridAuswahl.ItemsSource = liste;
			GridAuswahl.RowActivated += new EventHandler<Telerik.Windows.Controls.GridView.RowEventArgs>(GridAuswahl_RowActivated);
			this.Loaded += DlgUstAuswaehlen_Loaded;
		}

		private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e) {
			DataReisekostenStammLandUstSteuerschluessel element = (e.Row?.Item as DataReisekostenStammLandUstSteuerschluessel);
			if (element == null) {
				return;
			}
			Auswahl = element;
			Close();
		}

		/// <summary>
		/// Unlike the special-allowance picker, this does not push Auswahl into the grid's
		/// selection, so no row starts selected from this code.
		/// </summary>
		private void DlgUstAuswaehlen_Loaded(object sender, RoutedEventArgs e) {
			TbFilter.Focus();
			ModelHilfeMain.InitHelp(this);
		}

		private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e) {
			BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e) {
			Auswahl = null;
			Close();
		}

		private void OnAuswaehlenClick(object sender, RoutedEventArgs e) {
			Auswahl = GridAuswahl.SelectedItem as DataReisekostenStammLandUstSteuerschluessel;
			Close();
		}
	}
}
