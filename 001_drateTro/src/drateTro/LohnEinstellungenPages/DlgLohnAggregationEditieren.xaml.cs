/*
 * A modal picker that lists the model's aggregation table in a grid and returns the chosen row
 * through Auswahl once it closes. When the grid selection changes, rows that are deselected go to
 * SaveAggregation and newly selected rows go to SelectAggregation. Activating a row or pressing
 * the select button also saves the chosen row and then closes the window. Cancel clears Auswahl
 * instead. The caller reads Auswahl after ShowDialog returns.
 */
using System;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Auswertungsstammdaten;
using privoRo.Lohn;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.LohnEinstellungenPages;

public partial class DlgLohnAggregationEditieren : MyRadWindowBase
{
    /// <summary>
    /// Result for the caller after the window closes; null means the window was cancelled or no
    /// aggregation row was chosen.
    /// </summary>
    public DataLohnAggregation? Auswahl { get; set; }
    private ModelLohnEinstellungenAggregationen _model;

    public DlgLohnAggregationEditieren(ModelLohnEinstellungenAggregationen model)
    {
        _model=model;
        InitializeComponent();
        // Auswahl starts as null, so closing the window any way other than choosing a row leaves
        // the caller with no result.
        Auswahl=null;
        this.GridAggregationen.ItemsSource=_model.TableLohnAggregation;
        this.GridAggregationen.RowActivated+=new EventHandler<RowEventArgs>(GridAggregationen_RowActivated);
    }

    private void GridAggregationen_RowActivated(object? sender, RowEventArgs e)
    {
        if(e.Row==null) {
            return;
        }
        // The `as` cast yields null when the row holds something other than a DataLohnAggregation.
        this.Auswahl=e.Row.Item as DataLohnAggregation;
        _model.SaveAggregation(this.Auswahl);
        this.Close();
    }

    private void GridAggregationen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        // Deselected rows are saved before the new rows are selected, so edits to the previous row
        // reach the model first.
        foreach(DataLohnAggregation release in e.RemovedItems) {
            _model.SaveAggregation(release);
        }
        foreach(DataLohnAggregation select in e.AddedItems) {
            _model.SelectAggregation(select);
        }
        this.CheckButtons();
    }

    private void CbSonderfunktion_SelectionChanged(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        this.CheckButtons();
    }

    void OnClickNewAggregation(object sender, System.Windows.RoutedEventArgs e)
    {
        var aggr=_model.NewAggregation();
        // Making the new row the grid's selected item lets CheckButtons enable the select button
        // straight away.
        this.GridAggregationen.SelectedItem=aggr;
        this.CheckButtons();
    }
    void OnClickRemoveAggregation(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        foreach(DataLohnAggregation zeile in e.AddedItems) {
            _model.LoescheAggregation(zeile);
        }
        this.CheckButtons();
    }
    void OnAbbrechenClick(object sender, System.Windows.RoutedEventArgs e)
    {
        // Cancel discards any selection so the caller sees null.
        this.Auswahl=null;
        this.Close();
    }
    void OnAuswaehlenClick(object sender, System.Windows.RoutedEventArgs e)
    {
        this.Auswahl=this.GridAggregationen.SelectedItem as DataLohnAggregation;
       
        _model.SaveAggregation(this.Auswahl);
        this.Close();
    }
    public override void CheckButtons()
    {
        // The select button stays enabled only while a grid row is selected.
        this.BtnAuswaehlen.IsEnabled=(GridAggregationen.SelectedItem!=null);
    }
}
