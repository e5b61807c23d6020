/*
 * Shows a dialog with the model's TableDokumente in a grid and a document viewer tied to that
 * grid. Selecting a row sets the model's current document and starts a background refresh of that
 * document. The print and clipboard buttons act on the viewer's current document and are enabled
 * only for a selected document that has an Id or a ContentId. Excel export asks for a file name
 * and hands it to the model. The model keeps a reference back to this dialog.
 */
using System;
using System.Windows;
using drateTro.Global;
using drateTro.GlobalPages;
using privoRo.Dms;
using Microsoft.Win32;
using Telerik.Windows.Controls;

namespace drateTro.FibuAuswertungenPages
{
    public partial class DlgFibuKontoblattDetails : MyRadWindowBase
    {
        private IMyFibuAuswertungenDetailsModel _model;

        public DlgFibuKontoblattDetails(IMyFibuAuswertungenDetailsModel model)
        {
            InitializeComponent();

            _model = model;
            // The same model also goes into the inherited _backgroundModel field, so the base
            // class and this dialog use one instance.
            _backgroundModel = model;

            DataContext = _model;
            _model.ParentDetails = this;
            _myBusyIndicator = MyBusyIndicator;
            Loaded += DlgFibuKontoblattDetails_Loaded;
        }

        private void DlgFibuKontoblattDetails_Loaded(object sender, RoutedEventArgs e)
        {
            // Unsubscribing makes the setup below run only once, even if Loaded fires again.
            Loaded -= DlgFibuKontoblattDetails_Loaded;
            GridRechnungen.ItemsSource = _model.TableDokumente;
            MyViewer.ParentGridView = GridRechnungen;

            // Before any selection AktRechnung decides the state, so the buttons start disabled
            // when it is null.
            CheckButtons();

            BringToFront();
        }
        private void GridRechnungen_SelectionChanged(object sender, SelectionChangeEventArgs e)
        {
            // With several added items the last one wins, and an item of another type sets
            // AktRechnung to null through the as cast.
            foreach (object data in e.AddedItems)
            {
                _model.AktRechnung = data as DataDmsDocumentKurzform;
            }

            CheckButtons();
            // The refresh runs on every selection change, including one that only removes items.
            RefreshData(MyPageBackgroundWorker.eAction.RefreshDocument);
        }

        private void OnPrintClick(object sender, RoutedEventArgs e)
        {
            MyViewer.PrintCurrentDocument();
        }

        private void OnClipboardClick(object sender, RoutedEventArgs e)
        {
            MyViewer.SaveCurrentToClipboard();
        }

        private void OnOkClick(object sender, RoutedEventArgs e)
        {
            Close();
        }

        private void OnExcelExport(object sender, RoutedEventArgs e)
        {
            string dateiname;
            // A key is passed here, so the suggested name comes from the translation and not from
            // the settings name.
            if (SelectDateinameExcel(out dateiname, "GlobalHeader-Kontenblatt"))
            {
                _model.ExportKontenblatt(dateiname);
            }
        }

        /// <summary>
        /// Returns true with the full chosen path in dateiname; on cancel it returns false and
        /// dateiname keeps the suggested name without extension.
        /// </summary>
        protected bool SelectDateinameExcel(out string dateiname, string key = null)
        {
            dateiname = "";


            // Without a key, ':', '\', '/' and '.' are stripped from the settings name, e.g.
            // "Konten: 1.2" becomes "Konten 12".
            dateiname = key == null ? _model.AktEinstellungen.BezeichnungGlobal.Replace(":", "").Replace("\\", "").Replace("/", "").Replace(".", "") : MyGlobal.GetTranslation(key);

            SaveFileDialog saveFileDialog =
                new SaveFileDialog
                {
                    Filter = "Excel-Worksheet (*.xlsx)|*.xlsx",
                    FileName = dateiname + ".xlsx",
                    FilterIndex = 0,
                    CreatePrompt = false,
                    OverwritePrompt = false,
                    CheckPathExists = true,
                    DefaultExt = "xlsx",
                    InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal)
                };

            // ShowDialog returns a nullable bool, so only an explicit true counts; false and null
            // both mean cancel.
            if (saveFileDialog.ShowDialog() == true)
            {
                dateiname = saveFileDialog.FileName;
                return true;
            }

            return false;
        }

        public override void CheckButtons()
        {
            // Either id is enough, e.g. an empty Id with a set ContentId still enables both
            // buttons.
            bool enabled = _model.AktRechnung != null && (_model.AktRechnung.Id != Guid.Empty || _model.AktRechnung.ContentId != Guid.Empty);
            BtnPrint.IsEnabled = enabled;
            BtnClipboard.IsEnabled = enabled;
        }
    }
}
