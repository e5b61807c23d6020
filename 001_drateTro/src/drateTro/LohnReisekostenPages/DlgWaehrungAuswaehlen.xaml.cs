/*
 * Lets the user pick a currency and writes the pick into the objects passed in instead of
 * returning it. The chosen row is copied into AktWaehrung via CopyFrom, and its currency number
 * and euro flag are then set on Bestandteil. Row activation and the choose button both do these
 * steps before closing, while cancel closes without touching either object. On load, the row
 * matching AktWaehrung's currency number is selected.
 */
using drateTro.Help;
using privoRo.Lohn.Reisekosten;
using System;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.LohnReisekostenPages {
	/// <summary>
	/// Interaktionslogik für DlgWaehrungAuswaehlen.xaml
	/// </summary>
	public partial class DlgWaehrungAuswaehlen : GlobalPages.MyRadWindowBase {
		public DataReisekostenStammWaehrung AktWaehrung { get; set; }
		public IReisekostenReisebestandteilFremdwaehrung Bestandteil { get; set; }

		public DlgWaehrungAuswaehlen(RadObservableCollection<DataReisekostenStammWaehrung> tableWaehrung, IReisekostenReisebestandteilFremdwaehrung bestandteil, DataReisekostenStammWaehrung aktWaehrung) {
			Bestandteil = bestandteil;
			AktWaehrung = aktWaehrung;

			InitializeComponent();
			GridAuswahl.ItemsSource = tableWaehrung;
			GridAuswahl.RowActivated += new EventHandler<Telerik.Windows.Controls.GridView.RowEventArgs>(GridAuswahl_RowActivated);
			this.Loaded += DlgWaehrungAuswaehlen_Loaded;
		}

		private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e) {
			AktWaehrung.CopyFrom(e.Row?.Item as DataReisekostenStammWaehrung);
			Bestandteil.FkWechselkursWaehrungLfdNr = AktWaehrung.WechselkursWaehrungLfdNr;
			Bestandteil.IsEuro = AktWaehrung.IsEuro;

			Close();
		}

		private void DlgWaehrungAuswaehlen_Loaded(object sender, RoutedEventArgs e) {
			// Matching is by WechselkursWaehrungLfdNr against the caller's current currency; with
			// duplicates the last match stays selected.
			foreach (DataReisekostenStammWaehrung item in GridAuswahl.Items) {
				if (item.WechselkursWaehrungLfdNr == AktWaehrung.WechselkursWaehrungLfdNr) {
					GridAuswahl.SelectedItem = item;
				}
			}

			ModelHilfeMain.InitHelp(this);
			TbFilter.Focus();
		}

		private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e) {
			BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e) {
			Close();
		}

		private void OnAuswaehlenClick(object sender, RoutedEventArgs e) {
			// AktWaehrung is updated first, so Bestandteil receives the values of the newly chosen
			// currency.
			AktWaehrung.CopyFrom(GridAuswahl.SelectedItem as DataReisekostenStammWaehrung);
			Bestandteil.FkWechselkursWaehrungLfdNr = AktWaehrung.WechselkursWaehrungLfdNr;
			Bestandteil.IsEuro = AktWaehrung.IsEuro;
			Close();
		}
	}
}
