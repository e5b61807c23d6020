using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.LohnAufgabenPages;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using privoRo.Lohn.Zeiterfassung;
using privoRo.WorkflowsShared;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using static drateTro.LohnAufgabenModel.ModelWorkflowZeitkorrekturGenehmigung;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnAufgabenModel;

/// <summary>
/// Manager task for a time-correction request. Confirm approves, the custom button declines, and
/// the cancel button is relabelled to delete.
/// </summary>
public class ModelWorkflowZeitkorrekturGenehmigung : ModelLohnAufgabenBase
{
    /// <summary>
    /// Unbekannt is the default until a button sets approve or decline.
    /// </summary>
    public enum eGenehmigenOderAblehnen
    {
        Unbekannt,
        Genehmigen,
        Ablehnen
    }

    protected LohnResult _result;
    
    public ModelWorkflowZeitkorrekturGenehmigung(DataWorkflowAufgabeClient aufgabe) :
            base(aufgabe)
    {
        ZeiterfassungAntragBuchung = new DataZeiterfassungAntragBuchung();
        _zugriffsrechte = new MyZugriffsrechte();

        DynamicButtons.Clear();
        var cmdConfirm = CreateDefaultConfirmButton();
        var cmdDecline = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-Ablehnen"));
        var cmdCancel = CreateDefaultCancelButton();
        
        cmdConfirm.Content = MyGlobal.GetTranslation("GlobalHeader-Genehmigen");
        cmdConfirm.Command = CommandSave;
        cmdDecline.Command = CommandDecline;
        cmdCancel.Content = MyGlobal.GetTranslation("GlobalHeader-Loeschen");
        
        DynamicButtons.Add(cmdConfirm);
        DynamicButtons.Add(cmdDecline);
        DynamicButtons.Add(cmdCancel);
    }

    public override void OnCancel()
    {
        base.OnCancel();

        if (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen"))
        {
            return;
        }

        RefreshData(MyPageBackgroundWorker.eAction.DeleteAufgabe);
    }
    
    /// <summary>
    /// The server commands and the two approval stages of the request kind this task decides.
    /// </summary>
    protected virtual LohnRequestXamarin.eCommand WorkflowSelect => LohnRequestXamarin.eCommand.SelectWorkflowZeitkorrekturGenehmigung;
    protected virtual LohnRequestXamarin.eCommand WorkflowUpdate => LohnRequestXamarin.eCommand.UpdateWorkflowZeitkorrekturGenehmigung;
    protected virtual LohnRequestXamarin.eCommand WorkflowRemove => LohnRequestXamarin.eCommand.RemoveWorkflowZeitkorrekturGenehmigung;
    protected virtual DataWorkflowAufgabe.eAufgabeArt ArtGenehmigung1 => DataWorkflowAufgabe.eAufgabeArt.ZeitkorrekturGenehmigung1;
    protected virtual DataWorkflowAufgabe.eAufgabeArt ArtGenehmigung2 => DataWorkflowAufgabe.eAufgabeArt.ZeitkorrekturGenehmigung2;

    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.BeginRefresh(action);
        
        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            LohnRequest encodeObj = new LohnRequest();
            encodeObj.WorkflowAufgabe = AktAufgabe;
            _result = WebApi.WebApiLohn.Execute(WorkflowSelect, encodeObj);
            // Access rights are set from the loaded result on the background step, before
            // EndRefresh fills the view.
            _zugriffsrechte.Init(_result);
        }
        else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
        {
            LohnRequest encodeObj = new LohnRequest();
            encodeObj.WorkflowAufgabe = AktAufgabe;
            encodeObj.ZeiterfassungAntragBuchung = ZeiterfassungAntragBuchung;
            
            // Only the approval stage of this task gets a new decision. The other stage is left
            // unchanged in the sent booking.
            if (AktAufgabe.Art == ArtGenehmigung1)
            {
                encodeObj.ZeiterfassungAntragBuchung.Genehmigung1 = new DataWorkflowGenehmigung();
                // Any value other than Genehmigen is sent as Abgelehnt, including Unbekannt.
                encodeObj.ZeiterfassungAntragBuchung.Genehmigung1.GenehmigungStatus = (GenehmigenOderAblehnen == eGenehmigenOderAblehnen.Genehmigen) ? DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt : DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt;
            }
            else if (AktAufgabe.Art == ArtGenehmigung2)
            {
                encodeObj.ZeiterfassungAntragBuchung.Genehmigung2 = new DataWorkflowGenehmigung();
                encodeObj.ZeiterfassungAntragBuchung.Genehmigung2.GenehmigungStatus = (GenehmigenOderAblehnen == eGenehmigenOderAblehnen.Genehmigen) ? DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt : DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt;               
            }

            WebApi.WebApiLohn.Execute(WorkflowUpdate, encodeObj);
        }
        else if (action == MyPageBackgroundWorker.eAction.DeleteAufgabe)
        {
            LohnRequest encodeObj = new LohnRequest();
            encodeObj.WorkflowAufgabe = AktAufgabe;

            WebApi.WebApiLohn.Execute(WorkflowRemove, encodeObj);
        }
    }

    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.EndRefresh(action);
        
        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
            ZeiterfassungAntragBuchung.CopyFrom(_result?.ZeiterfassungAntragBuchung);
            ZeiterfassungStammZeitkorrektur = _result?.ZeiterfassungStammZeitkorrektur;
            // Picks the master entry whose request type matches the booking. The first match is
            // used.
            AktStammZeitkorrektur = ZeiterfassungStammZeitkorrektur.FirstOrDefault(x => x.ArtAntragBuchung == ZeiterfassungAntragBuchung.ArtAntragBuchung);
            // Hour-based types take the hours entered in the request; otherwise the master entry's
            // fixed duration applies. For example, with IsAnzahlStunden1 true and 7.5 hours
            // entered, Dauer is 7.5.
            Dauer = AktStammZeitkorrektur.IsAnzahlStunden1 ? ZeiterfassungAntragBuchung.AnzahlStunden : AktStammZeitkorrektur.Dauer1;
        }
        else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
        {
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }
        else if (action == MyPageBackgroundWorker.eAction.DeleteAufgabe)
        {
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }

        // Runs after every action so the save button state and the title follow the current
        // booking.
        CheckButtons();
    }
    
    public void CheckButtons()
    {
        CommandSave.InvalidateCanExecute();

        // Title is null when the request type is not in the type table.
        TitleAntrag = DataZeiterfassungAntragBuchung.TableArtAntragBuchung.FirstOrDefault(x => x.Wert == ZeiterfassungAntragBuchung.ArtAntragBuchung)?.BezeichnungGlobal;
    }

    #region UI-Bereich

    public bool IsReadWrite => !_isReadOnly;

    public bool IsReadOnly
    {
        get => _isReadOnly;
        set
        {
            // Raises change notifications for IsReadWrite as well, since it is derived from the
            // same field.
            _ = SetPropertyEx(ref _isReadOnly, value, nameof(IsReadWrite));
        }
    }
    
    public DelegateCommand CommandSave
    {
        get
        {
            _commandSave ??= new DelegateCommand(ExecuteCommandSave);

            return _commandSave;
        }
    }

    public DelegateCommand CommandDecline
    {
        get
        {
            _commandDecline ??= new DelegateCommand(ExecuteCommandDecline);

            return _commandDecline;
        }
    }
    
    public DelegateCommand CommandRemove
    {
        get
        {
            _commandRemove ??= new DelegateCommand(ExecuteCommandRemove);

            return _commandRemove;
        }
    }

    /// <summary>
    /// The choice is stored before the save starts, because BeginRefresh reads it on the background
    /// step.
    /// </summary>
    private void ExecuteCommandDecline(object obj)
    {
        GenehmigenOderAblehnen = eGenehmigenOderAblehnen.Ablehnen;
        RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
    }

    private void ExecuteCommandSave(object obj)
    {
        GenehmigenOderAblehnen = eGenehmigenOderAblehnen.Genehmigen;
        RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
    }

    /// <summary>
    /// Deletes only after the user confirms; the same confirmation is used in OnCancel.
    /// </summary>
    private void ExecuteCommandRemove(object obj)
    {
        if (!MyRadWindow.Confirm("GlobalHeader-DatensatzLoeschen"))
        {
            return;
        }

        RefreshData(MyPageBackgroundWorker.eAction.DeleteAufgabe);
    }

    /// <summary>
    /// Read in BeginRefresh when the save runs. Set only by the approve and decline commands.
    /// </summary>
    public eGenehmigenOderAblehnen GenehmigenOderAblehnen { get; set; }

    public UXWorkflowZeiterfassungAntragGfosGenehmigung ParentPage { get; set; }
    
    public DataZeiterfassungAntragBuchung ZeiterfassungAntragBuchung { get; private set; }
    
    public List<DataZeiterfassungStammZeitkorrektur> ZeiterfassungStammZeitkorrektur { get; private set; }

    public DataZeiterfassungStammZeitkorrektur AktStammZeitkorrektur
    {
        get => _aktStammZeitkorrektur;
        set => SetProperty(ref _aktStammZeitkorrektur, value);
    }
    
    public string TitleAntrag
    {
        get => _titleAntrag;
        set => SetProperty(ref _titleAntrag, value);
    }

    public decimal Dauer
    {
        get => _dauer;
        protected set => SetProperty(ref _dauer, value);
    }

    private bool _isReadOnly;
    private MyZugriffsrechte _zugriffsrechte;
    private DelegateCommand _commandSave;
    private DelegateCommand _commandDecline;
    private DelegateCommand _commandRemove;
    private string _titleAntrag;
    private decimal _dauer;
    private DataZeiterfassungStammZeitkorrektur _aktStammZeitkorrektur;

    #endregion
}
