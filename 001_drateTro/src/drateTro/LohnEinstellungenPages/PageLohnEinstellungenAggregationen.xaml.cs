/*
 * A settings page for aggregation categories that owns one ModelLohnEinstellungenAggregationen and
 * binds its category table, unassigned and assigned row tables, and grouping table to the page's
 * controls. Most user actions call a model method and then ask ParentPage.RefreshData for a
 * refresh. The action passed depends on scope: details, the whole child page, or evaluations.
 * BeginRefresh and EndRefresh pass the refresh cycle on to the model. The aggregation button
 * shares the same model instance with DlgLohnAggregationEditieren, and leaving the page hands the
 * current category and row selections to the model.
 */
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnEinstellungenModel.Auswertungsstammdaten;
using privoRo.Lohn;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;

namespace drateTro.LohnEinstellungenPages;

public partial class PageLohnEinstellungenAggregationen : MyPageEinstellungen
{
    private ModelLohnEinstellungenAggregationen _model;
    public PageLohnEinstellungenAggregationen()
    {
        // This single model instance is later passed to the aggregation dialog, so page and dialog
        // work on the same tables.
        _model=new ModelLohnEinstellungenAggregationen();
        InitializeComponent();
        _model.Parent=this;
        this.DataContext=_model;
        this.DataContext=_model;
        this.GridKategorien.ItemsSource=_model.TableLohnAggregationKategorie;
        this.GridNotSelected.ItemsSource=_model.TableZeilenNichtAusgewaehlt;
        this.GridSelected.ItemsSource=_model.TableZeilenAusgewaehlt;
        this.CbGruppierung.ItemsSource=_model.TableGruppierung;
        // The aggregation types come from a static table on DataLohnAggregationKategorie rather
        // than from the model.
        this.CbAggregation.ItemsSource=DataLohnAggregationKategorie.TableArtAggregation;
        Loaded+=PageLohnEinstellungenAggregationen_Loaded;
    }

    private void PageLohnEinstellungenAggregationen_Loaded(object sender, RoutedEventArgs e)
    {
        MyTracking.TrackFeature("Lohn.Einstellungen.Kategorien");
    }

    private void OnBtnAggregationClick(object sender, RoutedEventArgs e)
    {
        // The current aggregation is saved first, so the dialog that shares _model starts from its
        // stored state.
        _model.SaveAggregation(_model.AktAggregation);
        var dlg=new DlgLohnAggregationEditieren(_model);
        dlg.Owner=System.Windows.Application.Current.MainWindow;
        // ShowDialog blocks until the dialog closes, so dlg.Auswahl is final when it is read
        // below.
        dlg.ShowDialog();
        if(dlg.Auswahl!=null) {
            // The values are copied into the existing AktAggregation object instead of replacing
            // it, so anything holding that object keeps the same reference.
            _model.AktAggregation.CopyFrom(dlg.Auswahl);
        }
        // The label is re-read from its binding by hand because the values changed inside the same
        // object.
        LblAggregation.GetBindingExpression(ContentControl.ContentProperty).UpdateTarget();
        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshAuswertungen);
    }

    private void OnClickLohnartenAusblenden(object sender, RoutedEventArgs e)
    {
        // Hiding wage types only changes the detail lists, so only the details are refreshed.
        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    private void OnClickNichtVerwendetAusblenden(object sender, RoutedEventArgs e)
    {
        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    private void OnClickKanzleiaggregationen(object sender, RoutedEventArgs e)
    {
        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    private void GridKategorien_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        // Deselected categories are updated before the new ones are selected, and AktKategorie
        // ends up as the last added item.
        foreach(DataLohnAggregationKategorie release in e.RemovedItems) {
            _model.UpdateLohnAggregationKategorie(release);
        }
        foreach(DataLohnAggregationKategorie select in e.AddedItems) {
            _model.SelectAggregationKategorie(select);
            _model.AktKategorie=select;
        }
        // Details are refreshed once after all selection changes have been applied.
        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    void OnClickNewKategorie(object sender, System.Windows.RoutedEventArgs e)
    {
        var aggr=_model.NewAggregationKategorie();
        this.GridKategorien.SelectedItem=aggr;
    }

    private void BtnKopierenVonMandant_Click(object sender, RoutedEventArgs e)
    {
        var dlg=new DlgCopyAggregationFrom(); 
        dlg.ShowDialog();
        // The whole child page is refreshed after the copy dialog, whatever it did.
        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

	private void BtnNeuBerechnen_Click(object sender, RoutedEventArgs e)
	{
        // Only the model is asked to recalculate here; this handler itself triggers no page
        // refresh.
        _model.NeuBerechnen();
	}

	void OnClickRemoveKategorie(object sender, System.Windows.Controls.SelectionChangedEventArgs e)
    {
        foreach(DataLohnAggregationKategorie zeile in e.AddedItems) {
            _model.LoescheAggregationKategorie(zeile);
        }
        ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }


    private void OnSelectLohnart_Click(object sender, SelectionChangedEventArgs e)
    {
        foreach(object zeile in e.AddedItems) {
            // Each moved row is assigned to the category currently selected in GridKategorien,
            // which may be null if no category is selected.
            _model.SelectZeile(zeile, this.GridKategorien.SelectedItem);
        }
    }

    private void OnUnSelectLohnart_Click(object sender, SelectionChangedEventArgs e)
    {
        foreach(object zeile in e.AddedItems) {
            _model.UnSelectZeile(zeile);
        }
    }
    private void GridSelected_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
    {
        // Only rows leaving the selection are written back; newly selected rows need no model
        // call.
        foreach(object release in e.RemovedItems) {
            _model.UpdateLohnAggregationZeile(release);
        }
    }
    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        // This and EndRefresh only forward the refresh action to the model.
        this._model.BeginRefresh(action);
    }
    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        this._model.EndRefresh(action);
    }

    public override void OnPageExit()
    {
        // Each selection is passed as null when nothing is selected or the item has another type.
        _model.OnPageExit(GridKategorien.SelectedItem as DataLohnAggregationKategorie, GridSelected.SelectedItem as DataLohnAggregationZeile);
    }
}
