/*
 * Runs a scanning session in which each page taken from the scanner becomes a one-page PDF row in
 * TableBelegScan, carrying the current Periode, SpecialFunction and Notizfeld. A page counts as
 * the start of a new receipt when it is marked IsBarcode, and AnzahlBelege is the number of such
 * pages. AktSeite is a 1-based position with row index AktSeite - 1, and 0 means no page is
 * selected. ShowCurrentPage draws the selected row into Parent's viewer and copies the row's
 * values back into the model fields. Parent must be set before scanning, navigating or uploading,
 * because those steps call into it.
 */
using System;
using System.Linq;
using GdPicture14;
using Telerik.Windows.Data;
using drateTro.FibuPages;
using drateTro.Global;
using drateTro.GlobalPages;
using drateTro.TelerikExtensions;
using privoRo.Dms;
using privoRo.Global;

namespace drateTro.FibuModel {
    #region ModelFibuBelegeScannen

    /// <summary>
    /// Binds to a scan page through Parent; the IMyBackgroundModel hooks let a background worker
    /// request a redraw.
    /// </summary>
    public class ModelFibuBelegeScannen : BindableBase, IMyBackgroundModel {
        /// <summary>
        /// Long-lived imaging instance that owns the barcode icon loaded in the constructor, so the
        /// icon handle stays valid for every later redraw.
        /// </summary>
        private readonly GdPictureImaging _image;
        /// <summary>
        /// Handle of the icon image that ShowCurrentPage embeds on pages marked IsBarcode.
        /// </summary>
        private readonly int _imageBarcode;

        private RadObservableCollection<DataBelegImport> _tableBelegImport1;
        private MyGlobalEnums.eSpecialFunction _specialFunction;
        private string _notizfeld;

        /// <summary>
        /// Sets defaults for new scans, loads the icon, and then calls Clear to reset the page
        /// counters and the collection.
        /// </summary>
        public ModelFibuBelegeScannen() {
            TableBelegScan = new RadObservableCollection<DataBelegImport>();
            Scanner = new MyScanner();
            Periode = DateTime.Now;
            SpecialFunction = MyGlobalEnums.eSpecialFunction.FibuBelegRechnungseingang;
            Notizfeld = "";

            _image = new GdPictureImaging();
            _imageBarcode = _image.GetGdPictureImage("Images64/barcode64.png");

            Clear();
        }

        /// <summary>
        /// Resets counters and rows so every page-dependent enable flag turns false; Notizfeld and
        /// SpecialFunction keep their values.
        /// </summary>
        public void Clear() {
            AktSeite = 0;
            AnzSeiten = 0;
            AnzahlBelege = 0;
            Periode = DateTime.Now;
            TableBelegScan.Clear();
        }

        /// <summary>
        /// Saves the scanner settings first, then pulls pages until the scanner reports no next
        /// page, appending each one after any pages already held.
        /// </summary>
        public void ScanPages() {
            Scanner.SaveSettings();

            // The imaging instance lives only for this session and is disposed after the scanner
            // is closed.
            using (GdPictureImaging myGdPictureImaging = new GdPictureImaging()) {
                Scanner.InitScanner(myGdPictureImaging); 
                int numImage;
                // ScannerBildoptimierung DurchScanner embeds the image uncompressed; any other value lets the
                // PDF use automatic JPEG2000 encoding.
                PdfAdvancedImageCompression compressMethod = Scanner.ScannerBildoptimierung == privoRo.Lohn.DataLohnBridalorZugriffLoginSettings.eScannerBildoptimierung.DurchScanner ? PdfAdvancedImageCompression.Nothing : PdfAdvancedImageCompression.AutomaticJPEG2000Encoding;
                // A do-while always makes at least one acquire attempt, even when the feeder turns
                // out to be empty.
                do {
                    numImage = Scanner.AcquireImage(myGdPictureImaging);
                    // A result of 0 means nothing was acquired; no row is added, but the loop
                    // still asks whether another page follows.
                    if (numImage != 0) {
                        // The pre-increment numbers pages from 1, so Seite always equals the row's
                        // position plus one; for example, 2 pages held plus 3 scanned gives Seite
                        // 3, 4 and 5.
                        DataBelegImport myDataBelegImport = new DataBelegImport {
                            Seite = ++AnzSeiten,
                            Periode = Periode,
                            SpecialFunction = SpecialFunction,
                            Notizfeld = Notizfeld,
                            Content = new GdPicturePDF()
                        };
                        // Page 1 is selected so that later RotatePage calls act on the only page
                        // of this PDF.
                        myDataBelegImport.Content.NewPDF();
                        myDataBelegImport.Content.AddImageFromGdPictureImage(numImage, compressMethod);
                        myDataBelegImport.Content.SelectPage(1);

                        // Barcodes are read from the raw image while it is still held, before it
                        // is released below.
                        myDataBelegImport.Barcodes = ModelBelegeGlobal.DetectBarcodes(myGdPictureImaging, numImage);
                        // Only the first detected barcode is stored as the row's Barcode; the full
                        // list stays in Barcodes.
                        if (myDataBelegImport.Barcodes.Count > 0) {
                            myDataBelegImport.Barcode = myDataBelegImport.Barcodes.First();
                            myDataBelegImport.IsBarcode = true;
                        }
                        // Erste Seite immer Barcode!
                        if (myDataBelegImport.Seite == 1) {
                            // At scan time a session's first page always opens a receipt, even
                            // without a barcode; OnBarcodeClick can still toggle it later.
                            myDataBelegImport.IsBarcode = true;
                        }
                        // The image handle is freed once its content has been copied into the PDF
                        // and scanned for barcodes.
                        myGdPictureImaging.ReleaseGdPictureImage(numImage);
                        TableBelegScan.Add(myDataBelegImport);

                        // The receipt count is refreshed per page, and AktSeite moves to the
                        // newest page without redrawing the viewer.
                        BelegeZaehlen();
                        AktSeite = myDataBelegImport.Seite;
                    }
                }
                while (Scanner.IsNextPage(myGdPictureImaging));

                Scanner.CloseScanner(myGdPictureImaging);

                // Button states are rechecked only after the whole batch is done.
                Parent.CheckButtons();
            }
        }
        
        #region IMyBackgroundModel
        /// <summary>
        /// This model has no background work to start.
        /// </summary>
        public void BeginRefresh() {
            switch (BackgroundAction) {
            }
        }

        /// <summary>
        /// After a RefreshAuswertungen run, the viewer is redrawn for the current page.
        /// </summary>
        public void EndRefresh() {
            switch (BackgroundAction) {
                case MyBackgroundWorkerPage.eAction.RefreshAuswertungen:
                    ShowCurrentPage();
                    break;
            }
        }
        #endregion

        #region Events/Commands
        /// <summary>
        /// Writes the model's current note into the given row; any argument that is not a
        /// DataBelegImport is ignored.
        /// </summary>
        public void Speichern(object item) {
            DataBelegImport myBelegImport = item as DataBelegImport;
            if (myBelegImport == null)
                return;

            myBelegImport.Notizfeld = Notizfeld;
        }

        /// <summary>
        /// Offers an upload on leaving the page only when some row is neither uploaded nor marked
        /// deleted.
        /// </summary>
        public void OnExitPage() {
            // Noch nicht uebernommene Belege da?
            bool isUpload = false;
            foreach (DataBelegImport myBelegImport in TableBelegScan) {
                if (myBelegImport.IsUploadOk == false && myBelegImport.IsDeleted == false)
                    isUpload = true;
            }
            if (!isUpload)
                return;

            // On confirmation the whole collection is handed over, deleted rows included, and the
            // upload runs synchronously.
            if (MyRadWindow.Confirm("GlobalQuestion-SeitenSpeichern")) {
                var myModelFibuBelegeScannenUpload = new ModelFibuBelegUpload {
                    Dispatcher = Parent.Dispatcher,
                    MyBusyIndicator = Parent.ToolbarItems.MyBusyIndicator,
                    TableBelege = TableBelegScan
                };
                myModelFibuBelegeScannenUpload.UploadBelegeSync();
            }
        }

        /// <summary>
        /// The four navigation handlers move AktSeite inside 1..AnzSeiten and redraw; with
        /// AnzSeiten 3 and AktSeite 3, IsNextPage is false, so Next does nothing.
        /// </summary>
        public void OnFirstPageClick() {
            if (AnzSeiten > 0) {
                AktSeite = 1;
                ShowCurrentPage();
            }
        }
        public void OnPrevPageClick() {
            if (IsPrevPage) {
                AktSeite--;
                ShowCurrentPage();
            }
        }
        public void OnNextPageClick() {
            if (IsNextPage) {
                AktSeite++;
                ShowCurrentPage();
            }
        }
        public void OnLastPageClick() {
            if (AnzSeiten > 0) {
                AktSeite = AnzSeiten;
                ShowCurrentPage();
            }
        }
        /// <summary>
        /// A rotation of 270 degrees is a quarter turn to the left; the bounds check keeps the
        /// index AktSeite - 1 valid.
        /// </summary>
        public void OnRotateLeftClick() {
            if (AktSeite >= 1 && AktSeite <= AnzSeiten) {
                TableBelegScan[AktSeite - 1].Content.RotatePage(270);
                ShowCurrentPage();
            }
        }
        public void OnRotateRightClick() {
            if (AktSeite >= 1 && AktSeite <= AnzSeiten) {
                TableBelegScan[AktSeite - 1].Content.RotatePage(90);
                ShowCurrentPage();
            }
        }
        /// <summary>
        /// Toggles IsDeleted rather than removing the row, so Seite numbering and the index mapping
        /// stay intact and a second click restores the page.
        /// </summary>
        public void OnRemoveClick() {
            if (AktSeite >= 1 && AktSeite <= AnzSeiten) {
                DataBelegImport myBelegImport = TableBelegScan[AktSeite - 1];
                myBelegImport.IsDeleted = !myBelegImport.IsDeleted;
                ShowCurrentPage();
            }
        }
        /// <summary>
        /// Toggles whether this page starts a receipt; the count is recomputed even when no page is
        /// selected.
        /// </summary>
        public void OnBarcodeClick() {
            if (AktSeite >= 1 && AktSeite <= AnzSeiten) {
                DataBelegImport myBelegImport = TableBelegScan[AktSeite - 1];
                myBelegImport.IsBarcode = !myBelegImport.IsBarcode;
                ShowCurrentPage();
            }

            BelegeZaehlen();
        }

        public void OnZoomSizeClick() {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeFitPage;
        }
        public void OnZoomHeightClick() {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeFitHeight;
        }
        public void OnZoomWidthClick() {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeFitWidth;
        }

        /// <summary>
        /// Grid selection drives navigation: the row's Seite becomes AktSeite and the viewer is
        /// redrawn.
        /// </summary>
        public void SelectSeite(object item) {
            DataBelegImport myScanPage = item as DataBelegImport;
            if (myScanPage == null)
                return;

            AktSeite = myScanPage.Seite;
            ShowCurrentPage();
        }

        /// <summary>
        /// Builds the same uploader as OnExitPage but calls UploadBelege instead of the synchronous
        /// variant.
        /// </summary>
        public void OnUploadClick() {
            var myModelFibuBelegeScannenUpload = new ModelFibuBelegUpload {
                Dispatcher = Parent.Dispatcher,
                MyBusyIndicator = Parent.ToolbarItems.MyBusyIndicator,
                TableBelege = TableBelegScan
            };
            myModelFibuBelegeScannenUpload.UploadBelege();
        }
        /// <summary>
        /// Asks for confirmation only when there are pages; after Clear, AktSeite is 0, so
        /// ShowCurrentPage closes the viewer.
        /// </summary>
        public void OnGarbageClick() {
            if ((AnzSeiten > 0) && (MyRadWindow.Confirm("GlobalQuestion-SeitenLoeschen") == false)) 
                return;

            Clear();
            ShowCurrentPage();
        }
        #endregion

        /// <summary>
        /// An out-of-range AktSeite, including 0, closes the viewer, clears the grid selection and
        /// empties and disables the note editor.
        /// </summary>
        private void ShowCurrentPage() {
            if (AktSeite < 1 || AktSeite > AnzSeiten) {
                Parent.MyViewer.CloseDocument();
                Parent.CheckButtons();

                Parent.GridSeiten.SelectedItem = null;
                Notizfeld = "";
                Parent.EdtNotizfeld.IsEnabled = false;

                return;
            }

            DataBelegImport myBelegImport = TableBelegScan[AktSeite - 1];

            Parent.MyViewer.DisplayFromGdPicturePDF(myBelegImport.Content);
            Parent.GridSeiten.SelectedItem = myBelegImport;
            Parent.EdtNotizfeld.IsEnabled = true;
            // The row's values are copied back into the model, so pages scanned next inherit the
            // settings of the page last shown.
            Periode = myBelegImport.Periode;
            Notizfeld = myBelegImport.Notizfeld;
            SpecialFunction = myBelegImport.SpecialFunction;

            // Overlays are placed in inches of the displayed page and are rebuilt on every
            // display.
            if (myBelegImport.IsDeleted || myBelegImport.IsBarcode) {
                double pageWidth = Parent.MyViewer.PageInchWidth;
                double pageHeight = Parent.MyViewer.PageInchHeight;
                AnnotationManager myAnnotationManager = Parent.MyViewer.GetAnnotationManager();

                if (myBelegImport.IsDeleted) {
                    // Two red lines from corner to opposite corner form an X over a page marked
                    // deleted; CanSelect false keeps the user from moving them.
                    var myAnnotationLine1 = myAnnotationManager.AddLineAnnot(System.Drawing.Color.Red, 0, 0, (float)pageWidth, (float)pageHeight);
                    myAnnotationLine1.CanSelect = false;
                    myAnnotationLine1.BorderWidth = 0.05f;
                    var myAnnotationLine2 = myAnnotationManager.AddLineAnnot(System.Drawing.Color.Red, (float)pageWidth, 0, 0, (float)pageHeight);
                    myAnnotationLine2.CanSelect = false;
                    myAnnotationLine2.BorderWidth = 0.05f;
                }
                if (myBelegImport.IsBarcode) {
                    // A 1 x 1 inch icon is placed 0.5 inch from the top and 1.5 inch from the
                    // right edge; on an 8.5 inch wide page it spans 7.0 to 8.0 inches.
                    var myAnnotationLine1 = myAnnotationManager.AddEmbeddedImageAnnot(_imageBarcode, (float)pageWidth - 1.5f, 0.5f, 1, 1);

                    myAnnotationLine1.CanSelect = false;
                    myAnnotationLine1.FillColor = System.Drawing.Color.Transparent;
                }
            }
            Parent.CheckButtons();
        }

        /// <summary>
        /// Counts every row marked IsBarcode, deleted rows included; for example, barcodes on pages
        /// 1 and 4 of 6 give 2 receipts.
        /// </summary>
        private void BelegeZaehlen() {
            int myAnzahlBelege = 0;
            foreach (DataBelegImport myBelegImport in TableBelegScan) {
                if (myBelegImport.IsBarcode)
                    myAnzahlBelege++;
            }
            AnzahlBelege = myAnzahlBelege;
        }
        #region Properties
        /// <summary>
        /// Shows position over total, for example "2 / 5", and starts as "0 / 0".
        /// </summary>
        public string AktSeiteDisplay {
            get { return string.Format("{0} / {1}", AktSeite, AnzSeiten); }
        }
        public bool IsPrevPage {
            get { return AktSeite > 1; }
        }
        /// <summary>
        /// Next is possible only below the last page; Prev needs AktSeite above 1.
        /// </summary>
        public bool IsNextPage {
            get { return AnzSeiten > 0 && AktSeite < AnzSeiten; }
        }
        /// <summary>
        /// Page-level actions share one rule: pages exist and one is selected.
        /// </summary>
        public bool IsRotateLeft {
            get { return AnzSeiten > 0 && AktSeite > 0; }
        }
        public bool IsRotateRight {
            get { return AnzSeiten > 0 && AktSeite > 0; }
        }
        public bool IsZoomHeight {
            get { return AnzSeiten > 0 && AktSeite > 0; }
        }
        public bool IsZoomSize {
            get { return AnzSeiten > 0 && AktSeite > 0; }
        }
        public bool IsZoomWidth {
            get { return AnzSeiten > 0 && AktSeite > 0; }
        }
        public bool IsRemove {
            get { return AnzSeiten > 0 && AktSeite > 0; }
        }
        public bool IsPeriode {
            get { return true; }  // Immer, damit man ohne Seiten zukünftige Belege hinzufügen kann
        }
        public bool IsBarcode {
            get { return AnzSeiten > 0 && AktSeite > 0; }
        }
        public bool IsNotizfeld {
            get { return AnzSeiten > 0 && AktSeite > 0; }
        }
        public bool IsScanEnabled {
            get { return true; }
        }
        public bool IsOpenFolder {
            get { return true; }
        }
        public bool IsOpenDownload {
            get { return true; }
        }
        public bool IsOpenPdf {
            get { return true; }
        }
        /// <summary>
        /// Deleting all pages and uploading need at least one page but no selection.
        /// </summary>
        public bool IsGarbage {
            get { return AnzSeiten > 0; }
        }
        public bool IsCloudUpload {
            get { return AnzSeiten > 0; }
        }
        public RadObservableCollection<DataBelegImport> TableBelegImport {
            get { return _tableBelegImport1; }
            set { SetProperty(ref _tableBelegImport1, value, "TableBelegImport"); }
        }
        public MyGlobalEnums.eSpecialFunction SpecialFunction {
            get { return _specialFunction; }
            set { SetProperty(ref _specialFunction, value, "SpecialFunction"); }
        }
        public string Notizfeld {
            get { return _notizfeld; }
            set { SetProperty(ref _notizfeld, value, "Notizfeld"); }
        }
        private DateTime _periode;
        public DateTime Periode {
            get { return _periode; }
            set { SetProperty(ref _periode, value, "Periode"); }
        }
        private int _aktSeite;
        /// <summary>
        /// Dependent flags are raised only when SetProperty reports a real change, so assigning the
        /// same page again notifies nothing.
        /// </summary>
        public int AktSeite {
            get { return _aktSeite; }
            set {
                if (!SetProperty(ref _aktSeite, value, "AktSeite"))
                    return;
                OnPropertyChanged("AktSeiteDisplay");
                OnPropertyChanged("IsPrevPage");
                OnPropertyChanged("IsNextPage");
                OnPropertyChanged("IsRotateLeft");
                OnPropertyChanged("IsRotateRight");
                OnPropertyChanged("IsZoomHeight");
                OnPropertyChanged("IsZoomWidth");
                OnPropertyChanged("IsZoomSize");
                OnPropertyChanged("IsRemove");
                OnPropertyChanged("IsBarcode");
                OnPropertyChanged("IsNotizfeld");
            }
        }
        private int _anzSeiten;
        /// <summary>
        /// Besides the shared page flags, the page count also gates IsGarbage and IsCloudUpload.
        /// </summary>
        public int AnzSeiten {
            get { return _anzSeiten; }
            set {
                if (!SetProperty(ref _anzSeiten, value, "AnzSeiten"))
                    return;
                OnPropertyChanged("AktSeiteDisplay");
                OnPropertyChanged("IsNextPage");
                OnPropertyChanged("IsRotateLeft");
                OnPropertyChanged("IsRotateRight");
                OnPropertyChanged("IsZoomHeight");
                OnPropertyChanged("IsZoomWidth");
                OnPropertyChanged("IsZoomSize");
                OnPropertyChanged("IsRemove");
                OnPropertyChanged("IsBarcode");
                OnPropertyChanged("IsGarbage");
                OnPropertyChanged("IsCloudUpload");
                OnPropertyChanged("IsNotizfeld");
            }
        }
        private MyBackgroundWorkerPage.eAction _backgroundAction;
        public MyBackgroundWorkerPage.eAction BackgroundAction {
            get { return _backgroundAction; }
            set { SetProperty(ref _backgroundAction, value, "BackgroundAction"); }
        }
        private PageFibuBelegeScannen _parent;
        /// <summary>
        /// The page view whose viewer, grid, note editor and toolbar this model drives directly.
        /// </summary>
        public PageFibuBelegeScannen Parent {
            get { return _parent; }
            set { SetProperty(ref _parent, value, "Parent"); }
        }
        private RadObservableCollection<DataBelegImport> _tableBelegScan;
        /// <summary>
        /// Rows in scan order; a row's Seite minus 1 is its index here.
        /// </summary>
        public RadObservableCollection<DataBelegImport> TableBelegScan {
            get { return _tableBelegScan; }
            set { SetProperty(ref _tableBelegScan, value, "TableBelegScan"); }
        }
        private int _anzahlBelege;
        /// <summary>
        /// Number of receipts in the session, counted as pages that start a receipt.
        /// </summary>
        public int AnzahlBelege {
            get { return _anzahlBelege; }
            set { SetProperty(ref _anzahlBelege, value, "AnzahlBelege"); }
        }
        private MyScanner _scanner;
        public MyScanner Scanner {
            get { return _scanner; }
            set { SetProperty(ref _scanner, value, "Scanner"); }
        }
        #endregion
    }
    #endregion
}
