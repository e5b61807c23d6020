/*
 * Manages the page's list of DataBridalorWorkflowStammAction items. BeginRefresh loads all actions
 * from the web API into _result, and EndRefresh moves them into TableWorkflowAction. Single
 * actions are created, reloaded, saved and removed through separate server calls. When the page is
 * left, the item selected in the grid is saved.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using System;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Workflow {
  public class ModelLohnEinstellungenWorkflowAction : BindableBase {
    readonly MyZugriffsrechte _zugriffsrechte;
    LohnResult _result;
    bool _isReadWrite;

    public ModelLohnEinstellungenWorkflowAction() {
      _zugriffsrechte = new MyZugriffsrechte();
      TableWorkflowAction = new RadObservableCollection<DataBridalorWorkflowStammAction>();
      IsReadWrite = true;
      }

    public void BeginRefresh(MyPageBackgroundWorker.eAction action) {
      _result = null;
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
        LohnRequest request = new LohnRequest();
        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorWorkflowStammAction, request);
        // Access rights are initialised from the same result as the table.
        _zugriffsrechte.Init(_result);
        }
      }

    public void EndRefresh(MyPageBackgroundWorker.eAction action) {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
        TableWorkflowAction.Replace(_result?.BridalorWorkflowStammAction);
        }
      }

    /// <summary>
    /// Asks the server to insert an empty action, copies what comes back into a new item, then
    /// appends that item and selects it in the page's grid.
    /// </summary>
    public void NewWorkflowAction() {
      LohnRequest request = new LohnRequest();
      request.BridalorWorkflowStammAction = new DataBridalorWorkflowStammAction();
      LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorWorkflowStammAction, request);
      var item = new DataBridalorWorkflowStammAction();
      item.CopyFrom(result?.BridalorWorkflowStammAction);
      TableWorkflowAction.Add(item);
      Parent.GridWorkflowAction.SelectedItem = item;
      }

    public void SelectWorkflowAction(DataBridalorWorkflowStammAction workflowAction) {
      if (workflowAction == null) { return; }
      LohnRequest request = new LohnRequest();
      request.BridalorWorkflowStammAction = workflowAction;
      LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorWorkflowStammAction, request);
      // Copies into the passed object in place, so anything bound to that instance sees the
      // reloaded values.
      workflowAction.CopyFrom(result?.BridalorWorkflowStammAction);
      }

    public void SaveWorkflowAction(DataBridalorWorkflowStammAction workflowAction) {
      // An action with a number below 1, such as 0, has no stored record, so nothing is sent.
      if (workflowAction == null || workflowAction.BridalorWorkflowStammActionLfdNr < 1) { return; }
      LohnRequest request = new LohnRequest();
      request.BridalorWorkflowStammAction = workflowAction;
      WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorWorkflowStammAction, request);
      }

    public void LoescheWorkflowAction(DataBridalorWorkflowStammAction workflowAction) {
      if (workflowAction == null || !MyRadWindow.Confirm("GlobalHeader-WorkflowStammActionLoeschen", false, null)) { return; }
      LohnRequest request = new LohnRequest();
      request.BridalorWorkflowStammAction = workflowAction;
      WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorWorkflowStammAction, request);
      // The list is reloaded from the server through the parent page instead of the item being
      // removed locally.
      Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
      }

    public void OnPageExit() {
      // The as-cast yields null for an empty selection or an item of another type, and
      // SaveWorkflowAction then returns without a call.
      SaveWorkflowAction(Parent.GridWorkflowAction.SelectedItem as DataBridalorWorkflowStammAction);
      }

    public bool IsReadWrite {
      get { return _isReadWrite; }
      set { SetProperty(ref _isReadWrite, value, nameof(IsReadWrite)); }
      }

    public RadObservableCollection<DataBridalorWorkflowStammAction> TableWorkflowAction { get; set; }

    public PageLohnEinstellungenWorkflowAction Parent { get; set; }
    }

  }
