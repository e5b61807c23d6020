/*
 * Runs a two-step password reset without a session. Step 1 sends the login name and mobile phone
 * number, and on success swaps the form to password and code fields and keeps the returned session
 * id. Step 2 sends the login name, the new password, the code and that session id. IsOk becomes
 * true only when step 2 reports Ok, and the dialog then closes so the caller can read it. Each
 * failure shows a translated error in the alert bar. That bar is only available once its Loaded
 * handler has assigned it.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.UserControls;
using privoRo.Extras;
using ReactiveUI;
using Telerik.Windows.Controls;

namespace drateTro.ExtrasPages;

/// <summary>
/// Interaktionslogik für DlgForgottenPassword.xaml
/// </summary>
public partial class DlgForgottenPassword : GlobalPages.MyRadWindowBase
{
    private string _benutzer;
    private string _funktelefon;
    private string _passwort;
    private string _code;
    private bool _isOk;
    /// <summary>
    /// Holds Guid.Empty until step 1 returns Ok, and step 2 sends whatever it holds, so saving
    /// before step 1 succeeds sends Guid.Empty.
    /// </summary>
    private Guid _sessionId;

    public DlgForgottenPassword()
    {
        InitializeComponent();
        // Lets the XAML bindings reach the Benutzer, Funktelefon, Passwort and Code properties on
        // this window.
        DataContext = this;
        IsOk = false;

        WindowBaseShadowEx.SetIsShadow(this, true);
        _sessionId = Guid.Empty;
        Loaded += DlgForgottenPassword_Loaded;
    }

    private void DlgForgottenPassword_Loaded(object sender, RoutedEventArgs e)
    {
        BringToFront();
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Step 1 handler: the request carries only LoginName and Funktelefon, so the password and code
    /// fields are not sent yet.
    /// </summary>
    private void OnPasswortAnfordernClick(object sender, RoutedEventArgs e)
    {
        var req = new ExtrasRequest();

        req.LoginName = Benutzer;
        req.Funktelefon = Funktelefon;

        var res = drateTro.WebApi.WebApiExtras.ExecuteNoSession(ExtrasRequest.eCommand.ResetPasswordStep1, req);
        // A null result is reported as no server connection. The specific statuses are checked
        // before the catch-all so each gets its own message.
        if (res == null)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-KeineVerbindungZumServer"), 5);
            return;
        }

        if (res.Status == ExtrasResult.eStatus.BenutzerGesperrt)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-BenutzerGesperrt"), 5);
            return;
        }

        if (res.Status == ExtrasResult.eStatus.BenutzerNichtGefunden)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-BenutzerNichtGefunden"), 5);
            return;
        }

        if (res.Status == ExtrasResult.eStatus.KeineTelefonnummerHinterlegt)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalMessage-KeineTelefonnummerHinterlegt"), 5);
            return;
        }

        // Any status other than Ok that was not matched above, for example an unknown code, gets
        // the generic error text.
        if (res.Status != ExtrasResult.eStatus.Ok)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-SonstigerFehlerAufgetreten"), 5);
            return;
        }
        
        // The form switches to step 2 only after Ok, so a failed step 1 leaves the user on the
        // name and phone form to retry.
        LblBenutzer.Visibility = Visibility.Collapsed;
        TxtBenutzer.Visibility = Visibility.Collapsed;
        LblFunktelefon.Visibility = Visibility.Collapsed;
        TxtFunktelefon.Visibility = Visibility.Collapsed;
        LblPasswort.Visibility = Visibility.Visible;
        TxtPasswort.Visibility = Visibility.Visible;
        LblCode.Visibility = Visibility.Visible;
        TxtCode.Visibility = Visibility.Visible;
        _sessionId = res.SessionId;
    }

    private void LBAlertBar_Loaded(object sender, RoutedEventArgs e)
    {
        Alertbar = sender as LBAlertBar;
    }

    /// <summary>
    /// Step 2 handler: combines the bound fields with the session id kept from step 1.
    /// </summary>
    private void OnSpeichernClick(object sender, RoutedEventArgs e)
    {
        var req = new ExtrasRequest();

        req.LoginName = Benutzer;
        req.Passwort = Passwort;
        req.Zugangscode = Code;
        req.SessionId = _sessionId;

        var res = drateTro.WebApi.WebApiExtras.ExecuteNoSession(ExtrasRequest.eCommand.ResetPasswordStep2, req);
        // Unlike the status failures below, a null result also closes the dialog, with IsOk false.
        if (res == null)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-KeineVerbindungZumServer"), 5);
            IsOk = false;
            Close();
            return;
        }
        
        if (res.Status == ExtrasResult.eStatus.BenutzerNichtGefunden)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-BenutzerNichtGefunden"), 5);
            return;
        }

        if (res.Status == ExtrasResult.eStatus.UngueltigerZugangscode)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-UngueltigerZugangscode"), 5);
            return;
        }

        if (res.Status == ExtrasResult.eStatus.PasswortZuKurz)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalMessage-PasswortZuKurz"), 5);
            return;
        }

        if (res.Status == ExtrasResult.eStatus.BenutzerGesperrt)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-BenutzerGesperrt"), 5);
            return;
        }

        // Only Ok sets IsOk and closes the dialog. Every other branch leaves it open so the input
        // can be corrected.
        if (res.Status == ExtrasResult.eStatus.Ok)
        {
            IsOk = true;
            Close();
            return;
        }

        // A KeinFehler status matches none of the branches and leaves the dialog open with no
        // message.
        if (res.Status != ExtrasResult.eStatus.KeinFehler)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-SonstigerFehlerAufgetreten"), 5);
            return;
        }
    }

    /// <summary>
    /// Each setter goes through SetProperty on its backing field, so bound controls are updated
    /// through the window's DataContext.
    /// </summary>
    public string Benutzer { get => _benutzer; set => this.SetProperty(ref _benutzer, value); }
    public string Funktelefon { get => _funktelefon; set => this.SetProperty(ref _funktelefon, value); }
    public string Passwort { get => _passwort; set => this.SetProperty(ref _passwort, value); }
    public string Code { get => _code; set => this.SetProperty(ref _code, value); }
    public bool IsOk { get => _isOk; set => this.SetProperty(ref _isOk, value); }
    /// <summary>
    /// Assigned only in LBAlertBar_Loaded. The click handlers call it without a null check.
    /// </summary>
    public LBAlertBar Alertbar { get; private set; }
}
