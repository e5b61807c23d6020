/*
 * Modal picker that lists login short forms in a grid and returns the chosen one in Auswahl. A row
 * activation or the choose button sets Auswahl and closes the dialog. Cancel or a plain close
 * leaves Auswahl null.
 */
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

using privoRo.Extras;

namespace drateTro.ExtrasPages;

/// <summary>
/// Interaktionslogik für DlgLoginAuswaehlen.xaml
/// </summary>
public partial class DlgLoginAuswaehlen : GlobalPages.MyRadWindowBase
{
    public DlgLoginAuswaehlen(RadObservableCollection<DataExtrasLoginKurzform> liste)
    {
        InitializeComponent();

        Auswahl = null;
        // Owns the dialog by the application's main window.
        Owner = App.Current.MainWindow;

        GridAuswahl.ItemsSource = liste;
        GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        Loaded += DlgLoginAuswaehlen_Loaded;
    }

    private void GridAuswahl_RowActivated(object sender, RowEventArgs e)
    {
        // An activated row whose item is not a DataExtrasLoginKurzform is ignored, and the dialog
        // stays open.
        if (e.Row?.Item is not DataExtrasLoginKurzform login)
        {
            return;
        }

        Auswahl = login;
        Close();
    }

    private void DlgLoginAuswaehlen_Loaded(object sender, RoutedEventArgs e)
    {
        TbFilter.Focus();
    }

    private void GridAuswahl_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        // Enables the choose button only when this change added selected items. A change that only
        // removes items disables it.
        BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        Auswahl = null;
        Close();
    }

    private void OnAuswaehlenClick(object sender, RoutedEventArgs e)
    {
        // The as-cast gives null when nothing valid is selected, so the caller must handle null
        // here as well.
        Auswahl = GridAuswahl.SelectedItem as DataExtrasLoginKurzform;
        Close();
    }

    public DataExtrasLoginKurzform Auswahl { get; set; }
}
