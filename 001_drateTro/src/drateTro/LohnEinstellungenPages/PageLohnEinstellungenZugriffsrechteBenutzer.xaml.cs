/*
 * Drives a settings page that lists user logins and their access rights in a grid, and operates
 * the toolbar it shares with its parent page. The constructor creates the model, makes it the
 * binding source and feeds its login table to the grid. Loaded shows and hooks seven toolbar
 * buttons, and OnPageExit unhooks and hides them again, so those two must stay paired. Toolbar
 * actions either hand the selected login to the model or open a dialog, and request a parent
 * refresh when data may have changed; BeginRefresh and EndRefresh of that cycle go straight to the
 * model. CheckButtons derives every enabled state from the selected login and the model's
 * permission flags.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using drateTro.GlobalPages;
using privoRo.Extras;
using drateTro.Global;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using drateTro.TelerikExtensions;
using Microsoft.Win32;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenZugriffsrechteBenutzer.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZugriffsrechteBenutzer : MyPageEinstellungen
    {

        #region Felder

        /// <summary>
        /// Holds the login table, the permission flags read by CheckButtons and the export file
        /// name; every data operation of the page goes through it.
        /// </summary>
        ModelLohnEinstellungenZugriffsrechteBenutzer _model;

        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public PageLohnEinstellungenZugriffsrechteBenutzer()
        {
            this._model = new ModelLohnEinstellungenZugriffsrechteBenutzer();

            this.InitializeComponent();

            // Parent gives the model a reference back to this page, and DataContext makes the
            // model the source of the XAML bindings.
            this._model.Parent = this;
            this.DataContext = this._model;

            // The grid reads the model's table directly, and activating a row opens the same user
            // info dialog as the UserInfo button.
            this.GridZugriffLogin.ItemsSource = this._model.TableZugriffLogin;
            this.GridZugriffLogin.RowActivated += GridZugriffLogin_RowActivated;

            // Toolbar setup waits for Loaded, where ParentPage and its toolbar are used.
            this.Loaded += PageLohnEinstellungenZugriffsrechteBenutzer_Loaded;
        }

        #endregion

        #region Eventhandler

        /// <summary>
        /// Form wird geladen
        /// </summary>
        void PageLohnEinstellungenZugriffsrechteBenutzer_Loaded(object sender, RoutedEventArgs e)
        {
            // Records a usage event under a fixed feature key each time the page loads.
            MyTracking.TrackFeature("Lohn.Einstellungen.ZugriffsrechteBenutzer");

            // The toolbar is reset first, and then only the seven buttons this page uses are made
            // visible.
            this.ParentPage.ToolbarItems.Reset();
            this.ParentPage.ToolbarItems.BtnSms.Visibility = Visibility.Visible;
            this.ParentPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Visible;
            this.ParentPage.ToolbarItems.BtnRemoveUser.Visibility = Visibility.Visible;
            this.ParentPage.ToolbarItems.BtnEditUser.Visibility = Visibility.Visible;
            this.ParentPage.ToolbarItems.BtnUserInfo.Visibility = Visibility.Visible;
            this.ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            this.ParentPage.ToolbarItems.BtnBarcode.Visibility = Visibility.Visible;

            // Each subscription is undone in OnPageExit; Loaded can fire again when the page
            // re-enters the visual tree, and a second Loaded without OnPageExit in between would
            // attach every handler twice and run each action twice per click.
            this.ParentPage.ToolbarItems.BtnSms.Click += BtnSms_Click;
            this.ParentPage.ToolbarItems.BtnRefresh.Click += BtnRefresh_Click;
            this.ParentPage.ToolbarItems.BtnRemoveUser.Click += BtnRemoveUser_Click;
            this.ParentPage.ToolbarItems.BtnEditUser.Click += BtnEditUser_Click;
            this.ParentPage.ToolbarItems.BtnUserInfo.Click += BtnUserInfo_Click;
            this.ParentPage.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
            this.ParentPage.ToolbarItems.BtnBarcode.Click += BtnBarcode_Click;
        }

        /// <summary>
        /// Grid: Selection Changed
        /// </summary>
        private void GridZugriffLogin_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // Enabled states are recomputed on every selection change, including when the
            // selection is cleared.
            this.CheckButtons();
        }

        /// <summary>
        /// Grid: Activated
        /// </summary>
        private void GridZugriffLogin_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
        {
            // Both casts use as, so a row that is not a RadRowItem, or an item that is not a
            // login, yields null and the activation is ignored.
            DataExtrasZugriffLogin login = (e.Row as RadRowItem)?.Item as DataExtrasZugriffLogin;

            if (login != null)
            {
                DlgZugriffsrechteUserInfo dlg = new DlgZugriffsrechteUserInfo(login);
                dlg.ShowDialog();
                
                // The list is reloaded only when the dialog reports a change.
                if (dlg.IsRefresh)
                {
                    this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
                }
            }
        }

        #endregion

        #region Functions

        /// <summary>
        /// Vor dem Refresh - wird im Main-Thread ausgeführt
        /// </summary>
        /// <param name="action">Auszuführende Aktion</param>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Forwards the start of the parent's refresh cycle to the model.
            this._model.BeginRefresh(action);
        }

        /// <summary>
        /// Nach dem Refresh - wird im Main-Thread ausgeführt
        /// </summary>
        /// <param name="action">Ausgeführte Aktion</param>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            // Forwards the end of the refresh cycle so the model can apply the loaded data.
            this._model.EndRefresh(action);
        }

        void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            // RefreshChildPage reloads this page through the parent's background worker.
            this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void BtnSms_Click(object sender, RoutedEventArgs e)
        {
            DataExtrasZugriffLogin login = this.GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin;

            // With nothing selected, nothing happens.
            if (login != null)
            {
                // Sms-Telefon nicht gepflegt : Login nicht angelegt
                if (string.IsNullOrWhiteSpace(login.SmsFunktelefon) || string.IsNullOrWhiteSpace(login.LoginName))
                {
                    DlgLoginSmsVerschicken dlg = new DlgLoginSmsVerschicken(this._model, login);
                    dlg.ShowDialog();

                    if (dlg.IsOk && !string.IsNullOrWhiteSpace(dlg.SmsFunktelefon))
                    {
                        // After the dialog, a positive ZugriffLoginLfdNr resets the password of
                        // that login. Zero or a negative value registers a new user instead.
                        if (login.ZugriffLoginLfdNr > 0)
                        {
                            this._model.ResetPassword(login);
                        }
                        else
                        {
                            this._model.RegisterUser(login);
                        }
                    }
                }
                // Login angelegt: Passwort zurücksetzen
                else
                {
                    this._model.ResetPassword(login);
                }
            }
        }

        private void BtnEditUser_Click(object sender, RoutedEventArgs e)
        {
            // The selected item is passed as it is and can be null. The page reloads after the
            // dialog however it was closed.
            DlgLoginBearbeitenMandant dlg = new DlgLoginBearbeitenMandant(this._model, this.GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin);
            dlg.ShowDialog();

            if (!string.IsNullOrWhiteSpace(dlg.Fehlermeldung))
            {
                // The alert is not awaited, so the refresh below starts while the message may
                // still be on screen.
                MyRadWindow.AlertAsync(dlg.Fehlermeldung, topMost: true);
            }

            this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void BtnUserInfo_Click(object sender, RoutedEventArgs e)
        {
            DataExtrasZugriffLogin login = this.GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin;

            if (login != null)
            {
                // Same flow as row activation: show the info dialog, and reload only if it reports
                // a change.
                DlgZugriffsrechteUserInfo dlg = new DlgZugriffsrechteUserInfo(login);
                dlg.ShowDialog();

                if (dlg.IsRefresh)
                {
                    this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
                }
            }
        }

        private void BtnBarcode_Click(object sender, RoutedEventArgs e)
        {
            // The selected login, possibly null, goes to the model, which handles the barcode
            // action.
            this._model.OnBarcode(this.GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin);
        }

        private void BtnRemoveUser_Click(object sender, RoutedEventArgs e)
        {
            // Removal is left entirely to the model; the page does not refresh here.
            this._model.RemoveUser(this.GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin);
        }

        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            // Only the target path is chosen here. The export runs as the Export action of the
            // parent's refresh cycle, which is why the path is stored on the model first.
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            dlg.FileName = MyGlobal.GetTranslation("GlobalHeader-Zugriffsrechte") + ".xlsx";
            dlg.FilterIndex = 0;
            dlg.CreatePrompt = false;
            // With OverwritePrompt off, choosing an existing file gives no warning.
            dlg.OverwritePrompt = false;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "xlsx";
            // Personal is the user's Documents folder.
            dlg.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            if (dlg.ShowDialog() == true)
            {
                this._model.Dateiname = dlg.FileName;
                this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
            }
        }

        /// <summary>
        /// Example: a selected login with write access, ZugriffLoginLfdNr 0 and
        /// InternetMandantMitarbeiterLfdNr 5, for an admin without barcode right, enables Sms,
        /// UserInfo and RemoveUser, and disables EditUser and Barcode. With no selection, only
        /// Refresh stays enabled.
        /// </summary>
        public void CheckButtons()
        {
            // The null-conditional lets a missing grid give a null login, which disables every
            // button that depends on the selection.
            DataExtrasZugriffLogin login = this.GridZugriffLogin?.SelectedItem as DataExtrasZugriffLogin;


            this.ParentPage.ToolbarItems.BtnRefresh.IsEnabled = true;
            this.ParentPage.ToolbarItems.BtnSms.IsEnabled = false;

            // Refresh-Enable
            this.ParentPage.ToolbarItems.BtnRefresh.IsEnabled = true;

            // Sms-Enable
            this.ParentPage.ToolbarItems.BtnSms.IsEnabled = login != null && login.IsAccessWrite ? true : false;

            // UserInfo Enable
            this.ParentPage.ToolbarItems.BtnUserInfo.IsEnabled = login != null;

            // RemoveUser-Enable
            this.ParentPage.ToolbarItems.BtnRemoveUser.IsEnabled = login != null && this._model.IsZugriffsrechtAdmin && ((login.ZugriffLoginLfdNr > 0) || (login.InternetMandantMitarbeiterLfdNr > 0));

            // EditUser-Enable
            this.ParentPage.ToolbarItems.BtnEditUser.IsEnabled = login != null && login.IsAccessWrite && login.ZugriffLoginLfdNr > 0;

            // Barcode-Enable
            this.ParentPage.ToolbarItems.BtnBarcode.IsEnabled = login != null && login.InternetMandantMitarbeiterLfdNr > 0 && this._model.IsZugriffsrechtBarcode;


            // Rollen-Enable
            foreach (object child in StackRollen.Children)
            {
                // Only CheckBox children of StackRollen are changed. A role can be edited only for
                // an existing login (ZugriffLoginLfdNr above 0) with write access to roles.
                if (child is CheckBox checkBox)
                {
                    checkBox.IsEnabled = login != null && (login.IsAccessRolesWrite && login.ZugriffLoginLfdNr > 0);
                }
            }
        }

        /// <summary>
        /// Undoes Loaded: removes the same seven handlers, hides the buttons, and then lets the
        /// model clean up.
        /// </summary>
        public override void OnPageExit()
        {
            this.ParentPage.ToolbarItems.BtnSms.Click -= BtnSms_Click;
            this.ParentPage.ToolbarItems.BtnRefresh.Click -= BtnRefresh_Click;
            this.ParentPage.ToolbarItems.BtnEditUser.Click -= BtnEditUser_Click;
            this.ParentPage.ToolbarItems.BtnRemoveUser.Click -= BtnRemoveUser_Click;
            this.ParentPage.ToolbarItems.BtnUserInfo.Click -= BtnUserInfo_Click;
            this.ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            this.ParentPage.ToolbarItems.BtnBarcode.Click -= BtnBarcode_Click;

            this.ParentPage.ToolbarItems.BtnSms.Visibility = Visibility.Hidden;
            this.ParentPage.ToolbarItems.BtnRefresh.Visibility = Visibility.Hidden;
            this.ParentPage.ToolbarItems.BtnRemoveUser.Visibility = Visibility.Hidden;
            this.ParentPage.ToolbarItems.BtnEditUser.Visibility = Visibility.Hidden;
            this.ParentPage.ToolbarItems.BtnUserInfo.Visibility = Visibility.Hidden;
            this.ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Hidden;
            this.ParentPage.ToolbarItems.BtnBarcode.Visibility = Visibility.Hidden;

            this._model.OnPageExit();
        }
        #endregion

    }

}
