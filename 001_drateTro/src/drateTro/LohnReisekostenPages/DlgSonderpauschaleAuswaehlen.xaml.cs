/*
 * Shows a grid of special allowances for the user to pick one, preselecting the entry whose
 * running number matches the one passed in. Activating a row or pressing the choose button stores
 * the picked entry in Auswahl and closes the dialog. Cancelling sets Auswahl to null, so the
 * dialog's outcome is read from Auswahl once it closes.
 */
using drateTro.Help;
using privoRo.Lohn.Reisekosten;
using System;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.LohnReisekostenPages {
	/// <summary>
	/// Interaktionslogik für DlgSonderpauschaleAuswaehlen.xaml
	/// </summary>
	public partial class DlgSonderpauschaleAuswaehlen : GlobalPages.MyRadWindowBase {
		public DataReisekostenStammSonderpauschale Auswahl { get; set; }

		public DlgSonderpauschaleAuswaehlen(RadObservableCollection<DataReisekostenStammSonderpauschale> liste, int sonderpauschaleLfdNr) {
			InitializeComponent();
			// If several entries share the number, the last one wins; if none match, Auswahl stays
			// null and no row is preselected.
			foreach (DataReisekostenStammSonderpauschale reisekostenStammSonderpauschale in liste) {
				if (reisekostenStammSonderpauschale.ReisekostenStammSonderpauschaleLfdNr == sonderpauschaleLfdNr) {
					Auswahl = reisekostenStammSonderpauschale;
				}
			}
			GridAuswahl.ItemsSource = liste;
			GridAuswahl.RowActivated += new EventHandler<Telerik.Windows.Controls.GridView.RowEventArgs>(GridAuswahl_RowActivated);
			this.Loaded += DlgSonderpauschaleAuswaehlen_Loaded;
		}

		private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e) {
			DataReisekostenStammSonderpauschale element = (e.Row?.Item as DataReisekostenStammSonderpauschale);
			if (element == null) {
				return;
			}
			Auswahl = element;
			Close();
		}

		private void DlgSonderpauschaleAuswaehlen_Loaded(object sender, RoutedEventArgs e) {
			TbFilter.Focus();
			GridAuswahl.SelectedItem = Auswahl;
			ModelHilfeMain.InitHelp(this);
		}

		private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e) {
			// The choose button is enabled only while the change added a selection.
			BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e) {
			Auswahl = null;
			Close();
		}

		private void OnAuswaehlenClick(object sender, RoutedEventArgs e) {
			Auswahl = GridAuswahl.SelectedItem as DataReisekostenStammSonderpauschale;
			Close();
		}
	}
}
