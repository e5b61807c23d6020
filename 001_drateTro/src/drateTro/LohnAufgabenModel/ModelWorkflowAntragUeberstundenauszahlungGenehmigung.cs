using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.LohnAufgabenPages;
using drateTro.TelerikExtensions;
using privoRo.Lohn;
using privoRo.Lohn.Workflow;
using privoRo.Lohn.Zeiterfassung;
using privoRo.WorkflowsShared;
using System.Linq;
using Telerik.Windows.Controls;
using static drateTro.LohnAufgabenModel.ModelWorkflowZeitkorrekturGenehmigung;

namespace drateTro.LohnAufgabenModel;

/// <summary>
/// Manager task for a request to pay out overtime. Confirm approves, the custom button declines,
/// and the cancel button is relabelled to delete.
/// </summary>
public class ModelWorkflowAntragUeberstundenauszahlungGenehmigung : ModelLohnAufgabenBase
{
    private LohnResult _result;

    public ModelWorkflowAntragUeberstundenauszahlungGenehmigung(DataWorkflowAufgabeClient aufgabe) :
            base(aufgabe)
    {
        ZeiterfassungAntragBuchung = new DataZeiterfassungAntragBuchung();

        DynamicButtons.Clear();
        var cmdConfirm = CreateDefaultConfirmButton();
        var cmdDecline = CreateCustomButton(MyGlobal.GetTranslation("GlobalHeader-Ablehnen"), false);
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

    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.BeginRefresh(action);

        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            LohnRequest encodeObj = new LohnRequest();
            encodeObj.WorkflowAufgabe = AktAufgabe;
            _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowAntragUeberstundenauszahlungGenehmigung, encodeObj);
        }
        else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe)
        {
            LohnRequest encodeObj = new LohnRequest();
            encodeObj.WorkflowAufgabe = AktAufgabe;
            encodeObj.ZeiterfassungAntragBuchung = ZeiterfassungAntragBuchung;

            // Only the approval stage of this task gets the decision.
            var genehmigung = new DataWorkflowGenehmigung();
            genehmigung.GenehmigungStatus = (GenehmigenOderAblehnen == eGenehmigenOderAblehnen.Genehmigen) ? DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt : DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt;
            if (AktAufgabe.Art == DataWorkflowAufgabe.eAufgabeArt.AntragUeberstundenauszahlungGenehmigung1)
            {
                encodeObj.ZeiterfassungAntragBuchung.Genehmigung1 = genehmigung;
            }
            else if (AktAufgabe.Art == DataWorkflowAufgabe.eAufgabeArt.AntragUeberstundenauszahlungGenehmigung2)
            {
                encodeObj.ZeiterfassungAntragBuchung.Genehmigung2 = genehmigung;
            }

            WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowAntragUeberstundenauszahlungGenehmigung, encodeObj);
        }
        else if (action == MyPageBackgroundWorker.eAction.DeleteAufgabe)
        {
            LohnRequest encodeObj = new LohnRequest();
            encodeObj.WorkflowAufgabe = AktAufgabe;

            WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemoveWorkflowAntragUeberstundenauszahlungGenehmigung, encodeObj);
        }
    }

    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.EndRefresh(action);

        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            AktAufgabe.CopyFrom(_result?.WorkflowAufgabe);
            ZeiterfassungAntragBuchung.CopyFrom(_result?.ZeiterfassungAntragBuchung);
            // The payout asks for the hours entered in the request.
            Dauer = ZeiterfassungAntragBuchung.AnzahlStunden;
            TitleAntrag = DataZeiterfassungAntragBuchung.TableArtAntragBuchung.FirstOrDefault(x => x.Wert == ZeiterfassungAntragBuchung.ArtAntragBuchung)?.BezeichnungGlobal;
        }
        else if (action == MyPageBackgroundWorker.eAction.SaveAufgabe || action == MyPageBackgroundWorker.eAction.DeleteAufgabe)
        {
            RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
        }
    }

    public DelegateCommand CommandSave => _commandSave ??= new DelegateCommand(obj =>
    {
        GenehmigenOderAblehnen = eGenehmigenOderAblehnen.Genehmigen;
        RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
    });

    public DelegateCommand CommandDecline => _commandDecline ??= new DelegateCommand(obj =>
    {
        GenehmigenOderAblehnen = eGenehmigenOderAblehnen.Ablehnen;
        RefreshData(MyPageBackgroundWorker.eAction.SaveAufgabe);
    });

    /// <summary>
    /// Read in BeginRefresh when the save runs. Set only by the approve and decline commands.
    /// </summary>
    public eGenehmigenOderAblehnen GenehmigenOderAblehnen { get; set; }

    public UXWorkflowZeiterfassungAntragGfosGenehmigung ParentPage { get; set; }

    public DataZeiterfassungAntragBuchung ZeiterfassungAntragBuchung { get; private set; }

    public string TitleAntrag
    {
        get => _titleAntrag;
        set => SetProperty(ref _titleAntrag, value);
    }

    public decimal Dauer
    {
        get => _dauer;
        private set => SetProperty(ref _dauer, value);
    }

    private DelegateCommand _commandSave;
    private DelegateCommand _commandDecline;
    private string _titleAntrag;
    private decimal _dauer;
}
