/*
 * First page of a batch onboarding wizard, where the user chooses between creating employees and
 * resending barcodes and picks a template and email documents. The constructor prepares a fresh
 * onboarding record for the session's current mandant, with the entry date set to the first day of
 * the current month. It then asks the web API for available templates and email templates, filling
 * the selection tables and passing the result to the shared MainOnboardingViewModel. Changing the
 * chosen template updates MainOnboardingViewModel.AktTemplate. The Next command hands the record
 * and the chosen mode to MainOnboardingViewModel and opens page two.
 */
using System.Windows;
using System;
using drateTro.Global;
using drateTro.Session;
using privoRo.Global;
using privoRo.Lohn.Monatsdaten;
using privoRo.Lohn;
using ReactiveUI;
using Telerik.Windows.Data;
using System.Linq;
using privoRo.Lohn.Dokumentvorlagen;
using drateTro.WebApi;
using ReactiveUI.Primitives.Signals;
using ReactiveUI.Primitives;
using Microsoft.Win32;
using Environment = System.Environment;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel.Onboarding
{
    /// <summary>
    /// Both mode flags start false, so neither mode is active until the user picks one.
    /// </summary>
    public class ModelPersonalakteOnboardingBatchSeite1 : ModelPersonalakteOnboardingBatchBase
    {
        bool _isMitarbeiterAnlegen;
        bool _isBarcodesErneutVersenden;

        string _commandOkLabel;
        bool _isCommandOkVisible;
        int _fkVorlageMitarbeiterLfdNr;
        int _fkVorlageEmailLfdNr;

        RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate> _tableTemplates;
        RadObservableCollection<DataDokumentvorlage> _tableOnboardingEmailVorlagen;
        DataLohnMitarbeiterOnboarding _aktMitarbeiter;
        DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate _aktTemplate;

        public ModelPersonalakteOnboardingBatchSeite1()
        {
            DialogHeader = MyGlobal.GetTranslation("GlobalHeader-BatchOnboarding");
            AktMitarbeiter = new DataLohnMitarbeiterOnboarding();
            AktMitarbeiter.FkMandantLfdNr = MySession.AktMandant.MandantLfdNr;
            AktMitarbeiter.Eintritt = DateTime.Now.Date.BeginOfMonth();
            // AktTemplate exists before the load result arrives, because the result handler copies
            // into this instance instead of replacing it.
            AktTemplate = new DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate();

            // In resend mode Next is always enabled. In create mode it needs a template number
            // above 0 and an email file number above 0. If the re-entry-with-same-email flag is
            // set, it also needs a re-entry email file of at least 1. Example: create mode,
            // template 3, email file 5, re-entry flag set, re-entry file 0 gives false. Setting
            // the re-entry file to 2 gives true.
            var canOk = this.WhenAnyValue(
                x => x.IsMitarbeiterAnlegen,
                x => x.IsBarcodesErneutVersenden,
                x => x.AktMitarbeiter.FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr,
                x => x.AktMitarbeiter.FkOnboardingEmailAblageFileLfdNr,
                x => x.AktMitarbeiter.IsWiedereintrittBeiGleicherEmail,
                x => x.AktMitarbeiter.FkOnboardingWiedereintrittEmailAblageFileLfdNr,
            (isMitarbeiterAnlegen, isBarcodesErneutVersenden, fkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr, fkOnboardingEmailAblageFileLfdNr, isWiedereintrittBeiGleicherEmail, fkOnboardingWiedereintrittEmailAblageFileLfdNr)
                => (!isBarcodesErneutVersenden && (!isWiedereintrittBeiGleicherEmail || fkOnboardingWiedereintrittEmailAblageFileLfdNr >= 1) &&
                isMitarbeiterAnlegen && fkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr > 0 && fkOnboardingEmailAblageFileLfdNr > 0) || isBarcodesErneutVersenden);

            CommandNext = ReactiveCommand.Create((() =>
            {
                // The mode is stored with the record because page two picks its next page and its
                // upload flag from it.
                MainOnboardingViewModel.SetResultsFromSeite1(AktMitarbeiter, IsMitarbeiterAnlegen);
                NextPage(new ModelPersonalakteOnboardingBatchSeite2());
            }), canOk);

            // Signal.Start runs the blocking web API call off the calling thread. The result is
            // returned to subscribers of the command.
            CommandSelectPersonalakteOnboarding = ReactiveCommand.CreateFromObservable(
                (RxVoid x) => Signal.Start(() =>
            {
                return WebApiLohn.Execute(privoRo.Lohn.LohnRequestXamarin.eCommand.SelectPersonalakteOnboardingBatch, new LohnRequest() { LohnMitarbeiterOnboarding = AktMitarbeiter });
            }));

            // The subscription is attached before the command runs at construction, so the first
            // result is not missed. Results are moved to the main thread before they touch bound
            // collections.
            CommandSelectPersonalakteOnboarding
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe(result =>
                {
                    // A null result leaves the tables, the template and the record unchanged.
                    if (result != null)
                    {
                        TableTemplates = new RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate>(result.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);
                        TableOnboardingEmailvorlagen = new RadObservableCollection<DataDokumentvorlage>(result.Dokumentvorlagen);

                        AktTemplate.CopyFrom(result?.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate);
                        // Copying the template number into the record fires the template-selection
                        // subscription below. That subscription picks the matching entry from the
                        // just-filled TableTemplates.
                        AktMitarbeiter.FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr = AktTemplate.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr;
                        AktMitarbeiter.IsFunktionsmatrixzuordnungPflichtfeld = AktTemplate.IsFunktionsmatrixzuordnungPflichtfeld;
                        // Selecting all function-matrix entries is reset to false on every load.
                        AktMitarbeiter.IsFunktionsmatrixzuordnungSelectedAll = false;
                        AktMitarbeiter.IsEmailPflichtfeld = AktTemplate.IsRegistrierungEmailPflichtfeld;
                        MainOnboardingViewModel.SetLohnResult(result);
                    }
                });

            // The load runs once, as soon as the page is constructed. No user action is needed.
            CommandSelectPersonalakteOnboarding.Execute().Subscribe();

            // The OK button is visible once either mode is active. Because the setters keep the
            // flags opposite, it stays visible after the first choice.
            this.WhenAnyValue(x => x.IsMitarbeiterAnlegen, x => x.IsBarcodesErneutVersenden)
                .Subscribe((param) =>
                {
                    IsCommandOkVisible = param.Property1 || param.Property2;
                });

            // The filter skips template changes while no templates are loaded, such as the initial
            // value before the web call returns. If no template has the chosen number,
            // MainOnboardingViewModel.AktTemplate becomes null.
            this.WhenAnyValue(x => x.AktMitarbeiter.FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr)
                .Where(_ => TableTemplates != null && TableTemplates.Count > 0)
                .Subscribe((param) =>
                {
                    MainOnboardingViewModel.AktTemplate = TableTemplates.FirstOrDefault(a => a.LohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr == param);
                });
        }

        public bool IsMitarbeiterAnlegen
        {
            get => _isMitarbeiterAnlegen;
            // The setter also sets the other mode flag to the opposite value, and both raise
            // change notifications. For example, setting this to true makes
            // IsBarcodesErneutVersenden false.
            set
            {
                this.RaiseAndSetIfChanged(ref _isMitarbeiterAnlegen, value, nameof(IsMitarbeiterAnlegen));
                this.RaiseAndSetIfChanged(ref _isBarcodesErneutVersenden, !value, nameof(IsBarcodesErneutVersenden));
            }
        }

        public bool IsBarcodesErneutVersenden
        {
            get => _isBarcodesErneutVersenden;
            // This setter mirrors IsMitarbeiterAnlegen, so after any assignment exactly one of the
            // two flags is true.
            set
            {
                this.RaiseAndSetIfChanged(ref _isBarcodesErneutVersenden, value, nameof(IsBarcodesErneutVersenden));
                this.RaiseAndSetIfChanged(ref _isMitarbeiterAnlegen, !value, nameof(IsMitarbeiterAnlegen));
            }
        }

        public string CommandOkLabel
        {
            get => _commandOkLabel;
            set => this.RaiseAndSetIfChanged(ref _commandOkLabel, value, nameof(CommandOkLabel));
        }

        public bool IsCommandOkVisible
        {
            get => _isCommandOkVisible;
            set => this.RaiseAndSetIfChanged(ref _isCommandOkVisible, value, nameof(IsCommandOkVisible));
        }

        public int FkVorlageMitarbeiterLfdNr
        {
            get => _fkVorlageMitarbeiterLfdNr;
            set => this.RaiseAndSetIfChanged(ref _fkVorlageMitarbeiterLfdNr, value, nameof(FkVorlageMitarbeiterLfdNr));
        }

        public int FkVorlageEmailLfdNr
        {
            get => _fkVorlageEmailLfdNr;
            set => this.RaiseAndSetIfChanged(ref _fkVorlageEmailLfdNr, value, nameof(FkVorlageEmailLfdNr));
        }

        public DataLohnMitarbeiterOnboarding AktMitarbeiter
        {
            get
            {
                return _aktMitarbeiter;
            }
            set
            {
                this.RaiseAndSetIfChanged(ref _aktMitarbeiter, value, nameof(AktMitarbeiter));
            }
        }

        public RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate> TableTemplates
        {
            // The getter creates an empty collection on first access, so it never returns null
            // before the load result arrives.
            get => _tableTemplates ?? (_tableTemplates = new RadObservableCollection<DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate>());
            set => this.RaiseAndSetIfChanged(ref _tableTemplates, value, nameof(TableTemplates));
        }

        public DataLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplate AktTemplate
        {
            get => _aktTemplate;
            set => this.RaiseAndSetIfChanged(ref _aktTemplate, value, nameof(AktTemplate));
        }

        public RadObservableCollection<DataDokumentvorlage> TableOnboardingEmailvorlagen
        {
            // The getter lazily creates an empty collection, so bindings see an empty list rather
            // than null before loading.
            get => _tableOnboardingEmailVorlagen ?? (_tableOnboardingEmailVorlagen = new RadObservableCollection<DataDokumentvorlage>());
            set => this.RaiseAndSetIfChanged(ref _tableOnboardingEmailVorlagen, value, nameof(TableOnboardingEmailvorlagen));
        }

        public ReactiveCommand<RxVoid, LohnResult> CommandSelectPersonalakteOnboarding { get; }

        public ReactiveCommand<RxVoid, RxVoid> CommandCancel { get; }
    }
}
