/*
 * A modal picker for absence groups that shows the model's absence table and returns the chosen
 * row through Auswahl. When the grid selection changes, deselected rows are passed to
 * UpdateFehlzeit and newly selected rows to SelectFehlzeit. Both the select and cancel buttons
 * pass the currently selected row to UpdateFehlzeit before closing, so edits are kept even on
 * cancel. Activating a row sets Auswahl and closes without that update call. The window brings
 * itself to the front once it has loaded.
 */
using System;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Auswertungsstammdaten;
using privoRo.Lohn;
using System.Windows;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages;

public partial class DlgLohnFehlzeitenEditieren : MyRadWindowBase
{
    /// <summary>
    /// Holds the result after closing; it stays null on cancel, or if the window is closed without
    /// choosing a row.
    /// </summary>
    public DataLohnFehlzeiten? Auswahl { get; set; }
    ModelLohnEinstellungenFehlzeitengruppen _model;

    public DlgLohnFehlzeitenEditieren(ModelLohnEinstellungenFehlzeitengruppen model)
    {
        _model=model;
        InitializeComponent();
        Auswahl=null;
        this.GridFehlzeiten.ItemsSource=_model.TableFehlzeiten;

        this.GridFehlzeiten.RowActivated+=new EventHandler<RowEventArgs>(GridFehlzeiten_RowActivated);
        this.Loaded+=this.DlgLohnFehlzeitenEditieren_Loaded;
    }

    private void GridFehlzeiten_RowActivated(object? sender, RowEventArgs? e)
    {
        if(e.Row==null) {
            return;
        }
        // Unlike the select button, row activation closes without calling UpdateFehlzeit on the
        // activated row.
        this.Auswahl=e.Row.Item as DataLohnFehlzeiten;
        this.Close();
    }

    private void DlgLohnFehlzeitenEditieren_Loaded(object sender, RoutedEventArgs e)
    {
        // Runs on Loaded, after the window is shown, so it can be raised above other windows.
        this.BringToFront();
    }
    private void GridFehlzeiten_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        // Rows leaving the selection are updated before the added rows are selected in the model.
        foreach(DataLohnFehlzeiten release in e.RemovedItems) {
            _model.UpdateFehlzeit(release);
        }
        foreach(DataLohnFehlzeiten select in e.AddedItems) {
            _model.SelectFehlzeit(select);
        }
        this.CheckButtons();
    }

    private void CbSonderfunktion_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        this.CheckButtons();
    }

    void OnClickNewFehlzeiten(object sender, System.Windows.RoutedEventArgs e)
    {
        var fehlzeit=_model.NewFehlzeit();
        // Selecting the new row makes it current in the grid, so the select button becomes
        // enabled.
        this.GridFehlzeiten.SelectedItem=fehlzeit;
        this.CheckButtons();
    }
    void OnClickRemoveFehlzeiten(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        foreach(DataLohnFehlzeiten zeile in e.AddedItems) {
            _model.RemoveFehlzeit(zeile);
        }
        this.CheckButtons();
    }
    void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
    {
        // The current row is updated even on cancel; only the returned selection is discarded.
        _model.UpdateFehlzeit(this.GridFehlzeiten.SelectedItem as DataLohnFehlzeiten);
        this.Auswahl=null;
        this.Close();
    }
    void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
    {
        _model.UpdateFehlzeit(this.GridFehlzeiten.SelectedItem as DataLohnFehlzeiten);
        // The same SelectedItem is read twice; when it is not a DataLohnAggregation-style absence
        // row, the cast gives null and Auswahl is null.
        this.Auswahl=this.GridFehlzeiten.SelectedItem as DataLohnFehlzeiten;
        this.Close();
    }

    public override void CheckButtons()
    {
        // Enabled only while the grid has a selected item.
        this.BtnAuswaehlen.IsEnabled=(GridFehlzeiten.SelectedItem!=null);
    }
}
