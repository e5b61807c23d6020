/*
 * Zep integration settings are kept as a list of integration records, a selected record
 * AktIntegration and parameters for initial population, all exchanged with the server through
 * WebApiLohn. BeginRefresh stores either the full list with access rights (RefreshChildPage) or
 * the selected record (RefreshDetails) in _result. EndRefresh for the same action then copies it
 * into the list or the selection and recomputes the flags. Creating, saving, removing and initial
 * population each send single records, and removal edits the local list directly.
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

namespace drateTro.LohnEinstellungenModel.Integrationen;

public class ModelLohnEinstellungenIntegrationZep : BindableBase
{
    private MyZugriffsrechte _zugriffsrechte = new MyZugriffsrechte();
    private LohnResult _result = null;
    private bool _isWriteAccess = false;
    /// <summary>
    /// A separate right for initial population, read in CheckButtons next to the write right.
    /// </summary>
    private bool _isErstbestueckung = false;

    public ModelLohnEinstellungenIntegrationZep()
    {
        TableIntegrationen = new RadObservableCollection<DataBridalorIntegrationZep>();
        AktIntegration = new DataBridalorIntegrationZep();
        AktParamInit = new DataBridalorIntegrationErstbestuecken();
    }
    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        // Cleared first so that an action with no fetch leaves no earlier response behind.
        _result = null;
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            LohnRequest request = new LohnRequest();

            // Sql bilden und ausführen
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenZep, request);

            // Zugriffsrechte initialisieren
            _zugriffsrechte.Init(_result);
        }
        if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
        {
            // Without a stored selection nothing is fetched, so EndRefresh for RefreshDetails then
            // passes null to CopyFrom.
            if (AktIntegration.BridalorIntegrationZepLfdNr < 1)
            {
                return;
            }

            LohnRequest request = new LohnRequest();
            request.BridalorIntegrationZep = AktIntegration;

            // Sql bilden und ausführen
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationZep, request);

        }
    }
    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            TableIntegrationen.Replace(_result?.BridalorIntegrationZep);
            // The selection is cleared after the list reload, so no record from the previous list
            // stays selected.
            AktIntegration.Clear();
            CheckButtons();
        }
        if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
        {
            AktIntegration.CopyFrom(_result?.BridalorIntegrationZep);
            CheckButtons();
        }
    }
    public DataBridalorIntegrationZep NewIntegration()
    {
        // Daten versorgen
        LohnRequest request = new LohnRequest();
        request.BridalorIntegrationZep = new DataBridalorIntegrationZep();
        // Inserts an empty record for the current mandant group and copies the server's answer,
        // including its number, into it before appending it.
        request.BridalorIntegrationZep.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

        // insert ausführen
        LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationZep, request);
        request.BridalorIntegrationZep.CopyFrom(result?.BridalorIntegrationZep);

        // Append to list
        this.TableIntegrationen.Add(request.BridalorIntegrationZep);

        // return
        return request.BridalorIntegrationZep;
    }
    public void SaveIntegration(DataBridalorIntegrationZep integration)
    {
        // Skips null and numbers below 1, so OnPageExit sends nothing for an unsaved selection.
        if (integration == null || integration.BridalorIntegrationZepLfdNr < 1)
        {
            return;
        }

        // Daten versorgen
        LohnRequest request = new LohnRequest();
        request.BridalorIntegrationZep = integration;

        // update ausführen
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationZep, request);
    }
    public void RemoveIntegration(DataBridalorIntegrationZep integration)
    {
        if (integration == null || integration.BridalorIntegrationZepLfdNr < 1)
        {
            return;
        }

        if (MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen") == false)
        {
            return;
        }

        // Daten versorgen
        LohnRequest request = new LohnRequest();
        request.BridalorIntegrationZep = integration;

        // remove ausführen
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationZep, request);

        // Remove List
        this.TableIntegrationen.Remove(integration);
        // Unlike a refresh, the list and the selection are updated locally after the remove, with
        // no reload from the server.
        AktIntegration.Clear();
    }
    /// <summary>
    /// Datenbestand Zep initialisieren, vorhandener Datenbestand wird gelöscht
    /// </summary>
    public void Erstbestueckung()
    {
        // Runs only for a stored selection, sending the record together with the parameters in
        // AktParamInit.
        if (AktIntegration.BridalorIntegrationZepLfdNr < 1)
        {
            return;
        }

        // Daten versorgen
        LohnRequest request = new LohnRequest();
        request.BridalorIntegrationZep = AktIntegration;
        request.BridalorIntegrationErstbestuecken = AktParamInit;

        // Erstbestückung ausführen
        LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ErstbestueckungBridalorIntegrationZep, request);

        // Only KeinFehler counts as success, and any other error value shows the failure alert.
        if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
        {
            MyRadWindow.Alert("GlobalHeader-ErstbestueckungErfolgreich");
            return;
        }
        MyRadWindow.Alert("GlobalHeader-ErstbeusteckungFehlgeschlagen");

    }
    public void CheckButtons()
    {
        _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#Zep#Schreiben") ?? false;
        // Both rights are read from the same rights object, and each falls back to false if it is
        // missing.
        _isErstbestueckung = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#Zep#Erstbestueckung") ?? false;
        OnPropertyChanged(nameof(IsReadWrite));
        OnPropertyChanged(nameof(IsReadOnly));
        OnPropertyChanged(nameof(IsReadOnlySelect));
        OnPropertyChanged(nameof(IsEnabled));
        OnPropertyChanged(nameof(IsWriteAccess));
        OnPropertyChanged(nameof(IsErstbestueckung));
    }
    public void OnPageExit()
    {
        SaveIntegration(AktIntegration);
    }
    public RadObservableCollection<DataBridalorIntegrationZep> TableIntegrationen { get; set; }
    public DataBridalorIntegrationZep AktIntegration { get; set; }
    public DataBridalorIntegrationErstbestuecken AktParamInit { get; set; }
    public PageLohnEinstellungenIntegrationenZep Parent { get; set; }

    public bool IsErstbestueckung => _isErstbestueckung;
    public bool IsReadOnly => _isWriteAccess == false || AktIntegration.BridalorIntegrationZepLfdNr == 0;
    /// <summary>
    /// Depends only on the write right, unlike IsReadOnly, which also needs a stored selection.
    /// </summary>
    public bool IsReadOnlySelect => _isWriteAccess == false;
    public bool IsReadWrite => _isWriteAccess && AktIntegration.BridalorIntegrationZepLfdNr > 0;
    public bool IsWriteAccess => _isWriteAccess;
    public bool IsEnabled => AktIntegration.BridalorIntegrationZepLfdNr > 0;
}
