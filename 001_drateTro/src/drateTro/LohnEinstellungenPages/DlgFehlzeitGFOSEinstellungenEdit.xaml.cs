/*
 * Lets the user pick, add and delete entries of the model's settings table in a grid and hands the
 * chosen entry back to the model. The model is both data context and item source, so grid edits go
 * straight into its table. Selection changes save the rows being left and pass the new rows to
 * Select. Every exit first saves the selected row, then calls Select with the chosen row, or with
 * null on cancel.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zeiterfassung;
using RadRowItem = Telerik.Windows.Controls.RadRowItem;

namespace drateTro.LohnEinstellungenPages;

public partial class DlgFehlzeitGFOSEinstellungenEdit
{
    #region DlgFehlzeitGFOSEinstellungenEdit

    /// <summary>
    /// Konstruktor
    /// </summary>
    public DlgFehlzeitGFOSEinstellungenEdit(ModelLohnEinstellungenZeiterfassungGFOSEinstellungen model)
    {
        Owner = Application.Current.MainWindow;
        InitializeComponent();
        _model = model;
        DataContext = _model;
        GridGFOSEinstellungen.ItemsSource = _model.TableGFOSEinstellungen;
        GridGFOSEinstellungen.RowActivated += GridAuswahl_RowActivated;
        Loaded += DlgFehlzeitGFOSEinstellungenEdit_Loaded;
    }
    #endregion
    #region DlgFehlzeitGFOSEinstellungenEdit_Loaded
    private void DlgFehlzeitGFOSEinstellungenEdit_Loaded(object sender,RoutedEventArgs e)
    {
        // Once the window has loaded, the page that owns the model reloads its data with the
        // child-page refresh action.
        _model.Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }
    #endregion

    #region ModelLohnEinstellungenZeiterfassungGFOSEinstellungen
    private ModelLohnEinstellungenZeiterfassungGFOSEinstellungen _model { get; set; }
    #endregion

    #region OnClickNewEinstellung
    private void OnClickNewEinstellung(object sender,RoutedEventArgs e)
    {
        // Making the new entry the selected row raises SelectionChanged, which saves the previous
        // row and passes the new one to Select.
        GridGFOSEinstellungen.SelectedItem = _model.NewEinstellungen();
        CheckButtons();
    }
    #endregion
    #region GFOSEinstellungenAuswaehlen

    #region GridAuswahl_RowActivated
    private void GridAuswahl_RowActivated(object sender,Telerik.Windows.Controls.GridView.RowEventArgs e)
    {
        // If the activated row is not a settings entry, both casts give null and null is passed to
        // Save and Select.
        _model.Save((e.Row as RadRowItem)?.Item as privoRo.Lohn.Integrationen.Gfos.DataBridalorIntegrationGfosEinstellungen);
        _model.Select((e.Row as RadRowItem)?.Item as privoRo.Lohn.Integrationen.Gfos.DataBridalorIntegrationGfosEinstellungen);
        Close();
    }
    #endregion
    #region OnClickRemoveEinstellung
    private void OnClickRemoveEinstellung(object sender,SelectionChangedEventArgs e)
    {
        // Each entry in the event's AddedItems is removed from the model; the button state is
        // checked again afterwards.
        foreach (privoRo.Lohn.Integrationen.Gfos.DataBridalorIntegrationGfosEinstellungen eingabe in e.AddedItems)
        {
            _model.Remove(eingabe);
        }
        CheckButtons();
    }
    #endregion
    #region GridGFOSEinstellungen_SelectionChanged
    private void GridGFOSEinstellungen_SelectionChanged(object sender,Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        // Rows leaving the selection are saved before the new rows are selected, so edits to the
        // old row are stored before the model switches.
        foreach (privoRo.Lohn.Integrationen.Gfos.DataBridalorIntegrationGfosEinstellungen eingabe in e.RemovedItems)
        {
            _model.Save(eingabe);
        }

        foreach (privoRo.Lohn.Integrationen.Gfos.DataBridalorIntegrationGfosEinstellungen eingabe in e.AddedItems)
        {
            _model.Select(eingabe);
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
        // The select button is enabled only while a row is selected.
        BtnAuswaehlen.IsEnabled = GridGFOSEinstellungen.SelectedItem != null;
    }
    #endregion
    #region OnAuswaehlenClick
    private void OnAuswaehlenClick(object sender,RoutedEventArgs e)
    {
        _model.Save(GridGFOSEinstellungen.SelectedItem as privoRo.Lohn.Integrationen.Gfos.DataBridalorIntegrationGfosEinstellungen);
        _model.Select(GridGFOSEinstellungen.SelectedItem as privoRo.Lohn.Integrationen.Gfos.DataBridalorIntegrationGfosEinstellungen);
        Close();
    }
    #endregion
    #region OnAbbrechenClick
    private void OnAbbrechenClick(object sender,RoutedEventArgs e)
    {
        // Cancelling still saves the selected row, then Select(null) leaves the model with no
        // chosen entry.
        _model.Save(GridGFOSEinstellungen.SelectedItem as privoRo.Lohn.Integrationen.Gfos.DataBridalorIntegrationGfosEinstellungen);
        _model.Select(null);
        Close();
    }
    #endregion
    #endregion
}
