/*
 * Builds the summary for the third compliance document step and sends the final activation
 * request. SetSummary stores the current document and the first two step models.
 * RefreshZusammenfassung then copies the first file and the selected recipients and announces all
 * derived properties. The command asks for confirmation before running the web request, and its
 * running state is mirrored into IsBusy so the view can show progress.
 */
using drateTro.TelerikExtensions;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Compliance;
using ReactiveUI.Primitives;
using System;
using System.Linq;
using Telerik.Windows.Data;

namespace drateTro.LohnLohnarchivModel;

public class ModelComplianceDokumentStep3 : ModelLohnarchivBase
{
    private DataComplianceStammDokument _aktDokument;
    private ModelComplianceDokumentStep1 _step1;
    private ModelComplianceDokumentStep2 _step2;
    private bool _isBusy;
    private ComplianceFileItem _zusammenfassungDokument;
    private RadObservableCollection<ComplianceMitarbeiterEmpfaenger> _zusammenfassungEmpfaenger;
    private bool _isBestaetigt;
    public ModelComplianceDokumentStep3()
    {
        ZusammenfassungEmpfaenger = new RadObservableCollection<ComplianceMitarbeiterEmpfaenger>();
        CommandComplianceAufgabenErstellen = ReactiveUI.ReactiveCommand.CreateFromObservable<ReactiveUI.Primitives.RxVoid, LohnResult>(_ => ComplianceAufgabenErstellen());
        CommandComplianceAufgabenErstellen.IsExecuting.Subscribe(busy => { IsBusy = busy; });
    }

    public ReactiveUI.ReactiveCommand<ReactiveUI.Primitives.RxVoid, LohnResult> CommandComplianceAufgabenErstellen { get; }

    public bool IsBusy
    {
        get => _isBusy;
        set => SetProperty(ref _isBusy, value);
    }
    /// <summary>
    /// ZieldokumentTyp reads _step1 and _aktDokument without null checks, so this must run before
    /// that property is read.
    /// </summary>
    public void SetSummary(DataComplianceStammDokument aktDokument, ModelComplianceDokumentStep1 step1, ModelComplianceDokumentStep2 step2)
    {
        _aktDokument = aktDokument;
        _step1 = step1;
        _step2 = step2;

        RefreshZusammenfassung();
    }
    public void RefreshZusammenfassung()
    {
        // Only the first file of step 1 is shown; with no files or no step 1 the document is null
        // and HasDokument becomes false.
        ZusammenfassungDokument = _step1?.Files?.FirstOrDefault();

        // The existing collection is cleared and refilled rather than replaced, so bindings keep
        // the same instance; the added items are the same objects step 2 holds.
        ZusammenfassungEmpfaenger.Clear();
        if (_step2?.SelectedMitarbeiter != null)
        {
            foreach (var mitarbeiter in _step2.SelectedMitarbeiter)
            {
                ZusammenfassungEmpfaenger.Add(mitarbeiter);
            }
        }

        // The derived properties have no backing fields, so they are announced here explicitly;
        // without this the view would keep showing values from the previous state.
        OnPropertyChanged(nameof(HasDokument));
        OnPropertyChanged(nameof(EmpfaengerAnzahl));
        OnPropertyChanged(nameof(EmpfaengerAnzahlInfo));
        OnPropertyChanged(nameof(VerteilungstypText));
        OnPropertyChanged(nameof(Betreff));
        OnPropertyChanged(nameof(Nachricht));
        OnPropertyChanged(nameof(BeschreibungZieldokument));
        OnPropertyChanged(nameof(ZieldokumentTyp));
        OnPropertyChanged(nameof(HasGrosseEmpfaengerliste));
    }

    public ComplianceFileItem ZusammenfassungDokument
    {
        get => _zusammenfassungDokument;
        set => SetProperty(ref _zusammenfassungDokument, value);
    }

    public bool HasDokument => ZusammenfassungDokument != null;

    public RadObservableCollection<ComplianceMitarbeiterEmpfaenger> ZusammenfassungEmpfaenger
    {
        get => _zusammenfassungEmpfaenger;
        set => SetProperty(ref _zusammenfassungEmpfaenger, value);
    }

    public int EmpfaengerAnzahl => ZusammenfassungEmpfaenger?.Count ?? 0;

    public string EmpfaengerAnzahlInfo => $"{EmpfaengerAnzahl} Mitarbeiter";

    /// <summary>
    /// True from three recipients on: 2 gives false, 3 gives true.
    /// </summary>
    public bool HasGrosseEmpfaengerliste => EmpfaengerAnzahl >= 3;

    public string VerteilungstypText
    {
        get
        {
            // Maps the distribution type chosen in step 1 to display text; a missing step 1 or an
            // unlisted type gives an empty string.
            if (_step1 == null) return string.Empty;
            switch (_step1.SelectedVerteilungstyp)
            {
                case ModelComplianceDokumentStep1.eVerteilungstyp.Unterschrift:
                    return "Unterschrift erforderlich";
                case ModelComplianceDokumentStep1.eVerteilungstyp.Kenntnis:
                    return "Kenntnisnahme";
                case ModelComplianceDokumentStep1.eVerteilungstyp.Ablage:
                    return "Ablage";
                default:
                    return string.Empty;
            }
        }
    }

    public string Betreff => _step1?.Betreff;

    public string Nachricht => _step1?.PushNachrichtText;

    public string BeschreibungZieldokument => _step1?.BeschreibungZieldokument;

    /// <summary>
    /// Takes the label of the entry whose Wert equals the current document's target key, or null
    /// when no entry matches.
    /// </summary>
    public string ZieldokumentTyp => _step1.TableDokumenttypAuswahl.FirstOrDefault(x => x.Wert == _aktDokument.FkLohnPersonalakteStichwortPostartZieldokumentLfdNr)?.Bezeichnung;

    public bool IsBestaetigt
    {
        get => _isBestaetigt;
        set => SetProperty(ref _isBestaetigt, value);
    }
    private IObservable<LohnResult> ComplianceAufgabenErstellen()
    {
        // If the user declines, an empty sequence is returned, so the command completes without a
        // result and no request is sent.
        if (!MyRadWindow.Confirm("GlobalMsg-ComplianceDokumenteGenerieren"))
        {
            return ReactiveUI.Primitives.Signals.Signal.Empty<LohnResult>();
        }

        // The request carries the current document and the session's active client number; its
        // LohnResult becomes the command's output.
        return ReactiveUI.Primitives.Signals.Signal.Start(() =>
        {
            var request = new LohnRequest
            {
                ComplianceStammDokument = _aktDokument,
                MandantLfdNr = Session.MySession.AktMandant.MandantLfdNr
            };
            return WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.ActivateComplianceStammDokument, request);
        });
    }
}
