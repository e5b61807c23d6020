/*
 * Code-behind for editing a Kontenueberleitung and its rows. The constructor creates the model,
 * gives it a reference back to this page, and binds the year combo box and the row grid. Loaded
 * shows and hooks the toolbar's Excel export and import buttons, sets their enabled state and
 * refreshes. Unloaded saves the selected row and undoes the toolbar changes. A row is written back
 * through Update whenever it loses selection. CheckButtons and CheckVisibility run again after
 * each action that can change the current mapping or the set of rows.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Fibu;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.FibuPages
{
    /// <summary>
    /// Interaction logic for PageFibuKontenueberleitung.xaml
    /// </summary>
    [GlobalPages.MyPageAttribute(MenuItem = "Menu-KontenueberleitungEditieren",
                                 ZugriffsrechtModul = privoRo.Global.MyGlobal.eModul.FibuAuswertungenAdmin)]
    public partial class PageFibuKontenueberleitung : Page, GlobalPages.IMyPage
    {
        private FibuModel.ModelKontenueberleitungVerwalten _model;

        public PageFibuKontenueberleitung()
        {
            _model = new FibuModel.ModelKontenueberleitungVerwalten();
            InitializeComponent();
            DataContext = _model;
            // The model keeps a reference back to this page.
            _model.Parent = this;

            CbWirtschaftsjahr.ItemsSource = _model.TableWirtschaftsjahre;
            GridKontenueberleitung.ItemsSource = _model.FibuKontenueberleitungZeile.Table;
            (GridKontenueberleitung.Columns[3] as Telerik.Windows.Controls.GridViewComboBoxColumn).ItemsSource = privoRo.Fibu.DataFibuKontenueberleitungZeile.TableKontenfunktion;
            (GridKontenueberleitung.Columns[6] as Telerik.Windows.Controls.GridViewComboBoxColumn).ItemsSource = privoRo.Fibu.DataFibuKontenueberleitungZeile.TableKontenfunktion;

            this.Loaded += PageFibuKontenueberleitung_Loaded;
            this.Unloaded += PageFibuKontenueberleitung_Unloaded;
        }

        private void PageFibuKontenueberleitung_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Fibu.Stammdaten.Kontenueberleitung");

            ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ToolbarItems.BtnImportExcel.Visibility = Visibility.Visible;

            ToolbarItems.BtnExportExcel.Click += OnExportExcel_Click;
            ToolbarItems.BtnImportExcel.Click += OnImportExcel_Click;

            CheckButtons();
            OnRefreshPage();
        }

        private void PageFibuKontenueberleitung_Unloaded(object sender, RoutedEventArgs e)
        {
            // Update otherwise runs only when a row loses selection, so the row still selected at
            // unload is saved here.
            _model.FibuKontenueberleitungZeile.Update(GridKontenueberleitung.SelectedItem);

            ToolbarItems.BtnExportExcel.Click -= OnExportExcel_Click;
            ToolbarItems.BtnImportExcel.Click -= OnImportExcel_Click;

            ToolbarItems.BtnExportExcel.Visibility = Visibility.Collapsed;
            ToolbarItems.BtnImportExcel.Visibility = Visibility.Collapsed;
        }

        public void OnRefreshPage()
        {
            // InitMandant is skipped while the page is not yet loaded, but the first year is still
            // selected if items exist.
            if (IsLoaded) { _model.InitMandant(); }
            if (CbWirtschaftsjahr.Items.Count > 0)
            {
                // Setting index 0 raises SelectionChanged, which calls InitKonten. If index 0 is
                // already selected, no event fires and the accounts are not reloaded by this line.
                CbWirtschaftsjahr.SelectedIndex = 0;
            }
        }

        private void OnKontenueberleitungClick(object sender, RoutedEventArgs e)
        {
            var dlg = new DlgKontenueberleitungEditieren(_model);
            dlg.ShowDialog();

            // The model is refreshed only when the dialog returns a mapping. The buttons and
            // columns are checked again in every case, since the dialog works directly on the
            // model.
            if (dlg.Auswahl != null)
            {
                _model.RefreshKontenueberleitung(dlg.Auswahl);
            }

            CheckButtons();
            CheckVisibility();
        }

        private void OnClickNurVerwendeteKonten(object sender, RoutedEventArgs e)
        { }

        private void CbWirtschaftsjahr_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Reloads the accounts for the chosen year, then updates the toolbar state and the
            // column headers for the current mapping.
            _model.InitKonten();
            CheckButtons();
            CheckVisibility();
        }

        private void GridKontenueberleitung_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // Rows losing selection are written back before newly selected rows are reloaded, so
            // pending edits are stored before the grid moves on.
            foreach (var item in e.RemovedItems)
            {
                _model.FibuKontenueberleitungZeile.Update(item);
            }

            foreach (var item in e.AddedItems)
            {
                _model.FibuKontenueberleitungZeile.RefreshRow(item);
            }
        }

        private void OnClickNewZeile(object sender, RoutedEventArgs e)
        {
            // Rows can be added only under a mapping whose number is at least 1; otherwise the
            // click does nothing.
            if (_model.AktKontenueberleitung.DatevFibuKontenueberleitungfdNr < 1)
            { return; }

            // Selecting the new row triggers the grid's SelectionChanged handler, which loads it
            // through RefreshRow.
            GridKontenueberleitung.SelectedItem = _model.FibuKontenueberleitungZeile.Add(_model.AktKontenueberleitung.DatevFibuKontenueberleitungfdNr);
            CheckButtons();
            CheckVisibility();
        }

        private void OnClickRemoveZeile(object sender, SelectionChangedEventArgs e)
        {
            // Each row is confirmed separately, and declining keeps that row. The buttons and
            // columns are rechecked regardless.
            foreach (var item in e.AddedItems)
            {
                var ok = MyRadWindow.Confirm("Kontenueberleitung-KontenueberleitungZeileLoeschen");
                if (ok)
                {
                    _model.FibuKontenueberleitungZeile.Remove(item);
                }
            }

            CheckButtons();
            CheckVisibility();
        }

        private void OnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog dialog = new SaveFileDialog();

            dialog.Filter = MyGlobal.GetTranslation("GlobalHeader-Auswertung") + " (*.xlsx)|*.xlsx";
            dialog.FilterIndex = 0;
            dialog.CreatePrompt = false;
            // As on the export page, the overwrite prompt is off, so an existing file is chosen
            // without confirmation.
            dialog.OverwritePrompt = false;
            dialog.CheckPathExists = true;
            dialog.DefaultExt = @"xlsx";
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            if (dialog.ShowDialog() == true)
            {
                try
                {
                    _model.ExportExcel(dialog.FileName);
                }
                catch (Exception exc)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), exc);
                }
            }

            // Runs whether the export succeeded, failed or was cancelled.
            CheckButtons();
        }

        private void OnImportExcel_Click(object sender, RoutedEventArgs e)
        {
            var dialog = new RadOpenFileDialog();
            dialog.Owner = System.Windows.Application.Current.MainWindow;
            dialog.Multiselect = false;
            dialog.Header = MyGlobal.GetTranslation("GlobalHeader-DateiAuswaehlen");
            dialog.Filter = MyGlobal.GetTranslation("GlobalHeader-Auswertung") + " (*.xlsx)|*.xlsx";
            dialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

            dialog.ShowDialog();

            // Import runs only on a confirmed file choice. Failures are shown with the
            // data-loading error message.
            if (dialog.DialogResult == true)
            {
                try
                {
                    _model.ImportExcel(dialog.FileName);
                }
                catch (Exception exc)
                {
                    DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), exc);
                }
            }

            CheckButtons();
        }

        private void CheckVisibility()
        {
            // The grid columns are adjusted only once the page is loaded.
            if (!IsLoaded) { return; }

            var columnNameKontensaldo01 = GridKontenueberleitung.Columns[7];
            var columnNameKontensaldo02 = GridKontenueberleitung.Columns[8];
            var columnNameKontensaldo03 = GridKontenueberleitung.Columns[9];

            var columnNameWert01 = GridKontenueberleitung.Columns[10];
            var columnNameWert02 = GridKontenueberleitung.Columns[11];
            var columnNameWert03 = GridKontenueberleitung.Columns[12];

            // A saldo or value column is shown only when the mapping defines a nonblank label for
            // it, and that label becomes its header. For example, a BezeichnungWert02 of "  "
            // hides column 11.
            columnNameKontensaldo01.IsVisible = !String.IsNullOrWhiteSpace(_model.AktKontenueberleitung.BezeichnungText01);
            columnNameKontensaldo02.IsVisible = !String.IsNullOrWhiteSpace(_model.AktKontenueberleitung.BezeichnungText02);
            columnNameKontensaldo03.IsVisible = !String.IsNullOrWhiteSpace(_model.AktKontenueberleitung.BezeichnungText03);

            columnNameWert01.IsVisible = !String.IsNullOrWhiteSpace(_model.AktKontenueberleitung.BezeichnungWert01);
            columnNameWert02.IsVisible = !String.IsNullOrWhiteSpace(_model.AktKontenueberleitung.BezeichnungWert02);
            columnNameWert03.IsVisible = !String.IsNullOrWhiteSpace(_model.AktKontenueberleitung.BezeichnungWert03);

            columnNameKontensaldo01.Header = _model.AktKontenueberleitung.BezeichnungText01;
            columnNameKontensaldo02.Header = _model.AktKontenueberleitung.BezeichnungText02;
            columnNameKontensaldo03.Header = _model.AktKontenueberleitung.BezeichnungText03;

            columnNameWert01.Header = _model.AktKontenueberleitung.BezeichnungWert01;
            columnNameWert02.Header = _model.AktKontenueberleitung.BezeichnungWert02;
            columnNameWert03.Header = _model.AktKontenueberleitung.BezeichnungWert03;

            // The option to show only used accounts is offered only for the DatevNachKontenrahmen
            // kind of mapping.
            var visible = _model.AktKontenueberleitung.ArtUeberleitung == privoRo.Fibu.DataFibuKontenueberleitung.eArtUeberleitung.DatevNachKontenrahmen;
            CbNurVerwendeteKonten.Visibility = (visible) ? Visibility.Visible : Visibility.Collapsed;
        }

        private void CheckButtons()
        {
            // Import needs a stored mapping (PrimaryKey above 0). Export needs at least one row in
            // the table.
            var hasKontenueberleitung = _model.AktKontenueberleitung.PrimaryKey > 0;
            var hasItems = _model.FibuKontenueberleitungZeile.Table.Count > 0;

            ToolbarItems.BtnExportExcel.IsEnabled = hasItems;
            ToolbarItems.BtnImportExcel.IsEnabled = hasKontenueberleitung;
        }

        /// <summary>
        /// Toolbar cleanup for this page happens in the Unloaded handler, so nothing is left to do
        /// here.
        /// </summary>
        public void OnPageExit()
        { }

        #region IMyPage
        public string TitleBezeichnungKey { get; set; }
        public string PageTitle { get; set; }
        public MyToolbarItems ToolbarItems { get; set; }
        #endregion

    }
}
