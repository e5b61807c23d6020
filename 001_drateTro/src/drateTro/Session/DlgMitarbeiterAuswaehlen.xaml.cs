/*
 * A modal employee picker. On load it fills a grid with the employees that MySession returns for
 * the module passed to the constructor, and a checkbox can add those who have left. Activating a
 * row or pressing the select button stores the row in Auswahl and closes the dialog. Cancel clears
 * Auswahl, and the constructor also starts it at null, so a caller reads null when nothing was
 * chosen.
 */
using System.Collections.Generic;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Session;

namespace drateTro.Session
{
	/// <summary>
	/// Interaktionslogik für DlgMitarbeiterAuswaehlen.xaml
	/// </summary>
	public partial class DlgMitarbeiterAuswaehlen : MyRadWindowBase
	{
		RadObservableCollection<SessionDataMandantMitarbeiter> TableMitarbeiter;

		privoRo.Global.MyGlobal.eModul _modul;

		public bool IsUseBetrieblichePersonalnummer { get; set; }
		public bool IsUseDatevMitarbeiternummer { get; set; }

		public SessionDataMandantMitarbeiter Auswahl { get; set; }

		/// <summary>
		/// Konstruktor
		/// </summary>
		public DlgMitarbeiterAuswaehlen(privoRo.Global.MyGlobal.eModul modul)
		{
			InitializeComponent();

			_modul = modul;

			Auswahl = null;

			this.Owner = Application.Current.MainWindow;

			IsUseBetrieblichePersonalnummer = MySettings.IsUseBetrieblichePersonalnummer;
			// Both flags come from the one setting and are always opposite.
			IsUseDatevMitarbeiternummer = !MySettings.IsUseBetrieblichePersonalnummer;

			TableMitarbeiter = new RadObservableCollection<SessionDataMandantMitarbeiter>();

			GridAuswahl.ItemsSource = TableMitarbeiter;

			GridAuswahl.RowActivated += GridAuswahl_RowActivated;
			Loaded += DlgMitarbeiterAuswaehlen_Loaded;
		}

		private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
		{
			if (e.Row == null) return;
			// The item is read with `as`, so a row holding any other type leaves Auswahl null.
			Auswahl = e.Row?.Item as SessionDataMandantMitarbeiter;

			Close();
		}

		private void DlgMitarbeiterAuswaehlen_Loaded(object sender, RoutedEventArgs e)
		{
			Refresh(false);
			TbFilter.Focus();
		}

		private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
		{
			// Only a change that adds items enables the button, so a change that only removes
			// items disables it.
			BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
		}

		private void OnAusgeschiedenClick(object sender, RoutedEventArgs e)
		{
			Refresh(CbAusgeschieden.IsChecked == true);
		}

		private void Refresh(bool isAlleAusgeschiedeneMitarbeiterAnzeigen)
		{
			// The list is cleared first, so toggling the checkbox replaces the rows instead of
			// appending duplicates.
			TableMitarbeiter.Clear();

			List<SessionDataMandantMitarbeiter> listMitarbeiter = MySession.GetListeMitarbeiter(_modul, isAlleAusgeschiedeneMitarbeiterAnzeigen);
			TableMitarbeiter.AddRange(listMitarbeiter);
		}

		private void OnAbbrechenClick(object sender, RoutedEventArgs e)
		{
			Auswahl = null;
			Close();
		}

		private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
		{
			// If no row is selected, this closes the dialog with Auswahl null.
			Auswahl = GridAuswahl.SelectedItem as SessionDataMandantMitarbeiter;

			Close();
		}

	}
}
