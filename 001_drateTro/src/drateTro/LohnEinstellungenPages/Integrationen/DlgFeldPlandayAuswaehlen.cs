/*
 * Modal picker that lets the user choose one Planday field from a list supplied by the caller.
 * After the window closes, the choice is in Auswahl. Auswahl holds the activated or selected row
 * when the user picks, and null when the user cancels or when an activated row carries no
 * DataPlandayFeld.
 */
using privoRo.Lohn.Integrationen.Planday;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages.Integrationen;

public partial class DlgFeldPlandayAuswaehlen
{
    #region public

    public DlgFeldPlandayAuswaehlen(RadObservableCollection<DataPlandayFeld> liste)
    {
        InitializeComponent();

        // Auswahl starts as null. A caller that sets it before the window loads gets that row
        // preselected by the Loaded handler.
        Auswahl = null;

        Owner = System.Windows.Application.Current.MainWindow;

        GridAuswahl.ItemsSource = liste;
        GridAuswahl.RowActivated += GridAuswahl_RowActivated;
        GridAuswahl.SelectionChanged += GridAuswahl_SelectionChanged;
        Loaded += DlgFeldRecruiteeAuswaehlen_Loaded;
    }

    public DataPlandayFeld
        Auswahl { get; set; }

    #endregion

    #region private

    private void GridAuswahl_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
    {
        // Activating a row chooses it and closes at once. A missing row or an item of another type
        // leaves Auswahl null.
        Auswahl = e?.Row?.Item as DataPlandayFeld;
        Close();
    }

    private void DlgFeldRecruiteeAuswaehlen_Loaded(object sender, System.Windows.RoutedEventArgs e)
    {
        GridAuswahl.SelectedItem = Auswahl;
    }

    private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        // The select button is enabled only while the change added a row, so clearing the
        // selection disables it.
        BtnAuswaehlen.IsEnabled = e.AddedItems.Count > 0;
    }

    private void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
    {
        Auswahl = null;

        Close();
    }

    private void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
    {
        Auswahl = GridAuswahl.SelectedItem as DataPlandayFeld;

        Close();
    }
    #endregion
}
