/*
 * Drives the password-change page through ReactiveUI commands. At construction the select command
 * loads the user's access rights and the required second factor, and the update button stays
 * disabled until the inputs satisfy the rules for that factor. Step 1 sends the old and new
 * password. For SMS, a dialog then asks for the code and step 2 sends it with the passwords again.
 * Every response is handled on the main-thread scheduler and reported through the alert bar, and a
 * success clears the page's password boxes. Alertbar and Parent must therefore be set before any
 * update response arrives.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenPages;
using drateTro.UserControls;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Zugriffsrechte;
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using Telerik.Windows.Data;
using static drateTro.Global.MyGlobal;
using static drateTro.WebApi.WebApiLohn;
using static privoRo.Lohn.LohnRequestXamarin;
using MyPageBackgroundWorker = drateTro.GlobalPages.MyPageBackgroundWorker;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnEinstellungenModel
{
    public class ModelLohnEinstellungenPasswortAendern : BindableBase
    {
        #region "Konstruktor"

        private bool _canChangePassword;
        private string _oldPassword;
        private string _newPassword;
        private string _confirmedPassword;
        private string _totp;
        private DataPasswortAendernSelect _aktPasswordAendernSelect;

        public ModelLohnEinstellungenPasswortAendern()
        {
            Zugriffsrechte = new MyZugriffsrechte();

            // Has no can-execute condition, so it can always run; its result is handled by the
            // subscription further down.
            CommandSelectPasswortAendern = ReactiveCommand.CreateFromObservable(() =>
            {
                return SelectPasswortAendern();
            });

            // Re-evaluated whenever any of the four inputs or the loaded select result changes. The
            // old, new and confirmation fields must all be non-empty. Keiner, Sms and Totp also
            // require the new password to equal the confirmation. Totp also requires a code of
            // exactly 6 characters, e.g. "123456". Any other mode allows execution.
            IObservable<bool> canExecute =  this.WhenAnyValue(x => x.OldPassword, x => x.NewPassword, x => x.ConfirmedPassword, x => x.Totp, x => x.AktPasswordAendernSelect,
                (oldpassword, newPassword, confirmedPassword, totp, aktSelect) =>
                {
                    // A null select result disables the button, which is the state until the first
                    // load finishes or when the load returns nothing.
                    if (string.IsNullOrEmpty(oldpassword) || string.IsNullOrEmpty(newPassword) || string.IsNullOrEmpty(confirmedPassword) || aktSelect == null)
                    {
                        return false;
                    }

                    switch (AktPasswordAendernSelect.ZweiterFaktor)
                    {
                        case DataPasswortAendernSelect.eZweiterFaktor.Keiner:
                            return NewPassword.Equals(ConfirmedPassword);
                            
                        case DataPasswortAendernSelect.eZweiterFaktor.Sms:
                            return NewPassword.Equals(ConfirmedPassword);

                        case DataPasswortAendernSelect.eZweiterFaktor.Totp:
                            return NewPassword.Equals(ConfirmedPassword) && !string.IsNullOrEmpty(totp) && totp.Length == 6;
                    }

                    // Reached only for a second-factor mode not listed above, where non-empty
                    // fields are enough.
                    return true;
                });

            // The button state follows canExecute, so step 1 cannot run while the rules above
            // fail.
            CommandUpdatePasswortAendernSchritt1 = ReactiveCommand.CreateFromObservable(UpdatePasswortAendernSchritt1, canExecute);

            // Takes the SMS code as its parameter and has no can-execute condition; it is only
            // started from the SMS dialog below.
            CommandUpdatePasswortAendernSchritt2 = ReactiveCommand.CreateFromObservable<string, LohnResult>((smsCode) =>
            {
                return UpdatePasswortAendernSchritt2(smsCode);
            });

            CommandSelectPasswortAendern.ObserveOn(RxSchedulers.MainThreadScheduler).Subscribe((LohnResult result) =>
            {
                // Rights are initialised from this response before the access key is checked, so
                // CanChangePassword reflects the loaded rights.
                Zugriffsrechte.Init(result);
                CanChangePassword = Zugriffsrechte.IsAccess("Hauptmenü#PasswortAendern");
                // Setting this re-evaluates canExecute; a null result leaves it null and keeps
                // step 1 disabled.
                AktPasswordAendernSelect = result?.PasswortAendernSelect;
            });

            CommandUpdatePasswortAendernSchritt1.ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe((LohnResult result) => {
                    // In SMS mode the step-1 error code is not inspected; the code dialog opens
                    // instead.
                    if (AktPasswordAendernSelect.ZweiterFaktor == DataPasswortAendernSelect.eZweiterFaktor.Sms)
                    {
                        DlgEnterSmsCode dlg = new DlgEnterSmsCode();
                        // A cancelled or closed dialog sends no second step.
                        if (dlg.ShowDialog() ?? false)
                        {
                            // Subscribing is what runs the command; its response reaches the
                            // step-2 subscription below.
                            CommandUpdatePasswortAendernSchritt2.Execute(dlg.Code).Subscribe();
                        }
                        return;
                    }

                    // Each known error code shows its translated text and stops; only KeinFehler
                    // counts as success.
                    switch (result.Fehlermeldung)
                    {
                        case LohnResultXamarin.eFehlermeldung.AltesPasswortIstNeuesPasswort:
                            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalMessage-AltesPasswortIstNeuesPasswort"), 0);
                            return;
                        case LohnResultXamarin.eFehlermeldung.InvalidPassword:
                            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalMessage-InvalidPassword"), 0);
                            return;
                        case LohnResultXamarin.eFehlermeldung.PasswortZuKurz:
                            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalMessage-PasswortZuKurz"), 0);
                            return;
                        case LohnResultXamarin.eFehlermeldung.TooManyIncorrectLogins:
                            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalMessage-TooManyIncorrectLogins"), 0);
                            return;
                        case LohnResultXamarin.eFehlermeldung.KeinFehler:
                            Alertbar.SetSuccesAlert(MyGlobal.GetTranslation("GlobalMessage-PasswortErfolgreichGeaendert"), 5);
                            // Success empties the page's password boxes.
                            ClearPasswordInputs();
                            return;

                        default:
                            // Unlisted codes are shown by their enum name, with no translation.
                            Alertbar.SetErrorAlert(result.Fehlermeldung.ToString(), 0);
                            break;
                    }
                });

            CommandUpdatePasswortAendernSchritt2.ObserveOn(RxSchedulers.MainThreadScheduler)
                .Subscribe((LohnResult result) => {
                    // Step 2 has its own, shorter set of codes, and all others fall through to the
                    // enum name.
                    switch (result.Fehlermeldung)
                    {
                        case LohnResultXamarin.eFehlermeldung.PasswortZuKurz:
                            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalMessage-PasswortZuKurz"), 0);
                            break;
                        case LohnResultXamarin.eFehlermeldung.KeinFehler:
                            Alertbar.SetSuccesAlert(MyGlobal.GetTranslation("GlobalMessage-PasswortErfolgreichGeaendert"), 5);
                            ClearPasswordInputs();
                            break;
                        case LohnResultXamarin.eFehlermeldung.KeineTelefonnummerHinterlegt:
                            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalMessage-KeineTelefonnummerHinterlegt"), 0);
                            break;

                        default:
                            Alertbar.SetErrorAlert(result.Fehlermeldung.ToString(), 0);
                            break;
                    }
                });

            // Runs last, so every subscription above is in place before the first response
            // arrives.
            CommandSelectPasswortAendern.Execute().Subscribe();
        }

        private void ClearPasswordInputs()
        {
            // Writes the page's password controls directly and does not reset the model properties
            // themselves.
            Parent.oldPassword.Password = "";
            Parent.newPassword.Password = "";
            Parent.confirmedPassword.Password = "";
        }

        #endregion

        #region "Methoden"

        private IObservable<LohnResult> SelectPasswortAendern()
        {
            // Wraps the synchronous Execute call in an observable so the command can run it and
            // emit its result.
            return Signal.Start(() => 
                {
                    LohnRequest request = new LohnRequest();
                    return Execute(eCommand.SelectPasswortAendern, request);
            });
        }

        private IObservable<LohnResult> UpdatePasswortAendernSchritt1()
        {
            return Signal.Start(() =>
            {
                LohnRequest request = new LohnRequest();
                request.PasswortAendernUpdate = new DataPasswortAendernUpdate()
                {
                    AltesPasswort = OldPassword,
                    NeuesPasswort = NewPassword,
                };

                // Keiner sends the old password again as the second factor, and Totp sends the
                // entered code; for Sms the field stays unset because the code follows in step 2.
                switch (AktPasswordAendernSelect.ZweiterFaktor)
                {
                    case DataPasswortAendernSelect.eZweiterFaktor.Keiner:
                        request.PasswortAendernUpdate.ZweiterFaktor = OldPassword;
                        break;

                    case DataPasswortAendernSelect.eZweiterFaktor.Totp:
                        request.PasswortAendernUpdate.ZweiterFaktor = Totp;
                        break;
                }

                return Execute(eCommand.UpdatePasswortAendernSchritt1, request);
            });
        }

        private IObservable<LohnResult> UpdatePasswortAendernSchritt2(string smsCode)
        {
            return Signal.Start(() =>
            {
                LohnRequest request = new LohnRequest();
                // Step 2 sends both passwords again together with the SMS code entered in the
                // dialog.
                request.PasswortAendernUpdate = new DataPasswortAendernUpdate()
                {
                    AltesPasswort = OldPassword,
                    NeuesPasswort = NewPassword,
                    ZweiterFaktor = smsCode
                };

                return Execute(eCommand.UpdatePasswortAendernSchritt2, request);
            });
        }
        
        #endregion

        #region "COM-Schnittstelle"

        /// <summary>
        /// The page lifecycle calls do nothing here, because loading is started by the command in
        /// the constructor.
        /// </summary>
        internal void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        internal void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
        }

        internal void OnPageExit()
        {
        }

        /// <summary>
        /// Must be called before any update response arrives, since both result handlers use
        /// Alertbar without a null check.
        /// </summary>
        internal void InitAlertbar(LBAlertBar alertBar)
        {
            Alertbar = alertBar;
        }
        #endregion

        #region "Eigenschaften"
        /// <summary>
        /// Set from the access key after each select response.
        /// </summary>
        public bool CanChangePassword
        {
            get => _canChangePassword;
            set => this.SetProperty(ref _canChangePassword, value);
        }

        /// <summary>
        /// Drives both canExecute and the choice between the SMS and non-SMS paths after step 1.
        /// </summary>
        public DataPasswortAendernSelect AktPasswordAendernSelect
        {
            get => _aktPasswordAendernSelect;
            set => this.SetProperty(ref _aktPasswordAendernSelect, value);
        }

        public PageLohnEinstellungenPasswortAendern Parent { get; set; }

        public ReactiveCommand<RxVoid, LohnResult> CommandSelectPasswortAendern { get; private set; }

        public MyZugriffsrechte Zugriffsrechte { get; }

        public ReactiveCommand<RxVoid, LohnResult> CommandUpdatePasswortAendernSchritt1 { get; private set; }

        public ReactiveCommand<string, LohnResult> CommandUpdatePasswortAendernSchritt2 { get; private set; }

        public string OldPassword
        {
            get => _oldPassword;
            set => this.SetProperty(ref _oldPassword, value);
        }

        /// <summary>
        /// In Totp mode it must be exactly 6 characters long for step 1 to be enabled.
        /// </summary>
        public string Totp
        {
            get => _totp;
            set => this.SetProperty(ref _totp, value);
        }

        public string NewPassword
        {
            get => _newPassword;
            set => this.SetProperty(ref _newPassword, value);
        }

        public string ConfirmedPassword
        {
            get => _confirmedPassword;
            set => this.SetProperty(ref _confirmedPassword, value);
        }

        public LBAlertBar Alertbar { get; private set; }
        #endregion
    }
}
