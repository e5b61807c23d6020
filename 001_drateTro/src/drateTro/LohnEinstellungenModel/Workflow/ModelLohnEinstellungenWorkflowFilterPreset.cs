/*
 * Manages the page's list of DataWorkflowAufgabeFilterPreset items. BeginRefresh loads all presets
 * from the web API, and EndRefresh puts them into TableFilterPreset. Single presets are inserted,
 * reloaded, saved and removed by separate requests. On page exit, the preset selected in the grid
 * is saved.
 */
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using drateTro.Session;
using Telerik.Windows.Data;
using Telerik.Windows.Controls;
using drateTro.Global;
using drateTro.TelerikExtensions;
using privoRo;

namespace drateTro.LohnEinstellungenModel.Workflow {
  public class ModelLohnEinstellungenWorkflowFilterPreset : BindableBase {
    readonly MyZugriffsrechte _zugriffsrechte;
    /// <summary>
    /// Holds the last BeginRefresh result for EndRefresh; it is reset to null at the start of each
    /// refresh.
    /// </summary>
    LohnResult _result;
    bool _isReadWrite;

    public ModelLohnEinstellungenWorkflowFilterPreset() {
      _zugriffsrechte = new MyZugriffsrechte();
      _result = null;
      TableFilterPreset = new RadObservableCollection<DataWorkflowAufgabeFilterPreset>();
      IsReadWrite = true;
      }

    public void BeginRefresh(MyPageBackgroundWorker.eAction action) {
      _result = null;
      if(action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
        LohnRequest request = new LohnRequest();
        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorWorkflowStammFilterPreset, request);
        _zugriffsrechte.Init(_result);
        }
      }

    public void EndRefresh(MyPageBackgroundWorker.eAction action) {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
        // Needs a non-null _result, so BeginRefresh must have run with RefreshChildPage first;
        // there is no null-conditional here.
        TableFilterPreset.Replace(_result.WorkflowAufgabeFilterPreset);
        }
      }

    public void NewFilterPreset() {
      var preset = new DataWorkflowAufgabeFilterPreset();
      // FkBridalorMandantGruppeLfdNr is taken from MySession.AktMandant before the insert request
      // is sent.
      preset.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
      LohnRequest request = new LohnRequest();
      request.WorkflowAufgabeFilterPreset = preset;
      LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorWorkflowStammFilterPreset, request);
      preset.CopyFrom(result.WorkflowAufgabeFilterPreset);
      // A number below 1 after copying means the server assigned no record, so the preset is
      // neither listed nor selected.
      if (preset.BridalorWorkflowAufgabeFilterPresetLfdNr < 1) { return; }
      TableFilterPreset.Add(preset);
      Parent.GridFilterPreset.SelectedItem = preset;
      }

    /// <summary>
    /// filterPreset must not be null, since CopyFrom is called on it; the server values are copied
    /// into that same instance.
    /// </summary>
    public void SelectFilterPreset(DataWorkflowAufgabeFilterPreset filterPreset) {
      LohnRequest request = new LohnRequest();
      request.WorkflowAufgabeFilterPreset = filterPreset;
      LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorWorkflowStammFilterPreset, request);
      filterPreset.CopyFrom(result.WorkflowAufgabeFilterPreset);
      }

    public void SaveFilterPreset(DataWorkflowAufgabeFilterPreset filterPreset) {
      // Presets with a number below 1 have no stored record and are skipped.
      if (filterPreset == null || filterPreset.BridalorWorkflowAufgabeFilterPresetLfdNr < 1) { return; }
      LohnRequest request = new LohnRequest();
      request.WorkflowAufgabeFilterPreset = filterPreset;
      WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorWorkflowStammFilterPreset, request);
      }

    public void LoescheFilterPreset(DataWorkflowAufgabeFilterPreset filterPreset) {
      if (filterPreset == null || !MyRadWindow.Confirm("GlobalHeader-FilterPresetLoeschen", false, null)) { return; }
      LohnRequest request = new LohnRequest();
      request.WorkflowAufgabeFilterPreset = filterPreset;
      WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorWorkflowStammFilterPreset, request);
      // After removal, the whole list is reloaded through the parent page.
      Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
      }

    public void OnPageExit() {
      // A null or non-preset selection becomes null through the as-cast and is ignored by
      // SaveFilterPreset.
      SaveFilterPreset(Parent.GridFilterPreset.SelectedItem as DataWorkflowAufgabeFilterPreset);
      }

    public bool IsReadWrite {
      get { return _isReadWrite; }
      set { SetProperty(ref _isReadWrite, value, nameof(IsReadWrite)); }
      }

    public RadObservableCollection<DataWorkflowAufgabeFilterPreset> TableFilterPreset { get; set; }
    public PageLohnEinstellungenWorkflowFilterPreset Parent { get; set; }
    }
  }
