/*
 * View model for a dialog listing tracked master-data changes per employee for the current client
 * and period. The user ticks changes and saves the ticked list back through the web API. For each
 * background action, BeginRefresh makes the web call and keeps its answer in _result, and
 * EndRefresh then applies that answer to the bound collection or the parent page. The access
 * rights behind the save command come from the load result, so the save button is enabled only
 * after a refresh has run.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnMonatserfassungPages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Monatserfassung;
using System;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnMonatserfassungModel;

public class ModelMonatserfassungStammdatenbereinigung : BindableBase, IMyModelBackgroundWorker
{
    public UXPageLohnExportStammdaten? ParentPage { get; set; }
    public DateTime AktZeitraum { get; set; }
    public bool IsDatevExport { get; set; }

    private DelegateCommand? _commandChecked;
    public DelegateCommand CommandChecked
    {
        get
        {
            _commandChecked ??= new(ExecuteChecked);
            return _commandChecked;
        }
    }

    private DelegateCommand? _commandSave;
    public DelegateCommand CommandSave
    {
        get
        {
            // CanExecuteSave is re-evaluated only when EndRefresh calls InvalidateCanExecute, so
            // the button tracks access rights loaded by the latest refresh.
            _commandSave ??= new(ExecuteSave, CanExecuteSave);
            return _commandSave;
        }
    }

    /// <summary>
    /// Created on the first read of Zugriffsrechte.
    /// </summary>
    private MyZugriffsrechte _zugriffsrechte = null!;
    public MyZugriffsrechte Zugriffsrechte
    {
        get
        {
            _zugriffsrechte ??= new MyZugriffsrechte();
            return _zugriffsrechte;
        }
    }

    /// <summary>
    /// Two-level tree: each entry is an employee row whose Felder hold field rows of the same type,
    /// and both levels carry a nullable IsSelected.
    /// </summary>
    private RadObservableCollection<DataMonatserfassungTrackChanges> _mitarbeiterTrackChanges = null!;
    public RadObservableCollection<DataMonatserfassungTrackChanges> MitarbeiterTrackChanges
    {
        get => _mitarbeiterTrackChanges;
        set => SetProperty(ref _mitarbeiterTrackChanges, value);
    }

    /// <summary>
    /// Handed from BeginRefresh to EndRefresh. It is null until the first call, which is why
    /// EndRefresh reads it with a null check.
    /// </summary>
    private LohnResult _result = null!;

    public ModelMonatserfassungStammdatenbereinigung()
    {
        // Starts as an empty collection so bindings, CheckAll and UncheckAll have something to
        // iterate before the first load.
        MitarbeiterTrackChanges = [];
    }

    public ModelMonatserfassungStammdatenbereinigung(bool isDatevExport, DateTime aktZeitraum) : this()
    {
        IsDatevExport = isDatevExport;
        AktZeitraum = aktZeitraum;
    }

    public void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            // Daten laden
            LohnRequest request = new LohnRequest();
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            request.QueryParamBool1 = IsDatevExport;
            request.QueryParamDate1 = AktZeitraum;
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectLohnMonatserfassungStammdatenRueckgaengig, request);
            // Access rights are initialised only from the load result, never on save, so
            // CanExecuteSave depends on a prior RefreshChildPage.
            Zugriffsrechte.Init(_result);
            return;
        }

        if (action == MyPageBackgroundWorker.eAction.Save)
        {
            LohnRequest request = new LohnRequest();
            request.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
            // Sends every entry, ticked or not, and the IsSelected flags travel with the entries.
            request.MonatserfassungTrackChanges = MitarbeiterTrackChanges.ToList();
            _result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateLohnMonatserfassungStammdatenRueckgaengig, request);
            return;
        }
    }

    public void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        if (action == MyPageBackgroundWorker.eAction.RefreshChildPage)
        {
            // The collection is refilled in place rather than reassigned. If the load left no
            // result, null is passed on.
            MitarbeiterTrackChanges.Replace(_result?.MonatserfassungTrackChanges);
        }
        else
        if (action == MyPageBackgroundWorker.eAction.Save)
        {
            // Closes the dialog through the parent page after saving, so ParentPage must be set
            // before a Save action runs.
            ParentPage!.BtnOk();
        }

        // Runs after every action, so the save button picks up rights set during a load.
        CommandSave.InvalidateCanExecute();
    }

    private bool CanExecuteSave(object? obj)
    {
        return Zugriffsrechte.IsAccess("Lohn#Monatserfassung#StammdatenBereinigen");
    }

    private void ExecuteSave(object? obj)
    {
        // Nothing is sent unless the user confirms this prompt.
        bool save = MyRadWindow.Confirm("GlobalHeader-MsgConfirmStammdatenExportierenLuG", false);

        if (save)
        {
            // Starts the Save action on the parent page, which BeginRefresh handles by sending the
            // list.
            ParentPage?.RefreshData(MyPageBackgroundWorker.eAction.Save);
        }
    }

    private void ExecuteChecked(object? obj)
    {
        // Only a row passed as the command parameter is handled. Its selection state, including
        // null, is copied to all of its field rows.
        if (obj is DataMonatserfassungTrackChanges trackChange)
        {
            foreach (DataMonatserfassungTrackChanges felder in trackChange.Felder)
            {
                felder.IsSelected = trackChange.IsSelected;
            }
        }
    }

    internal void UncheckAll()
    {
        foreach (DataMonatserfassungTrackChanges a in MitarbeiterTrackChanges)
        {
            // Clears the selection to null rather than false. CheckAll sets true and expands the
            // groups, while this collapses them.
            a.IsSelected = null;
            foreach (DataMonatserfassungTrackChanges b in a.Felder)
            {
                b.IsSelected = null;
            }
        }

        ParentPage?.RadTreeListView1.CollapseAllGroups();
    }

    internal void CheckAll()
    {
        foreach (DataMonatserfassungTrackChanges a in MitarbeiterTrackChanges)
        {
            a.IsSelected = true;
            foreach (DataMonatserfassungTrackChanges b in a.Felder)
            {
                b.IsSelected = true;
            }
        }

        ParentPage?.RadTreeListView1.ExpandAllGroups();
    }
}
