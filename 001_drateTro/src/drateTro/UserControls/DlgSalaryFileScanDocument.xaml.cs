/*
 * Dialog that gets a document from a scanner, lets the user page through, rotate, remove and zoom
 * the scanned pages, and tag the result with a description, date and keyword. Nearly all state
 * lives in ModelSalaryFileScanDocument, which is the DataContext, and the window forwards each UI
 * event to it. On Loaded, the scanner helper receives the window handle, loads its settings and
 * enumerates devices before the scanner box gets its selection, and then the model is cleared.
 * After closing, the caller checks IsSpeichern and reads the exposed values.
 */
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Ablage;
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for DlgSalaryFileScanDocument.xaml
    /// </summary>
    public partial class DlgSalaryFileScanDocument : MyRadWindowBase
    {
        public bool IsSpeichern;
        private ModelSalaryFileScanDocument _model;

        public DlgSalaryFileScanDocument(MySalaryFileControlModel mainModel)
        {
            // The model receives a back-reference to this window before the XAML is built.
            this._model = new ModelSalaryFileScanDocument(); 
            this._model.Parent = this;

            this.InitializeComponent();

            // Insert code required on object creation below this point.

            this.DataContext = this._model;
            this.Owner = System.Windows.Application.Current.MainWindow;
            this.IsSpeichern = false;
            this.GridAuswahl.ItemsSource = mainModel.TableStichworte;
            // The scanner list is bound here but stays to be filled by QueryScanners in Loaded.
            this.CbScanner.ItemsSource = _model.Scanner.TableScanners;

            this.Loaded += DlgSalaryFileScanDocument_Loaded;
        }

        private void DlgSalaryFileScanDocument_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Lohn.Monatsdaten.Scannen");
            // Done in Loaded because PresentationSource.FromVisual only returns a source once the
            // window is connected to a presentation source.
            this._model.Scanner.HwndHandle = (System.Windows.Interop.HwndSource) PresentationSource.FromVisual(this);
            _model.Scanner.LoadSettings();
            _model.Scanner.QueryScanners();
            // Set after QueryScanners so that the list holds the enumerated devices when the
            // helper's current scanner is selected.
            this.CbScanner.SelectedItem = this._model.Scanner.AktScanner;

            this._model.Clear(); 
            this.EdtBezeichnung.Focus();
        }

        public DateTime DatumDokument
        {
            get { return this._model.DatumDokument; }
        }

        public string Bezeichnung
        {
            // Trims the model's description and appends the extension, e.g. " Lohnzettel " becomes
            // "Lohnzettel.pdf".
            get { return this._model.Bezeichnung.Trim() + ".pdf"; }
        }

        public int StichwortWert
        {
            // Yields 0 when no keyword row is selected.
            get { return this._model.AuswahlStichwort?.Wert ?? 0; }
        }

        /// <summary>
        /// Each read packs fonts, enables compression and serializes the current PDF into a new
        /// array, so callers should read it once and keep the result.
        /// </summary>
        public byte[] ImageContent
        {
            get 
            {
                // Create a new MemoryStream object
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    // Save the PDF document to the stream
                    _model.AktPicturePdf.PackFonts();
                    _model.AktPicturePdf.EnableCompression(true);
                    _model.AktPicturePdf.SaveToStream(memoryStream, true, true);

                    // Seek to the beginning of the stream
                    memoryStream.Seek(0, SeekOrigin.Begin);

                    // Convert the stream to a byte array and return it
                    return memoryStream.ToArray();
                }
            }
        }

        private void BtnAbbrechen_Click(object sender, RoutedEventArgs e)
        {
            this.IsSpeichern = false;
            this.Close();
        }

        private void BtnSpeichern_Click(object sender, RoutedEventArgs e)
        {
            // Scanner settings are saved only on this path; cancelling discards changes to them.
            this.IsSpeichern = this._model.IsSpeichernEnabled;
            this._model.Scanner.SaveSettings();
            this.Close();
        }

        private void GridAuswahl_SelectionChanged(object sender, Telerik.Windows.Controls.SelectionChangeEventArgs e)
        {
            this._model.OnStichwortChanged(sender, e); 
        }

        private void TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            this._model.OnLostKeyboardFocus(sender, e); 
        }

        private void OnFirstPageClick(object sender, RoutedEventArgs e)
        {
            this._model.OnFirstPageClick();
        }

        private void OnPrevPageClick(object sender, RoutedEventArgs e)
        {
            this._model.OnPrevPageClick();
        }

        private void OnNextPageClick(object sender, RoutedEventArgs e)
        {
            this._model.OnNextPageClick();
        }

        private void OnLastPageClick(object sender, RoutedEventArgs e)
        {
            this._model.OnLastPageClick();
        }

        private void OnRotateLeftClick(object sender, RoutedEventArgs e)
        {
            this._model.OnRotateLeftClick();
        }

        private void OnRotateRightClick(object sender, RoutedEventArgs e)
        {
            this._model.OnRotateRightClick();
        }

        private void OnRemoveClick(object sender, RoutedEventArgs e)
        {
            this._model.OnRemoveClick();
        }

        private void OnZoomSizeClick(object sender, RoutedEventArgs e)
        {
            this._model.OnZoomSizeClick();
        }

        private void OnZoomHeightClick(object sender, RoutedEventArgs e)
        {
            this._model.OnZoomHeightClick();
        }

        private void OnZoomWidthClick(object sender, RoutedEventArgs e)
        {
            this._model.OnZoomWidthClick();
        }

        /// <summary>
        /// Any change of scanner selection re-reads the capabilities of the selected device.
        /// </summary>
        private void CbScanner_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            this._model.Scanner.QueryScannerCapabilities();
        }

        private void BtnScan_Click(object sender, RoutedEventArgs e)
        {
            // Acquires pages into the model's current PDF, which the page commands above then
            // operate on.
            this._model.ScanPages();
        }
    }
}
