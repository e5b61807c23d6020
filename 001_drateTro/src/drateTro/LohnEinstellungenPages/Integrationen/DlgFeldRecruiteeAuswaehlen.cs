/*
 * Modal picker that lets the user choose one Recruitee field from a list supplied by the caller,
 * with the result read from Auswahl after closing. Auswahl ends as the activated or selected row
 * when the user picks. It ends as null on cancel or when the activated row holds no
 * DataRecruiteeFeld.
 */
using privoRo.Lohn.Integrationen;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages.Integrationen;

public partial class DlgFeldRecruiteeAuswaehlen
{
    #region public

    public DlgFeldRecruiteeAuswaehlen(RadObservableCollection<DataRecruiteeFeld> liste)
    {
        InitializeComponent();

        // Auswahl begins as null. If the caller assigns it before the window loads, the Loaded
        // handler preselects that row in the grid.
        Auswahl = null;

        Owner = System.Windows.Application.Current.MainWindow;

        GridAuswahl.ItemsSource = liste;
        GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;
        Loaded += DlgFeldRecruiteeAuswaehlen_Loaded;
    }

    public DataRecruiteeFeld
        Auswahl { get; set; }

    #endregion

    #region private

    private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
    {
        // Row activation picks and closes in one step. The null-conditional access and the cast
        // leave Auswahl null when there is no row or the item has another type.
        Auswahl = e?.Row?.Item as DataRecruiteeFeld;
        Close();
    }

    private void DlgFeldRecruiteeAuswaehlen_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
        GridAuswahl.SelectedItem = Auswahl;
    }

    private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        // The select button is enabled only when the change added a row, so an emptied selection
        // disables it.
        BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
    }

    private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
    {
        Auswahl = null;

        Close();
    }

    private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
    {
        Auswahl = GridAuswahl.SelectedItem as DataRecruiteeFeld;

        Close();
    }
    #endregion
}
