/*
 * Modal picker that lists every data source returned by the payroll web API and hands the chosen
 * one back through Auswahl. The list is loaded in the Loaded handler into the collection the grid
 * is already bound to. Activating a row or pressing the select button stores the item and closes
 * the dialog, and cancel stores null. Callers call ShowDialog and then read Auswahl, treating null
 * as no choice.
 */
using System;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Datenabgleich;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages;

/// <summary>
/// Interaction logic for DlgDatenquelleAuswaehlen.xaml
/// </summary>
public partial class DlgDatenquelleAuswaehlen : MyRadWindowBase
{
	#region public

	public DataLohnDatenabgleichDatenquelle Auswahl { get; set; }

	#endregion

	#region private

	public DlgDatenquelleAuswaehlen()
	{
		_tableDatenquelle = new RadObservableCollection<DataLohnDatenabgleichDatenquelle>();


		InitializeComponent();
		Auswahl = null;
		this.Owner = Application.Current.MainWindow;

		GridAuswahl.ItemsSource = _tableDatenquelle;
		GridAuswahl.RowActivated += GridAuswahl_RowActivated;

		this.Loaded += DlgDatenquelleAuswaehlen_Loaded;
	}

	private RadObservableCollection<DataLohnDatenabgleichDatenquelle> _tableDatenquelle { get; set; }

	#endregion

	private void DlgDatenquelleAuswaehlen_Loaded(object sender, RoutedEventArgs e)
	{
		// Cleared first so that a repeated Loaded event does not append the same sources twice.
		_tableDatenquelle.Clear();

		LohnRequest lohnRequest = new LohnRequest();
		LohnResult lohnResult = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllDatenabgleichStammDatenquelle, lohnRequest);

		// If the call returns no result or no list, the grid simply stays empty.
		if (lohnResult?.LohnDatenabgleichDatenquelle != null)
		{
			_tableDatenquelle.AddRange(lohnResult?.LohnDatenabgleichDatenquelle);
		}

		TbFilter.Focus(); // damit die Suchmaske direkt zur Eingabe bereit (fokussiert) ist
	}

	private void GridAuswahl_RowActivated(Object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
	{
		if (e.Row == null)
			return;

		Auswahl = e.Row.Item as DataLohnDatenabgleichDatenquelle;
		Close();
	}

	private void GridAuswahl_SelectionChanged(Object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
	{
		BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
	}

	private void OnAbbrechenClick(Object sender, RoutedEventArgs e)
	{
		Auswahl = null;
		Close();
	}

	private void OnAuswaehlenClick(Object sender, RoutedEventArgs e)
	{
		Auswahl = GridAuswahl.SelectedItem as DataLohnDatenabgleichDatenquelle;
		Close();
	}
}
