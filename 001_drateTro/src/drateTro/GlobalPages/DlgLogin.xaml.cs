/*
 * Login dialog that asks for a user name and password, an SMS code or a one-time password,
 * depending on the mode passed to the constructor. On load it shows only the input group for that
 * mode, sets focus, and fills in the header, labels and button texts for German or English. The
 * More menu offers registration and two password-reset dialogs, each opened as a child of this
 * window, which report success through the alert bar. Pressing login sets IsOk, stores the user
 * name in the settings in password mode, and closes the window, after which the caller reads the
 * property that matches the mode.
 */
using System;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using ReactiveUI;
using ReactiveUI.Primitives;
using drateTro.ExtrasPages;
using drateTro.Global;
using drateTro.UserControls;
using drateTro.TelerikExtensions;

namespace drateTro.GlobalPages
{
    /// <summary>
    /// Interaction logic for DlgLogin.xaml
    /// </summary>
    public partial class DlgLogin : MyRadWindowBase
    {
        /// <summary>
        /// Chooses which input group DlgLogin_Loaded shows and which property the caller should
        /// read afterwards: Passwort together with Benutzer, SmsPasswort, or TotpPasswort.
        /// </summary>
        public enum eArt
        {
            BenutzerPasswort,
            Sms,
            Totp
        }

        private readonly eArt _art;
        private bool _isOk;
        private string _dialogHeader;
        private string _benutzer;
        private string _smsPasswort;
        private string _totpPasswort;
        private string _benutzerLabel;
        private string _passwortLabel;
        private string _smsPasswortLabel;
        private string _totpLabel;
        private string _optionsLabel;
        private RadObservableCollection<SubAction> _moreOptions;

        public DlgLogin(eArt art)
        {
            InitializeComponent();
            WindowBaseShadowEx.SetIsShadow(this, true);
            _art = art;
            DataContext = this;
            Loaded += DlgLogin_Loaded;
            // Each entry pairs a translated caption with a command that opens a child dialog owned
            // by this window. After ShowDialog returns, a true IsOk triggers a success message,
            // with 3 as its second argument.
            MoreOptions.Add(new SubAction
            {
                Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-Registrieren"),
                Command = ReactiveCommand.Create(() =>
                {
                    var dlg = new DlgRegisterUser()
                    {
                        Owner = this
                    };
                    dlg.ShowDialog();
                    if (dlg.IsOk)
                    {
                        // Relies on Alertbar, which is set only once the alert bar control raises
                        // Loaded.
                        Alertbar.SetSuccesAlert(MyGlobal.GetTranslation("GlobalHeader-ErfolgreichRegistriert"), 3);
                    }
                })
            });
            MoreOptions.Add(new SubAction
            {
                Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-PasswortMitSmsZuruecksetzen"),
                Command = ReactiveCommand.Create(() =>
                {
                    var dlg = new DlgForgottenPassword()
                    {
                        Owner = this
                    };
                    dlg.ShowDialog();
                    if (dlg.IsOk)
                    {
                        Alertbar.SetSuccesAlert(MyGlobal.GetTranslation("GlobalMessage-PasswortErfolgreichGeaendert"), 3);
                    }
                })
            });
            MoreOptions.Add(new SubAction
            {
                Bezeichnung = MyGlobal.GetTranslation("GlobalHeader-PasswortMitFreischaltcodeZuruecksetzen"),
                Command = ReactiveCommand.Create(() =>
                {
                    var dlg = new DlgForgottenPasswordTotp()
                    {
                        Owner = this
                    };
                    dlg.ShowDialog();
                    if (dlg.IsOk)
                    {
                        Alertbar.SetSuccesAlert(MyGlobal.GetTranslation("GlobalMessage-PasswortErfolgreichGeaendert"), 3);
                    }
                })
            });
        }

        /// <summary>
        /// Visibility and focus are set on load rather than in the constructor, so the Focus calls
        /// act on controls that are already in the loaded visual tree.
        /// </summary>
        private void DlgLogin_Loaded(object sender, RoutedEventArgs e)
        {
            switch (_art)
            {
                case eArt.BenutzerPasswort:
                    {
                        StackBenutzer.Visibility = Visibility.Visible;
                        StackPasswort.Visibility = Visibility.Visible;
                        StackSmsPasswort.Visibility = Visibility.Collapsed;
                        StackTotp.Visibility = Visibility.Collapsed;
                        // The last user name saved by OnAnmeldenClick is prefilled. A returning
                        // user therefore starts in the password box, while a first-time user
                        // starts in the user name box.
                        var settings = MySettings.Load();
                        Benutzer = settings.Benutzername;
                        if (String.IsNullOrWhiteSpace(Benutzer))
                        {
                            TxtBenutzer.Focus();
                        }
                        else
                        {
                            EdtPassword.Focus();
                        }
                        break;
                    }
                case eArt.Sms:
                    {
                        StackBenutzer.Visibility = Visibility.Collapsed;
                        StackPasswort.Visibility = Visibility.Collapsed;
                        StackSmsPasswort.Visibility = Visibility.Visible;
                        StackTotp.Visibility = Visibility.Collapsed;
                        TxtSmsPasswort.Focus();
                        break;
                    }
                case eArt.Totp:
                    {
                        StackBenutzer.Visibility = Visibility.Collapsed;
                        StackPasswort.Visibility = Visibility.Collapsed;
                        StackSmsPasswort.Visibility = Visibility.Collapsed;
                        StackTotp.Visibility = Visibility.Visible;
                        TxtTotp.Focus();
                        break;
                    }
            }
            // These texts are fixed per language rather than translated. A language other than
            // German or English leaves the header, labels and button contents at their previous
            // values.
            switch (MyGlobal.SpracheUI)
            {
                case privoRo.Global.MyGlobal.eSprache.deutsch:
                    DialogHeader = "Anmeldung";
                    BenutzerLabel = "Benutzer";
                    PasswortLabel = "Passwort";
                    SmsPasswortLabel = "SMS-Code eingeben";
                    TotpLabel = "Einmalpasswort";
                    btnAbbrechen.Content = "Abbrechen";
                    OptionsLabel = "Mehr";
                    btnAnmelden.Content = "Anmelden";
                    break;
                case privoRo.Global.MyGlobal.eSprache.englisch:
                    DialogHeader = "Login";
                    BenutzerLabel = "User";
                    PasswortLabel = "Password";
                    SmsPasswortLabel = "Message Code";
                    TotpLabel = "One Time Password";
                    btnAbbrechen.Content = "Cancel";
                    OptionsLabel = "Options";
                    btnAnmelden.Content = "Login";
                    break;
            }
        }

        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            // Cancel clears IsOk rather than setting DialogResult, so callers check IsOk after
            // ShowDialog.
            IsOk = false;
            Close();
        }

        private void OnAnmeldenClick(object sender, RoutedEventArgs e)
        {
            // Only password mode stores the user name, exactly as typed, even when it is empty.
            // The SMS and one-time-password modes leave the settings untouched.
            if (_art == eArt.BenutzerPasswort)
            {
                var settings = MySettings.Load();
                settings.Benutzername = Benutzer;
                MySettings.Save(settings);
            }
            IsOk = true;
            Close();
        }

        public bool IsOk
        {
            get => _isOk;
            set => SetProperty(ref _isOk, value);
        }

        public string Benutzer
        {
            get => _benutzer;
            set => SetProperty(ref _benutzer, value);
        }

        /// <summary>
        /// Read straight from the password box on each access instead of being stored in a field,
        /// so it returns whatever the box holds at that moment.
        /// </summary>
        public string Passwort => EdtPassword.Password;

        public string SmsPasswort
        {
            get => _smsPasswort;
            set => SetProperty(ref _smsPasswort, value);
        }

        public string TotpPasswort
        {
            get => _totpPasswort;
            set => SetProperty(ref _totpPasswort, value);
        }

        public string DialogHeader
        {
            get => _dialogHeader;
            set => SetProperty(ref _dialogHeader, value);
        }

        public string BenutzerLabel
        {
            get => _benutzerLabel;
            set => SetProperty(ref _benutzerLabel, value);
        }

        public string PasswortLabel
        {
            get => _passwortLabel;
            set => SetProperty(ref _passwortLabel, value);
        }

        public string SmsPasswortLabel
        {
            get => _smsPasswortLabel;
            set => SetProperty(ref _smsPasswortLabel, value);
        }

        public string TotpLabel
        {
            get => _totpLabel;
            set => SetProperty(ref _totpLabel, value);
        }

        public string OptionsLabel
        {
            get => _optionsLabel;
            set => SetProperty(ref _optionsLabel, value);
        }

        /// <summary>
        /// Created on first access. The constructor fills it with three options before the window
        /// is shown.
        /// </summary>
        public RadObservableCollection<SubAction> MoreOptions => _moreOptions ?? (_moreOptions = new RadObservableCollection<SubAction>());

        public ReactiveCommand<RxVoid, RxVoid> CommandOpenMehr { get; set; }

        /// <summary>
        /// The alert bar control reports itself here when it loads. A sender of any other type is
        /// ignored, and Alertbar stays as it was.
        /// </summary>
        private void LBAlertBar_Loaded(object sender, RoutedEventArgs e)
        {
            if (sender is LBAlertBar lbAlertBar)
            {
                Alertbar = lbAlertBar;
            }
        }

        public LBAlertBar Alertbar { get; private set; }
    }
}
