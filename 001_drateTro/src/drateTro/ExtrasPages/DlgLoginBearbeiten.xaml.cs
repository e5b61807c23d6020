/*
 * Dialog for creating or editing a login in the firm-level access-rights model. Passing no login
 * starts from a new empty one and leaves the login name editable. Passing an existing login shows
 * its name read-only. Save hands AktLogin to the model's CreateLogin, stores the returned text in
 * Fehlermeldung and always closes the dialog.
 */
using System.Windows;

using Telerik.Windows.Controls;

using drateTro.ExtrasModel;
using privoRo.Extras;

namespace drateTro.ExtrasPages;

/// <summary>
/// Interaktionslogik für DlgLoginBearbeiten.xaml
/// </summary>
public partial class DlgLoginBearbeiten : GlobalPages.MyRadWindowBase
{
    private ModelExtrasZugriffsrechteKanzlei _model;
    private bool _loginNameReadOnly;

    public DlgLoginBearbeiten(ModelExtrasZugriffsrechteKanzlei model, DataExtrasZugriffLogin aktLogin = null)
    {
        InitializeComponent();

        _model = model;
        // Being in edit mode is derived from whether a login was passed. A null argument means a
        // new login whose name can still be typed.
        _loginNameReadOnly = aktLogin != null;
        AktLogin = (aktLogin == null) ? new DataExtrasZugriffLogin() : aktLogin;
        // Stays an empty string when the dialog is cancelled, because only save overwrites it.
        Fehlermeldung = "";

        DataContext = AktLogin;
        Loaded += DlgLoginBearbeiten_Loaded;
    }

    private void DlgLoginBearbeiten_Loaded(object sender, RoutedEventArgs e)
    {
        if(!_loginNameReadOnly)
        {
            EditLoginNameRw.Focus();
        }

        // Two separate name editors exist, one writable and one read-only, and only one of them is
        // shown.
        EditLoginNameRw.Visibility = (_loginNameReadOnly)?Visibility.Collapsed:Visibility.Visible;
        EditLoginNameRo.Visibility = (_loginNameReadOnly)?Visibility.Visible:Visibility.Collapsed;
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        Close();
    }

    /// <summary>
    /// Closes whatever CreateLogin returns, so the caller has to inspect Fehlermeldung to detect a
    /// failure.
    /// </summary>
    private void OnSpeichernClick(object sender, RoutedEventArgs e)
    {
         Fehlermeldung = _model.CreateLogin(AktLogin);

         Close();
    }

    public string Fehlermeldung { get; set; }
    public DataExtrasZugriffLogin AktLogin { get; set; }
}
