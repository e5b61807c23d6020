/*
 * Collects the SMS phone number and, where needed, the login name for an access login, and writes
 * them into the passed login object. The constructor prefills both values from the login's
 * defaults. It then decides which fields to show: for an existing login, only fields whose stored
 * value is blank; for a new one, always the phone and never the name. Saving copies each filled
 * visible field into the login and reports success through IsOk, which the caller reads after the
 * window closes.
 */
using System.Windows;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using drateTro.TelerikExtensions;
using privoRo.Extras;
using Telerik.Windows.Controls;


namespace drateTro.LohnEinstellungenPages
{
   public partial class DlgLoginSmsVerschicken : MyRadWindowBase
   {
      /// <summary>
      /// Caller's login object, changed in place by OnSpeichernClick.
      /// </summary>
      private DataExtrasZugriffLogin    _aktLogin;          // akt. Zugriffs-Login
      private bool                      _isLoginNameVisible;// Anzeige des Login-Namens
      private bool                      _isOk;              // Ok?
      private bool                      _isSmsFunktelefonVisible;// Anzeige der Telefonnummer für die Sms
      private string                    _loginName;         // Name des Login-Kontos
      private string                    _smsFunktelefon;    // Telefonnummer


      public DlgLoginSmsVerschicken(ModelLohnEinstellungenZugriffsrechteBenutzer model, DataExtrasZugriffLogin aktLogin)
      {
         Owner = Application.Current.MainWindow; // muss global gesetzt werden
         IsOk  = false;
         InitializeComponent();
         
         _aktLogin      = aktLogin;
         // Prefill comes from the default values, not from the stored SmsFunktelefon and
         // LoginName.
         SmsFunktelefon = aktLogin.SmsFunktelefonDefault;
         LoginName      = aktLogin.LoginNameDefault;
         // A positive number marks an already stored login.
         if (aktLogin.ZugriffLoginLfdNr > 0)
         {
            IsSmsFunktelefonVisible = string.IsNullOrWhiteSpace(aktLogin.SmsFunktelefon);
            IsLoginNameVisible      = string.IsNullOrWhiteSpace(aktLogin.LoginName);
         }
         else
         {
            IsSmsFunktelefonVisible = true;
            IsLoginNameVisible      = false;
         }
         DataContext = this;
         Loaded += DlgLoginSmsVerschicken_Loaded;
      }


      /// <summary>
      /// Puts the cursor into the name box when it is shown, otherwise into the phone box.
      /// </summary>
      private void DlgLoginSmsVerschicken_Loaded(object                              sender, RoutedEventArgs e)
      {
         if (IsLoginNameVisible)
         {
            TxtLoginName.Focus();
         }
         else
         {
            TxtFunktelefon.Focus();
         }
      }


      private void OnAbbrechenClick(object                              sender, RoutedEventArgs eventArgs)
      {
         IsOk = false;
         Close();
      }


      /// <summary>
      /// IsOk starts true and any visible blank field turns it false, but each filled field is
      /// still written; e.g. phone filled and name blank writes the phone and ends with IsOk false.
      /// The dialog closes in every case.
      /// </summary>
      private void OnSpeichernClick(object                              sender, RoutedEventArgs eventArgs)
      {
         IsOk = true;
         if (IsSmsFunktelefonVisible)
         {
            if (string.IsNullOrWhiteSpace(SmsFunktelefon))
            {
               IsOk = false;
            }
            else
            {
               _aktLogin.SmsFunktelefon = SmsFunktelefon;
            }
         }

         if (IsLoginNameVisible)
         {
            // Reads the backing field, which holds the same value as LoginName.
            if (string.IsNullOrWhiteSpace(_loginName))
            {
               IsOk = false;
            }
            else
            {
               _aktLogin.LoginName = LoginName;
            }
         }
         Close();
      }


      /// <summary>
      /// Result of the dialog, false on cancel or on a blank required field.
      /// </summary>
      public bool IsOk
      {
         get => _isOk;
         set => SetProperty(ref _isOk, value);
      }


      public bool IsSmsFunktelefonVisible
      {
         get => _isSmsFunktelefonVisible;
         set => SetProperty(ref _isSmsFunktelefonVisible, value);
      }


      public bool IsLoginNameVisible
      {
         get => _isLoginNameVisible;
         set => SetProperty(ref _isLoginNameVisible, value);
      }


      public string SmsFunktelefon
      {
         get => _smsFunktelefon;
         set => SetProperty(ref _smsFunktelefon, value);
      }


      public string LoginName
      {
         get => _loginName;
         set => SetProperty(ref _loginName, value);
      }
   }
}
