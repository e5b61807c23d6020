/*
 * Dialog for editing an existing login in the client-level access-rights model. The passed login
 * becomes the DataContext. Save calls the model's UpdateLogin, keeps the returned text in
 * Fehlermeldung and then closes.
 */
using System.Windows;

using Telerik.Windows.Controls;

using drateTro.ExtrasModel;
using privoRo.Extras;

namespace drateTro.ExtrasPages;

/// <summary>
/// Interaktionslogik für DlgLoginBearbeitenMandant.xaml
/// </summary>
public partial class DlgLoginBearbeitenMandant : GlobalPages.MyRadWindowBase
{
    private ModelExtrasZugriffsrechteMandant _model;

    public DlgLoginBearbeitenMandant(ModelExtrasZugriffsrechteMandant model, DataExtrasZugriffLogin aktLogin)
    {
       InitializeComponent();

        _model = model;
        // The passed object is bound directly without a copy, and a null value is not replaced
        // here.
        AktLogin = aktLogin;
        // Stays an empty string if the dialog is cancelled.
        Fehlermeldung = "";

        DataContext = AktLogin;
        Loaded += DlgLoginBearbeitenMandant_Loaded;
    }

    private void DlgLoginBearbeitenMandant_Loaded(object sender, RoutedEventArgs e)
    {
    }

    private void OnAbbrechenClick(object sender, RoutedEventArgs e)
    {
        Close();
    }

    private void OnSpeichernClick(object sender, RoutedEventArgs e)
    {
         // The dialog closes whatever UpdateLogin returns, so the caller has to read Fehlermeldung
         // to detect a failure.
         Fehlermeldung = _model.UpdateLogin(AktLogin);

         Close();
    }

    public string Fehlermeldung { get; set; }
    public DataExtrasZugriffLogin AktLogin { get; set; }
}
