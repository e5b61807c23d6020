/*
 * Dialog that scans pages into a PDF held by ModelAblageScanDocument, which receives this window
 * as its Parent. Page navigation, rotation, removal, zoom and scan buttons just pass through to
 * the model. On load it records the feature use, hands the window's HwndSource to the scanner,
 * loads the scanner settings, lists the scanners, selects the current one and clears the model.
 * After the dialog closes, the caller checks IsSpeichern and, when it is true, reads
 * DatumDokument, Bezeichnung and ImageContent. Scanner settings are saved only on the save path.
 */
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Interop;
using drateTro.AblageModel;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.TelerikExtensions;
using System;

namespace drateTro.AblagePages
{
    public partial class DlgAblageScanDocument : MyRadWindowBase
    {
        #region Fields

        /// <summary>
        /// False after construction and after cancel. The save button copies the model's
        /// IsSpeichernEnabled, so closing the window any other way leaves it false.
        /// </summary>
        public bool IsSpeichern;
        private readonly ModelAblageScanDocument _model;
        #endregion Fields

        #region Constructors

        public DlgAblageScanDocument()
        {
            _model = new ModelAblageScanDocument();
            _model.Parent = this;

            InitializeComponent();
            DataContext = _model;

            IsSpeichern = false;
            Owner = Application.Current.MainWindow;
            // The list is bound before any scanners are queried, and QueryScanners in Loaded fills
            // it later.
            CbScanner.ItemsSource = _model.Scanner.TableScanners;
            this.MyResize(1600, 1000);
            Loaded += DlgAblageScanDocument_Loaded;
        }

        private void DlgAblageScanDocument_Loaded(object sender, RoutedEventArgs e)
        {
            MyTracking.TrackFeature("Extras.Ablage.Scannen");
            // A window that is not yet shown has no presentation source, which is why scanner
            // setup waits for Loaded instead of running in the constructor.
            _model.Scanner.HwndHandle = (HwndSource)PresentationSource.FromVisual(this);
            _model.Scanner.LoadSettings();
            _model.Scanner.QueryScanners();

            // Selecting the scanner after QueryScanners can raise SelectionChanged, which reads
            // that scanner's capabilities.
            CbScanner.SelectedItem = _model.Scanner.AktScanner;
            _model.Clear();
            EdtBezeichnung.Focus();
        }

        #endregion Constructors

        #region Methods

        private void BtnAbbrechen_Click(object sender, RoutedEventArgs e)
        {
            IsSpeichern = false;
            Close();
        }

        private void BtnSpeichern_Click(object sender, RoutedEventArgs e)
        {
            // The dialog closes even when saving is not enabled, but then it reports false.
            IsSpeichern = _model.IsSpeichernEnabled;
            _model.Scanner.SaveSettings();
            Close();
        }

        private void OnFirstPageClick(object sender, RoutedEventArgs e)
        {
            _model.OnFirstPageClick();
        }

        private void OnPrevPageClick(object sender, RoutedEventArgs e)
        {
            _model.OnPrevPageClick();
        }

        private void OnNextPageClick(object sender, RoutedEventArgs e)
        {
            _model.OnNextPageClick();
        }

        private void OnLastPageClick(object sender, RoutedEventArgs e)
        {
            _model.OnLastPageClick();
        }

        private void OnRotateLeftClick(object sender, RoutedEventArgs e)
        {
            _model.OnRotateLeftClick();
        }

        private void OnRotateRightClick(object sender, RoutedEventArgs e)
        {
            _model.OnRotateRightClick();
        }

        private void OnRemoveClick(object sender, RoutedEventArgs e)
        {
            _model.OnRemoveClick();
        }

        private void OnZoomSizeClick(object sender, RoutedEventArgs e)
        {
            _model.OnZoomSizeClick();
        }

        private void OnZoomHeightClick(object sender, RoutedEventArgs e)
        {
            _model.OnZoomHeightClick();
        }

        private void OnZoomWidthClick(object sender, RoutedEventArgs e)
        {
            _model.OnZoomWidthClick();
        }

        private void CbScanner_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Capabilities are read again on every selection change, so the model reflects the
            // chosen scanner.
            _model.Scanner.QueryScannerCapabilities();
        }
        
        private void TextBox_LostKeyboardFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            _model.OnLostKeyboardFocus(sender, e);
        }

		#endregion Methods

		private void BtnScan_Click(object sender, RoutedEventArgs e)
		{
            _model.ScanPages();
		}

        #region Funktionen für den Client
        public DateTime DatumDokument => _model.DatumDokument;
        /// <summary>
        /// Example: " Rechnung " becomes "Rechnung.pdf".
        /// </summary>
        public string Bezeichnung => _model.Bezeichnung.Trim() + ".pdf";
        public byte[] ImageContent
        {
            get
            {
                // Every read packs fonts, turns on compression and serializes the current PDF
                // again, so each call returns a new byte array built from the document as it is at
                // that moment.
                MemoryStream newImageContent = new MemoryStream();
                _model.AktPicturePdf.PackFonts();
                _model.AktPicturePdf.EnableCompression(true); // true = nutzen; false = nicht nutzen
                _model.AktPicturePdf.SaveToStream(newImageContent, true, true);
                newImageContent.Seek(0, System.IO.SeekOrigin.Begin);
                return newImageContent.ToArray();
            }
        }
        #endregion
	}
}
