/*
 * Maintains the editable list of keyword filters for payroll documents and, for the current
 * filter, splits the full keyword list into selected and available keywords shown in two grids of
 * the parent page. Data is loaded in two steps: BeginRefresh runs the web API call and keeps the
 * response in _result, and EndRefresh later moves that response into the bound collections and the
 * write permission. Select loads one filter and its keyword IDs, and RefreshGrids rebuilds both
 * keyword collections from them. The negative-filter flag decides which collection the left and
 * right grids show. Keyword moves stay local until SaveStichwortFilter sends the selected IDs.
 */
namespace drateTro.LohnEinstellungenModel.Dokumente;

using System;
using System.Collections.Generic;
using System.Linq;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Dms;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumenttyp;
using ReactiveUI;
using ReactiveUI.Primitives;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

/// <summary>
/// Relies on BindableBase.SetProperty for change notification of the wrapped properties; the
/// collection properties are plain auto-properties, so replacing one does not notify and the grids
/// are rebound by hand.
/// </summary>
public class ModelLohnEinstellungenDokumenteFilter: BindableBase
{
    private string _titleGridLinks;
    private string _titleGridRechts;
    private bool _isToggleEnabled;
    private bool _isReadWrite;
    private MyZugriffsrechte _zugriffsrechte;
    private DataBridalorStichwortFilter _aktStichwortFilter;
    /// <summary>
    /// Holds the response of BeginRefresh until EndRefresh consumes it, so the two calls must run
    /// in that order for the same action.
    /// </summary>
    private LohnResult _result;

    public ModelLohnEinstellungenDokumenteFilter()
    {
        _zugriffsrechte = new MyZugriffsrechte();

        AlleStichwoerter = new List<DataDmsLohnStichwortPostart>();
        AktStichwortFilter = new DataBridalorStichwortFilter();
        AusgewaehlteStichwoerter = new RadObservableCollection<DataDmsLohnStichwortPostart>();
        VerfuegbareStichwoerter = new RadObservableCollection<DataDmsLohnStichwortPostart>();

        TableDokumentFilter = new RadObservableCollection<DataBridalorStichwortFilter>();

        // WhenAnyValue emits the current value on subscription and again whenever the flag or the
        // AktStichwortFilter reference changes, so swapping grids and titles runs for a new filter
        // as well as for a toggle; the Where passes every value.
        this.WhenAnyValue(x => x.AktStichwortFilter.IsNegativfilter)
            .Where(x => true)
            .Subscribe(x => ToggleIsNegative());
    }

    /// <summary>
    /// Binds each keyword collection to a grid and sets matching titles: a negative filter shows
    /// the selected keywords on the left as excluded, otherwise available keywords go left and
    /// selected right. The return value is always null.
    /// </summary>
    private object ToggleIsNegative()
    {  
        // A filter without a positive number is not stored yet; this also covers the emission
        // during construction, when Parent is not set.
        if (AktStichwortFilter.BridalorStichwortFilterLfdNr < 1)
        {
            return null;
        }

        if (AktStichwortFilter.IsNegativfilter)
        {
           Parent.GridStichworte.ItemsSource = AusgewaehlteStichwoerter;
           Parent.GridStichworteRechts.ItemsSource = VerfuegbareStichwoerter;

           TitleGridLinks = MyGlobal.GetTranslation("GlobalHeader-StichwoerterAusgeschlossen");
           TitleGridRechts = MyGlobal.GetTranslation("GlobalHeader-VerfuegbareStichwoerter");
        }
        else
        {
           Parent.GridStichworte.ItemsSource = VerfuegbareStichwoerter;
           Parent.GridStichworteRechts.ItemsSource = AusgewaehlteStichwoerter;

           TitleGridLinks = MyGlobal.GetTranslation("GlobalHeader-VerfuegbareStichwoerter");
           TitleGridRechts = MyGlobal.GetTranslation("GlobalHeader-AusgewaehlteStichwoerter");
        }

        return null;
    }

    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        // Clearing first means an action other than RefreshChildPage leaves no old response
        // behind.
        _result = null;

        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            var reqData = new LohnRequest();
            reqData.MandantLfdNr = MySession.AktMandant.MandantLfdNr;

            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllBridalorStichwortFilter, reqData);
            // Permissions are taken from the same response, so EndRefresh reads rights that match
            // the loaded data.
            _zugriffsrechte.Init(_result);
        }
    }

    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            // The null-conditional hands null to Replace and AlleStichwoerter when no response was
            // stored.
            TableDokumentFilter.Replace(_result?.BridalorStichwortFilter);
            AlleStichwoerter = _result?.DmsLohnStichwortPostart;

            IsReadWrite = _zugriffsrechte.IsAccess("Lohn#Einstellungen#Dokumente#Filter#Schreiben");
        }
    }

    /// <summary>
    /// Creates the filter on the server for the current client group and returns the server copy,
    /// or null when the response carries no positive number, in which case nothing is added or
    /// selected.
    /// </summary>
    public DataBridalorStichwortFilter NewStichwortFilter()
    {
        var dataStichwortFilter = new DataBridalorStichwortFilter();

        var req = new LohnRequest();
        req.BridalorStichwortFilter = dataStichwortFilter;
        req.BridalorStichwortFilter.FkBridalorMandantGruppeLfdNr = MySession.AktMandant.BridalorMandantGruppeLfdNr;

        var res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertBridalorStichwortFilter, req);
        dataStichwortFilter.CopyFrom(res?.BridalorStichwortFilter);

        if (dataStichwortFilter.BridalorStichwortFilterLfdNr < 1)
        {
            return null;
        }

        TableDokumentFilter.Add(dataStichwortFilter);

        // Setting the current filter fires the WhenAnyValue subscription, which rebinds the grids
        // for the new filter.
        AktStichwortFilter = dataStichwortFilter;

        return dataStichwortFilter;
    }

    /// <summary>
    /// Filters without a positive number are skipped, so an unsaved or empty selection causes no
    /// server call.
    /// </summary>
    public void SaveStichwortFilter(DataBridalorStichwortFilter stichwortFilter)
    {
        if (stichwortFilter == null || stichwortFilter.BridalorStichwortFilterLfdNr < 1)
        {
            return;
        }    
        
        var req = new LohnRequest();
        req.BridalorStichwortFilter = stichwortFilter;
        // Whatever the negative flag, the IDs sent are always those in AusgewaehlteStichwoerter;
        // the flag only changes how the grids present them.
        req.QueryParamList1 = AusgewaehlteStichwoerter.Select(x => x.LohnPersonalakteStichwortPostartLfdNr).ToList();

        var res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateBridalorStichwortFilter, req);
    }

    public void DeleteStichwortFilter(DataBridalorStichwortFilter stichwortFilter)
    {
        // Returns before any server call when the user declines the confirmation.
        if (stichwortFilter == null || MyRadWindow.Confirm("GlobalHeader-DokumenttypLoeschen") == false)
        {
            return;
        }
        
        var req = new LohnRequest();
        req.BridalorStichwortFilter= stichwortFilter;

        var res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorStichwortFilter, req);

        // Reloads through the parent page, which leads to the BeginRefresh and EndRefresh pair for
        // RefreshChildPage.
        Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    public void OnPageExit()
    {
        // Persists the keyword choice of the current filter when leaving the page; skipped if no
        // stored filter is current.
        SaveStichwortFilter(AktStichwortFilter);
    }

    public DataBridalorStichwortFilter AktStichwortFilter
    {
        get { return _aktStichwortFilter; }
        set { SetProperty(ref _aktStichwortFilter, value); }
    }

    public string TitleGridLinks
    {
        get { return _titleGridLinks; }
        set { SetProperty(ref _titleGridLinks, value); }
    }

    public string TitleGridRechts
    {
        get { return _titleGridRechts; }
        set { SetProperty(ref _titleGridRechts, value); }
    }

    public bool IsToggleEnabled
    {
        get { return _isToggleEnabled; }
        set { SetProperty(ref _isToggleEnabled, value); }
    }

    public bool IsReadWrite
    {
        get { return _isReadWrite; }
        set { SetProperty(ref _isReadWrite, value); }
    }

    public RadObservableCollection<DataBridalorStichwortFilter> TableDokumentFilter { get; set; }

    public PageLohnEinstellungenDokumenteFilter Parent { get; set; }

    public List<DataDmsLohnStichwortPostart> AlleStichwoerter { get; set; }

    public RadObservableCollection<DataDmsLohnStichwortPostart> VerfuegbareStichwoerter { get; set; }

    public RadObservableCollection<DataDmsLohnStichwortPostart> AusgewaehlteStichwoerter { get; set; }

    /// <summary>
    /// Never set in the code shown.
    /// </summary>
    public List<int> AktAusgewaehlteStichwoerter { get; private set; }

    /// <summary>
    /// ID list from the last Select; RefreshGrids does nothing while it is null.
    /// </summary>
    public List<int> ListIntAusgewaehlteStichwoerter { get; private set; }

    internal void Save(DataBridalorStichwortFilter item)
    {
        SaveStichwortFilter(item);
    }

    /// <summary>
    /// Copies the server record into the existing AktStichwortFilter instance instead of replacing
    /// the reference, then rebuilds the grids.
    /// </summary>
    internal void Select(DataBridalorStichwortFilter item)
    {
        var req = new LohnRequest();
        req.BridalorStichwortFilter = item;

        var res = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectBridalorStichwortFilter, req);
    
        AktStichwortFilter.CopyFrom(res?.BridalorStichwortFilter);
        ListIntAusgewaehlteStichwoerter = res?.ListeInteger;

        // The lifted comparison is false when AktStichwortFilter is null, so the toggle is enabled
        // only for a stored filter.
        IsToggleEnabled = (AktStichwortFilter?.BridalorStichwortFilterLfdNr > 0);

        RefreshGrids();
    }

    /// <summary>
    /// Same server removal and reload as DeleteStichwortFilter, but with a different confirmation
    /// text and no null check on item.
    /// </summary>
    internal void Remove(DataBridalorStichwortFilter item)
    {
        if (MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen") == false)
        {
            return;
        }

        var req = new LohnRequest();
        req.BridalorStichwortFilter = item;

        WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveBridalorStichwortFilter, req);
        Parent.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
    }

    /// <summary>
    /// Rebuilds both keyword collections as new instances, so the grids must be rebound here to see
    /// them.
    /// </summary>
    internal void RefreshGrids()
    {
        if(AktStichwortFilter == null || ListIntAusgewaehlteStichwoerter == null)
        {
            return;
        }

        // anhand der ids werden die ausgewählten Stichwörter angezeigt
        AusgewaehlteStichwoerter = new RadObservableCollection<DataDmsLohnStichwortPostart>(
                                     AlleStichwoerter.Join(ListIntAusgewaehlteStichwoerter, 
                                                           a => a.LohnPersonalakteStichwortPostartLfdNr,
                                                           b => b,
                                                           (a, b) => a
                                    ));

        // der Rest in die verfügbaren Stichwörter
        VerfuegbareStichwoerter = new RadObservableCollection<DataDmsLohnStichwortPostart>(AlleStichwoerter.Except(AusgewaehlteStichwoerter));

        // wenn es sich um einen negativ filter handelt,
        // dann müssen die grids "vertauscht" werden 
        // 
        // der grid in der mitte "verfügbar" ist nicht mehr verfügbar
        // der grid rechts "ausgewählt" ist nicht mehr ausgewählt
        //
        // ansonsten wird es wie vorher dargestellt verfügbar links und ausgewählt rechts

        if(AktStichwortFilter.IsNegativfilter == false)
        {
            // Assigns only ItemsSource; the grid titles are set by ToggleIsNegative.
            Parent.GridStichworte.ItemsSource = VerfuegbareStichwoerter;
            Parent.GridStichworteRechts.ItemsSource = AusgewaehlteStichwoerter;
        }
        else
        {
            Parent.GridStichworte.ItemsSource = AusgewaehlteStichwoerter;
            Parent.GridStichworteRechts.ItemsSource = VerfuegbareStichwoerter;
        }
    }

    /// <summary>
    /// Moves one keyword from available to selected, adding only when its number is not already in
    /// the selected collection.
    /// </summary>
    internal void SelectStichwortFilter(DataDmsLohnStichwortPostart dataBridalorStichwortFilter)
    {
        if(AusgewaehlteStichwoerter == null || dataBridalorStichwortFilter == null)
        { 
            return; 
        }

        if(AusgewaehlteStichwoerter.Any(x => x.LohnPersonalakteStichwortPostartLfdNr == dataBridalorStichwortFilter.LohnPersonalakteStichwortPostartLfdNr) == false)
        {
            // Looks up the instance from AlleStichwoerter so that the following Remove finds the
            // same object in VerfuegbareStichwoerter.
            AusgewaehlteStichwoerter.Add(AlleStichwoerter.FirstOrDefault(x => x.LohnPersonalakteStichwortPostartLfdNr == dataBridalorStichwortFilter.LohnPersonalakteStichwortPostartLfdNr));
            VerfuegbareStichwoerter.Remove(AlleStichwoerter.FirstOrDefault(x => x.LohnPersonalakteStichwortPostartLfdNr == dataBridalorStichwortFilter.LohnPersonalakteStichwortPostartLfdNr));
        }
    }

    internal void UnSelectStichwortFilter(DataDmsLohnStichwortPostart dataBridalorStichwortFilter)
    {
        // wenn es sich um einen negativ filter handlet,
        // dann müssen die grids korrekterweise anders „herum“ funktionieren
        // 
        // Stichwörter, die aus dem grid der mitte entfernt werden, müssen in das grid ‚verfügbar‘ hinzugefügt werden
        // Stichwörter, die aus dem grid rechts entfernt werden, müssen korrekterweise dem grid links ‚ausgewählt‘ hinzugefügt werden

        if (AktStichwortFilter.IsNegativfilter == true)
        {
            // In a negative filter the keyword goes into AusgewaehlteStichwoerter, which the left
            // grid shows as excluded.
            AusgewaehlteStichwoerter.Add(AlleStichwoerter.FirstOrDefault(x => x.LohnPersonalakteStichwortPostartLfdNr == dataBridalorStichwortFilter.LohnPersonalakteStichwortPostartLfdNr));
            VerfuegbareStichwoerter.Remove(AlleStichwoerter.FirstOrDefault(x => x.LohnPersonalakteStichwortPostartLfdNr == dataBridalorStichwortFilter.LohnPersonalakteStichwortPostartLfdNr));
        }
        else
        {
            // For a normal filter the keyword returns from the selected to the available
            // collection.
            VerfuegbareStichwoerter.Add(AlleStichwoerter.FirstOrDefault(x => x.LohnPersonalakteStichwortPostartLfdNr == dataBridalorStichwortFilter.LohnPersonalakteStichwortPostartLfdNr));
            AusgewaehlteStichwoerter.Remove(AlleStichwoerter.FirstOrDefault(x => x.LohnPersonalakteStichwortPostartLfdNr == dataBridalorStichwortFilter.LohnPersonalakteStichwortPostartLfdNr));
        }
    }
}
