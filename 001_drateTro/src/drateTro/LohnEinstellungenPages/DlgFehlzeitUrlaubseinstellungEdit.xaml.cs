/*
 * Shows the model's settings table in a grid, lets the user add and remove entries, and takes the
 * chosen entry into the model's AktEinstellungen. Rows that leave the selection are saved through
 * SaveEinstellungen, and so is the selected row when the dialog closes. Only the closing paths
 * touch AktEinstellungen: activating a row or the select button hand the row to CopyFrom, and
 * cancel calls Clear.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Fehlzeiten;
using RadRowItem = Telerik.Windows.Controls.RadRowItem;

namespace drateTro.LohnEinstellungenPages;

public partial class DlgFehlzeitUrlaubseinstellungEdit
{
    #region DlgFehlzeitUrlaubseinstellungEdit

    /// <summary>
    /// Konstruktor
    /// </summary>
    public DlgFehlzeitUrlaubseinstellungEdit(ModelLohnEinstellungenFehlzeitenUrlaubseinstellungen model)
    {
        Owner = Application.Current.MainWindow;
        InitializeComponent();
        _model = model;
        DataContext = _model;

        GridUrlaubseinstellung.ItemsSource = _model.TableUrlaubseinstellungen;
        GridUrlaubseinstellung.RowActivated += GridAuswahl_RowActivated;
        Loaded += DlgFehlzeitUrlaubseinstellungEdit_Loaded;
    }
    #endregion
    #region DlgFehlzeitUrlaubseinstellungEdit_Loaded
    private void DlgFehlzeitUrlaubseinstellungEdit_Loaded(object sender,RoutedEventArgs e)
    {
        // After loading, the owning page refreshes its data with the child-page action.
        _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }
    #endregion

    #region ModelLohnEinstellungenFehlzeitenUrlaubseinstellungen
    private ModelLohnEinstellungenFehlzeitenUrlaubseinstellungen _model { get; set; }
    #endregion

    #region OnClickNewEinstellung
    private void OnClickNewEinstellung(object sender,RoutedEventArgs e)
    {
        // The model's new entry becomes the selected row, so the row that was selected before is
        // saved through SelectionChanged.
        GridUrlaubseinstellung.SelectedItem = _model.NewEinstellungen();
        CheckButtons();
    }
    #endregion
    #region UrlaubseinstellungenAuswaehlen

    #region GridAuswahl_RowActivated
    private void GridAuswahl_RowActivated(object sender,Telerik.Windows.Controls.GridView.RowEventArgs e)
    {
        _model.SaveEinstellungen((e.Row as RadRowItem)?.Item as privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammUrlaubseinstellungen);
        // Saving comes first, so the row is stored before CopyFrom takes it into AktEinstellungen;
        // a row of another type is passed as null to both calls.
        _model.AktEinstellungen.CopyFrom((e.Row as RadRowItem)?.Item as privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammUrlaubseinstellungen);
        Close();
    }
    #endregion
    #region OnClickRemoveEinstellung
    private void OnClickRemoveEinstellung(object sender,SelectionChangedEventArgs e)
    {
        // Each entry in AddedItems is removed from the model, then the select button state is
        // checked again.
        foreach (privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammUrlaubseinstellungen eingabe in e.AddedItems)
        {
            _model.Remove(eingabe);
        }
        CheckButtons();
    }
    #endregion
    #region GridUrlaubseinstellung_SelectionChanged
    private void GridUrlaubseinstellung_SelectionChanged(object sender,Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        // Rows are only saved here; unlike the closing paths, a plain selection change leaves
        // AktEinstellungen as it is.
        foreach (privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammUrlaubseinstellungen eingabe in e.RemovedItems)
        {
            _model.SaveEinstellungen(eingabe);
        }
        CheckButtons();
    }
    #endregion
    #region CheckButtons
    /// <summary>
    /// Prüft die Einstellungen von Buttons
    /// </summary>
    public override void CheckButtons()
    {
        base.CheckButtons();
        // The select button is usable only while a row is selected.
        BtnAuswaehlen.IsEnabled = GridUrlaubseinstellung.SelectedItem != null;
    }
    #endregion
    #region OnAuswaehlenClick
    private void OnAuswaehlenClick(object sender,RoutedEventArgs e)
    {
        _model.SaveEinstellungen(GridUrlaubseinstellung.SelectedItem as privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammUrlaubseinstellungen);
        _model.AktEinstellungen.CopyFrom(GridUrlaubseinstellung.SelectedItem as privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammUrlaubseinstellungen);
        Close();
    }
    #endregion
    #region OnAbbrechenClick
    private void OnAbbrechenClick(object sender,RoutedEventArgs e)
    {
        _model.SaveEinstellungen(GridUrlaubseinstellung.SelectedItem as privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammUrlaubseinstellungen);
        // Cancel saves the selected row but clears AktEinstellungen.
        _model.AktEinstellungen.Clear();
        Close();
    }
    #endregion
    #endregion
}
