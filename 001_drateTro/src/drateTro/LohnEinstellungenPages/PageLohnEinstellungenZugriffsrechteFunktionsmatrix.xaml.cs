/*
 * Drives the function matrix settings page: the model's matrix table feeds a grid, and three
 * toolbar buttons edit roles, edit the organigram and export to Excel. Loaded shows and hooks
 * those buttons, and OnPageExit unhooks and hides them, so the two must stay paired. Editing and
 * export are done by the model. Export takes a path from a save dialog and then runs as the Export
 * action of the parent's refresh cycle, whose Begin and End steps are forwarded to the model.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Zugriffsrechte;
using privoRo.Extras;
using drateTro.Global;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Controls;
using drateTro.TelerikExtensions;
using Microsoft.Win32;



namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenZugriffsrechteFunktionsmatrix.xaml
    /// </summary>
    public partial class PageLohnEinstellungenZugriffsrechteFunktionsmatrix : MyPageEinstellungen
    {
        #region Felder
        /// <summary>
        /// Owns the matrix rows, the editing actions and the export file name.
        /// </summary>
        ModelLohnEinstellungenZugriffsrechteFunktionsmatrix _model;
        #endregion

        #region Konstruktor
        /// <summary>
        /// Konstruktor
        /// </summary>
        public PageLohnEinstellungenZugriffsrechteFunktionsmatrix()
        {
            this._model = new ModelLohnEinstellungenZugriffsrechteFunktionsmatrix();
            this.InitializeComponent();

            this._model.Parent = this;
            this.DataContext = this._model;

            this.GridFunktionen.ItemsSource = this._model.TableFunktionsmatrixZeile;

            // Toolbar wiring waits until Loaded, where ParentPage is available.
            this.Loaded += PageLohnEinstellungenZugriffsrechteFunktionsmatrix_Loaded;
        }

        private void PageLohnEinstellungenZugriffsrechteFunktionsmatrix_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.ZugriffsrechteFunktionsmatrix");

            // Unlike the user page, no toolbar reset happens here; only these three buttons are
            // made visible.
            this.ParentPage.ToolbarItems.BtnEditRollen.Visibility = Visibility.Visible;
            this.ParentPage.ToolbarItems.BtnOrganigram.Visibility = Visibility.Visible;
            this.ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;

            // Each of these subscriptions is removed again in OnPageExit.
            this.ParentPage.ToolbarItems.BtnEditRollen.Click += BtnEditRollen_Click;
            this.ParentPage.ToolbarItems.BtnOrganigram.Click += BtnOrganigram_Click;
            this.ParentPage.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
        }
        #endregion

        #region Functions

        /// <summary>
        /// Vor dem Refresh - wird im Main-Thread ausgeführt
        /// </summary>
        /// <param name="action">Auszuführende Aktion</param>
        public override void BeginRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.BeginRefresh(action);
        }

        /// <summary>
        /// Nach dem Refresh - wird im Main-Thread ausgeführt
        /// </summary>
        /// <param name="action">Ausgeführte Aktion</param>
        public override void EndRefresh(MyPageBackgroundWorker.eAction action)
        {
            this._model.EndRefresh(action);
        }

        private void GridFunktionen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
        }

        private void BtnOrganigram_Click(object sender, RoutedEventArgs e)
        {
            // Organigram editing is handled entirely by the model.
            this._model.EditOrganigramm();
        }

        private void BtnEditRollen_Click(object sender, RoutedEventArgs e)
        {
            // The roles button calls the model's team editing.
            this._model.EditTeams();
        }

        void OnAusgeschiedenClick(object sender, RoutedEventArgs e)
        {
            // Reloads the page through the parent's refresh cycle.
            this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.RefreshChildPage);
        }

        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            // Same export flow as the user page. The path is stored on the model, and the Export
            // action then writes the file in the refresh cycle.
            SaveFileDialog dlg = new SaveFileDialog();

            dlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            dlg.FileName = MyGlobal.GetTranslation("GlobalHeader-Funktionsmatrix2") + ".xlsx";
            dlg.FilterIndex = 0;
            dlg.CreatePrompt = false;
            dlg.OverwritePrompt = false;
            dlg.CheckPathExists = true;
            dlg.DefaultExt = "xlsx";
            dlg.InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);

            if (dlg.ShowDialog() == true)
            {
                this._model.Dateiname = dlg.FileName;
                this.ParentPage.RefreshData(MyPageBackgroundWorker.eAction.Export);
            }
        }

        /// <summary>
        /// Here the model's cleanup runs before the toolbar handlers are removed and the buttons
        /// hidden.
        /// </summary>
        public override void OnPageExit()
        {
            this._model.OnPageExit();

            this.ParentPage.ToolbarItems.BtnEditRollen.Click -= BtnEditRollen_Click;
            this.ParentPage.ToolbarItems.BtnOrganigram.Click -= BtnOrganigram_Click;
            this.ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;

            this.ParentPage.ToolbarItems.BtnEditRollen.Visibility = Visibility.Hidden;
            this.ParentPage.ToolbarItems.BtnOrganigram.Visibility = Visibility.Hidden;
            this.ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Hidden;
        }
        #endregion
    }

}
