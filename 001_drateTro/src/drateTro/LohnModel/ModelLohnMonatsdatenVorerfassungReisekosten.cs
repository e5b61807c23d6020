/*
 * Loads travel-cost rows for pre-entry from the web API on a background worker and then shows them
 * in a bound collection on the UI thread. BeginRefresh runs on the worker thread and fills only
 * the private staging list. When the worker finishes, EndRefresh is queued through the Parent
 * dialog's Dispatcher and copies that list into TableReisekosten. Parent must therefore be set
 * before a refresh completes. ErstelleReise sends the distinct travel numbers of the selected
 * rows, together with the active period, so that a payroll pre-run can be created.
 */
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using Telerik.Windows.Data;

namespace drateTro.LohnModel
{
public class ModelLohnMonatsdatenVorerfassungReisekosten
{
private BackgroundWorker _workerRefresh;
#region P R O P E R T I E S
public LohnPages.DlgLohnMonatsdatenVorerfassungReisekosten Parent;
public RadObservableCollection<DataReisekostenClientReiseVorlauf> TableReisekosten { get; set; }
/// <summary>
/// Staging list filled on the worker thread; the bound TableReisekosten is only changed inside
/// EndRefresh on the dispatcher.
/// </summary>
private List<DataReisekostenClientReiseVorlauf> _tableReisekosten;
#endregion
#region C O N S T R U C T O R
public ModelLohnMonatsdatenVorerfassungReisekosten()
{
TableReisekosten = new RadObservableCollection<DataReisekostenClientReiseVorlauf>();
_tableReisekosten = new List<DataReisekostenClientReiseVorlauf>();
this._workerRefresh = new BackgroundWorker();
this._workerRefresh.DoWork += this._worker_DoWork;
this._workerRefresh.RunWorkerCompleted += this._worker_RunWorkerCompleted;
}
#endregion
#region M E T H O D S
/// <summary>
/// BackgroundWorker.RunWorkerAsync throws InvalidOperationException if a previous refresh is still
/// running.
/// </summary>
public void Refresh()
{
this._workerRefresh.RunWorkerAsync();
}
private void BeginRefresh()
{
this._tableReisekosten.Clear();

LohnRequest request = new LohnRequest();

LohnResult? result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllReisekostenMonatsdaten, request);
// With no result the staging list stays empty, so EndRefresh clears the table.
if ((result?.ReisekostenReisenVorlauf == null)) { return; }
this._tableReisekosten.AddRange(result.ReisekostenReisenVorlauf);
}
private void EndRefresh()
{
TableReisekosten.Clear();
TableReisekosten.AddRange(this._tableReisekosten);
}
private void _worker_DoWork(object? sender, DoWorkEventArgs e)
{
this.BeginRefresh();
}
private void _worker_RunWorkerCompleted(object? sender, RunWorkerCompletedEventArgs e)
{
Parent.Dispatcher.BeginInvoke(delegate ()
{
this.EndRefresh();
});
}
public void ErstelleReise(IEnumerable<object> items)
{
if (this.Parent?.ModelMain?.AktZeitraum == null)
{
TelerikExtensions.MyRadWindow.AlertAsync("GlobalHeader-KeinZeitraumAktiv");
return;
}
List<int> liste = [];
// Each item is cast to DataReisekostenClientReiseVorlauf, so an item of another type throws
// InvalidCastException; nulls are skipped and repeats collapse, e.g. selected rows with numbers 5,
// 5, 7 give [5, 7].
foreach (DataReisekostenClientReiseVorlauf? vorlauf in items)
{
if ((vorlauf is not null) && (!liste.Contains(vorlauf.ReisekostenReiseStammLfdNr)))
{
liste.Add(vorlauf.ReisekostenReiseStammLfdNr);
}
}
// With no usable selection no request is sent.
if (liste.Count < 1) { return; }
LohnRequest request = new LohnRequest();
request.QueryParamList1 = liste;
request.LohnMonatsdatenVorerfassungMainLfdNr = this.Parent.ModelMain.AktZeitraum.LohnMonatsdatenVorerfassungMainLfdNr;
request.DatumVon = this.Parent.ModelMain.AktZeitraum.Zeitraum;
WebApiLohn.Execute(LohnRequestXamarin.eCommand.ReisekostenLohnVorlaufErzeugen, request);
}
#endregion
}
}
