/*
 * A details window over a ModelFibuAggregationAuswerten that lists documents in GridRechnungen and
 * shows the selected one in MyViewer. The constructor shares the model as DataContext, registers
 * itself as the model's ParentDetails, and stores the model and busy indicator in inherited
 * fields. On load the grid is bound to TableDokumente and the viewer is linked to the grid. Each
 * selection change stores the document as AktRechnung, updates the toolbar and requests a
 * RefreshDocument refresh. Print and clipboard work on the viewer's current document, and the
 * Excel export writes the model's Kontenblatt to a chosen file.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Interop;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Documents.Spreadsheet.FormatProviders.OpenXml.Xlsx;
using Telerik.Windows.Zip;
using drateTro.FibuAuswertungenModel;
using drateTro.FibuModel;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Dms;
using privoRo.Fibu;
using Kjs.AppLife.Update.Controller;
using drateTro.UserControls;
using Telerik.Windows.Controls;

namespace drateTro.FibuAuswertungenPages
{
    /// <summary>
    /// Interaktionslogik für DlgFibuAggregationDetails.xaml
    /// </summary>
    public partial class DlgFibuAggregationDetails : MyRadWindowBase
    {
        private ModelFibuAggregationAuswerten _model;

        /// <summary>
        /// Konstruktor
        /// </summary>
        /// <param name="model"></param>
        public DlgFibuAggregationDetails(ModelFibuAggregationAuswerten model)
        {
            InitializeComponent();
            _model = model;
            DataContext = _model;
            // The model keeps a back-reference to this window.
            _model.ParentDetails = this;
            // These fields are inherited from MyRadWindowBase and are set here, before any
            // RefreshData call.
            _backgroundModel = model;
            _myBusyIndicator = MyBusyIndicator;

            Loaded += DlgFibuAggregationDetails_Loaded;
        }

        private void DlgFibuAggregationDetails_Loaded(object sender, RoutedEventArgs e)
        {
            // The grid is bound only on load, so the model's TableDokumente must exist by then.
            GridRechnungen.ItemsSource = _model.TableDokumente;
            MyViewer.ParentGridView = GridRechnungen;
            CheckButtons();
            BringToFront();
        }

        // Grid
        private void GridRechnungen_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            // If several items are added, the last one wins. If only items are removed,
            // AktRechnung keeps its previous value.
            foreach (var dokument in e.AddedItems)
            {
                _model.AktRechnung = dokument as DataDmsDocumentKurzform;
            }

            CheckButtons();
            // The document refresh is requested on every selection change, even one that added
            // nothing.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);

        }

        // Toolbar
        private void OnPrintClick(object sender, RoutedEventArgs e)
        {
            MyViewer.PrintCurrentDocument();
        }

        private void OnClipboardCopyClick(object sender, RoutedEventArgs e)
        {
            MyViewer.SaveCurrentToClipboard();
        }

        /// <summary>
        /// Form schließen
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Proposes a file name, shows a save dialog in the user's documents folder and returns
        /// true with the full path if it is confirmed. Otherwise it returns false, and dateiname
        /// holds only the proposed name. Because OverwritePrompt is false, an existing file is
        /// accepted without a question.
        /// </summary>
        protected bool SelectDateinameExcel(out string dateiname, string key = null)
        {
            dateiname = "";
            // Without a key, the settings' BezeichnungGlobal is used with ':', '\', '/' and '.'
            // removed, e.g. "Umsatz 1.2024: A/B" becomes "Umsatz 12024 AB". With a key, its
            // translation is used.
            dateiname = key == null ? _model.AktEinstellungen.BezeichnungGlobal.Replace(":", "").Replace("\\", "").Replace("/", "").Replace(".", "") : MyGlobal.GetTranslation(key);

            var dlg = new Microsoft.Win32.SaveFileDialog
            {
                Filter = "Excel-Worksheet (*.xlsx)|*.xlsx",
                FileName = dateiname + ".xlsx",
                FilterIndex = 0,
                CreatePrompt = false,
                OverwritePrompt = false,
                CheckPathExists = true,
                DefaultExt = "xlsx",
                InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal)
            };

            if (dlg.ShowDialog() == true)
            {
                dateiname = dlg.FileName;
                return true;
            }

            return false;
        }
        private void OnExcelExport(object sender, RoutedEventArgs e)
        {
            string dateiname;
            // This export always proposes the translated Kontenblatt name, not the settings' name.
            if (SelectDateinameExcel(out dateiname, "GlobalHeader-Kontenblatt"))
            {
                _model.ExportKontenblatt(dateiname);
            }
        }



        public override void CheckButtons()
        {
            // Print and copy need a current document with at least one of Id or ContentId
            // non-empty.
            bool toolbarEnabled = _model.AktRechnung != null && 
                (_model.AktRechnung.Id != Guid.Empty || _model.AktRechnung.ContentId != Guid.Empty);

            BtnPrint.IsEnabled = toolbarEnabled;
            BtnClipboardCopy.IsEnabled = toolbarEnabled;


        }
    }
}
