/*
 * Shows the access status of one login, with its roles and SMS history, and offers actions that
 * depend on that status. On Loaded and after every action, Refresh asks the web API for
 * ZugriffLoginStatus and copies the answer into AktStatus. It then refills the role and history
 * lists and switches the views and action buttons to match. Every request, whether for status or
 * for an action, carries the same pair of keys: the login number and the employee number. The
 * three action buttons send their command, then call Refresh so the dialog shows the new state.
 */
using System;
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using drateTro.TelerikExtensions;
using drateTro.WebApi;
using privoRo.Extras;
using privoRo.Lohn;
using Telerik.Windows.Data;

namespace drateTro.LohnEinstellungenPages
{
   public partial class DlgZugriffsrechteUserInfo : MyRadWindowBase
   {
      private bool isRefresh;


      public bool IsRefresh
      {
         get => isRefresh;
         set => SetProperty(ref isRefresh, value);
      }


      /// <summary>
      /// One collection feeds both role grids.
      /// </summary>
      public RadObservableCollection<DataExtrasRollenstammdaten>                 Rollen          { get; set; }
      public RadObservableCollection<DataExtrasZugriffLoginStatus.DataSmsVerlauf> TableSmsVerlauf { get; set; }
      public DataExtrasZugriffLogin                                               AktZugriffLogin { get; set; }
      public DataExtrasZugriffLoginStatus                                         AktStatus       { get; set; }


      public DlgZugriffsrechteUserInfo(DataExtrasZugriffLogin aktZugriffLogin)
      {
         AktZugriffLogin     = aktZugriffLogin;
         AktStatus           = new DataExtrasZugriffLoginStatus();
         IsRefresh           = false;
         Rollen              = new RadObservableCollection<DataExtrasRollenstammdaten>();
         TableSmsVerlauf     = new RadObservableCollection<DataExtrasZugriffLoginStatus.DataSmsVerlauf>();
         InitializeComponent();
         Owner               = Application.Current.MainWindow; // muss global gesetzt werden

         DataContext            = this;
         GridRollen.ItemsSource = Rollen;
         GridRollen2.ItemsSource = Rollen;
         GridNachrichten.ItemsSource = TableSmsVerlauf;
         Loaded += DlgExtrasUserInfo_Loaded;
      }


      private void DlgExtrasUserInfo_Loaded(object                              sender, RoutedEventArgs e)
      {
         Refresh();
      }


      private void BtnOk_Click(object                              sender, RoutedEventArgs e)
      {
         Close();
      }


      private void BtnBenutzerEntsperren_Click(object                              sender, RoutedEventArgs e)
      {
         var request = new LohnRequest();
         request.QueryParamKey1 = AktZugriffLogin.ZugriffLoginLfdNr;
         request.InternetMandantMitarbeiterLfdNr = AktZugriffLogin.InternetMandantMitarbeiterLfdNr;
         // The result is not used; the following Refresh reloads the state from the server.
         WebApiLohn.Execute(LohnRequestXamarin.eCommand.ResetErrorCounter, request);
         Refresh();
      }

      private void BtnSmsErneutVerschicken_Click(object                              sender, RoutedEventArgs e)
      {
         var request = new LohnRequest();
         request.QueryParamKey1 = AktZugriffLogin.ZugriffLoginLfdNr;
         request.InternetMandantMitarbeiterLfdNr = AktZugriffLogin.InternetMandantMitarbeiterLfdNr;
         WebApiLohn.Execute(LohnRequestXamarin.eCommand.ResendInitialPassword, request);
         // The alert is raised right after the call returns, before the refresh.
         MyRadWindow.AlertAsync("GlobalHeader-SmsVerschickt");
         Refresh();
      }


      private void BtnSmsFreischalten_Click(object                              sender, RoutedEventArgs e)
      {
         var request = new LohnRequest();
         request.QueryParamKey1 = AktZugriffLogin.ZugriffLoginLfdNr;
         request.InternetMandantMitarbeiterLfdNr = AktZugriffLogin.InternetMandantMitarbeiterLfdNr;
         WebApiLohn.Execute(LohnRequestXamarin.eCommand.ResetSmsUsage, request);
         Refresh();
      }
      

      private void Refresh()
      {
         // Clearing first means an answer without status data leaves empty lists rather than those
         // of the previous load.
         AktStatus.Clear();
         Rollen.Clear();
         TableSmsVerlauf.Clear();
         var request = new LohnRequest();
         request.QueryParamKey1 = AktZugriffLogin.ZugriffLoginLfdNr;
         request.InternetMandantMitarbeiterLfdNr = AktZugriffLogin.InternetMandantMitarbeiterLfdNr;
         var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ZugriffLoginStatus, request);
         if (result?.ExtrasZugriffLoginStatus != null)
         {
            AktStatus.CopyFrom(result.ExtrasZugriffLoginStatus);
         }
         Rollen.AddRange(AktStatus.Rollen);
         TableSmsVerlauf.AddRange(AktStatus.SmsVerlauf);

         // Exactly one of the two views is shown, chosen by whether the login number is positive.
         ViewRegistered.Visibility   = AktZugriffLogin.ZugriffLoginLfdNr > 0 ? Visibility.Visible : Visibility.Collapsed;
         ViewUnregistered.Visibility = AktZugriffLogin.ZugriffLoginLfdNr > 0 ? Visibility.Collapsed : Visibility.Visible;

         // All flags start false, so any status not handled below shows none of the action
         // buttons.
         var isResend  = false;                         // Anzeige SMS-erneut-verschicken-Button
         var isReenter = false;                         // Anzeige SMS-Freischalten-Button
         var isReset   = false;                         // Anzeige Benutzer-Entsperren-Button
         // Example: RegistrierungAktiv with FehlerZaehler 2 shows resend and unlock; with 0, only
         // resend. RegistriertGesperrt always shows unlock, and ZuVieleSmsAngefordert shows only
         // the release button.
         switch (AktStatus.Status)
         {
            case DataExtrasZugriffLoginStatus.eStatus.Registriert:
               isReset = AktStatus.FehlerZaehler > 0;    // noch nicht gesperrt oder wenigstens einmal falsches PW
               break;
            case DataExtrasZugriffLoginStatus.eStatus.RegistriertGesperrt:
               isReset = true;
               break;
            case DataExtrasZugriffLoginStatus.eStatus.RegistrierungAktiv:
               isResend = true;
               isReset  = AktStatus.FehlerZaehler > 0;
               break;
            case DataExtrasZugriffLoginStatus.eStatus.RegistrierungAbgelaufen:
               isResend = true;
               isReset  = true;
               break;
            case DataExtrasZugriffLoginStatus.eStatus.RegistrierungZuVieleFehler:
               isReset  = true;
               isResend = true;
               break;
            case DataExtrasZugriffLoginStatus.eStatus.ZuVieleSmsAngefordert:
               isReenter = true;
               break;
         }
         // Both unlock buttons follow the same flag.
         BtnBenutzerEntsperren1.Visibility  = isReset ? Visibility.Visible : Visibility.Collapsed;
         BtnBenutzerEntsperren2.Visibility  = isReset ? Visibility.Visible : Visibility.Collapsed;
         BtnSmsErneutVerschicken2.Visibility = isResend ? Visibility.Visible : Visibility.Collapsed;
         BtnSmsFreischalten1.Visibility     = isReenter ? Visibility.Visible : Visibility.Collapsed;


         // DateTime.MinValue is treated as a missing birth date and marked with a 2-pixel red
         // border; nothing here resets the border.
         if (AktStatus.Geburtsdatum == DateTime.MinValue)
         {
            EdtGeburtsdatum.BorderBrush = System.Windows.Media.Brushes.Red;
            EdtGeburtsdatum.BorderThickness = new Thickness(2);
         }
      }
   }
}
