/*
 * Supplies the work equipment list page with data and performs its create, edit and delete
 * actions. BeginRefresh fetches equipment, categories and access rights, and EndRefresh then
 * copies them into the bound collections and sets the read-only flag, so the two must run in that
 * order. Each dialog or delete action ends by asking the parent page to reload, which repeats this
 * refresh cycle.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnLohnarchivPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using privoRo.Lohn.Arbeitsmittel;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel;

public class ModelLohnarchivArbeitsmittel : ModelLohnarchivBase
{
    /// <summary>
    /// Must be set before the create, edit or remove methods run, since each reaches
    /// ParentPage.MainPage to trigger the reload.
    /// </summary>
    public PageLohnLohnarchivArbeitsmittel ParentPage;
    private LohnResult _result;
    private Global.MyZugriffsrechte _zugriffsrechte;

    public ModelLohnarchivArbeitsmittel()
    {
        _zugriffsrechte = new Global.MyZugriffsrechte();

        TableArbeitsmittel = new RadObservableCollection<DataArbeitsmittelStammArbeitsmittelClient>();
        TableKategorien = new RadObservableCollection<DataArbeitsmittelStammKategorie>();
    }

    public override void BeginRefresh()
    {
        // Cleared first so that a refresh of another kind does not keep the previous result.
        _result = null;
        if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
        {
            var request = new LohnRequest();
            _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllArbeitsmittelStammArbeitsmittel, request);
            // Access rights are initialised from the same result and read later in EndRefresh.
            _zugriffsrechte.Init(_result);
        }
    }


    public override void EndRefresh()
    {
        if (BackgroundAction == MyBackgroundWorkerPage.eAction.RefreshChildPage)
        {
            // The collections are filled here rather than in BeginRefresh, which only gathers the
            // data.
            TableArbeitsmittel.Replace(_result?.ArbeitsmittelStammArbeitsmittelClient);
            TableKategorien.Replace(_result?.ArbeitsmittelStammKategorie);
            // The page stays editable only with write access for this area; without it IsReadOnly
            // is true.
            IsReadOnly = !_zugriffsrechte.IsAccess("Lohn#Lohnarchiv#Arbeitsmittel#Schreiben");
        }
    }

    private bool _isReadOnly;

    public bool IsReadOnly
    {
        get => _isReadOnly;
        set => SetProperty(ref _isReadOnly, value);
    }



    public RadObservableCollection<DataArbeitsmittelStammArbeitsmittelClient> TableArbeitsmittel { get; set; }
    public RadObservableCollection<DataArbeitsmittelStammKategorie> TableKategorien { get; set; }

    public RadObservableCollection<DataLohnBridalorDokumenttyp> TableDokumenttypen { get; set; }



    public void CreateArbeitsmittel()
    {
        // The dialog's model receives the already loaded category collection.
        var dlgEdit = new DlgLohnarchivArbeitsmittelEdit(new ModelLohnarchivArbeitsmittelEdit(TableKategorien));
        dlgEdit.Owner = (ContentControl)Application.Current.MainWindow;
        dlgEdit.ShowDialog();

        // The list is reloaded after the dialog call whether or not anything was saved.
        ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
    }

    internal void EditArbeitsmittel(DataArbeitsmittelStammArbeitsmittelClient data)
    {
        var modelEdit = new ModelLohnarchivArbeitsmittelEdit(TableKategorien);

        // Select loads the chosen entry into the edit model before the dialog is shown.
        modelEdit.Select(data);

        var dlgEdit = new DlgLohnarchivArbeitsmittelEdit(modelEdit);
        dlgEdit.Owner = (ContentControl)Application.Current.MainWindow;
        dlgEdit.ShowDialog();

        ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
    }

    public void Remove(DataArbeitsmittelStammArbeitsmittel data)
    {
        // Null input or a declined confirmation ends here without a request or reload.
        if (data == null) return;
        if (!MyRadWindow.Confirm("GlobalHeader-ArbeitsmittelLoeschen")) return;
        var request = new LohnRequest();
        request.ArbeitsmittelStammArbeitsmittel = data;
        WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveArbeitsmittelStammArbeitsmittel, request);

        // The page is reloaded after the delete request in every case.
        ParentPage.MainPage.RefreshData(MyBackgroundWorkerPage.eAction.RefreshChildPage);
    }
}
