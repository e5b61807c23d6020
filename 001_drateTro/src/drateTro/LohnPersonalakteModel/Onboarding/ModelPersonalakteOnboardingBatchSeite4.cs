/*
 * Summary page of the batch onboarding dialog that, once the user confirms, either creates the
 * employees or resends their barcodes through the payroll web API. Both commands share one
 * enabling observable built from IsBestaetigt and the Google integration settings. Inside
 * Signal.Start, both follow the same steps: check the credentials, obtain an OAuth access token,
 * fill a LohnRequest from the parent view model and execute it. Their results go to one handler on
 * the main thread, which opens the finish page on success or writes to the alert bar that the view
 * registers through CommandAlertBarLoaded. The confirmation text is chosen once the parent view
 * model is assigned.
 */
#region

using drateTro.Global;
using drateTro.UserControls;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Lohn.Integrationen;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using System.Linq;
using Telerik.Windows.Controls;

#endregion

namespace drateTro.LohnPersonalakteModel.Onboarding
{
    public class ModelPersonalakteOnboardingBatchSeite4 : ModelPersonalakteOnboardingBatchBase
    {
        #region Fields

        /// <summary>
        /// Confirmation flag; together with valid Google settings it enables both commands.
        /// </summary>
        private bool _isBestaetigt;
        private string _commandOkLabel;

        #endregion

        #region Properties

        public bool IsBestaetigt
        {
            get => _isBestaetigt;
            set => this.RaiseAndSetIfChanged(ref _isBestaetigt, value);
        }

        public ReactiveCommand<RxVoid, global::privoRo.Lohn.LohnResult> CommandMitarbeiterAnlegen { get; }
        public ReactiveCommand<RxVoid, global::privoRo.Lohn.LohnResult> CommandBarcodesVersenden { get; }
        public ReactiveCommand<object, RxVoid> CommandAlertBarLoaded { get; set; }
        public string CommandOkLabel
        {
            get => _commandOkLabel;
            set => this.RaiseAndSetIfChanged(ref _commandOkLabel, value);
        }

        /// <summary>
        /// Set by CommandAlertBarLoaded, and the result handler writes error messages to it, so the
        /// view must pass its alert bar before a failing result arrives.
        /// </summary>
        public LBAlertBar AlertBar { get; private set; }

        #endregion

        #region Constructor

        public ModelPersonalakteOnboardingBatchSeite4()
        {
            DialogHeader = MyGlobal.GetTranslation("GlobalHeader-OnboardingZusammenfassung");

            // Re-evaluated only when IsBestaetigt changes, so the settings are read at that
            // moment; later changes to the parent view model or its Google settings take effect
            // only when the flag toggles again. It yields true only for a confirmed page with a
            // first Google integration whose ClientId, ClientSecret and RedirectUri are all
            // non-empty.
            var anyChange =
                this.WhenAnyValue(x => x.IsBestaetigt, (isBestaetigt) =>
                {
                    if (MainOnboardingViewModel == null ||
                        MainOnboardingViewModel.BridalorIntegrationGoogle == null ||
                        MainOnboardingViewModel.BridalorIntegrationGoogle.Count == 0 ||
                        MainOnboardingViewModel.BridalorIntegrationGoogle.FirstOrDefault() == null
                       )
                    {
                        return false;
                    }
                    var googleIntegration = MainOnboardingViewModel?.BridalorIntegrationGoogle?.FirstOrDefault();
                    if (googleIntegration == null ||
                        string.IsNullOrEmpty(googleIntegration.ClientId) ||
                        string.IsNullOrEmpty(googleIntegration.ClientSecret) ||
                        string.IsNullOrEmpty(googleIntegration.RedirectUri))
                    {
                        return false;
                    }

                    return isBestaetigt;
                });

            // Signal.Start runs the body as a signal and emits its LohnResult. The second
            // argument, anyChange, disables the command while confirmation or credentials are
            // missing.
            CommandMitarbeiterAnlegen = ReactiveCommand.CreateFromObservable(
                (global::ReactiveUI.Primitives.RxVoid content) => Signal.Start(() =>
                {
                    // Credentials are checked again inside the body because the enabling state can
                    // be stale; missing settings return EinstellungNichtVorhanden without
                    // requesting a token.
                    if (!IsGoogleCredentialsSet())
                    {
                        return new LohnResult
                        {
                            Fehlermeldung = LohnResult.eFehlermeldung.EinstellungNichtVorhanden,
                        };
                    }
                    var googleIntegration = MainOnboardingViewModel?.BridalorIntegrationGoogle?.FirstOrDefault();
                    var clientId = googleIntegration.ClientId;
                    var clientSecret = googleIntegration.ClientSecret;
                    var redirectUri = googleIntegration.RedirectUri;

                    // A null token yields a KeinZugriff result, which is shown as an error.
                    var dataAccessToken = ModelGoogleOauth.GetAccessToken(clientId, clientSecret, redirectUri);
                    if (dataAccessToken != null)
                    {
                        // The request carries the current employee from GetAktMitarbeiter, with
                        // the access token attached as BearerToken. It also carries the last
                        // uploaded file as content and is sent as
                        // FinishPersonalakteOnboardingBatch.
                        var lr = new LohnRequest();
                        lr.LohnMitarbeiterOnboarding = MainOnboardingViewModel.GetAktMitarbeiter();
                        lr.LohnMitarbeiterOnboarding.BearerToken = dataAccessToken.AccessToken;
                        lr.Content = MainOnboardingViewModel.LastUploadedFile;
                        return WebApiLohn.Execute(LohnRequest.eCommand.FinishPersonalakteOnboardingBatch, lr);
                    }

                    return new LohnResult
                    {
                        Fehlermeldung = LohnResult.eFehlermeldung.KeinZugriff,
                    };
                }), anyChange);

            // Same flow as creating employees, but sends the resend-barcodes command; its result
            // is handled the same way, and it does not set IsBusy.
            CommandBarcodesVersenden =
                ReactiveCommand.CreateFromObservable(
                    (global::ReactiveUI.Primitives.RxVoid content) => Signal.Start(() =>
                    {
                        if (!IsGoogleCredentialsSet())
                        {
                            return new LohnResult
                            {
                                Fehlermeldung = LohnResult.eFehlermeldung.EinstellungNichtVorhanden,
                            };
                        }
                        var googleIntegration = MainOnboardingViewModel?.BridalorIntegrationGoogle?.FirstOrDefault();
                        var clientId = googleIntegration.ClientId;
                        var clientSecret = googleIntegration.ClientSecret;
                        var redirectUri = googleIntegration.RedirectUri;

                        var dataAccessToken = ModelGoogleOauth.GetAccessToken(clientId, clientSecret, redirectUri);
                        if (dataAccessToken != null)
                        {
                            var lr = new LohnRequest();
                            lr.LohnMitarbeiterOnboarding = MainOnboardingViewModel.GetAktMitarbeiter();
                            lr.Content = MainOnboardingViewModel.LastUploadedFile;
                            lr.LohnMitarbeiterOnboarding.BearerToken = dataAccessToken.AccessToken;
                            return WebApiLohn.Execute(LohnRequest.eCommand.ResendPersonalakteOnboardingBatch, lr);
                        }

                        return new LohnResult
                        {
                            Fehlermeldung = LohnResult.eFehlermeldung.KeinZugriff,
                        };
                    }), anyChange);

            // Closing goes through the parent page; when ParentPage is null nothing happens.
            CommandClose = ReactiveCommand.Create<object>(o => { MainOnboardingViewModel.ParentPage?.Close(); });

            // The view passes its LBAlertBar here once loaded; any other parameter type is ignored
            // and leaves AlertBar unchanged.
            CommandAlertBarLoaded = ReactiveCommand.Create<object, RxVoid>(alertBar =>
            {
                if (alertBar is LBAlertBar lbAlertBar)
                {
                    AlertBar = lbAlertBar;
                }
                return RxVoid.Default;
            });



            // Only the KeinFehler result moves on to the finish page; any other result stays here
            // and shows the error code.
            Action<LohnResult> onErgebnis = result =>
                {
                    // A null result is ignored, with neither navigation nor alert. The error text
                    // joins the translated Global-Fehler label with the enum name, for example
                    // "<label>: KeinZugriff".
                    if (result != null)
                    {
                        if (result != null && result.Fehlermeldung ==  LohnResult.eFehlermeldung.KeinFehler)
                        {
                            MainOnboardingViewModel.NextPage(new ModelPersonalakteOnboardingBatchSeiteFinish());
                        }
                        else
                        {
                            AlertBar.SetErrorAlert(
                                $"{MyGlobal.GetTranslation("Global-Fehler")}: {result?.Fehlermeldung}");
                        }
                    }
                };

            // Both commands feed the same handler; ObserveOn moves results onto the main thread
            // because the handler changes pages and writes to UI controls.
            CommandMitarbeiterAnlegen
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe(onErgebnis);

            CommandBarcodesVersenden
                .ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe(onErgebnis);

            // Runs when MainOnboardingViewModel is assigned, and the initial null value is
            // skipped. IsMitarbeiteranlegen picks between the create and the resend-barcodes
            // confirmation text, and the batch row count fills the format placeholder; for
            // example, 12 rows put 12 into the translated sentence. A later change of
            // IsMitarbeiteranlegen alone does not refresh the text.
            this.WhenAnyValue(x => x.MainOnboardingViewModel).Subscribe((ModelPersonalakteOnboardingBatch x) =>
            {
                if (x != null)
                {
                    if (MainOnboardingViewModel.IsMitarbeiteranlegen)
                    {
                        MainOnboardingViewModel.Bestaetigungstext =
                            string.Format(MyGlobal.GetTranslation("GlobalHeader-OnboardingBatchBestaetigung"),
                                MainOnboardingViewModel.TableOnboardingBatch.Count);
                    }
                    else
                    {
                        MainOnboardingViewModel.Bestaetigungstext =
                            string.Format(MyGlobal.GetTranslation("GlobalHeader-OnboardingBatchConfirmBarcodes"),
                                MainOnboardingViewModel.TableOnboardingBatch.Count);
                    }
                }
            });

            // IsBusy mirrors the create command's execution state: true while its request runs and
            // false afterwards.
            CommandMitarbeiterAnlegen.IsExecuting
                .Subscribe(b =>
                {
                    IsBusy = b;
                });
        }

        #endregion
        #region Methods

        /// <summary>
        /// Same checks as the enabling observable, but without the confirmation flag: true only
        /// when a first Google integration entry exists with non-empty ClientId, ClientSecret and
        /// RedirectUri.
        /// </summary>
        private bool IsGoogleCredentialsSet()
        {
            if (MainOnboardingViewModel == null ||
                MainOnboardingViewModel.BridalorIntegrationGoogle == null ||
                MainOnboardingViewModel.BridalorIntegrationGoogle.Count == 0 ||
                MainOnboardingViewModel.BridalorIntegrationGoogle.FirstOrDefault() == null
               )
            {
                return false;
            }

            var googleIntegration = MainOnboardingViewModel?.BridalorIntegrationGoogle?.FirstOrDefault();
            if (googleIntegration == null ||
                string.IsNullOrEmpty(googleIntegration.ClientId) ||
                string.IsNullOrEmpty(googleIntegration.ClientSecret) ||
                string.IsNullOrEmpty(googleIntegration.RedirectUri))
            {
                return false;
            }

            return true;
        }

        #endregion
    }
}
