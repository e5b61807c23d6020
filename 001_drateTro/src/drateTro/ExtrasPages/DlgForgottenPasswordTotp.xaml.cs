/*
 * Runs a two-step password reset for accounts with a time-based second factor. Step 1 sends the
 * user name and code through ResetTotpPassword1 and keeps the returned session id. Step 2 sends
 * that id together with the user, the new password and the second-factor value through
 * ResetTotpPassword2. Visibility toggles move the form from the first set of inputs to the second.
 * IsOk becomes true only when step 2 reports error code None, after which the dialog closes.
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
/// Interaktionslogik für DlgForgottenPasswordTotp.xaml
/// </summary>
public partial class DlgForgottenPasswordTotp : GlobalPages.MyRadWindowBase
{
    private string _benutzer;
    private string _zweiterFaktor;
    private string _code;
    private bool _isOk;
    private Guid _sessionId;

    public DlgForgottenPasswordTotp()
    {
        InitializeComponent();
        WindowBaseShadowEx.SetIsShadow(this, true);

        DataContext = this;
        IsOk = false;

        _sessionId = Guid.Empty;
        Loaded += DlgForgottenPassword_Loaded;
    }

    /// <summary>
    /// Sets the step-1 layout: user and code boxes are visible, while the password box, its label
    /// and the second-factor box are hidden.
    /// </summary>
    private void DlgForgottenPassword_Loaded(object sender, RoutedEventArgs e)
    {
        TxtBenutzer.Visibility = Visibility.Visible;
        TxtCode.Visibility = Visibility.Visible;
        TxtPasswort.Visibility = Visibility.Collapsed;
        LabelPasswort.Visibility = Visibility.Collapsed;
        TxtZweiterFaktor.Visibility = Visibility.Collapsed;
        BringToFront();
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Step 1 handler: it advances the form only after a non-empty session id has come back.
    /// </summary>
    private void OnWeiterClick(object sender, RoutedEventArgs e)
    {
        var res = WebApi.WebApiSession.ResetTotpPassword1(Benutzer, Code);
        // The id is stored before any check. A null result therefore leaves Guid.Empty, and the
        // check further down treats an empty id as a generic failure even when no error code
        // matched.
        _sessionId = res?.SessionId ?? Guid.Empty;
        if (res == null)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-KeineVerbindungZumServer"), 5);
            return;
        }

        if (res.ErrorCode == privoRo.Session.SessionResult.eErrorCode.TooManyIncorrectLogins)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-BenutzerGesperrt"), 5);
            return;
        }

        if (res.ErrorCode == privoRo.Session.SessionResult.eErrorCode.InvalidPassword)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-ZugangAbgelehnt"), 5);
            return;
        }

        if (_sessionId == Guid.Empty)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-SonstigerFehlerAufgetreten"), 5);
            return;
        }

        // Switches to the step-2 inputs and clears the alert bar, so earlier step-1 errors no
        // longer show.
        TxtBenutzer.Visibility = Visibility.Collapsed;
        TxtCode.Visibility = Visibility.Collapsed;
        TxtPasswort.Visibility = Visibility.Visible;
        LabelPasswort.Visibility = Visibility.Visible;
        TxtZweiterFaktor.Visibility = Visibility.Visible;
        LabelZweiterFaktor.Visibility = Visibility.Visible;
        Alertbar.Clear();
    }

    private void OnSpeichernClick(object sender, RoutedEventArgs e)
    {
        // Uses the session id stored by step 1. If step 1 never succeeded, this is Guid.Empty.
        var res = WebApi.WebApiSession.ResetTotpPassword2(_sessionId, Benutzer, Passwort, ZweiterFaktor);

        if (res == null)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-KeineVerbindungZumServer"), 5);
            return;
        }

        if (res.ErrorCode == privoRo.Session.SessionResult.eErrorCode.InvalidPassword)
        {
            Alertbar.SetErrorAlert(MyGlobal.GetTranslation("GlobalHeader-ZugangAbgelehnt"), 5);
            return;
        }

        // Success shows a success alert, sets IsOk and closes the dialog.
        if (res.ErrorCode == privoRo.Session.SessionResult.eErrorCode.None)
        {
            Alertbar.SetSuccesAlert(MyGlobal.GetTranslation("GlobalHeader-PasswortGespeichert"), 5);
            IsOk = true;
            Close();
            return;
        }

        // Any remaining error code is shown by its enum name rather than by a translated text.
        if (res.ErrorCode != privoRo.Session.SessionResult.eErrorCode.None)
        {
            Alertbar.SetErrorAlert(res.ErrorCode.ToString(), 5);
            return;
        }
    }

    private void LBAlertBar_Loaded(object sender, RoutedEventArgs e)
    {
        // Assigns the alert bar only when the sender really is an LBAlertBar. Otherwise Alertbar
        // keeps its previous value.
        if (sender is LBAlertBar alert)
        {
            Alertbar = alert;
        }
    }

    public string Benutzer { get => _benutzer; set => this.SetProperty(ref _benutzer, value); }
    public string ZweiterFaktor { get => _zweiterFaktor; set => this.SetProperty(ref _zweiterFaktor, value); }
    /// <summary>
    /// Reads the password box at the moment of the call instead of using a bound backing field,
    /// which is why Passwort has no setter.
    /// </summary>
    public string Passwort => TxtPasswort.Password;
    public string Code { get => _code; set => this.SetProperty(ref _code, value); }
    public bool IsOk { get => _isOk; set => this.SetProperty(ref _isOk, value); }
    public LBAlertBar Alertbar { get; private set; }
}
