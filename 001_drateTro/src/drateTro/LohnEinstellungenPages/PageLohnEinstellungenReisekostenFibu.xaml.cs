/*
 * Code-behind for a settings page that hands nearly all work to one model. The constructor binds
 * the model as the DataContext and fills three combo boxes and two grids. A selection change in a
 * grid saves the row being left and then selects the new one. Refresh and page-exit calls are
 * passed on to the model. While the page is shown, it also owns the toolbar's Excel export and
 * import buttons: it wires them on Loaded and unwires and hides them in OnPageExit.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.LohnEinstellungenModel.Reisekosten;
using privoRo.Lohn;
using privoRo.Lohn.Reisekosten;
using Microsoft.Win32;
using System;
using System.Windows;
using System.Windows.Controls;
using static drateTro.GlobalPages.MyPageBackgroundWorker;

namespace drateTro.LohnEinstellungenPages
{
    /// <summary>
    /// Interaction logic for PageLohnEinstellungenReisekostenFibu.xaml
    /// </summary>
    public partial class PageLohnEinstellungenReisekostenFibu : MyPageEinstellungen
    {
        /// <summary>
        /// One model for the page's lifetime; it is both the DataContext and the owner of the two
        /// grid tables.
        /// </summary>
        private ModelLohnEinstellungenReisekostenFibu _model;

        public PageLohnEinstellungenReisekostenFibu()
        {
            // The model exists before InitializeComponent runs, and its Parent link is set only
            // after the named controls have been created.
            _model = new ModelLohnEinstellungenReisekostenFibu();
            this.InitializeComponent();
            _model.Parent = this;
            this.DataContext = _model;

            // The combo boxes read static tables on data classes, while the grids below read
            // tables held by this page's model.
            CbFibuanbindung.ItemsSource = DataLohnBridalorStammFibuLohn.TableFibuanbindung;
            CbDmsAnbindung.ItemsSource = DataLohnBridalorStammFibuLohn.TableDmsAnbindung;
            CbSonderfunktion.ItemsSource = DataReisekostenStammLandUstSteuerschluessel.TableUmsatzsteuerschluessel;
            GridKontierungen.ItemsSource = _model.TableVerbuchung;
            GridSteuerschluessel.ItemsSource = _model.TableSteuerschluessel;
            this.Loaded += PageLohnEinstellungenReisekostenFibu_Loaded;
        }

        /// <summary>
        /// Resets the parent's toolbar, then shows and subscribes only the export and import
        /// buttons; OnPageExit reverses both steps.
        /// </summary>
        private void PageLohnEinstellungenReisekostenFibu_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Einstellungen.Reisekosten.Fibu");
            ParentPage.ToolbarItems.Reset();
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Visible;
            ParentPage.ToolbarItems.BtnExportExcel.Click += BtnExportExcel_Click;
            ParentPage.ToolbarItems.BtnImportExcel.Click += BtnImportExcel_Click;
        }
        private void Fibuanbindung_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            _model.CheckButtons();
        }
        /// <summary>
        /// Removed rows are saved before added rows are selected, so edits to the row being left
        /// reach the model before the new row becomes current.
        /// </summary>
        private void GridKontierungen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (DataReisekostenStammVerbuchung verbuchung in e.RemovedItems)
            {
                _model.SaveVerbuchung(verbuchung);
            }
            foreach (DataReisekostenStammVerbuchung verbuchung in e.AddedItems)
            {
                _model.SelectVerbuchung(verbuchung);
            }
        }
        private void GridSteuerschluessel_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            foreach (DataReisekostenStammLandUstSteuerschluessel landBuToMotif in e.RemovedItems)
            {
                _model.SaveSteuerschluessel(landBuToMotif);
            }
            foreach (DataReisekostenStammLandUstSteuerschluessel landBuToMotif in e.AddedItems)
            {
                _model.SelectSteuerschluessel(landBuToMotif);
            }
        }
        private void OnClickNewSteuerschluessel(object sender, RoutedEventArgs e)
        {
            _model.NewSteuerschluessel();
        }
        /// <summary>
        /// Each item in AddedItems is passed on for deletion; the as-cast yields null for any item
        /// that is not a DataReisekostenStammLandUstSteuerschluessel.
        /// </summary>
        private void OnClickRemoveSteuerschluessel(object sender, SelectionChangedEventArgs e)
        {
            foreach (object o in e.AddedItems)
            {
                _model.LoescheSteuerschluessel(o as DataReisekostenStammLandUstSteuerschluessel);
            }
        }
        /// <summary>
        /// Does nothing without a current Verbuchung. Otherwise the account picked from
        /// KontoAuswaehlen, seeded with the current number, replaces Kontonummer. Its Buchungstext
        /// overwrites Kontenbezeichnung only when it is not blank.
        /// </summary>
        private void OnKonto2Click(object sender, RoutedEventArgs e)
        {
            if (_model.AktVerbuchung == null)
                return;

            DataLohnLuGFibukonto konto = _model.KontoAuswaehlen(_model.AktVerbuchung.Kontonummer);
            _model.AktVerbuchung.Kontonummer = konto.Kontonummer;
            if (!String.IsNullOrWhiteSpace(konto.Buchungstext))
                _model.AktVerbuchung.Kontenbezeichnung = konto.Buchungstext;
        }
        public override void BeginRefresh(eAction action)
        {
            _model.BeginRefresh(action);
        }
        public override void EndRefresh(eAction action)
        {
            _model.EndRefresh(action);
        }
        /// <summary>
        /// Offers an .xlsx file in the documents folder, named after the translated header, with no
        /// overwrite prompt. Cancel leaves the model untouched. Otherwise Dateiname is stored
        /// before the parent's refresh starts with eAction.Export.
        /// </summary>
        private void BtnExportExcel_Click(object sender, RoutedEventArgs e)
        {
            SaveFileDialog saveDlg = new SaveFileDialog();
            saveDlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            saveDlg.FileName = MyGlobal.GetTranslation("GlobalHeader-ReisekostenFibu") + ".xlsx";
            saveDlg.FilterIndex = 0;
            saveDlg.CreatePrompt = false;
            saveDlg.OverwritePrompt = false;
            saveDlg.CheckPathExists = true;
            saveDlg.DefaultExt = "xlsx";
            saveDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (saveDlg.ShowDialog() != true)
                return;

            _model.Dateiname = saveDlg.FileName;
            ParentPage.RefreshData(eAction.Export);
        }
        /// <summary>
        /// Import calls the model directly instead of going through the parent's refresh; the
        /// dialog accepts a single existing .xlsx file.
        /// </summary>
        private void BtnImportExcel_Click(object sender, RoutedEventArgs e)
        {
            OpenFileDialog openDlg = new OpenFileDialog();
            openDlg.Filter = "Excel-Worksheet (*.xlsx)|*.xlsx";
            openDlg.FileName = MyGlobal.GetTranslation("GlobalHeader-ReisekostenFibu") + ".xlsx";
            openDlg.CheckFileExists = true;
            openDlg.CheckPathExists = true;
            openDlg.Multiselect = false;
            openDlg.DefaultExt = "xlsx";
            openDlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            if (openDlg.ShowDialog() != true)
                return;

            _model.Import(openDlg.FileName);            
        }
        /// <summary>
        /// Removes the toolbar subscriptions made on Loaded and hides the buttons, so the shared
        /// toolbar stops calling into this page, then lets the model clean up.
        /// </summary>
        public override void OnPageExit()
        {
            ParentPage.ToolbarItems.BtnExportExcel.Click -= BtnExportExcel_Click;
            ParentPage.ToolbarItems.BtnImportExcel.Click -= BtnImportExcel_Click;
            ParentPage.ToolbarItems.BtnExportExcel.Visibility = Visibility.Hidden;
            ParentPage.ToolbarItems.BtnImportExcel.Visibility = Visibility.Hidden;
            _model.OnPageExit();
        }
    }
}
