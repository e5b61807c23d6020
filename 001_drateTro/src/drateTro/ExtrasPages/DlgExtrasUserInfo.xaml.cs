/*
 * Shows the access status of one login for one client and offers the status-dependent actions:
 * unlock, resend the initial password by SMS, and release SMS usage. Refresh is the central step.
 * It empties the status and both lists, asks the web API for the ZugriffLoginStatus, copies the
 * answer into AktStatus, and fills the role and SMS history grids from it. It then switches
 * between the registered and unregistered views and decides which action buttons are visible. Each
 * action button sends one command with the client number given to the constructor and then calls
 * Refresh, so the visible buttons always follow the new status.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Extras;
using Telerik.Windows.Data;

namespace drateTro.ExtrasPages
{
    public partial class DlgExtrasUserInfo : MyRadWindowBase
    {
        bool _isRefresh;
        /// <summary>
        /// The client number passed in once and sent with every request this dialog makes.
        /// </summary>
        readonly int _mandantLfdNr;
        RadObservableCollection<DataExtrasRollenstammdaten> _rollen;
        RadObservableCollection<DataExtrasZugriffLoginStatus.DataSmsVerlauf> _tableSmsVerlauf;
        DataExtrasZugriffLogin _aktZugriffLogin;
        DataExtrasZugriffLoginStatus _aktStatus;

        public DlgExtrasUserInfo(DataExtrasZugriffLogin aktZugriffLogin, int mandantLfdNr)
        {
            AktZugriffLogin = aktZugriffLogin;
            AktStatus = new DataExtrasZugriffLoginStatus();

            _mandantLfdNr = mandantLfdNr;
            IsRefresh = false;
            Rollen = new RadObservableCollection<DataExtrasRollenstammdaten>();
            TableSmsVerlauf = new RadObservableCollection<DataExtrasZugriffLoginStatus.DataSmsVerlauf>();

            InitializeComponent();
            Owner = Application.Current.MainWindow;

            DataContext = this;
            // Both role grids share one collection, so a single Clear and AddRange in Refresh
            // updates them together.
            GridRollen.ItemsSource = Rollen;
            GridRollen2.ItemsSource = Rollen;
            GridNachrichten.ItemsSource = TableSmsVerlauf;
            // The first status load runs after the window is loaded.
            Loaded += DlgExtrasUserInfo_Loaded;
        }

        private void DlgExtrasUserInfo_Loaded(object sender, RoutedEventArgs e)
        {
            Refresh();
        }

        private void BtnOk_Click(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void BtnBenutzerEntsperren_Click(object sender, RoutedEventArgs e)
        {
            // Passwort im Auftrag Wiederholungsanzahl auf 0 setzen
            ExtrasRequest extrasRequest = new ExtrasRequest();
            extrasRequest.MandantLfdNrRequest = _mandantLfdNr;
            extrasRequest.ZugriffLoginLfdNr = AktZugriffLogin.ZugriffLoginLfdNr;
            extrasRequest.MandantMitarbeiterLfdNr = AktZugriffLogin.InternetMandantMitarbeiterLfdNr;

            WebApiExtras.Execute(ExtrasRequest.eCommand.ResetErrorCounter, extrasRequest);
            Refresh();
        }

        private void BtnSmsErneutVerschicken_Click(object sender, RoutedEventArgs e)
        {
            ExtrasRequest extrasRequest = new ExtrasRequest();
            extrasRequest.MandantLfdNrRequest = _mandantLfdNr;
            // No login number is set here, so only the client and employee numbers identify the
            // recipient. The confirmation alert follows the call directly.
            extrasRequest.MandantMitarbeiterLfdNr = AktZugriffLogin.InternetMandantMitarbeiterLfdNr;

            WebApiExtras.Execute(ExtrasRequest.eCommand.ResendInitialPassword, extrasRequest);
            MyRadWindow.AlertAsync("GlobalHeader-SmsVerschickt");
            Refresh();
        }

        private void BtnSmsFreischalten_Click(object sender, RoutedEventArgs e)
        {
            ExtrasRequest extrasRequest = new ExtrasRequest();
            // This request identifies the user by login and client number only, without the
            // employee number.
            extrasRequest.ZugriffLoginLfdNr = AktZugriffLogin.ZugriffLoginLfdNr;
            extrasRequest.MandantLfdNrRequest = _mandantLfdNr;

            WebApiExtras.Execute(ExtrasRequest.eCommand.ResetSmsUsage, extrasRequest);
            Refresh();
        }

        private void Refresh()
        {
            // Clearing first means that if the call returns nothing, AktStatus stays cleared and
            // the grids are filled from that cleared state.
            AktStatus.Clear();
            Rollen.Clear();
            TableSmsVerlauf.Clear();

            ExtrasRequest extrasRequest = new ExtrasRequest();
            extrasRequest.MandantLfdNrRequest = _mandantLfdNr;
            extrasRequest.ZugriffLoginLfdNr = AktZugriffLogin.ZugriffLoginLfdNr;
            extrasRequest.MandantMitarbeiterLfdNr = AktZugriffLogin.InternetMandantMitarbeiterLfdNr;
            ExtrasResult res = WebApiExtras.Execute(ExtrasRequest.eCommand.ZugriffLoginStatus, extrasRequest);
            if (res?.ExtrasZugriffLoginStatus != null)
            {
                AktStatus.CopyFrom(res.ExtrasZugriffLoginStatus);
            }

            // The lists are taken from AktStatus rather than from the response, so they match
            // whatever AktStatus holds after the optional copy.
            Rollen.AddRange(AktStatus.Rollen);
            TableSmsVerlauf.AddRange(AktStatus.SmsVerlauf);

            // Registrierte Benutzer anzeigen / nur wenn LFDNr > 0 vorhanden ist
            ViewRegistered.Visibility = AktZugriffLogin.ZugriffLoginLfdNr > 0 ? Visibility.Visible : Visibility.Collapsed;
            // A login number above 0 selects the registered view. For example, a number of 0 shows
            // only the unregistered view.
            ViewUnregistered.Visibility = AktZugriffLogin.ZugriffLoginLfdNr > 0 ? Visibility.Collapsed : Visibility.Visible;

            // Buttons ein- und ausblenden
            bool isSmsErneutBtn = false;
            bool isSmsFreischaltenBtn = false;
            bool isEntsperrenBtn = false;

            // Any status not listed here leaves every action button hidden. For example,
            // Registriert with FehlerZaehler 3 shows only the unlock buttons, and with 0 it shows
            // none. RegistrierungAktiv always shows resend and shows unlock only when the counter
            // is above 0. ZuVieleSmsAngefordert shows only the release button.
            switch (AktStatus.Status)
            {
                case DataExtrasZugriffLoginStatus.eStatus.Registriert:
                    isEntsperrenBtn = AktStatus.FehlerZaehler > 0;
                    break;
                case DataExtrasZugriffLoginStatus.eStatus.RegistrierungAktiv:
                    isSmsErneutBtn = true;
                    isEntsperrenBtn = AktStatus.FehlerZaehler > 0;
                    break;
                case DataExtrasZugriffLoginStatus.eStatus.RegistriertGesperrt:
                    isEntsperrenBtn = true;
                    break;
                case DataExtrasZugriffLoginStatus.eStatus.RegistrierungAbgelaufen:
                    isSmsErneutBtn = true;
                    isEntsperrenBtn = true;
                    break;
                case DataExtrasZugriffLoginStatus.eStatus.RegistrierungZuVieleFehler:
                    isEntsperrenBtn = true;
                    isSmsErneutBtn = true;
                    break;
                case DataExtrasZugriffLoginStatus.eStatus.ZuVieleSmsAngefordert:
                    isSmsFreischaltenBtn = true;
                    break;
            }

            // Both unlock buttons follow one flag. Resend and release each have a single button.
            BtnBenutzerEntsperren1.Visibility = isEntsperrenBtn ? Visibility.Visible : Visibility.Collapsed;
            BtnBenutzerEntsperren2.Visibility = isEntsperrenBtn ? Visibility.Visible : Visibility.Collapsed;
            BtnSmsErneutVerschicken2.Visibility = isSmsErneutBtn ? Visibility.Visible : Visibility.Collapsed;
            BtnSmsFreischalten1.Visibility = isSmsFreischaltenBtn ? Visibility.Visible : Visibility.Collapsed;
        }

        public bool IsRefresh
        {
            get { return _isRefresh; }
            set { SetProperty(ref _isRefresh, value); }
        }

        public RadObservableCollection<DataExtrasRollenstammdaten> Rollen
        {
            get { return _rollen; }
            set { SetProperty(ref _rollen, value); }
        }

        public RadObservableCollection<DataExtrasZugriffLoginStatus.DataSmsVerlauf> TableSmsVerlauf
        {
            get { return _tableSmsVerlauf; }
            set { SetProperty(ref _tableSmsVerlauf, value); }
        }

        public DataExtrasZugriffLogin AktZugriffLogin
        {
            get { return _aktZugriffLogin; }
            set { SetProperty(ref _aktZugriffLogin, value); }
        }

        public DataExtrasZugriffLoginStatus AktStatus
        {
            get { return _aktStatus; }
            set { SetProperty(ref _aktStatus, value); }
        }
    }
}
