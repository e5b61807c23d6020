/*
 * Shows the model's Zeitraum entries in a grid and lets the user choose, add or delete one.
 * Activating a row or the select button passes the entry to SelectZeitraum and closes the dialog;
 * cancel closes without choosing. Rows that leave the selection are saved through SaveZeitraum.
 * Deleting needs a read-write model and the user's confirmation.
 */
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Fehlzeiten;
using drateTro.TelerikExtensions;
using privoRo.Lohn.Fehlzeiten;
using DataFehlzeitenStammMandanteneinstellungen = privoRo.Lohn.Fehlzeiten.DataFehlzeitenStammMandanteneinstellungen;

namespace drateTro.LohnEinstellungenPages;

public partial class DlgFehlzeitenGueltigkeitAuswaehlen
{
    #region DlgFehlzeitenGueltigkeitAuswaehlen

    /// <summary>
    /// Konstruktor
    /// </summary>
    public DlgFehlzeitenGueltigkeitAuswaehlen(ModelLohnEinstellungenFehlzeiten model)
    {
        _model = model;
        InitializeComponent();

        Owner = Application.Current.MainWindow;

        GridAuswahl.ItemsSource = _model.TableMandanteneinstellungenZeitraum;

        GridAuswahl.RowActivated += GridAuswahl_RowActivated;
    }
    #endregion
    #region GridAuswahl_RowActivated
    private void GridAuswahl_RowActivated(object sender,Telerik.Windows.Controls.GridView.RowEventArgs e)
    {
        // The null-conditional access keeps a missing event or row from throwing; anything that is
        // not an entry leaves the dialog open with nothing chosen.
        var item = e?.Row?.Item as DataFehlzeitenStammMandanteneinstellungen;
        if (item == null)
        {
            return;
        }
        _model.SelectZeitraum(item);
        Close();
    }
    #endregion

    #region ModelLohnEinstellungenFehlzeiten
    private ModelLohnEinstellungenFehlzeiten _model { get; set; }
    #endregion

    #region OnClickNewEintrag
    private void OnClickNewEintrag(object sender,RoutedEventArgs e)
    {
        // The created entry becomes the selected row, which saves the previously selected row
        // through SelectionChanged.
        GridAuswahl.SelectedItem = _model.CreateZeitraum();
    }
    #endregion
    #region OnClickRemoveEintrag
    private void GridAuswahl_SelectionChanged(object sender,Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        foreach (DataFehlzeitenStammMandanteneinstellungen item in e.RemovedItems)
        {
            _model.SaveZeitraum(item);
        }
    }
    private void OnClickRemoveEintrag(object sender,SelectionChangedEventArgs e)
    {
        // The check runs once for the whole event: nothing in AddedItems is removed when the model
        // is read-only or the user declines.
        if (!_model.IsReadWrite ||
            !MyRadWindow.Confirm("GlobalHeader-ZeitraumLoeschen",false))
        {
            return;
        }

        foreach (DataFehlzeitenStammMandanteneinstellungen item in e.AddedItems)
        {
            _model.RemoveZeitraum(item);
        }
    }
    #endregion

    #region OnAbbrechenClick
    private void OnAbbrechenClick(object sender,RoutedEventArgs e)
    {
        // Closes without calling SelectZeitraum, so the model's chosen entry stays as it was.
        Close();
    }
    #endregion
    #region OnAuswaehlenClick
    private void OnAuswaehlenClick(object sender,RoutedEventArgs e)
    {
        if (GridAuswahl.SelectedItem is DataFehlzeitenStammMandanteneinstellungen selected)
        {
            _model.SelectZeitraum(selected);
            Close();
        }
        Close();
    }
    #endregion
}
