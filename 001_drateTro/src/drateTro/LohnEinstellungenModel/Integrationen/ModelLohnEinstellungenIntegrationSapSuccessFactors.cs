/*
 * Edits the SAP SuccessFactors integrations of the current client group: the list of integrations
 * and the one held in AktIntegration. BeginRefresh sends the web API request for an action and
 * keeps the reply in _result. EndRefresh, called with the same action, copies that reply into
 * TableIntegrationen or AktIntegration and reapplies the rights through CheckButtons. Selecting or
 * deleting asks the parent page for a fresh refresh instead of changing the state directly. Edits
 * reach the server only through SaveIntegration, for example when the page is left.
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
using System;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenModel.Integrationen;

public class ModelLohnEinstellungenIntegrationSapSuccessFactors : BindableBase
{
    private MyZugriffsrechte _zugriffsrechte;
    private LohnResult? _result;
    private bool _isWriteAccess;

    public ModelLohnEinstellungenIntegrationSapSuccessFactors()
    {
        _zugriffsrechte = new MyZugriffsrechte();
        _result = null;
        TableIntegrationen = [];
        AktIntegration = new DataBridalorIntegrationSapSuccessFactors();
    }

    #region portable

    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        // Actions other than RefreshChildPage and RefreshDetails send no request and leave _result
        // null.
        _result = null;

        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            LohnRequest request = new();
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorIntegrationenSapSuccessFactors, request);
            // Rights are initialised from the list reply only and reused on later detail
            // refreshes.
            _zugriffsrechte.Init(_result);
        }

        if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
        {
            LohnRequest request = new()
            {
                BridalorIntegrationSapSuccessFactors = AktIntegration,
            };
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorIntegrationSapSuccessFactors, request);
        }
    }

    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            TableIntegrationen.Replace(_result?.BridalorIntegrationSapSuccessFactors);
            CheckButtons();
        }

        if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
        {
            // CopyFrom is called on the existing AktIntegration, so the object the page binds to
            // stays the same.
            AktIntegration.CopyFrom(_result?.BridalorIntegrationSapSuccessFactors);
            CheckButtons();
        }
    }

    public DataBridalorIntegrationSapSuccessFactors NewIntegration()
    {
        LohnRequest request = new()
        {
            BridalorIntegrationSapSuccessFactors = new DataBridalorIntegrationSapSuccessFactors(),
        };
        // New records belong to the current client group, so MySession.AktMandant must be set.
        request.BridalorIntegrationSapSuccessFactors.FkBridalorMandantGruppeLfdNr = MySession.AktMandant!.BridalorMandantGruppeLfdNr;
        LohnResult? r = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorIntegrationSapSuccessFactors, request);
        // The server reply is copied into the same object before that object is added to the list
        // and returned.
        request.BridalorIntegrationSapSuccessFactors.CopyFrom(r?.BridalorIntegrationSapSuccessFactors);
        TableIntegrationen.Add(request.BridalorIntegrationSapSuccessFactors);
        return request.BridalorIntegrationSapSuccessFactors;
    }

    public void SelectIntegration(DataBridalorIntegrationSapSuccessFactors? integration)
    {
        // Copies the chosen row into AktIntegration, then has the page reload the details from the
        // server. Parent must be set.
        AktIntegration.CopyFrom(integration);
        Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    public void SaveIntegration(DataBridalorIntegrationSapSuccessFactors? integration)
    {
        if (integration == null)
            return;
        // A sequence number below 1 marks an unstored record, so no update is sent.
        if (integration.BridalorIntegrationSapSuccessFactorsLfdNr < 1)
            return;

        LohnRequest request = new()
        {
            BridalorIntegrationSapSuccessFactors = integration,
        };
        _ = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorIntegrationSapSuccessFactors, request);
    }

    public void RemoveIntegration(DataBridalorIntegrationSapSuccessFactors? integration)
    {
        if (integration == null)
            return;
        if (integration.BridalorIntegrationSapSuccessFactorsLfdNr < 1)
            return;

        if (!MyRadWindow.Confirm("GlobalHeader-IntegrationLoeschen"))
            return;

        LohnRequest request = new()
        {
            BridalorIntegrationSapSuccessFactors = integration,
        };
        _ = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorIntegrationSapSuccessFactors, request);
        // Compares sequence numbers rather than references, because in this class AktIntegration
        // only receives copies through CopyFrom.
        if (AktIntegration.BridalorIntegrationSapSuccessFactorsLfdNr == integration.BridalorIntegrationSapSuccessFactorsLfdNr)
            AktIntegration.Clear();
        // Reloads the whole list after a delete instead of removing the row locally; the selection
        // is cleared above when the deleted record was selected.
        Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    public void CheckButtons()
    {
        // A missing right, or a null rights object, both count as no write access.
        _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Integrationen#SapSuccessFactors#Schreiben") ?? false;
        // The flags are computed properties without setters, so their change is announced here
        // after _isWriteAccess or AktIntegration changes.
        OnPropertyChanged("IsReadWrite");
        OnPropertyChanged("IsReadOnly");
        OnPropertyChanged("IsEnabled");
        OnPropertyChanged("IsWriteAccess");
    }

    public void OnPageExit()
    {
        SaveIntegration(AktIntegration);
    }

    public bool IsReadOnly
    {
        get
        {
            // True without write rights or while AktIntegration has number 0. IsReadWrite covers
            // the case of rights plus a stored record.
            return (!_isWriteAccess) || (AktIntegration.BridalorIntegrationSapSuccessFactorsLfdNr == 0);
        }
    }

    public bool IsReadWrite
    {
        get
        {
            return (_isWriteAccess && (AktIntegration.BridalorIntegrationSapSuccessFactorsLfdNr > 0));
        }
    }

    public bool IsWriteAccess
    {
        get
        {
            return _isWriteAccess;
        }
    }

    public bool IsEnabled
    {
        get
        {
            return (AktIntegration.BridalorIntegrationSapSuccessFactorsLfdNr > 0);
        }
    }

    public RadObservableCollection<DataBridalorIntegrationSapSuccessFactors> TableIntegrationen { get; set; }
    public DataBridalorIntegrationSapSuccessFactors AktIntegration { get; set; }

    /// <summary>
    /// Set by the page before SelectIntegration or RemoveIntegration runs, since both dereference
    /// it without a check.
    /// </summary>
    public PageLohnEinstellungenIntegrationenSapSuccessFactors Parent { get; set; } = null!;

    #endregion
}
