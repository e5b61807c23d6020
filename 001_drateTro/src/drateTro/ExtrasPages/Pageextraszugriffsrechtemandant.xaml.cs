/*
 * Hosts the client's login-access grid: it binds the grid to the model's login table, shows and
 * wires the shared toolbar buttons when loaded, and turns each button click into a model call or
 * dialog followed by a reload through RefreshData. The grid selection drives CheckButtons, which
 * enables each button from the selected row's login and employee numbers and the model's admin
 * flag. OnPageExit removes the click handlers and hides the buttons again.
 */
using System;
using System.Windows;
using drateTro.ExtrasModel;
using Microsoft.Win32;
using privoRo.Extras;
using drateTro.Global;
using drateTro.TelerikExtensions;
using drateTro.GlobalPages;
using Telerik.Windows.Controls;
using drateTro.Session;
using privoRo.Global;
using drateTro.WebApi;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using System.Windows.Controls;

namespace drateTro.ExtrasPages
{
    /// <summary>
    /// Interaktionslogik für PageExtrasZugriffsrechteMandant.xaml.
    /// </summary>
    public partial class PageExtrasZugriffsrechteMandant : MyExtrasPage, IMyPage
    {
        private ModelExtrasZugriffsrechteMandant _model;

        public PageExtrasZugriffsrechteMandant()
        {
            // The model gets this page as Parent and is also stored in the base page's model field
            // before InitializeComponent, so both the bindings and the base page use the same
            // instance.
            _model = new ModelExtrasZugriffsrechteMandant {Parent = this};
            _extrasModel = _model;
            InitializeComponent();
            DataContext = _model;
            // The grid shows the model's collection directly, so RefreshData refills it in place
            // instead of replacing the source.
            GridZugriffLogin.ItemsSource = _model.TableZugriffLogin;
            Loaded += PageExtrasZugriffsrechteMandant_Loaded;
        }

        /// <summary>
        /// Toolbar buttons are shown and wired only once the page is loaded; the first data load
        /// happens at the end of this handler.
        /// </summary>
        void PageExtrasZugriffsrechteMandant_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Extras.ZugriffsrechteMandant");
            ToolbarItems.BtnSms.Visibility = Visibility.Visible;
            ToolbarItems.BtnRemoveUser.Visibility = Visibility.Visible;
            ToolbarItems.BtnRefresh.Visibility = Visibility.Visible;
            ToolbarItems.BtnEditUser.Visibility = Visibility.Visible;
            ToolbarItems.BtnUserInfo.Visibility = Visibility.Visible;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnBarcode.Visibility = Visibility.Visible;
            ToolbarItems.BtnSms.Click += BtnSms_Click;
            ToolbarItems.BtnRemoveUser.Click += BtnRemoveUser_Click;
            ToolbarItems.BtnRefresh.Click += BtnRefresh_Click;
            ToolbarItems.BtnEditUser.Click += BtnEditUser_Click;
            ToolbarItems.BtnUserInfo.Click += BtnUserInfo_Click;
            ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
            ToolbarItems.BtnBarcode.Click += BtnBarcode_Click;
            // IsLoaded is already true here, so this call passes the guard in OnRefreshPage and
            // fills the grid.
            OnRefreshPage();
        }

        void BtnRemoveUser_Click(object sender, RoutedEventArgs e)
        {
            if (!(GridZugriffLogin.SelectedItem is DataExtrasZugriffLogin item))
                return;
            // Asks for confirmation before RemoveUser; cancelling leaves the model and grid
            // untouched.
            if (!MyRadWindow.Confirm("GlobalHeader-BenutzerzuordnungLoeschen", false))
                return;
            //RadGridView aktualisieren und overview und validate aktualisieren
            _model.RemoveUser(item);
            RefreshData(eAction.RefreshMain);
        }

        void BtnSms_Click(object sender, RoutedEventArgs e)
        {
            if (!(GridZugriffLogin.SelectedItem is DataExtrasZugriffLogin item))
                return;

            var dlg = new DlgMobilnummerErfassen(_model.TableRollenstammdaten);
            dlg.ShowDialog();
            // Registration needs both a confirmed dialog and a non-blank mobile number; otherwise
            // nothing is sent.
            if (!dlg.IsOk || string.IsNullOrWhiteSpace(dlg.SmsFunktelefon))
                return;

            _model.Register(item, dlg.SmsFunktelefon, dlg.Rolle);
            RefreshData(eAction.RefreshMain);
        }

        void BtnEditUser_Click(object sender, RoutedEventArgs e)
        {
            // The selection may be null here; the dialog receives it as is, and the grid is
            // reloaded whether or not the dialog reported an error.
            var dlg = new DlgLoginBearbeitenMandant(_model, GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin);
            dlg.ShowDialog();
            if (!string.IsNullOrWhiteSpace(dlg.Fehlermeldung))
                MyRadWindow.AlertAsync(dlg.Fehlermeldung, true);
            //Grid aktualisieren
            RefreshData(eAction.RefreshMain);
        }

        void BtnUserInfo_Click(object sender, RoutedEventArgs e)
        { 
            if (!(GridZugriffLogin.SelectedItem is DataExtrasZugriffLogin item))
                return;

            var dlg = new DlgExtrasUserInfo(item, MySession.AktMandant.MandantLfdNr);
            dlg.ShowDialog();
            // Reloads only when the info dialog reports changes, avoiding a server round trip on a
            // plain view.
            if (dlg.IsRefresh)
            {//RadGridView aktualisieren und overview und validate aktualisieren
                RefreshData(eAction.RefreshMain);
            }
        }
        
        void BtnBarcode_Click(object sender, RoutedEventArgs e)
        {
            // The model receives a possibly null selection; the Barcode button is only enabled for
            // rows with an employee number of 1 or more.
            _model.OnBarcode(GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin);
        }

        void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            var saveFileDialog1 = new SaveFileDialog();
            saveFileDialog1.Filter = @"Excel-Worksheet (*.xlsx)|*.xlsx";
            saveFileDialog1.FileName = @"Mitarbeiterliste Login Funktelefon.xlsx";
            saveFileDialog1.FilterIndex = 0;
            saveFileDialog1.CreatePrompt = false;
            // With OverwritePrompt off, picking an existing file gives no overwrite warning before
            // ExportExcel writes to that path.
            saveFileDialog1.OverwritePrompt = false;
            saveFileDialog1.CheckPathExists = true;
            saveFileDialog1.DefaultExt = "xlsx";
            // Starts the dialog in the user's Documents folder.
            saveFileDialog1.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (saveFileDialog1.ShowDialog() != true)
                return;
            _model.ExportExcel(saveFileDialog1.FileName);
        }
        
        /// <summary>
        /// Every selection change recomputes which toolbar buttons and role checkboxes are usable.
        /// </summary>
        void GridZugriffLogin_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            CheckButtons();
        }

        #region IPageMain
        
        public void OnRefreshPage()
        {
            // Skips refreshes requested before the page is loaded; the Loaded handler then
            // triggers the first one.
            if (!IsLoaded)
                return;
            RefreshData(eAction.RefreshMain);
        }
        
        private void BtnRefresh_Click(object sender, RoutedEventArgs e)
        {
            RefreshData(eAction.RefreshMain);
        }

        /// <summary>
        /// Wird aufgerufen wenn die Seite geschlossen wird.
        /// </summary>
        public void OnPageExit()
        {
            // Unsubscribing stops the toolbar buttons from still calling into this page after it
            // has been left.
            ToolbarItems.BtnSms.Click -= BtnSms_Click;
            ToolbarItems.BtnRemoveUser.Click -= BtnRemoveUser_Click;
            ToolbarItems.BtnRefresh.Click -= BtnRefresh_Click;
            ToolbarItems.BtnEditUser.Click -= BtnEditUser_Click;
            ToolbarItems.BtnUserInfo.Click -= BtnUserInfo_Click;
            ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            ToolbarItems.BtnBarcode.Click -= BtnBarcode_Click;
            ToolbarItems.BtnSms.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnRemoveUser.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnNewUser.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnRefresh.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnEditUser.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnUserInfo.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnBarcode.Visibility = Visibility.Collapsed;
        }
        
        /// <summary>
        /// Prüft, ob die Buttons im Menü benutzbar sind oder nicht.
        /// </summary>
        public override void CheckButtons()
        {
            // A null selection disables every button except Refresh, and every role checkbox.
            var account = GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin;
            ToolbarItems.BtnRefresh.IsEnabled = true;
            // SMS registration is for an employee record with no login yet: for example a row with
            // login number 0 and employee number 5, seen by an admin, enables SMS, Remove and
            // Barcode but disables Edit and the checkboxes.
            ToolbarItems.BtnSms.IsEnabled = account != null && _model.IsZugriffsrechteAdmin && account.ZugriffLoginLfdNr == 0 && account.InternetMandantMitarbeiterLfdNr > 0;
            // Removal needs an admin and either a login number or an employee number above zero.
            ToolbarItems.BtnRemoveUser.IsEnabled = account != null && _model.IsZugriffsrechteAdmin && (account.ZugriffLoginLfdNr > 0 || account.InternetMandantMitarbeiterLfdNr > 0);
            ToolbarItems.BtnUserInfo.IsEnabled = account != null;
            // Editing needs an existing login that is not flagged as an employee login.
            ToolbarItems.BtnEditUser.IsEnabled = account != null && _model.IsZugriffsrechteAdmin && account.ZugriffLoginLfdNr > 0 && !account.IsMitarbeiter;
            ToolbarItems.BtnBarcode.IsEnabled = account != null && account.InternetMandantMitarbeiterLfdNr >= 1 && _model.IsZugriffsrechteAdmin;
            // Only CheckBox children of the role panel are touched; other elements keep their
            // state.
            foreach (var item in StackRollen.Children)
            {
                if (item is CheckBox check)
                    check.IsEnabled = account != null && (account.IsAccessRolesWrite && account.ZugriffLoginLfdNr > 0);
            }
            // Runs the base page's own button checks after the page-specific ones.
            base.CheckButtons();
        }

        public string TitleBezeichnungKey { get; set; }

        public string PageTitle { get; set; }
        #endregion
    }
}
