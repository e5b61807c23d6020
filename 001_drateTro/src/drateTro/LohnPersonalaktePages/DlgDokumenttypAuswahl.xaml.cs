/*
 * A modal picker for a document type that the caller reads from Auswahl once the window has
 * closed. The constructor copies the given items into Table, which holds the full list, and into
 * TableFilter, which the grid shows. Each time SearchFilter is set, TableFilter is rebuilt from
 * Table. Return, row activation or the select button stores the chosen item in Auswahl and closes
 * the window, and cancel closes it with Auswahl null.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnPersonalaktePages;

/// <summary>
/// Interaction logic for DlgDokumenttypAuswahl.xaml
/// </summary>
public partial class DlgDokumenttypAuswahl
{
	/// <summary>
	/// Stays null until the search box binds a value; the SearchFilter getter turns null into "".
	/// </summary>
	private string                                                          _searchFilter;
	private Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp> _tableFilter;

	public DlgDokumenttypAuswahl(IEnumerable<DataLohnBridalorDokumenttyp> enumerable)
	{
		InitializeComponent();
		Auswahl       =   null;
		Owner      =  Application.Current.MainWindow;
		GridAuswahl.RowActivated +=  GridAuswahl_RowActivated;

		// Table is the unfiltered source that OnFilterChanged scans. TableFilter starts as a
		// separate collection holding every item, so the grid lists everything before anything is
		// typed.
		Table = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp>(enumerable);
		TableFilter = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp>(enumerable);

		WindowBaseShadowEx.SetIsShadow(this, true);
		Loaded += DlgDokumenttypAuswahl_Loaded;

		// The XAML bindings resolve Table, TableFilter and SearchFilter against the window itself.
		DataContext = this;
		this.MyResizeToPercent(Application.Current.MainWindow, 60);
		// This window-level preview handler runs before the one on TbFilter, because preview
		// events tunnel from the window down to the text box.
		this.PreviewKeyDown += DlgMandantAuswaehlen_PreviewKeyDown;
		TbFilter.PreviewKeyDown += TbFilter_PreviewKeyDown;
	}

	private void DlgDokumenttypAuswahl_Loaded(object sender, RoutedEventArgs e)
	{
		// Preselects whatever Auswahl holds when the window loads, so a caller can set it between
		// construction and showing.
		GridAuswahl.SelectedItem = Auswahl;
		TbFilter.Focus();
	}


	/// <summary>
	/// Rebuilds the visible list as a new collection and swaps it in, so the grid receives one new
	/// list rather than many single edits. The match is a case-insensitive substring test in the
	/// current culture. An empty filter gives IndexOf 0 for every item, so all items stay.
	/// </summary>
	internal void OnFilterChanged()
	{
		Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp> tableFilterNew = new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp>();

		foreach (DataLohnBridalorDokumenttyp dt in Table)
		{
			if (dt.BezeichnungGlobal.ToString().IndexOf(SearchFilter, StringComparison.CurrentCultureIgnoreCase) > -1)
				tableFilterNew.Add(dt);
		}

		TableFilter = tableFilterNew;
	}

	/// <summary>
	/// Up and Down move the grid's current row while keyboard focus stays in the filter box.
	/// Setting Handled keeps the text box from also acting on those keys.
	/// </summary>
	private void TbFilter_PreviewKeyDown(object sender, KeyEventArgs e)
	{
		switch (e.Key)
		{
			case Key.Up:
				GridAuswahl.Items.MoveCurrentToPrevious();
				e.Handled = true;
				break;
			case Key.Down:
				GridAuswahl.Items.MoveCurrentToNext();
				e.Handled = true;
				break;
			case Key.Return:
				GridAuswahl.Items.MoveCurrentToPrevious();
				e.Handled = true;
				break;
		}
	}

	private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
	{
		if (e.Row == null)
			return;

		Auswahl = e.Row.Item as DataLohnBridalorDokumenttyp;
		Close();
	}

	private void DlgMandantAuswaehlen_Loaded(object sender, RoutedEventArgs e)
	{
		TbFilter.Focus();
	}

	/// <summary>
	/// Pressing Return when the filter leaves exactly one row takes that row even if nothing is
	/// selected. Otherwise a selected row is required, and with no selection the window stays open.
	/// </summary>
	private void DlgMandantAuswaehlen_PreviewKeyDown(object sender, KeyEventArgs e)
	{
		if (e.Key == Key.Return)
		{
			if (GridAuswahl.Items.Count == 1)
			{
				Auswahl = GridAuswahl.Items[0] as DataLohnBridalorDokumenttyp;
				Close();
			}
			else
			{
				Auswahl = GridAuswahl.SelectedItem as DataLohnBridalorDokumenttyp;
				if (Auswahl == null)
					return;

				Close();
			}
		}
	}

	private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
	{
		// AddedItems is empty when the selection is only cleared, so the select button is disabled
		// then.
		BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
	}

	private void OnAbbrechenClick(object sender, RoutedEventArgs e)
	{
		Auswahl = null;

		Close();
	}

	private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
	{
		Auswahl = GridAuswahl.SelectedItem as DataLohnBridalorDokumenttyp;

		Close();
	}

	public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp> Table { get; set; }

	public Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp> TableFilter
	{
		// Created lazily so that a binding reading TableFilter before any assignment gets an empty
		// list instead of null.
		get => _tableFilter ??= new Telerik.Windows.Data.RadObservableCollection<DataLohnBridalorDokumenttyp>();
		set => SetProperty(ref _tableFilter, value);
	}

	public string SearchFilter
	{
		get => _searchFilter ?? "";
		set
		{
			SetProperty(ref _searchFilter, value);
			// Refiltering runs on every assignment, even when the text is unchanged.
			OnFilterChanged();
		}
	}

	public DataLohnBridalorDokumenttyp Auswahl { get ; set; }

}
