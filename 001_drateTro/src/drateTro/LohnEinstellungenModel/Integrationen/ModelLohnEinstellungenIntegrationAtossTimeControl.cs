/*
 * Loads, edits, creates and deletes the ATOSS Time Control integration records of the current
 * client group through the payroll web API, holding a list and one selected record. Loading is
 * split into two steps: BeginRefresh calls the web API and parks the reply in _result, then
 * EndRefresh copies that reply into the list or the selected record, so both must run with the
 * same action and in that order. CheckButtons turns the stored access rights into the state flags
 * and raises change notifications for them.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Integrationen;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Integrationen;

public class ModelLohnEinstellungenIntegrationAtossTimeControl : privoRo.Global.BindableBase
{
    public ModelLohnEinstellungenIntegrationAtossTimeControl()
    {
        _zugriffsrechte = new MyZugriffsrechte();
        _result = null;
        TableIntegrationen = new RadObservableCollection<DataBridalorIntegrationAtossTimeControl>();
        // Methods below copy into this instance instead of assigning a new one, so anything
        // holding it keeps seeing current values.
        AktIntegration = new DataBridalorIntegrationAtossTimeControl();
    }

    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        // Cleared first, so any other action leaves EndRefresh with no stale reply.
        _result = null;

        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            LohnRequest request = new();
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenAtossTimeControl, request);
            // Access rights are read only with the list, so a details refresh reuses the rights
            // from the last list load.
            _zugriffsrechte.Init(_result);
        }
        if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
        {
            LohnRequest request = new();
            // The selected record is sent so the server can tell which integration to return.
            request.BridalorIntegrationAtossTimeControl = AktIntegration;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationAtossTimeControl, request);
        }
    }

    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            TableIntegrationen.Replace(_result?.BridalorIntegrationAtossTimeControl);
            CheckButtons();
        }
        if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
        {
            AktIntegration.CopyFrom(_result?.BridalorIntegrationAtossTimeControl);
            CheckButtons();
        }
    }

    public DataBridalorIntegrationAtossTimeControl NewIntegration()
    {
        LohnRequest request = new();
        request.BridalorIntegrationAtossTimeControl = new DataBridalorIntegrationAtossTimeControl();
        request.BridalorIntegrationAtossTimeControl.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

        LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationAtossTimeControl, request);

        // Takes the server's reply, including its assigned number, into the object that is then
        // listed and returned.
        request.BridalorIntegrationAtossTimeControl.CopyFrom(result?.BridalorIntegrationAtossTimeControl);
        TableIntegrationen.Add(request.BridalorIntegrationAtossTimeControl);
        return request.BridalorIntegrationAtossTimeControl;
    }

    public void SelectIntegration(DataBridalorIntegrationAtossTimeControl integration)
    {
        AktIntegration.CopyFrom(integration);
        // AktIntegration holds a copy, so edits reach the server only through SaveIntegration.
        Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    public void SaveIntegration(DataBridalorIntegrationAtossTimeControl integration)
    {
        // A number below 1 marks a record that was never stored, so no update is sent.
        if (integration == null || integration.BridalorIntegrationAtossTimeControlLfdNr < 1)
            return;

        LohnRequest request = new();
        request.BridalorIntegrationAtossTimeControl = integration;
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationAtossTimeControl, request);
    }

    public void RemoveIntegration(DataBridalorIntegrationAtossTimeControl integration)
    {
        // Because of short-circuiting, the confirmation dialog appears only for a stored record.
        if (integration == null || integration.BridalorIntegrationAtossTimeControlLfdNr < 1 || !MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen", false, null))
            return;

        LohnRequest request = new();
        request.BridalorIntegrationAtossTimeControl = integration;
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationAtossTimeControl, request);
        // Compared by number, because AktIntegration is a copy and not the list object itself.
        if (AktIntegration.BridalorIntegrationAtossTimeControlLfdNr == integration.BridalorIntegrationAtossTimeControlLfdNr)
            AktIntegration.Clear();
        // The list is reloaded from the server rather than edited locally.
        Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    public void CheckButtons()
    {
        // Missing rights or no rights object both give no write access.
        _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#AtossTimeControl#Schreiben") ?? false;

        OnPropertyChanged("IsReadWrite");
        OnPropertyChanged("IsReadOnly");
        OnPropertyChanged("IsEnabled");
        OnPropertyChanged("IsWriteAccess");
    }

    public void OnPageExit()
    {
        SaveIntegration(AktIntegration);
    }

    /// <summary>
    /// Example: with write access and number 5, IsReadOnly is false and IsReadWrite true; with
    /// number 0, IsReadOnly is true and IsReadWrite false.
    /// </summary>
    public bool IsReadOnly => !_isWriteAccess || AktIntegration.BridalorIntegrationAtossTimeControlLfdNr == 0;

    public bool IsReadWrite => _isWriteAccess && AktIntegration.BridalorIntegrationAtossTimeControlLfdNr > 0;

    public bool IsWriteAccess => _isWriteAccess;

    public bool IsEnabled => AktIntegration.BridalorIntegrationAtossTimeControlLfdNr > 0;

    public RadObservableCollection<DataBridalorIntegrationAtossTimeControl> TableIntegrationen { get; set; }

    public DataBridalorIntegrationAtossTimeControl AktIntegration { get; set; }

    public PageLohnEinstellungenIntegrationenAtossTimeControl Parent { get; set; }

    private MyZugriffsrechte _zugriffsrechte;
    private LohnResult _result;
    private bool _isWriteAccess;
}
