/*
 * Keeps the list of Atoss Staff Efficiency Suite integration records and a detail copy of the
 * selected one, and talks to the payroll web API through LohnRequest commands. BeginRefresh
 * fetches either the whole list with the access rights, or the selected record's details, into
 * _result. EndRefresh then moves _result into TableIntegrationen or AktIntegration and recomputes
 * the button flags, so both must be called with the same action and in that order. Selecting or
 * removing a record asks the parent page for a refresh, and leaving the page saves AktIntegration.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Integrationen;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Integrationen
{
  public class ModelLohnEinstellungenIntegrationAtossStaffEfficiencySuite : BindableBase {
    private MyZugriffsrechte _zugriffsrechte;
    private LohnResult _result;
    /// <summary>
    /// Set only by CheckButtons from the write permission, so it stays false until the first
    /// CheckButtons call.
    /// </summary>
    private bool _isWriteAccess;

    /// <summary>
    /// These four flags are computed properties that raise no change notification themselves, so
    /// bound controls see new values only when CheckButtons raises PropertyChanged for them. A
    /// record number of 0, as after construction or Clear, makes the page read-only even with write
    /// access.
    /// </summary>
    public bool IsReadOnly => !_isWriteAccess || AktIntegration.BridalorIntegrationAtossStaffEfficiencySuiteLfdNr == 0;
    public bool IsReadWrite => _isWriteAccess && AktIntegration.BridalorIntegrationAtossStaffEfficiencySuiteLfdNr > 0;
    public bool IsWriteAccess => _isWriteAccess;
    public bool IsEnabled => AktIntegration.BridalorIntegrationAtossStaffEfficiencySuiteLfdNr > 0;

    public RadObservableCollection<DataBridalorIntegrationAtossStaffEfficiencySuite> TableIntegrationen { get; set; }
    /// <summary>
    /// The instance is never replaced after construction; its contents change through CopyFrom and
    /// Clear, so bindings to it keep the same object.
    /// </summary>
    public DataBridalorIntegrationAtossStaffEfficiencySuite AktIntegration { get; set; }
    public PageLohnEinstellungenIntegrationenAtossStaffEfficiencySuite Parent { get; set; }

    public ModelLohnEinstellungenIntegrationAtossStaffEfficiencySuite() {
      _zugriffsrechte = new MyZugriffsrechte();
      _result = null;
      TableIntegrationen = new RadObservableCollection<DataBridalorIntegrationAtossStaffEfficiencySuite>();
      AktIntegration = new DataBridalorIntegrationAtossStaffEfficiencySuite();
    }

    /// <summary>
    /// Holds only the web call; EndRefresh applies the result, so the bound collections change in
    /// one place.
    /// </summary>
    public void BeginRefresh(MyPageBackgroundWorker.eAction action) {
      _result = null;

      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
        LohnRequest request = new LohnRequest();

        // An empty request selects all records, and the same result also feeds the access rights.
        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenAtossStaffEfficiencySuite, request);

        _zugriffsrechte.Init(_result);
      }

      if (action == MyPageBackgroundWorker.eAction.RefreshDetails) {
        LohnRequest request = new LohnRequest();
        // AktIntegration's record number tells the server which record to return.
        request.BridalorIntegrationAtossStaffEfficiencySuite = AktIntegration;

        _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationAtossStaffEfficiencySuite, request);
      }
    }

    public void EndRefresh(MyPageBackgroundWorker.eAction action) {
      if (action == MyPageBackgroundWorker.eAction.RefreshChildPage) {
        // If the web call returned null, the null-conditional passes null on to Replace and
        // CopyFrom below.
        TableIntegrationen.Replace(_result?.BridalorIntegrationAtossStaffEfficiencySuite);
        CheckButtons();
      }

      if (action == MyPageBackgroundWorker.eAction.RefreshDetails) {
        AktIntegration.CopyFrom(_result?.BridalorIntegrationAtossStaffEfficiencySuite);
        CheckButtons();
      }
    }

    /// <summary>
    /// Inserts a record for the session's client group, copies the server's answer back into the
    /// request object, appends that same object to TableIntegrationen and returns it.
    /// </summary>
    public DataBridalorIntegrationAtossStaffEfficiencySuite NewIntegration() {
      LohnRequest request = new LohnRequest();
      request.BridalorIntegrationAtossStaffEfficiencySuite = new DataBridalorIntegrationAtossStaffEfficiencySuite();
      request.BridalorIntegrationAtossStaffEfficiencySuite.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

      LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationAtossStaffEfficiencySuite, request);

      request.BridalorIntegrationAtossStaffEfficiencySuite.CopyFrom(result?.BridalorIntegrationAtossStaffEfficiencySuite);

      TableIntegrationen.Add(request.BridalorIntegrationAtossStaffEfficiencySuite);

      return request.BridalorIntegrationAtossStaffEfficiencySuite;
    }

    public void SelectIntegration(DataBridalorIntegrationAtossStaffEfficiencySuite integration) {
      // AktIntegration must hold the chosen record before the refresh, because RefreshDetails
      // sends AktIntegration as the request.
      AktIntegration.CopyFrom(integration);
      Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    public void SaveIntegration(DataBridalorIntegrationAtossStaffEfficiencySuite integration) {
      // Records with a number below 1 are not sent, so an empty or cleared AktIntegration saves
      // nothing on page exit.
      if (integration == null || integration.BridalorIntegrationAtossStaffEfficiencySuiteLfdNr < 1) return;

      LohnRequest request = new LohnRequest();
      request.BridalorIntegrationAtossStaffEfficiencySuite = integration;

      WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationAtossStaffEfficiencySuite, request);
    }

    public void RemoveIntegration(DataBridalorIntegrationAtossStaffEfficiencySuite integration) {
      // The conditions are checked left to right, so the confirmation dialog appears only for a
      // real record.
      if (integration == null || integration.BridalorIntegrationAtossStaffEfficiencySuiteLfdNr < 1 || !MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen", false)) return;

      LohnRequest request = new LohnRequest();
      request.BridalorIntegrationAtossStaffEfficiencySuite = integration;

      WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationAtossStaffEfficiencySuite, request);
      // If the removed record was the selected one it is cleared, so the detail view no longer
      // shows it and IsEnabled turns false at the next CheckButtons.
      if (AktIntegration.BridalorIntegrationAtossStaffEfficiencySuiteLfdNr == integration.BridalorIntegrationAtossStaffEfficiencySuiteLfdNr)
        AktIntegration.Clear();

      // The list is reloaded from the server instead of removing the item locally.
      Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    public void CheckButtons() {
      // A missing permission, or no rights from the server, yields false.
      _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#AtossStaffEfficiencySuite#Schreiben") ?? false;

      OnPropertyChanged("IsReadWrite");
      OnPropertyChanged("IsReadOnly");
      OnPropertyChanged("IsEnabled");
      OnPropertyChanged("IsWriteAccess");
    }

    /// <summary>
    /// SaveIntegration's guard makes this a no-op when no record is selected.
    /// </summary>
    public void OnPageExit() {
      SaveIntegration(AktIntegration);
    }
  }
}
