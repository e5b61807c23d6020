/*
 * Loads a workflow task together with its Vorerkrankung feedback and turns that feedback into
 * bindable state. That state is a row table, three presence flags and a single alert message.
 * BeginRefresh fetches both objects through SelectWorkflowVorerkrankungRueckmeldung into _result.
 * EndRefresh copies them into the existing AktAufgabe and Rueckmeldung instances, derives the
 * flags and then redraws the alert bar last remembered by InitAlertBar. Reading sends
 * UpdateWorkflowVorerkrankungRueckmeldung and refreshes the task list.
 */
using drateTro.GlobalPages;
using drateTro.UserControls;
using privoRo.Lohn;
using privoRo.Lohn.Fehlzeiten;
using privoRo.Lohn.Workflow;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnAufgabenModel;

public class ModelWorkflowVorerkrankungRueckmeldungZurKenntnis : ModelLohnAufgabenBase
{
    /// <summary>
    /// Remembered by InitAlertBar so that every later LoadAufgabe refresh can redraw the same bar.
    /// It stays null until a bar is passed in.
    /// </summary>
    private LBAlertBar _alertBar;
    private bool _isAnsprechpartnerVorhanden;
    private bool _isRueckmeldungVorhanden;
    private bool _isVorerkrankungenVorhanden;
    private LohnResult _result;
    private DataFehlzeitenVorerkrankungRueckmeldungClient _rueckmeldung;

    public ModelWorkflowVorerkrankungRueckmeldungZurKenntnis(DataWorkflowAufgabeClient aufgabe) :
            base(aufgabe)
    {
        Rueckmeldung = new DataFehlzeitenVorerkrankungRueckmeldungClient();
        TableVorerkrankungen = new();
        DynamicButtons.Clear();
        DynamicButtons.Add(CreateDefaultReadButton());
    }

    public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.BeginRefresh(action);
        
        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            LohnRequest encodeObj = new LohnRequest();
            encodeObj.WorkflowAufgabe = AktAufgabe;
            
            _result = WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectWorkflowVorerkrankungRueckmeldung, encodeObj);
        }
    }
    
    public override void EndRefresh(MyPageBackgroundWorker.eAction action)
    {
        base.EndRefresh(action);
        
        if (action == MyPageBackgroundWorker.eAction.LoadAufgabe)
        {
            // With no response, the task, the table, the flags and the alert all keep their
            // previous values.
            if (_result == null)
            {
                return;
            }
            
            AktAufgabe.CopyFrom(_result.WorkflowAufgabe);
            Rueckmeldung.CopyFrom(_result.FehlzeitenVorerkrankungRueckmeldungClient);
            // Clearing first stops rows from piling up when the task is loaded more than once.
            TableVorerkrankungen.Clear();
            TableVorerkrankungen.AddRange(Rueckmeldung.Vorerkrankungen);

            // True as soon as any one of the three contact fields is non-empty, for example when
            // only the email is set.
            IsAnsprechpartnerVorhanden = !string.IsNullOrEmpty(Rueckmeldung.AnsprechpartnerName) ||
                                         !string.IsNullOrEmpty(Rueckmeldung.AnsprechpartnerTelefon) ||
                                         !string.IsNullOrEmpty(Rueckmeldung.AnsprechpartnerEmail);
            IsVorerkrankungenVorhanden = TableVorerkrankungen.Count > 0;
            // A value of 0 or below counts as no feedback received.
            IsRueckmeldungVorhanden = Rueckmeldung.FkSolratiaVersandRueckmeldungEntgeltersatzleistungLfdNr > 0;

            // This must come after the flags are set, because the first check reads
            // IsRueckmeldungVorhanden.
            InitAlertBar(_alertBar);
        }
    }

    public override void OnRead()
    {
        base.OnRead();

        LohnRequest encodeObj = new LohnRequest();
        encodeObj.WorkflowAufgabe = AktAufgabe;
        
        WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.UpdateWorkflowVorerkrankungRueckmeldung, encodeObj);
        
        RefreshData(MyPageBackgroundWorker.eAction.RefreshAufgaben);
    }

    /// <summary>
    /// Picks exactly one message, and the first matching check wins in this order: no feedback,
    /// incomplete feedback, differing AU start, no Vorerkrankungen, any row needing a check,
    /// otherwise the day counts. For example, feedback that is both incomplete and has a differing
    /// AU start shows only the error with HinweisKrankenkasseText. The bar is stored even when it
    /// is null, and a null bar makes the call do nothing.
    /// </summary>
    internal void InitAlertBar(LBAlertBar alertBar)
    {
        _alertBar = alertBar;

        if (alertBar == null)
        {
            return;
        }

        if (!IsRueckmeldungVorhanden)
        {
            alertBar.SetWarningAlert(Global.MyGlobal.GetTranslation("GlobalHeader-VorerkrankungRueckmeldungNichtGefunden"), 0);
            return;
        }

        if (Rueckmeldung.IsRueckmeldungUnvollstaendig)
        {
            alertBar.SetErrorAlert(Rueckmeldung.HinweisKrankenkasseText, 0);
            return;
        }

        if (Rueckmeldung.IsAuBeginnAbweichend)
        {
            // The employer's AU start fills the first placeholder of the translated text and the
            // insurer's AU start fills the second.
            alertBar.SetWarningAlert(string.Format(Global.MyGlobal.GetTranslation("GlobalHeader-VorerkrankungAuBeginnAbweichend"), Rueckmeldung.AuAbArbeitgeber.ToShortDateString(), Rueckmeldung.AuAbKrankenkasse.ToShortDateString()), 0);
            return;
        }

        if (Rueckmeldung.IsRueckmeldungOhneVorerkrankung)
        {
            alertBar.SetSuccesAlert(Global.MyGlobal.GetTranslation("GlobalHeader-VorerkrankungKeineVorerkrankungen"), 0);
            return;
        }

        if (Rueckmeldung.Vorerkrankungen.Any(i => i.IsPruefungErforderlich))
        {
            alertBar.SetWarningAlert(Global.MyGlobal.GetTranslation("GlobalHeader-VorerkrankungPruefungErforderlich"), 0);
            return;
        }

        // AnzahlTageAnrechenbar and AnzahlTageLohnfortzahlungRest fill the two placeholders, in
        // that order.
        alertBar.SetSuccesAlert(string.Format(Global.MyGlobal.GetTranslation("GlobalHeader-VorerkrankungAnrechenbareTageHinweis"), Rueckmeldung.AnzahlTageAnrechenbar, Rueckmeldung.AnzahlTageLohnfortzahlungRest), 0);
    }

    public DataFehlzeitenVorerkrankungRueckmeldungClient Rueckmeldung
    {
        get => _rueckmeldung;
        set => SetProperty(ref _rueckmeldung, value);
    }

    /// <summary>
    /// Created once in the constructor and never replaced. Only its contents change, on each
    /// LoadAufgabe.
    /// </summary>
    public RadObservableCollection<DataFehlzeitenVorerkrankungRueckmeldungZeileClient> TableVorerkrankungen { get; }

    public bool IsAnsprechpartnerVorhanden
    {
        get => _isAnsprechpartnerVorhanden;
        set => SetProperty(ref _isAnsprechpartnerVorhanden, value);
    }

    public bool IsVorerkrankungenVorhanden
    {
        get => _isVorerkrankungenVorhanden;
        set => SetProperty(ref _isVorerkrankungenVorhanden, value);
    }

    public bool IsRueckmeldungVorhanden
    {
        get => _isRueckmeldungVorhanden;
        set => SetProperty(ref _isRueckmeldungVorhanden, value);
    }
}
