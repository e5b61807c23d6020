/*
 * View model for a personnel-file detail pane that lists the current employee's documents of one
 * template kind (Vorlagenart), previews the selected one as a PDF, and creates or deletes
 * documents through web API commands. Refresh puts the current client and employee numbers into
 * the sub-request that matches Vorlagenart and runs
 * CommandSelectPersonalakteDokumentvorlagenByKategorie. That command's result handler refills
 * Dokumente and the create and delete permission flags. Changing SelectedDokument loads bytes from
 * MyDocumentCache and builds the preview into Document. The create command branches on
 * Vorlagenart: it opens a dialog and then an insert command, or it switches the parent to a
 * template page. The delete command and two of the insert commands call Refresh on each result.
 */
#nullable enable

using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using Telerik.Windows.Data;
using zendedor.Controls;
using zendedor.PdfModel;
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumentvorlagen;
using drateTro.LohnPersonalaktePages;
using drateTro.Session;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using drateTro.WebApi;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen;

public class ModelPersonalakteDokumentvorlagenDetail : ModelPersonalakteDokumentvorlagenBaseViewModel
{
    /// <summary>
    /// The commands are created before any subscription to them, because the Subscribe calls below
    /// need non-null command properties.
    /// </summary>
    public ModelPersonalakteDokumentvorlagenDetail()
    {
        // The base toolbar's open action is hidden; documents are shown in the embedded preview
        // instead.
        DefaultToolbarOptions.ShowOpenCommand = false;
        // DistinctUntilChanged keeps a repeated selection of the same item from rebuilding the PDF
        // preview. The built document, or an error while building it, is shown only while that
        // item is still selected.
        this.WhenAnyValue(x => x.SelectedDokument)
            .DistinctUntilChanged()
            .Subscribe(async void (document) =>
            {
                // Clearing the selection also clears the preview, so no stale PDF stays visible.
                if (document == null)
                {
                    Document = null;
                    return;
                }

                // A null from the cache is reported as unreadable, and Document is left as it was,
                // so the previous preview stays on screen.
                var data = MyDocumentCache.GetDocument(document);
                
                if ( data == null)
                {
                    var translatedText = MyGlobal.GetTranslation("GlobalMessage-DokumentNichtGelesen");
                    MyRadWindow.AlertBridalorStyle(MyGlobal.GetTranslation("Global-Fehler"), translatedText);
                    return;
                }
                
                IMyPdfDocument? pdfDocument;
                try
                {
                    // Any exception from parsing the bytes is caught and becomes the same alert as
                    // a cache miss; it never reaches the async void handler.
                    pdfDocument = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(data);
                }
                catch (Exception)
                {
                    if (ReferenceEquals(SelectedDokument, document))
                    {
                        MyRadWindow.AlertBridalorStyle(MyGlobal.GetTranslation("Global-Fehler"),
                            MyGlobal.GetTranslation("GlobalMessage-DokumentNichtGelesen"));
                    }
                    return;
                }

                if (ReferenceEquals(SelectedDokument, document))
                {
                    Document = pdfDocument;
                }
            });


        // Delete is enabled only when the permission flag is true and a document is selected; for
        // example, with the flag true and SelectedDokument null the result is false.
        var canDeleteDokument = this.WhenAnyValue(x =>
            x.CanDeleteDokument, x => x.SelectedDokument,
            (b, doc) => b && doc != null);


        CommandNeuesDokument = ReactiveCommand.CreateFromObservable(NeuesDokumentDialog);

        // CommandDeleteDokument takes no real parameter and uses canDeleteDokument as its
        // CanExecute; the insert commands below have no CanExecute and take the processing choice
        // that goes into their request.
        CommandDeleteDokument = ReactiveCommand.CreateFromObservable<RxVoid, LohnResult>(DeleteDokumentAsync, canDeleteDokument);

        CommandInsertSofortmeldung =
            ReactiveCommand.CreateFromObservable<DataDokumentvorlageRequestBase.eWeiterverarbeiterung, LohnResult>(InsertSofortmeldungAsync);

        CommandInsertBefreiungsantragRentenversicherung =
            ReactiveCommand.CreateFromObservable<DataDokumentvorlageRequestBase.eWeiterverarbeiterung, LohnResult>(InsertBefreiungsantragAsync);

        CommandInsertSVRechtlicheBeurteilung =
            ReactiveCommand.CreateFromObservable<DataDokumentvorlageRequestBase.eWeiterverarbeiterung, LohnResult>(InsertSVRechtlicheBeurteilungAsync);

        CreateButtonCaption = MyGlobal.GetTranslation("GlobalHeader-NeuesDokument");

        // The result is moved to the UI thread because MyBridalorAlert opens a modal window. Unlike
        // the other insert commands, this one reports success or failure to the user and does not
        // call Refresh.
        CommandInsertSofortmeldung.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe(insertResult =>
        {
            if (insertResult.Fehlermeldung == LohnResultXamarin.eFehlermeldung.KeinFehler)
            {
                new MyBridalorAlert(MyGlobal.GetTranslation("GlobalHeader-SofortmeldungErstellt"),
                    MyGlobal.GetTranslation("GlobalMsg-SofortmeldungWurdeErstellt")).ShowDialog();
            }
            else
            {
                new MyBridalorAlert(MyGlobal.GetTranslation("Global-Fehler"),
                    MyGlobal.GetTranslation("GlobalMsg-SofortmeldungNichtErstellt")).ShowDialog();
            }
        });

        // This runs on every emitted result, error results included. When the delete confirmation
        // is declined, the command emits nothing, so no Refresh happens.
        CommandDeleteDokument.Subscribe(insertResult => { Refresh(); });

        CommandInsertBefreiungsantragRentenversicherung.Subscribe(_ => { Refresh(); });

        CommandInsertSVRechtlicheBeurteilung.Subscribe(insertResult => { Refresh(); });

        // Results are handled on the UI thread because they replace bound collections and flags.
        CommandSelectPersonalakteDokumentvorlagenByKategorie.ObserveOn(RxSchedulers.MainThreadScheduler)
            .Subscribe(lohnResult =>
            {
                // Init must run before the IsAccess checks below, because those checks read the
                // rights loaded from this result.
                Zugriffsrechte.Init(lohnResult);

                // A null DmsDocuments becomes an empty collection, so the grid gets an empty list
                // rather than null.
                Dokumente = new RadObservableCollection<DataDmsDocumentLohn>(
                    lohnResult.DmsDocuments ?? new List<DataDmsDocumentLohn>());

                // Both flags use the same rule: write access and a visible command bar.
                // HideCommandBar is only read here, so a later change takes effect on the next
                // list load.
                CanCreateDokument = Zugriffsrechte.IsAccess("Lohn#Personalakte#Dokumentvorlagen#Schreiben") &&
                                    !HideCommandBar;
                CanDeleteDokument = Zugriffsrechte.IsAccess("Lohn#Personalakte#Dokumentvorlagen#Schreiben") &&
                                    !HideCommandBar;
            });

        // Only a MyPdfControl argument gets the PdfAction handler attached; any other argument is
        // ignored, and the command still returns RxVoid.Default.
        CommandLoadPdfControl = ReactiveCommand.Create<object, RxVoid>((o) =>
        {
            if (o is MyPdfControl pdfControl)
            {
                pdfControl.PdfAction += PdfControl_PdfAction;
            }
            
            return RxVoid.Default;
        });
    }

    /// <summary>
    /// Returns an already completed task, so the control's PDF actions finish without any work
    /// here.
    /// </summary>
    private Task PdfControl_PdfAction(object sender, zendedor.Controls.PdfControl.PdfActionEventArgs e)
    {
        return Task.CompletedTask;
    }

    private IMyPdfDocument? _myPdfDocument;
    private string? _gridTitle;

    /// <summary>
    /// Busy state for the list load goes to the parent view model and is skipped while
    /// ParentViewModel is null; the other commands report through SetMainIsBusy.
    /// </summary>
    public override void OnLoad()
    {
        base.OnLoad();

        CommandSelectPersonalakteDokumentvorlagenByKategorie.IsExecuting.Subscribe(isBusy =>
        {
            if (ParentViewModel == null)
            {
                return;
            }

            ParentViewModel.IsBusy = isBusy;
        });
        CommandNeuesDokument.IsExecuting.Subscribe(SetMainIsBusy);
        CommandDeleteDokument.IsExecuting.Subscribe(SetMainIsBusy);
        CommandInsertSofortmeldung.IsExecuting.Subscribe(SetMainIsBusy);
        CommandInsertBefreiungsantragRentenversicherung.IsExecuting.Subscribe(SetMainIsBusy);
        CommandInsertSVRechtlicheBeurteilung.IsExecuting.Subscribe(SetMainIsBusy);
    }

    /// <summary>
    /// The confirmation runs synchronously on the calling thread before the web call. A refusal
    /// returns an empty observable, so the command finishes without a result.
    /// </summary>
    private IObservable<LohnResult> DeleteDokumentAsync(RxVoid RxVoid)
    {
        if (!MyRadWindow.Confirm("GlobalHeader-DokumentEntfernen", false))
        {
            return Signal.Empty<LohnResult>();
        }

        return Signal.Start(() =>
        {
            LohnRequest request;
            // Only the five listed template kinds send a removal request carrying SelectedDokument
            // as read when the call runs. Any other kind returns AufrufparameterUngueltig without
            // contacting the server, and subscribers still call Refresh.
            switch (Vorlagenart)
            {
                case MyGlobalEnums.eDokumentvorlageArt.AnschreibenUrlaub:
                case MyGlobalEnums.eDokumentvorlageArt.Arbeitsvertrag:
                case MyGlobalEnums.eDokumentvorlageArt.AufhebungsvertragPDF:
                case MyGlobalEnums.eDokumentvorlageArt.AufhebungsvertragWordTemplate:
                case MyGlobalEnums.eDokumentvorlageArt.OnboardingEmail:
                    request = new LohnRequest
                    {
                        MandantLfdNr = MySession.AktMandant.MandantLfdNr,
                        InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                        LohnPersonalakteDatei = SelectedDokument
                    };
                    return WebApiLohn.Execute(LohnRequestXamarin.eCommand.RemovePersonalakteDokumentvorlage, request);
            }

            return new LohnResult {Fehlermeldung = LohnResultXamarin.eFehlermeldung.AufrufparameterUngueltig};
        });
    }

    /// <summary>
    /// Builds a Sofortmeldung sub-request for the current client and employee with the given
    /// processing choice, and sends it in one web call inside Signal.Start. The employee number is
    /// also set on the outer request.
    /// </summary>
    private IObservable<LohnResult> InsertSofortmeldungAsync(
        DataDokumentvorlageRequestBase.eWeiterverarbeiterung weiterverarbeiterung)
    {
        return Signal.Start(() =>
        {
            var request = new LohnRequest
            {
                DokumentvorlageRequestSofortmeldung = new DataDokumentvorlageRequestSofortmeldung
                {
                    FkInternetMandantLohnMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                    FkMandantLfdNr = MySession.AktMandant.MandantLfdNr,
                    Weiterverarbeitung = weiterverarbeiterung
                },
                InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
            };

            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteDokumentvorlageSofortmeldung, request);
        });
    }

    /// <summary>
    /// Same shape as the Sofortmeldung insert, but it fills the social-insurance assessment
    /// sub-request and uses its own web command.
    /// </summary>
    private IObservable<LohnResult> InsertSVRechtlicheBeurteilungAsync(
        DataDokumentvorlageRequestBase.eWeiterverarbeiterung weiterverarbeiterung)
    {
        return Signal.Start(() =>
        {
            var request = new LohnRequest
            {
                DokumentvorlageRequestSozialversicherungsrechtlicheBeurteilung =
                    new DataDokumentvorlageRequestSozialversicherungsrechtlicheBeurteilung
                    {
                        FkInternetMandantLohnMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                        FkMandantLfdNr = MySession.AktMandant.MandantLfdNr,
                        Weiterverarbeitung = weiterverarbeiterung
                    },
                InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr
            };

            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteDokumentvorlageSVRechtlicheBeurteilung,
                request);
        });
    }

    /// <summary>
    /// Same shape as the other inserts, but it fills the pension-insurance exemption sub-request.
    /// </summary>
    private IObservable<LohnResult> InsertBefreiungsantragAsync(
        DataDokumentvorlageRequestBase.eWeiterverarbeiterung weiterverarbeiterung)
    {
        return Signal.Start(() =>
        {
            var request = new LohnRequest
            {
                DokumentvorlageRequestBefreiungRentenversicherung =
                    new DataDokumentvorlageRequestBefreiungRentenversicherung
                    {
                        FkInternetMandantLohnMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
                        FkMandantLfdNr = MySession.AktMandant.MandantLfdNr,
                        Weiterverarbeitung = weiterverarbeiterung
                    },
                InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr
            };

            return WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteDokumentvorlageBefreiungsantrag, request);
        });
    }

    /// <summary>
    /// All of the work happens synchronously before the empty observable is returned, so
    /// CommandNeuesDokument completes at once. Any insert it starts runs as its own command with
    /// its own busy state and result handling.
    /// </summary>
    public IObservable<RxVoid> NeuesDokumentDialog()
    {
        switch (Vorlagenart)
        {
            case MyGlobalEnums.eDokumentvorlageArt.SozialversicherungsrechtlicheBeurteilung:

                var pageLohnPersonalakteDokumentvorlagenErstellen = new PageLohnPersonalakteDokumentvorlagenErstellen();
                // Only a dialog result of true starts the insert; cancelling or closing the dialog
                // leaves everything unchanged.
                if (pageLohnPersonalakteDokumentvorlagenErstellen.ShowDialog() == true)
                {
                    CommandInsertSVRechtlicheBeurteilung.Execute(pageLohnPersonalakteDokumentvorlagenErstellen
                        .SelectedWeiterverarbeitung).Subscribe();
                }

                break;
            case MyGlobalEnums.eDokumentvorlageArt.BefreiungsantragRentenversicherung:

                var pageLohnPersonalakteBefreiungsantragErstellen = new PageLohnPersonalakteDokumentvorlagenErstellen();
                if (pageLohnPersonalakteBefreiungsantragErstellen.ShowDialog() == true)
                {
                    CommandInsertBefreiungsantragRentenversicherung.Execute(
                        pageLohnPersonalakteBefreiungsantragErstellen.SelectedWeiterverarbeitung).Subscribe();
                }

                break;
            case MyGlobalEnums.eDokumentvorlageArt.Sofortmeldung:

                // No dialog is shown, and Execute() without an argument passes the enum's default
                // value as the processing choice.
                CommandInsertSofortmeldung.Execute().Subscribe();
                break;

            case MyGlobalEnums.eDokumentvorlageArt.Arbeitsvertrag:

                // Replaces the parent's current content with a template-based creation page and
                // gives it a reference back to this view model.
                var modelPage = new ModelPersonalakteDokumentvorlagenAusVorlageErstellen(Vorlagenart);
                modelPage.DetailViewModel = this;
                ParentViewModel.CurrentContentViewModel = modelPage;
                break;

            case MyGlobalEnums.eDokumentvorlageArt.AnschreibenUrlaub:
                var modelPage2 = new ModelPersonalakteDokumentvorlagenAusVorlageErstellen(Vorlagenart);
                modelPage2.DetailViewModel = this;
                ParentViewModel.CurrentContentViewModel = modelPage2;
                break;

            case MyGlobalEnums.eDokumentvorlageArt.OnboardingEmail:

                var modelPage3 = new ModelPersonalakteDokumentvorlagenAusVorlageErstellen(Vorlagenart);
                modelPage3.DetailViewModel = this;
                ParentViewModel.CurrentContentViewModel = modelPage3;
                break;

            // Unknown or unlisted kinds create nothing.
            case MyGlobalEnums.eDokumentvorlageArt.Unbekannt:
            default:
                break;
        }

        return Signal.Empty<RxVoid>();
    }

    /// <summary>
    /// The shared client and employee numbers are copied only into the sub-request for the current
    /// Vorlagenart. For kinds not listed here, such as AufhebungsvertragPDF, the request is sent
    /// with no sub-request set.
    /// </summary>
    public void Refresh()
    {
        LohnRequest request = new();
        DataDokumentvorlageRequestBase sharedData = new()
        {
            FkMandantLfdNr = MySession.AktMandant.MandantLfdNr,
            FkInternetMandantLohnMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr,
        };

        switch (Vorlagenart)
        {
            case MyGlobalEnums.eDokumentvorlageArt.SozialversicherungsrechtlicheBeurteilung:

                request.DokumentvorlageRequestSozialversicherungsrechtlicheBeurteilung = new();
                request.DokumentvorlageRequestSozialversicherungsrechtlicheBeurteilung.CopyFrom(sharedData);

                break;
            case MyGlobalEnums.eDokumentvorlageArt.BefreiungsantragRentenversicherung:

                request.DokumentvorlageRequestBefreiungRentenversicherung = new();
                request.DokumentvorlageRequestBefreiungRentenversicherung.CopyFrom(sharedData);

                break;
            case MyGlobalEnums.eDokumentvorlageArt.Sofortmeldung:

                request.DokumentvorlageRequestSofortmeldung = new();
                request.DokumentvorlageRequestSofortmeldung.CopyFrom(sharedData);
                break;

            case MyGlobalEnums.eDokumentvorlageArt.Arbeitsvertrag:

                request.DokumentvorlageRequestArbeitsvertrag = new();
                request.DokumentvorlageRequestArbeitsvertrag.CopyFrom(sharedData);

                break;

            case MyGlobalEnums.eDokumentvorlageArt.AnschreibenUrlaub:

                request.DokumentvorlageRequestAnschreibenUrlaub = new();
                request.DokumentvorlageRequestAnschreibenUrlaub.CopyFrom(sharedData);
                break;

            case MyGlobalEnums.eDokumentvorlageArt.OnboardingEmail:
                request.DokumentvorlageRequestOnboardingEmail = new();
                request.DokumentvorlageRequestOnboardingEmail.CopyFrom(sharedData);
                break;
        }

        // The list load is started and not awaited; Dokumente and the permission flags change
        // later in the result handler.
        CommandSelectPersonalakteDokumentvorlagenByKategorie.Execute(request).Subscribe();

        // The preview is cleared at once, while the list is still loading.
        Document = null;
    }

    /// <summary>
    /// The bound preview document. The selection pipeline sets it, and Refresh clears it.
    /// </summary>
    public IMyPdfDocument? Document
    {
        get => _myPdfDocument;
        set => this.RaiseAndSetIfChanged(ref _myPdfDocument, value);
    }

    public string? GridTitle
    {
        get => _gridTitle;
        set => this.RaiseAndSetIfChanged(ref _gridTitle, value);
    }

    private RadObservableCollection<DataDmsDocumentLohn>? _dokumente;

    public RadObservableCollection<DataDmsDocumentLohn>? Dokumente
    {
        get => _dokumente;
        set => this.RaiseAndSetIfChanged(ref _dokumente, value);
    }

    private DataDmsDocumentLohn? _selectedDokument;

    /// <summary>
    /// It drives the preview pipeline and delete enablement, and it is the document that the
    /// removal request sends.
    /// </summary>
    public DataDmsDocumentLohn? SelectedDokument
    {
        get => _selectedDokument;
        set => this.RaiseAndSetIfChanged(ref _selectedDokument, value);
    }

    private bool _canDeleteDokument;

    /// <summary>
    /// Filled from the access rights on each list load, then combined with the selection into the
    /// delete command's CanExecute.
    /// </summary>
    public bool CanDeleteDokument
    {
        get => _canDeleteDokument;
        set => this.RaiseAndSetIfChanged(ref _canDeleteDokument, value);
    }

    private bool _canCreateDokument;

    public bool CanCreateDokument
    {
        get => _canCreateDokument;
        set => this.RaiseAndSetIfChanged(ref _canCreateDokument, value);
    }

    private bool _hideCommandBar;

    /// <summary>
    /// It is only read when a list result arrives; when true, both create and delete are disabled.
    /// </summary>
    public bool HideCommandBar
    {
        get => _hideCommandBar;
        set => this.RaiseAndSetIfChanged(ref _hideCommandBar, value);
    }

    private string _createButtonCaption;

    public string CreateButtonCaption
    {
        get => _createButtonCaption;
        set => this.RaiseAndSetIfChanged(ref _createButtonCaption, value);
    }

    public ReactiveCommand<RxVoid, RxVoid> CommandNeuesDokument { get; private set; }

    public ReactiveCommand<RxVoid, LohnResult> CommandDeleteDokument { get; private set; }

    public ReactiveCommand<DataDokumentvorlageRequestBase.eWeiterverarbeiterung, LohnResult>
        CommandInsertSofortmeldung
    {
        get;
        private set;
    }

    public ReactiveCommand<DataDokumentvorlageRequestBase.eWeiterverarbeiterung, LohnResult>
        CommandInsertBefreiungsantragRentenversicherung
    {
        get;
        private set;
    }

    public ReactiveCommand<DataDokumentvorlageRequestBase.eWeiterverarbeiterung, LohnResult>
        CommandInsertSVRechtlicheBeurteilung
    {
        get;
        private set;
    }

    /// <summary>
    /// Created lazily on first access and refilled by Init from each list result.
    /// </summary>
    public MyZugriffsrechte Zugriffsrechte => _zugriffsrechte ??= new MyZugriffsrechte();
    private MyZugriffsrechte? _zugriffsrechte;
}
