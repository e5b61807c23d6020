/*
 * Code-behind for a page that lists the logins of the current Mandant in a grid and lets the user
 * add, edit, merge, remove and register them. The constructor creates one
 * ModelExtrasZugriffsrechteKanzlei and uses it as the DataContext, the grid source and the base
 * class's _extrasModel. The Loaded handler shows and wires the shared toolbar buttons, and
 * OnPageExit unwires and collapses them, so the two must list the same buttons. Most handlers open
 * a modal dialog or call a model method, then reload through RefreshData(eAction.RefreshMain).
 * CheckButtons recomputes which buttons are enabled from the selected row and AktMandant.
 */
using drateTro.ExtrasModel;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Extras;
using Microsoft.Win32;
using System;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.ExtrasPages
{
    /// <summary>
    /// Interaktionslogik für PageExtrasZugriffsrechteKanzlei.xaml
    /// </summary>
    public partial class PageExtrasZugriffsrechteKanzlei
        : MyExtrasPage, IMyPage
    {
        public string TitleBezeichnungKey { get; set; }

        /// <summary>
        /// The page's only model instance, created once per page object and never replaced.
        /// </summary>
        private ModelExtrasZugriffsrechteKanzlei _model;
        public string PageTitle { get; set; }

        public PageExtrasZugriffsrechteKanzlei()
        {
            _model = new ModelExtrasZugriffsrechteKanzlei();
            _model.Parent = this;
            // The base class field points at the same instance, so the base page and this page
            // work on the same model.
            _extrasModel = _model;

            // InitializeComponent must run before the next lines, because it creates
            // GridZugriffLogin and the bound controls.
            InitializeComponent();
            DataContext = _model;
            // Grid
            GridZugriffLogin.ItemsSource = _model.TableZugriffLogin;

            // Toolbar wiring waits for Loaded. WPF can raise Loaded more than once, so OnPageExit
            // must remove the handlers to keep a reload from attaching a second copy.
            Loaded += PageExtrasZugriffsrechteKanzlei_Loaded;
        }

        private void PageExtrasZugriffsrechteKanzlei_Loaded(object sender, System.Windows.RoutedEventArgs e)
        {
            // Records each time the page is loaded, under a fixed feature name.
            MyTracking.TrackFeature("Extras.ZugriffsrechteKanzlei");

            // Toolbar
            ToolbarItems.BtnAddUser.Visibility
                = ToolbarItems.BtnBarcode.Visibility
                = ToolbarItems.BtnEditRollen.Visibility
                = ToolbarItems.BtnEditUser.Visibility
                = ToolbarItems.BtnEinstellungenAuswertungen.Visibility
                = ToolbarItems.BtnImportExcel.Visibility
                = ToolbarItems.BtnInitRollen.Visibility
                = ToolbarItems.BtnNewUser.Visibility
                = ToolbarItems.BtnRefresh.Visibility
                = ToolbarItems.BtnRemoveUser.Visibility
                = ToolbarItems.BtnSms.Visibility
                = ToolbarItems.BtnUnionUser.Visibility
                = ToolbarItems.BtnUserInfo.Visibility = System.Windows.Visibility.Visible;
            //
            ToolbarItems.BtnAddUser.Click += BtnAddUser_Click;
            // Every Click handler wired here has a matching removal in OnPageExit.
            // BtnEinstellungenAuswertungen is made visible but gets no handler on this page.
            ToolbarItems.BtnBarcode.Click += BtnBarcode_Click;
            ToolbarItems.BtnEditRollen.Click += BtnEditRollen_Click;
            ToolbarItems.BtnEditUser.Click += BtnEditUser_Click;
            ToolbarItems.BtnImportExcel.Click += BtnImportExcel_Click;
            ToolbarItems.BtnInitRollen.Click += BtnInitRollen_Click;
            ToolbarItems.BtnNewUser.Click += BtnNewUser_Click;
            ToolbarItems.BtnRefresh.Click += BtnRefresh_Click;
            ToolbarItems.BtnRemoveUser.Click += BtnRemoveUser_Click;
            ToolbarItems.BtnSms.Click += BtnSms_Click;
            ToolbarItems.BtnUnionUser.Click += BtnUnionUser_Click;
            ToolbarItems.BtnUserInfo.Click += BtnUserInfo_Click;

            // aktuell laden
            OnRefreshPage();
        }
        private void BtnEditRollen_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Bearbeiten
            new DlgExtrasGruppenBearbeiten(_model.AktMandant).ShowDialog();
            // Reloads after the modal dialog closes, whatever the user did in it.
            RefreshData(eAction.RefreshMain);
        }
        /// <summary>
        /// Betriebseinheit auswählen
        /// </summary>
        private void OnBetriebClick(object sender, System.Windows.RoutedEventArgs e)
        {
            // The dialog offers the short-form Mandant table.
            var win = new DlgMandantAuswaehlen(_model.TableMandantenKurzform);
            win.ShowDialog();
            // Copies the choice into the existing AktMandant object instead of replacing the
            // reference, so code holding that object sees the new values.
            _model.AktMandant.CopyFrom(win.Auswahl);
            RefreshData(eAction.RefreshMain);
        }
        private void BtnAddUser_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Vorhandene Benutzer (auf Gridzeilen) auswählen
            var win = new DlgLoginAuswaehlen(_model.TableLoginKurzform);
            win.ShowDialog();
            // The dialog's selection goes to the model whether or not the user confirmed it.
            _model.AddUser(win.Auswahl);
            RefreshData(eAction.RefreshMain);
        }

        private void BtnRemoveUser_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Nur der ausgewählte
            var row = GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin;
            // With no selected row, or a row of another type, the handler does nothing and asks no
            // question.
            if (row == null) return;
            // The argument is a text resource key. Declining the question leaves the data and the
            // grid unchanged.
            if (!MyRadWindow.Confirm("GlobalHeader-BenutzerzuordnungLoeschen")) return;
            //
            _model.RemoveUser(row);
            RefreshData(eAction.RefreshMain);
        }

        private void BtnNewUser_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Daten f. neuen Benutzer
            var win = new DlgLoginBearbeiten(_model);
            win.ShowDialog();
            // AlertAsync is not awaited, so the refresh on the next line runs while the message is
            // still shown.
            if (!string.IsNullOrWhiteSpace(win.Fehlermeldung)) MyRadWindow.AlertAsync(win.Fehlermeldung, true);
            RefreshData(eAction.RefreshMain);
        }

        private void BtnEditUser_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Daten bearbeiten
            var win = new DlgLoginBearbeiten(_model, GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin);
            win.ShowDialog();
            if (!string.IsNullOrWhiteSpace(win.Fehlermeldung)) MyRadWindow.AlertAsync(win.Fehlermeldung, true);
            RefreshData(eAction.RefreshMain);
        }
        private void BtnUnionUser_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Daten bearbeiten
            var win = new DlgExtrasMehrerePersonalnummern(_model, GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin);
            win.ShowDialog();
            if (!string.IsNullOrWhiteSpace(win.Fehlermeldung)) MyRadWindow.AlertAsync(win.Fehlermeldung, true);
            RefreshData(eAction.RefreshMain);
        }

        private void BtnInitRollen_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Sets up the default access rights for the current Mandant, then reloads.
            var win = new DlgExtrasInitDefaultZugriffsrechte(_model.AktMandant);
            win.ShowDialog();
            RefreshData(eAction.RefreshMain);
        }

        private void BtnSms_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var row = GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin;
            if (row == null) return;
            // The dialog offers the role master data. Its chosen Rolle is passed to Register along
            // with the number.
            var win = new DlgMobilnummerErfassen(_model.TableRollenstammdaten);
            win.ShowDialog();
            // A cancelled dialog or a blank number ends the handler without registering or
            // refreshing.
            if (!win.IsOk || string.IsNullOrWhiteSpace(win.SmsFunktelefon)) return;
            _model.Register(row, win.SmsFunktelefon, win.Rolle);
            RefreshData(eAction.RefreshMain);
        }

        private void BtnUserInfo_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var row = GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin;
            if (row == null) return;
            // The dialog gets the row and the Mandant number, and sets IsRefresh when the grid
            // needs reloading.
            var win = new DlgExtrasUserInfo(row, _model.AktMandant.MandantLfdNr);
            win.ShowDialog();
            if (win.IsRefresh)
                RefreshData(eAction.RefreshMain);
        }

        private void BtnBarcode_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            var row = GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin;
            // Passes the row even when it is null, and does not refresh. The button is enabled
            // only when InternetMandantMitarbeiterLfdNr >= 1.
            _model.OnBarcode(row);
        }

        private void BtnImportExcel_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            // Single .xlsx file that must exist, starting in the user's Documents folder.
            var odialog = new OpenFileDialog()
            {
                CheckFileExists = true,
                CheckPathExists = true,
                Multiselect = false,
                DefaultExt = "xlsx",
                Filter = @"Handynummern (*.xlsx)|*.xlsx",
                Title = @"Bitte die Datei mit den Handynummern auswählen",
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
            };

            var bResult = odialog.ShowDialog();
            // ShowDialog returns bool?, so comparing with true treats both Cancel (false) and null
            // as "no import".
            if (bResult == true)
            {
                _model.ImportExcel(odialog.FileName);
                RefreshData(eAction.RefreshMain);
            }
        }

        private void OnRemoveDongle(object sender, Telerik.Windows.RadRoutedEventArgs e)
        {
            // Selects the row under the context-menu click first, so the action hits that row and
            // not an earlier selection. A click outside a row keeps the current selection.
            var row = GridZugriffLoginContextMenu.GetClickedElement<GridViewRow>();
            if (row != null)
                GridZugriffLogin.SelectedItem = row.DataContext;
            //
            var log = GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin;
            if (log == null) return;
            // No RefreshData follows, so the grid keeps its current contents.
            _model.RemoveDongle(log);
        }

        private void GridZugriffLogin_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Each change of selection recomputes the enabled state of the toolbar and the role
            // checkboxes.
            CheckButtons();
        }

        // ========================================================================
        // IMyPage
        // ========================================================================

        public void OnRefreshPage()
        {
            // Calls made before the page has loaded are ignored. The Loaded handler calls this
            // method itself once wiring is done.
            if (IsLoaded)
                RefreshData(eAction.RefreshMain);
        }
        private void BtnRefresh_Click(object sender, System.Windows.RoutedEventArgs e)
        {
            RefreshData(eAction.RefreshMain);
        }
        // ========================================================================
        // Toolbar
        // ========================================================================

        public void OnPageExit()
        {
            // Removes exactly the handlers added in the Loaded handler, so later clicks on the
            // toolbar no longer reach this page.
            ToolbarItems.BtnAddUser.Click -= BtnAddUser_Click;
            ToolbarItems.BtnBarcode.Click -= BtnBarcode_Click;
            ToolbarItems.BtnEditRollen.Click -= BtnEditRollen_Click;
            ToolbarItems.BtnEditUser.Click -= BtnEditUser_Click;
            ToolbarItems.BtnImportExcel.Click -= BtnImportExcel_Click;
            ToolbarItems.BtnInitRollen.Click -= BtnInitRollen_Click;
            ToolbarItems.BtnNewUser.Click -= BtnNewUser_Click;
            ToolbarItems.BtnRefresh.Click -= BtnRefresh_Click;
            ToolbarItems.BtnRemoveUser.Click -= BtnRemoveUser_Click;
            ToolbarItems.BtnSms.Click -= BtnSms_Click;
            ToolbarItems.BtnUnionUser.Click -= BtnUnionUser_Click;
            ToolbarItems.BtnUserInfo.Click -= BtnUserInfo_Click;
            // Toolbar
            ToolbarItems.BtnAddUser.Visibility
                = ToolbarItems.BtnBarcode.Visibility
                = ToolbarItems.BtnEditRollen.Visibility
                = ToolbarItems.BtnEditUser.Visibility
                = ToolbarItems.BtnEinstellungenAuswertungen.Visibility
                = ToolbarItems.BtnImportExcel.Visibility
                = ToolbarItems.BtnInitRollen.Visibility
                = ToolbarItems.BtnNewUser.Visibility
                = ToolbarItems.BtnRefresh.Visibility
                = ToolbarItems.BtnRemoveUser.Visibility
                = ToolbarItems.BtnSms.Visibility
                = ToolbarItems.BtnUnionUser.Visibility
                = ToolbarItems.BtnUserInfo.Visibility = System.Windows.Visibility.Collapsed;
        }

        // ========================================================================
        // Buttons
        // ========================================================================
        public override void CheckButtons()
        {
            // A null or non-DataExtrasZugriffLogin selection gives null here, and every
            // row-dependent button below is then disabled.
            var row = GridZugriffLogin.SelectedItem as DataExtrasZugriffLogin;
            // True only for a non-null row with IsMitarbeiter set. A true value disables
            // BtnEditUser below.
            var bEdit = row?.IsMitarbeiter == true;
            // The six Mandant-level buttons share one rule: AktMandant is set and MandantLfdNr >
            // 0. For example, a Mandant with number 0 disables all six.
            ToolbarItems.BtnInitRollen.IsEnabled = _model.AktMandant != null && _model.AktMandant.MandantLfdNr > 0;
            ToolbarItems.BtnEinstellungenAuswertungen.IsEnabled = _model.AktMandant != null && _model.AktMandant.MandantLfdNr > 0;
            ToolbarItems.BtnAddUser.IsEnabled = _model.AktMandant != null && _model.AktMandant.MandantLfdNr > 0;
            ToolbarItems.BtnNewUser.IsEnabled = _model.AktMandant != null && _model.AktMandant.MandantLfdNr > 0;
            ToolbarItems.BtnRefresh.IsEnabled = _model.AktMandant != null && _model.AktMandant.MandantLfdNr > 0;
            ToolbarItems.BtnImportExcel.IsEnabled = _model.AktMandant != null && _model.AktMandant.MandantLfdNr > 0;
            ToolbarItems.BtnUnionUser.IsEnabled = _model.AktMandant != null && row != null && _model.AktMandant.MandantLfdNr > 0 && row.ZugriffLoginLfdNr > 0;
            ToolbarItems.BtnUserInfo.IsEnabled = _model.AktMandant != null && row != null;
            ToolbarItems.BtnBarcode.IsEnabled = _model.AktMandant != null && row != null && row.InternetMandantMitarbeiterLfdNr >= 1;
            // Depends on the role master data holding at least one entry, not on the Mandant
            // number.
            ToolbarItems.BtnEditRollen.IsEnabled = _model.AktMandant != null && _model.TableRollenstammdaten.Count > 0;
            // Example row with ZugriffLoginLfdNr 0 and InternetMandantMitarbeiterLfdNr 5: SMS on,
            // remove on, edit and merge off, barcode on if AktMandant is set.
            ToolbarItems.BtnSms.IsEnabled = row != null && (row.ZugriffLoginLfdNr == 0 && row.InternetMandantMitarbeiterLfdNr > 0);
            ToolbarItems.BtnRemoveUser.IsEnabled = row != null && (row.ZugriffLoginLfdNr > 0 || row.InternetMandantMitarbeiterLfdNr > 0);
            ToolbarItems.BtnEditUser.IsEnabled = row != null && (row.ZugriffLoginLfdNr > 0 && !bEdit);
            // Only CheckBox children are touched. They become editable only for a row with
            // IsAccessRolesWrite and ZugriffLoginLfdNr > 0.
            foreach (var control in StackRollen.Children)
            {
                if (control is System.Windows.Controls.CheckBox check)
                    check.IsEnabled = row != null && (row.IsAccessRolesWrite && row.ZugriffLoginLfdNr > 0);
            }
            // The base implementation runs after the page's own rules.
            base.CheckButtons();
        }
    }
}
