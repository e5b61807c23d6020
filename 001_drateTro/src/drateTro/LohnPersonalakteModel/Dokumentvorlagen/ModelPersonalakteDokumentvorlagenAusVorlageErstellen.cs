/*
 * Creates a new personnel-file document from a chosen template, for the current employee, in one
 * of three template kinds. The constructor sets the title and parent for that kind. It also wires
 * three reactive commands and a preview pipeline. Choosing a template enables generation and, for
 * DOCX templates, renders a PDF preview into `Document`. Generating sends a kind-specific insert
 * command together with `NeuesDokument` and the chosen follow-up processing. Whatever the outcome,
 * the user is then sent back to the overview for that kind. `OnLoad` starts the template query and
 * ties the busy indicator to both server commands.
 */
using zendedor.PdfModel;
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumentvorlagen;
using ReactiveUI;
using ReactiveUI.Primitives;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using static ReactiveUI.Primitives.Signals.Signal;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    public class ModelPersonalakteDokumentvorlagenAusVorlageErstellen : ModelPersonalakteDokumentvorlagenBaseViewModel
    {
        private RadObservableCollection<DataDokumentvorlage> _dokumentvorlagen;
        private DataDokumentvorlage _selectedDokumentvorlage;
        private DataDmsDocumentLohn _neuesDokument;
        private IMyPdfDocument _myPdfDocument;
        private DataDokumentvorlageRequestBase.eWeiterverarbeiterung _selectedWeiterverarbeitung;

        public ModelPersonalakteDokumentvorlagenAusVorlageErstellen(MyGlobalEnums.eDokumentvorlageArt vorlagenart)
        {
            DefaultToolbarOptions.ShowOpenCommand = false;
            Vorlagenart = vorlagenart;
            // Only these three kinds get a title and a parent type; any other kind leaves both
            // unset.
            switch (Vorlagenart)
            {
                case MyGlobalEnums.eDokumentvorlageArt.Arbeitsvertrag:
                    Title = Global.MyGlobal.GetTranslation("GlobalHeader-ArbeitsvertragGenerieren");
                    RegisterParentType(typeof(ModelPersonalakteDokumentvorlagenArbeitsvertrag));

                    break;

                case MyGlobalEnums.eDokumentvorlageArt.AnschreibenUrlaub:
                    Title = Global.MyGlobal.GetTranslation("GlobalHeader-VorlageAnschreibenUrlaubGenerieren");
                    RegisterParentType(typeof(ModelPersonalakteDokumentvorlagenAnschreibenUrlaub));

                    break;

                case MyGlobalEnums.eDokumentvorlageArt.OnboardingEmail:
                    Title = Global.MyGlobal.GetTranslation("GlobalHeader-VorlageOnboardingEmailGenerieren");
                    RegisterParentType(typeof(ModelPersonalakteDokumentvorlagenOnboardingEmail));

                    break;
            }

            // Holds every follow-up processing value except `AufgabeZurKenntnis`, in the order
            // `Enum.GetValues` returns them, which is by underlying value.
            TableArtWeiterverarbeitung = Enum.GetValues(typeof(DataDokumentvorlageRequestBase.eWeiterverarbeiterung)).Cast<DataDokumentvorlageRequestBase.eWeiterverarbeiterung>().Where(x => x != DataDokumentvorlageRequestBase.eWeiterverarbeiterung.AufgabeZurKenntnis).ToList();

            // Generation is enabled only while a template is selected.
            // `DokumentAusVorlageGenerierenAsync` reads `SelectedDokumentvorlage.Id`, so this gate
            // keeps it from running with no selection.
            var canExecuteGenerieren = this.WhenAnyValue<ModelPersonalakteDokumentvorlagenAusVorlageErstellen, DataDokumentvorlage, bool>(
                x => x.SelectedDokumentvorlage,
                (Func<DataDokumentvorlage, bool>)(doc => doc != null));
            CommandSelectVorlage = ReactiveUI.ReactiveCommand.CreateFromObservable<ReactiveUI.Primitives.RxVoid, LohnResult>(SelectAllVorlagen);
            CommandDokumentGenerieren = ReactiveUI.ReactiveCommand.CreateFromObservable<ReactiveUI.Primitives.RxVoid, LohnResult>(DokumentAusVorlageGenerierenAsync, canExecuteGenerieren);
            // Cancel sends nothing to the server; it just swaps back to the overview for the
            // current kind.
            CommandCancel = ReactiveUI.ReactiveCommand.Create(LoadUebersichtdokumente);

            // Results are handled on the main thread scheduler because they change the observable
            // collection `Dokumentvorlagen`. A null result leaves the list as it was, and any
            // other result replaces it entirely.
            CommandSelectVorlage.ObserveOn(ReactiveUI.RxSchedulers.MainThreadScheduler)
                .Subscribe(result =>
                {
                    if (result != null)
                    {
                        this.Dokumentvorlagen.Clear();
                        this.Dokumentvorlagen.AddRange(result?.Dokumentvorlagen);
                    }
                });
            // After generating, the workflow-status error gets an alert first. Then
            // `LoadUebersichtdokumente` runs for every result, including error results, so the
            // view always leaves this screen.
            CommandDokumentGenerieren.ObserveOn(ReactiveUI.RxSchedulers.MainThreadScheduler)
               .Subscribe(result =>
               {
                   if (result.Fehlermeldung == LohnResultXamarin.eFehlermeldung.WorkflowStatusUngueltig)
                   {
                       TelerikExtensions.MyRadWindow.AlertBridalorStyle(Global.MyGlobal.GetTranslation("GlobalHeader-Fehler"), Global.MyGlobal.GetTranslation("GlobalHeader-FehlerWorkflowdokumentUnterschriftFehlt"));

                   }
                   LoadUebersichtdokumente();
               });

            // The preview pipeline runs on every selection change. Clearing the selection returns
            // early without clearing `Document`, so the last preview stays shown.
            this.WhenAnyValue(x => x.SelectedDokumentvorlage).Subscribe(async document =>
            {
                if (document == null)
                {
                    return;
                }
                try
                {
                    // The template's content comes from the document cache rather than from a
                    // server call here.
                    var dokument = MyDocumentCache.GetDocument(document);
                    // Only DOCX templates are turned into a preview; for any other format,
                    // `Document` keeps its previous value.
                    if (document.Dateiformat == MyGlobalEnums.eDateiformat.DocX)
                    {
                        //Das Dokument ist im DOCX-Format.  Erstelle eine neue PdfDocument-Instanz, indem du die PDF-Version aus den DOCX-Inhalten generierst.
                        var dokumentPdf = MyDocumentContentConverter.ConvertToPdf(dokument, MyGlobalEnums.eDateiformat.DocX);
                        // The conversion and the PDF load both finish before the selection check
                        // below runs. Any exception in these steps is swallowed by the empty
                        // catch, and the preview stays unchanged.
                        var pdfDocument = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(dokumentPdf);
                        // A build that finishes after the selection changed keeps the newer preview.
                        if (ReferenceEquals(SelectedDokumentvorlage, document))
                        {
                            Document = pdfDocument;
                        }
                    }
                }
                catch
                {

                }

            });

            // The new document starts out assigned to the current employee, with both its document
            // date and its monthly period set to the moment the view is built.
            NeuesDokument = new DataDmsDocumentLohn() { MandantMitarbeiterLfdNr = Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr, DatumDokument = DateTime.Now, ZeitraumMonatserfassung = DateTime.Now };
        }

        /// <summary>
        /// Returns to the overview by replacing the parent's current content with a fresh overview
        /// model for the kind, and that new model loads its own data. For example, the contract
        /// overview calls `Refresh` in its `OnLoad`. An unmatched kind leaves the current content
        /// in place.
        /// </summary>
        private void LoadUebersichtdokumente()
        {
            switch (Vorlagenart)
            {
                case privoRo.Global.MyGlobalEnums.eDokumentvorlageArt.Arbeitsvertrag:
                    ParentViewModel.CurrentContentViewModel = new ModelPersonalakteDokumentvorlagenArbeitsvertrag();

                    break;

                case privoRo.Global.MyGlobalEnums.eDokumentvorlageArt.AnschreibenUrlaub:
                    ParentViewModel.CurrentContentViewModel = new ModelPersonalakteDokumentvorlagenAnschreibenUrlaub();
                    break;

                case privoRo.Global.MyGlobalEnums.eDokumentvorlageArt.OnboardingEmail:
                    ParentViewModel.CurrentContentViewModel = new ModelPersonalakteDokumentvorlagenOnboardingEmail();
                    break;
                default:
                    break;
            }
        }

        /// <summary>
        /// This list is get-only and is filled once in the constructor.
        /// </summary>
        public List<DataDokumentvorlageRequestBase.eWeiterverarbeiterung> TableArtWeiterverarbeitung
        {
            get;
        }

        public ReactiveUI.ReactiveCommand<ReactiveUI.Primitives.RxVoid, LohnResult> CommandSelectVorlage
        {
            get; set;
        }

        public ReactiveUI.ReactiveCommand<ReactiveUI.Primitives.RxVoid, LohnResult> CommandDokumentGenerieren
        {
            get; set;
        }

        public ReactiveUI.ReactiveCommand<ReactiveUI.Primitives.RxVoid, ReactiveUI.Primitives.RxVoid> CommandCancel
        {
            get; set;
        }

        /// <summary>
        /// The collection is created on first access and then kept. The select handler's `Clear`
        /// and `AddRange` therefore act on the same instance that listeners already hold.
        /// </summary>
        public RadObservableCollection<DataDokumentvorlage> Dokumentvorlagen
        {
            get
            {
                if (_dokumentvorlagen == null)
                {
                    _dokumentvorlagen = new RadObservableCollection<DataDokumentvorlage>();
                }
                return _dokumentvorlagen;
            }
        }

        public DataDokumentvorlageRequestBase.eWeiterverarbeiterung SelectedWeiterverarbeitung
        {
            get { return _selectedWeiterverarbeitung; }
            set { this.RaiseAndSetIfChanged(ref _selectedWeiterverarbeitung, value); }
        }

        /// <summary>
        /// Each change of this property drives both the generate command's can-execute state and
        /// the preview pipeline.
        /// </summary>
        public DataDokumentvorlage SelectedDokumentvorlage
        {
            get { return _selectedDokumentvorlage; }
            set { this.RaiseAndSetIfChanged(ref _selectedDokumentvorlage, value); }
        }

        public DataDmsDocumentLohn NeuesDokument
        {
            get { return _neuesDokument; }
            set { this.RaiseAndSetIfChanged(ref _neuesDokument, value); }
        }

        public IMyPdfDocument Document
        {
            get { return _myPdfDocument; }
            set { this.RaiseAndSetIfChanged(ref _myPdfDocument, value); }
        }

        /// <summary>
        /// The base request carries the client, the employee, the template id as `QueryParamGuid`
        /// and `NeuesDokument` as the file. Each case then attaches its own kind-specific request
        /// with the same client and employee numbers and the chosen follow-up processing, and sends
        /// the matching insert command.
        /// </summary>
        private IObservable<LohnResult> DokumentAusVorlageGenerierenAsync(ReactiveUI.Primitives.RxVoid RxVoid)
        {
            return Start(() =>
            {
                LohnRequest request = new LohnRequest { MandantLfdNr = Session.MySession.AktMandant.MandantLfdNr, InternetMandantMitarbeiterLfdNr = Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr, QueryParamGuid = SelectedDokumentvorlage.Id, LohnPersonalakteDatei = NeuesDokument };
                switch (Vorlagenart)
                {
                    case privoRo.Global.MyGlobalEnums.eDokumentvorlageArt.Arbeitsvertrag:
                        request.DokumentvorlageRequestArbeitsvertrag = new DataDokumentvorlageRequestArbeitsvertrag { FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr, FkInternetMandantLohnMitarbeiterLfdNr = Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr, Weiterverarbeitung = SelectedWeiterverarbeitung };
                        return WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteDokumentvorlageArbeitsvertrag, request);

                    case privoRo.Global.MyGlobalEnums.eDokumentvorlageArt.AnschreibenUrlaub:
                        request.DokumentvorlageRequestAnschreibenUrlaub = new DataDokumentvorlageRequestAnschreibenUrlaub { FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr, FkInternetMandantLohnMitarbeiterLfdNr = Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr, Weiterverarbeitung = SelectedWeiterverarbeitung };
                        return WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteDokumentvorlageAnschreibenUrlaub, request);

                    case privoRo.Global.MyGlobalEnums.eDokumentvorlageArt.OnboardingEmail:
                        request.DokumentvorlageRequestOnboardingEmail = new DataDokumentvorlageRequestOnboardingEmail { FkMandantLfdNr = Session.MySession.AktMandant.MandantLfdNr, FkInternetMandantLohnMitarbeiterLfdNr = Session.MySession.AktMitarbeiter.MandantMitarbeiterLfdNr, Weiterverarbeitung = SelectedWeiterverarbeitung };
                        return WebApi.WebApiLohn.Execute(LohnRequestXamarin.eCommand.InsertPersonalakteDokumentvorlageOnboardingEmail, request);
                }
                // An unmatched kind makes no call and returns `CommandUngueltig`. The subscriber
                // still navigates back after that result.
                return new LohnResult { Fehlermeldung = LohnResultXamarin.eFehlermeldung.CommandUngueltig };
            });
        }

        /// <summary>
        /// Maps the template kind to its select command. The query sets only the client number,
        /// with no boolean flag.
        /// </summary>
        private IObservable<LohnResult> SelectAllVorlagen(ReactiveUI.Primitives.RxVoid RxVoid)
        {
            return Start(() =>
            {
                LohnRequest request = new LohnRequest();
                request.MandantLfdNr = Session.MySession.AktMandant.MandantLfdNr;
                LohnRequestXamarin.eCommand command = LohnRequestXamarin.eCommand.NoCommand;
                switch (Vorlagenart)
                {
                    case privoRo.Global.MyGlobalEnums.eDokumentvorlageArt.Arbeitsvertrag:
                        command = LohnRequestXamarin.eCommand.SelectPersonalakteDokumentvorlagenVerwaltenArbeitsvertraege;
                        break;

                    case privoRo.Global.MyGlobalEnums.eDokumentvorlageArt.AnschreibenUrlaub:
                        command = LohnRequestXamarin.eCommand.SelectPersonalakteDokumentvorlagenVerwaltenAnschreibenUrlaub;
                        break;

                    case privoRo.Global.MyGlobalEnums.eDokumentvorlageArt.OnboardingEmail:
                        command = LohnRequestXamarin.eCommand.SelectPersonalakteDokumentvorlagenVerwaltenOnboardingEmail;
                        break;

                    default: break;
                }
                if (command != LohnRequestXamarin.eCommand.NoCommand)
                {
                    return WebApi.WebApiLohn.Execute(command, request);
                }
                // With `NoCommand` no call is made. The empty result is not null, so the
                // subscriber still clears the list before adding its contents.
                return new LohnResult();
            });
        }

        public override void OnLoad()
        {
            base.OnLoad();
            // Subscribing runs the template query immediately on load.
            CommandSelectVorlage.Execute().Subscribe();
            // The main busy indicator follows the executing state of both server commands, so it
            // shows while either the template list is loading or a document is being generated.
            CommandSelectVorlage.IsExecuting.Subscribe(SetMainIsBusy);
            CommandDokumentGenerieren.IsExecuting.Subscribe(SetMainIsBusy);
        }
    }
}
