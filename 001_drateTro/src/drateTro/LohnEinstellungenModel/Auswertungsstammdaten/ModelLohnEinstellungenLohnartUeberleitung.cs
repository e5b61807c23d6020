/*
 * Edits a list of DataBridalorLohnartUeberleitung header records and the rows of the selected
 * header for a settings page, through web API calls. The page drives BeginRefresh and EndRefresh
 * in pairs that share _result: RefreshChildPage loads all headers and the access rights, and
 * RefreshDetails loads the header held in AktUeberleitung together with its rows. Insert, update
 * and delete methods call the server directly, and some then ask Parent.ParentPage for a refresh,
 * so Parent must be set before they run. Write access from the rights and whether AktUeberleitung
 * is stored drive the IsReadOnly, IsReadWrite, IsWriteAccess and IsEnabled flags.
 */
using System.Collections.Generic;
using Telerik.Windows.Data;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages.Auswertungsstammdaten;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Auswertungen.Einstellungen;

namespace drateTro.LohnEinstellungenModel.Auswertungsstammdaten;

public class ModelLohnEinstellungenLohnartUeberleitung : BindableBase
{
    /// <summary>
    /// Filled from the RefreshChildPage result only, so a RefreshDetails pass keeps the rights from
    /// the last list load.
    /// </summary>
    private MyZugriffsrechte _zugriffsrechte;
    private LohnResult _result ;
    private bool _isWriteAccess;
    
    public ModelLohnEinstellungenLohnartUeberleitung()
    {
        _zugriffsrechte = new MyZugriffsrechte();
        _result = null;
        TableUeberleitungen = new RadObservableCollection<DataBridalorLohnartUeberleitung>();
        TableUeberleitungenZeile = new RadObservableCollection<DataBridalorLohnartUeberleitungZeile>();
        AktUeberleitung = new DataBridalorLohnartUeberleitung();
    }

    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        _result = null;

        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            LohnRequest request = new LohnRequest();
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorLohnartUeberleitung, request);
            _zugriffsrechte.Init(_result);
        }

        if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
        {
            LohnRequest request = new LohnRequest();
            // AktUeberleitung carries the key of the header to load; SelectUeberleitung copies the
            // chosen entry into it before requesting this pass.
            request.BridalorLohnartUeberleitung = AktUeberleitung;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorLohnartUeberleitung, request);
        }
    }

    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            TableUeberleitungen.Replace(_result?.BridalorLohnartUeberleitung);
            // Rows of the previously shown header are cleared, while AktUeberleitung keeps its
            // values until a header is selected again.
            TableUeberleitungenZeile.Clear();
            CheckButtons();
        }

        if (action == MyPageBackgroundWorker.eAction.RefreshDetails)
        {
            // AktUeberleitung stays the same instance; only its values are overwritten from the
            // server.
            AktUeberleitung.CopyFrom(_result?.BridalorLohnartUeberleitung);
            TableUeberleitungenZeile.Replace(_result?.BridalorLohnartUeberleitungZeile);
            CheckButtons();
        }
    }

    /// <summary>
    /// Inserts a header under the current session's group, copies the server's returned values into
    /// the request object, then appends that object to the list and returns it, without a page
    /// refresh.
    /// </summary>
    public DataBridalorLohnartUeberleitung NewUeberleitung()
    {
        LohnRequest request = new LohnRequest();
        request.BridalorLohnartUeberleitung = new DataBridalorLohnartUeberleitung();
        request.BridalorLohnartUeberleitung.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
        LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorLohnartUeberleitung, request);
        request.BridalorLohnartUeberleitung.CopyFrom(result?.BridalorLohnartUeberleitung);
        TableUeberleitungen.Add(request.BridalorLohnartUeberleitung);
        return request.BridalorLohnartUeberleitung;
    }

    public void SelectUeberleitung(DataBridalorLohnartUeberleitung ueberleitung)
    {
        AktUeberleitung.CopyFrom(ueberleitung);
        Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    public void SaveUeberleitung(DataBridalorLohnartUeberleitung ueberleitung)
    {
        // A number below 1 marks a header that was never stored, so nothing is sent.
        if ((ueberleitung == null) || (ueberleitung.BridalorLohnartUeberleitungLfdNr < 1))
        {
            return;
        }

        LohnRequest request = new LohnRequest();
        request.BridalorLohnartUeberleitung = ueberleitung;
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorLohnartUeberleitung, request);
    }

    public void RemoveUeberleitung(DataBridalorLohnartUeberleitung ueberleitung)
    {
        // Because of short-circuiting, the confirmation is asked only for a stored header.
        if ((ueberleitung == null) || (ueberleitung.BridalorLohnartUeberleitungLfdNr < 1) || (MyRadWindow.Confirm("GlobalHeader-LohnUeberleitungLoeschen") == false))
        {
            return;
        }

        LohnRequest request = new LohnRequest();
        request.BridalorLohnartUeberleitung = ueberleitung;
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorLohnartUeberleitung, request);
        // The whole list is reloaded so the removed header disappears and the rows are cleared.
        Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    public void NewZeile()
    {
        // Rows can only be added under a stored header selected in AktUeberleitung.
        if (AktUeberleitung.BridalorLohnartUeberleitungLfdNr < 1)
        {
            return;
        }
        
        LohnRequest request = new LohnRequest();
        request.BridalorLohnartUeberleitungZeile = new DataBridalorLohnartUeberleitungZeile();
        request.BridalorLohnartUeberleitungZeile.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;
        request.BridalorLohnartUeberleitungZeile.FkBridalorLohnartUeberleitungLfdNr = AktUeberleitung.BridalorLohnartUeberleitungLfdNr;
        LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorLohnartUeberleitungZeile, request);
        if (result?.BridalorLohnartUeberleitungZeile == null)
        {
            return;
        }
        // AddRange appends every row the server returns, not just one.
        TableUeberleitungenZeile.AddRange(result.BridalorLohnartUeberleitungZeile);
    }
    /// <summary>
    /// Reloads one row from the server into the passed instance, so anything bound to that row
    /// object sees the server's values.
    /// </summary>
    public void SelectZeile(DataBridalorLohnartUeberleitungZeile zeile)
    {
        LohnRequest request = new LohnRequest();
        request.BridalorLohnartUeberleitungZeile = zeile;
        LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorLohnartUeberleitungZeile, request);
        zeile.CopyFrom(result?.BridalorLohnartUeberleitungZeile);
    }

    public void SaveZeile(DataBridalorLohnartUeberleitungZeile zeile)
    {
        if ((zeile == null) || (zeile.BridalorLohnartUeberleitungZeileLfdNr < 1))
        {
            return;
        }

        LohnRequest request = new LohnRequest();
        request.BridalorLohnartUeberleitungZeile = zeile;
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorLohnartUeberleitungZeile, request);
    }

    public void LoescheZeile(DataBridalorLohnartUeberleitungZeile zeile)
    {
        if ((zeile == null) || (zeile.BridalorLohnartUeberleitungZeileLfdNr < 1))
        {
            return;
        }

        LohnRequest request = new LohnRequest();
        request.BridalorLohnartUeberleitungZeile = zeile;
        WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorLohnartUeberleitungZeile, request);
        // Reloads the details so the row list reflects the deletion.
        Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshDetails);
    }

    public void CheckButtons()
    {
        // Missing rights yield false, so the page is read-only until RefreshChildPage has
        // initialised them.
        _isWriteAccess = _zugriffsrechte?.IsAccess("Lohn#Einstellungen#Auswertungsstammdaten#LohnartenUeberleitung#Schreiben") ?? false;
        // All four flags depend on _isWriteAccess or on AktUeberleitung, so each is announced
        // again.
        OnPropertyChanged("IsReadWrite");
        OnPropertyChanged("IsReadOnly");
        OnPropertyChanged("IsEnabled");
        OnPropertyChanged("IsWriteAccess");
    }
    
    /// <summary>
    /// Saves the current header and the grid's selected row; the Save guards skip null or unstored
    /// records.
    /// </summary>
    public void OnPageExit()
    {
        SaveUeberleitung(AktUeberleitung);
        SaveZeile(Parent.GridLohnarten.SelectedItem as DataBridalorLohnartUeberleitungZeile);
    }
    
    
    public bool IsReadOnly
    {
        // Example: with write access and BridalorLohnartUeberleitungLfdNr 0, the result is true,
        // because no stored header is selected.
        get { return _isWriteAccess == false || AktUeberleitung.BridalorLohnartUeberleitungLfdNr == 0; }
    }

    public bool IsReadWrite
    {
        get { return _isWriteAccess && AktUeberleitung.BridalorLohnartUeberleitungLfdNr > 0; }
    }

    public bool IsWriteAccess
    {
        get { return _isWriteAccess; }
    }

    /// <summary>
    /// Depends only on a stored header being selected, not on write access.
    /// </summary>
    public bool IsEnabled
    {
        get
        {
            return AktUeberleitung.BridalorLohnartUeberleitungLfdNr > 0;
        }
    }
    public RadObservableCollection<DataBridalorLohnartUeberleitung> TableUeberleitungen { get; set; }

    public RadObservableCollection<DataBridalorLohnartUeberleitungZeile> TableUeberleitungenZeile { get; set; }

    public DataBridalorLohnartUeberleitung AktUeberleitung { get; set; }

    public PageLohnEinstellungenLohnartUeberleitung Parent { get; set; }
}
