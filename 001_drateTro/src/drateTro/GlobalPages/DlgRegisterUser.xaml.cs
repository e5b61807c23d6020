/*
 * Collects a user's registration data in a Telerik dialog, sends it to the server through
 * WebApi.WebApiExtras.RegisterZugriffLogin and reports the outcome. The form binds to the dialog's
 * own properties. The alert bar is captured when it loads, and OnRegistrierenClick turns each
 * response status into a translated alert. The dialog closes with IsOk true only on
 * RegistrierungErfolgreich, and the caller reads IsOk after Close.
 */
using System;
using System.Runtime.CompilerServices;
using System.Windows;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using System.Windows.Controls;
using drateTro.Global;
using privoRo.Session;
using drateTro.UserControls;
using Telerik.Windows;

namespace drateTro.GlobalPages
{
    public partial class DlgRegisterUser : MyRadWindowBase
    {
        private string _vorname;
        private string _nachname;
        private DateTime _geburtsdatum;
        private string _loginName;
        private string _passwort;
        private string _zugangscode;
        private bool _isOk;


        public string Vorname { get { return _vorname; } set { this.SetProperty(ref this._vorname, value); } }
        public string Nachname { get { return _nachname; } set { this.SetProperty(ref this._nachname, value); } }
        public DateTime Geburtsdatum { get { return _geburtsdatum; } set { this.SetProperty(ref this._geburtsdatum, value); } }
        public string LoginName { get { return _loginName; } set { this.SetProperty(ref this._loginName, value); } }
        public string Passwort { get { return _passwort; } set { this.SetProperty(ref this._passwort, value); } }
        public string Zugangscode { get { return _zugangscode; } set { this.SetProperty(ref this._zugangscode, value); } }
        public bool IsOk { get { return _isOk; } set {this.SetProperty(ref this._isOk, value); } }


        /// <summary>
        /// Set by LBAlertBar_Loaded. Every message from OnRegistrierenClick goes here, so it stays
        /// null until the bar's Loaded event has fired.
        /// </summary>
        public UserControls.LBAlertBar Alertbar { get; private set; }


        public DlgRegisterUser()
        {
            InitializeComponent();
            // Makes the dialog its own binding source, so XAML bindings resolve against Vorname,
            // Passwort, IsOk and the other properties declared here.
            this.DataContext = this;


            TelerikExtensions.WindowBaseShadowEx.SetIsShadow(this, true);
            this.Loaded += this.DlgRegisterUser_Loaded;
        }

        private void DlgRegisterUser_Loaded(object sender, RoutedEventArgs e)
        {
            this.TxtVorname.Focus();
        }

        /// <summary>
        /// Handles the alert bar's own Loaded event. A sender of any other type is ignored and
        /// leaves Alertbar unchanged.
        /// </summary>
        private void LBAlertBar_Loaded(object sender, RoutedEventArgs e)
        {
            var alertbar = sender as UserControls.LBAlertBar;

            if (alertbar != null)
            {
                this.Alertbar = alertbar;
            }
        }


        private void OnAbbrechenClick(object sender, RoutedEventArgs e)
        {
            this.IsOk = false;
            this.Close();
        }
        /// <summary>
        /// Sends all six fields in one synchronous call and branches on the response. With no
        /// response it shows a connection alert and closes with IsOk false. DoppelterDatensatz,
        /// UngueltigeRegistrierung, UngueltigerZugangscode and RegistrierungAbgelaufen each show
        /// their own alert and return with the dialog still open, so the input can be corrected.
        /// Only RegistrierungErfolgreich clears the bar, sets IsOk true and closes.
        /// </summary>
        private void OnRegistrierenClick(object sender, RoutedEventArgs e)
        {
            var resp = WebApi.WebApiExtras.RegisterZugriffLogin(new privoRo.Extras.ExtrasRequest()
            {
                Vorname = this.Vorname,
                Name = this.Nachname,
                Geburtsdatum = this.Geburtsdatum,
                LoginName = this.LoginName,
                Passwort  = this.Passwort,
                Zugangscode = this.Zugangscode
            });
            if (resp == null)
            {
                Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-KeineVerbindungZumServer"), 5);
                IsOk = false;
                Close();
                return;
            }
            if (resp.Status == privoRo.Extras.ExtrasResult.eStatus.DoppelterDatensatz)
            {
                Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-BenutzerkennungBereitsVorhanden"), 5);
                return;
            }
            if (resp.Status == privoRo.Extras.ExtrasResult.eStatus.UngueltigeRegistrierung)
            {
                Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-UngueltigeRegistrierung"), 5);
                return;
            }
            if (resp.Status == privoRo.Extras.ExtrasResult.eStatus.UngueltigerZugangscode)
            {
                Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-UngueltigerZugangscode"), 5);
                return;
            }
            if (resp.Status == privoRo.Extras.ExtrasResult.eStatus.RegistrierungAbgelaufen)
            {
                Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-RegistrierungAbgelaufen"), 5);
                return;
            }
            if (resp.Status == privoRo.Extras.ExtrasResult.eStatus.RegistrierungErfolgreich)
            {
                Alertbar.Clear();
                IsOk= true;
                Close();
                return;
            }
            // Any status not handled above ends here with a generic error alert, and the dialog
            // stays open.
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-UnbekannterFehler"), 5);
            return;

        }


    }
}
