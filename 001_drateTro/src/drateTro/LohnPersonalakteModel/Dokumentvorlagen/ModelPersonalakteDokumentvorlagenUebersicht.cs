/*
 * Lists the document-template categories of a personnel file and lets the user open or manage each
 * kind of template. The constructor builds every command, subscribes to CommandLoad and only then
 * executes it. The load asks the web API for all templates of the current client and employee, and
 * the result is handled on the main thread. There, access rights are set up from the result, and
 * each category becomes a row with a show action plus, if the rights allow, a manage action. Every
 * navigation replaces ParentViewModel.CurrentContentViewModel with a newly created view model.
 */
using System;
using System.Threading.Tasks;
using drateTro.Global;
using drateTro.Session;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumentvorlagen;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    public class ModelPersonalakteDokumentvorlagenUebersicht : ModelPersonalakteDokumentvorlagenBaseViewModel
    {
        /// <summary>
        /// One list row: a category paired with the actions offered for it, built fresh on each
        /// load.
        /// </summary>
        public class MyKategorieZeile
        {
            public DataDokumentKategorie DokumentKategorie { get; set; }
            public RadObservableCollection<SubAction> SubActions { get; set; }
        }



        private RadObservableCollection<SubAction> _subActions;



        private MyKategorieZeile _selectedDokumentkategorie;
        private RadObservableCollection<MyKategorieZeile> _dokumentKategorien;
        /// <summary>
        /// Created lazily by the Zugriffsrechte property, so one instance lasts for the life of
        /// this view model.
        /// </summary>
        private MyZugriffsrechte _zugriffsrechte;

        public ModelPersonalakteDokumentvorlagenUebersicht()
        {
            RegisterParentType(typeof(ModelPersonalakteDokumentvorlagenUebersicht));

            Title = MyGlobal.GetTranslation("GlobalHeader-KategorienUebersicht");

            // Each execution runs SelectAllDokumentvorlagen again, so a repeated load sends a new
            // request and rebuilds the list.
            CommandLoad = ReactiveCommand.CreateFromObservable(SelectAllDokumentvorlagen);

            // Manage commands only swap the parent's content and return an already completed task,
            // so they finish at once.
            CommandVorlagenVerwalten = ReactiveCommand.CreateFromTask(
                () =>
                {
                    ParentViewModel.CurrentContentViewModel = new ModelPersonalakteDokumentvorlageArbeitsvertragVerwalten();
                    return Task.FromResult(RxVoid.Default);
                });

            CommandVorlagenAnschreibenVerwalten = ReactiveCommand.CreateFromTask(
                () =>
                {
                    ParentViewModel.CurrentContentViewModel =
                        new ModelPersonalakteDokumentvorlagenAnschreibenUrlaubVerwalten();
                    return Task.FromResult(RxVoid.Default);
                });

            // Create runs the lambda directly; the visible effect is the same as the
            // CreateFromTask variants above.
            CommandOnboardingEmailVorlagenVerwalten = ReactiveCommand.Create(() =>
            {
                ParentViewModel.CurrentContentViewModel = new ModelPersonalakteDokumentvorlagenOnboardingEmailVerwalten();
                return RxVoid.Default;
            });

            CommandOnboardingAnschreibenMitarbeiterVorlagenVerwalten = ReactiveCommand.Create(() =>
            {
                ParentViewModel.CurrentContentViewModel =
                    new ModelPersonalakteDokumentvorlagenAnschreibenMitarbeiterVerwalten();
                return RxVoid.Default;
            });

            CommandKategorieAnzeigen = ReactiveCommand.CreateFromTask(
                (DataDokumentKategorie kategorie) =>
                {
                    // Nothing happens with no parent to navigate in or no category, and the
                    // command still completes normally.
                    if (ParentViewModel == null || kategorie == null)
                        return Task.FromResult(RxVoid.Default);

                    ModelPersonalakteDokumentvorlagenDetail modelNext = null;
                    // Five kinds pick a detail view model that is assigned after the switch.
                    // OnboardingEmail and AnschreibenMitarbeiter set the content directly and
                    // leave modelNext null. Unbekannt and any value not listed change nothing.
                    switch (kategorie.DokumentvorlageArt)
                    {
                        case MyGlobalEnums.eDokumentvorlageArt.SozialversicherungsrechtlicheBeurteilung:
                            modelNext = new ModelPersonalakteDokumentvorlagenSVRechtlicheBeurteilung();
                            break;
                        case MyGlobalEnums.eDokumentvorlageArt.BefreiungsantragRentenversicherung:
                            modelNext = new ModelPersonalakteDokumentvorlagenBefreiungsantrag();
                            break;
                        case MyGlobalEnums.eDokumentvorlageArt.Sofortmeldung:
                            modelNext = new ModelPersonalakteDokumentvorlagenSofortmeldung();
                            break;
                        case MyGlobalEnums.eDokumentvorlageArt.Arbeitsvertrag:
                            modelNext = new ModelPersonalakteDokumentvorlagenArbeitsvertrag();
                            break;
                        case MyGlobalEnums.eDokumentvorlageArt.AnschreibenUrlaub:
                            modelNext = new ModelPersonalakteDokumentvorlagenAnschreibenUrlaub();
                            break;
                        case MyGlobalEnums.eDokumentvorlageArt.OnboardingEmail:
                            ParentViewModel.CurrentContentViewModel = new ModelPersonalakteDokumentvorlagenOnboardingEmailVerwalten();
                            break;
                        case MyGlobalEnums.eDokumentvorlageArt.AnschreibenMitarbeiter:
                            ParentViewModel.CurrentContentViewModel =
                                new ModelPersonalakteDokumentvorlagenAnschreibenMitarbeiterVerwalten();
                            break;
                        case MyGlobalEnums.eDokumentvorlageArt.Unbekannt:
                            break;
                    }

                    // The null check keeps the direct assignments above, and the unknown kinds,
                    // from being overwritten with null.
                    if (modelNext != null)
                        ParentViewModel.CurrentContentViewModel = modelNext;

                    return Task.FromResult(RxVoid.Default);

                });

            // The rows are bound to the view, so they are rebuilt on the main thread. The
            // subscription exists before the Execute call below, so the first result is not
            // missed.
            CommandLoad
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe(
                    result =>
                    {
                        // Must run before the loop, because the IsAccess checks below read the
                        // rights loaded from this result.
                        Zugriffsrechte.Init(result);

                        // Each load assigns a new collection instead of clearing the old one, so
                        // the view is notified once through the property setter and old rows are
                        // dropped.
                        DokumentKategorien = new RadObservableCollection<MyKategorieZeile>();

                        foreach (var kategorie in result.DokumentKategorien)
                        {
                            MyKategorieZeile zeile = new MyKategorieZeile();
                            zeile.SubActions = new RadObservableCollection<SubAction>();
                            zeile.DokumentKategorie = kategorie;
                            // Every row starts with a show action that runs
                            // CommandKategorieAnzeigen for the category of this iteration.
                            // Subscribe is needed so the command actually runs.
                            zeile.SubActions.Add(new SubAction
                            {
                                IconUnicode = MyLBImageButtonIconType.MagnifyingGlass, 
                                Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-Anzeigen"),
                                Command =ReactiveCommand.Create(() => { CommandKategorieAnzeigen.Execute(kategorie).Subscribe(); } )
                            });
                            // Kinds not listed here, such as Sofortmeldung or Arbeitsvertrag
                            // without the right, keep just the show action. For example, a result
                            // with an Arbeitsvertrag category and a Sofortmeldung category, and
                            // without the Arbeitsvertrag right, yields two rows with one action
                            // each.
                            switch (kategorie.DokumentvorlageArt)
                            {
                                case MyGlobalEnums.eDokumentvorlageArt.Unbekannt:
                                    // Unknown kinds are dropped: nulling the row also discards the
                                    // show action already added to it.
                                    zeile = null;
                                    break;

                                case MyGlobalEnums.eDokumentvorlageArt.Arbeitsvertrag:
                                    // The right is a '#'-separated path string. If IsAccess fails,
                                    // the row keeps only its show action.
                                    if (Zugriffsrechte.IsAccess(
                                            "Lohn#Personalakte#Dokumentvorlagen#Arbeitsvertrag#VorlagenVerwalten"))
                                        zeile.SubActions.Add(new SubAction
                                        {
                                            IconUnicode = MyLBImageButtonIconType.FileWord, 
                                            Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-ArbeitsvertragsvorlagenVerwalten"),
                                            Command = CommandVorlagenVerwalten
                                        });
                                    break;
                                case MyGlobalEnums.eDokumentvorlageArt.AnschreibenUrlaub:
                                    // Same pattern as Arbeitsvertrag, using the AnschreibenUrlaub
                                    // right and manage command.
                                    if (Zugriffsrechte.IsAccess(
                                            "Lohn#Personalakte#Dokumentvorlagen#AnschreibenUrlaub#VorlagenVerwalten"))
                                        zeile.SubActions.Add(new SubAction
                                        {
                                            IconUnicode = MyLBImageButtonIconType.FileWord, 
                                            Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-AnschreibenUrlaubVorlagenVerwalten"),
                                            Command = CommandVorlagenAnschreibenVerwalten
                                        });
                                    break;

                                case MyGlobalEnums.eDokumentvorlageArt.OnboardingEmail:
                                    // Same pattern, with the manage command that opens the
                                    // onboarding e-mail templates.
                                    if (Zugriffsrechte.IsAccess(
                                            "Lohn#Personalakte#Dokumentvorlagen#OnboardingEmail#VorlagenVerwalten"))
                                        zeile.SubActions.Add(new SubAction
                                        {
                                            IconUnicode = MyLBImageButtonIconType.FileWord, 
                                            Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-OnboardingEmailVorlagenVerwalten"),
                                            Command = CommandOnboardingEmailVorlagenVerwalten
                                        });
                                    break;

                                case MyGlobalEnums.eDokumentvorlageArt.AnschreibenMitarbeiter:
                                    // Same pattern, with the right and command for employee
                                    // letters.
                                    if (Zugriffsrechte.IsAccess(
                                            "Lohn#Personalakte#Dokumentvorlagen#AnschreibenMitarbeiter#VorlagenVerwalten"))
                                        zeile.SubActions.Add(new SubAction
                                        {
                                            IconUnicode = MyLBImageButtonIconType.FileWord, 
                                            Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-AnschreibenMitarbeiterVerwalten"),
                                            Command = CommandOnboardingAnschreibenMitarbeiterVorlagenVerwalten
                                        });
                                    break;
                            }

                            // Adding after the switch lets the Unbekannt case cancel a row that
                            // was already built.
                            if (zeile != null)
                                DokumentKategorien.Add(zeile);
                        }
                    }
                );

            // Starts the first load as soon as the view model exists. Execute does nothing until
            // subscribed to.
            CommandLoad.Execute().Subscribe();

        }

        /// <summary>
        /// Only delegates to the base class; loading already happens in the constructor.
        /// </summary>
        public override void OnLoad() { base.OnLoad(); }

        /// <summary>
        /// Wraps the request in an observable, so the web call starts only when CommandLoad
        /// executes. MySession.AktMandant and AktMitarbeiter must be set by then, or reading their
        /// numbers throws.
        /// </summary>
        private IObservable<LohnResult> SelectAllDokumentvorlagen()
        {
            return Signal.Start(() =>
            {
                var lohnRequest = new LohnRequest();
                lohnRequest.MandantLfdNr = MySession.AktMandant.MandantLfdNr;
                lohnRequest.InternetMandantMitarbeiterLfdNr = MySession.AktMitarbeiter.MandantMitarbeiterLfdNr;

                return WebApiLohn.Execute(LohnRequestXamarin.eCommand.SelectAllDokumentvorlagen, lohnRequest);
            });
        }

        /// <summary>
        /// Its result is the LohnResult consumed by the subscription in the constructor, which
        /// supplies both the rights and the categories.
        /// </summary>
        public ReactiveCommand<RxVoid, LohnResult> CommandLoad { get; private set; }

        /// <summary>
        /// The category is the command parameter, so a single command serves every row's show
        /// action.
        /// </summary>
        public ReactiveCommand<DataDokumentKategorie, RxVoid> CommandKategorieAnzeigen { get; private set; }

        public ReactiveCommand<RxVoid, RxVoid> CommandVorlagenVerwalten { get; private set; }
        public ReactiveCommand<RxVoid, RxVoid> CommandVorlagenAnschreibenVerwalten { get; private set; }

        public ReactiveCommand<RxVoid, RxVoid> CommandOnboardingEmailVorlagenVerwalten { get; private set; }

        public ReactiveCommand<RxVoid, RxVoid> CommandOnboardingAnschreibenMitarbeiterVorlagenVerwalten { get; private set; }

        /// <summary>
        /// Replaced as a whole on every load; the setter raises a change notification only when a
        /// different instance is assigned.
        /// </summary>
        public RadObservableCollection<MyKategorieZeile> DokumentKategorien
        {
            get => _dokumentKategorien;
            set => this.RaiseAndSetIfChanged(ref _dokumentKategorien, value);
        }

        public MyKategorieZeile SelectedDokumentkategorie
        {
            get => _selectedDokumentkategorie;
            set => this.RaiseAndSetIfChanged(ref _selectedDokumentkategorie, value);
        }

        public RadObservableCollection<SubAction> SubActions
        {
            get => _subActions;
            set => this.RaiseAndSetIfChanged(ref _subActions, value);
        }

        /// <summary>
        /// Lazy creation means the instance initialized during a load is the same one later
        /// IsAccess checks use.
        /// </summary>
        public MyZugriffsrechte Zugriffsrechte => _zugriffsrechte ?? (_zugriffsrechte = new MyZugriffsrechte());
    }
}
