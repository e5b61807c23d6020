/*
 * Loads PDF files into one-page documents, detects their barcodes and lets the user page through,
 * rotate, mark, upload and finally move the source files. DateienEinlesen, VerzeichnisseEinlesen
 * and OnAddDragDropFile fill _listGdPicturePDF and request the Verarbeiten1 refresh. BeginRefresh
 * splits every source page into a DataBelegImport in the staging list _tableBelegImport, and
 * EndRefresh moves those rows into the bound TableBelegImport and disposes the sources. AktSeite
 * is a 1-based index into TableBelegImport, with 0 meaning no page. Periode, Notizfeld and
 * SpecialFunction are shared edit fields: ShowCurrentPage loads them from the shown page and
 * Speichern writes them back.
 */
using drateTro.FibuPages;
using drateTro.GlobalPages;
using drateTro.Global;
using drateTro.Session;
using drateTro.TelerikExtensions;
using privoRo.Global;
using GdPicture14;
using GdPicture14.Annotations;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using Telerik.Windows.Data;
using Telerik.Windows.DragDrop;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.FibuModel
{
    public class ModelFibuBelegeEinlesen : BindableBase, IMyBackgroundModel
    {

        /// <summary>
        /// Bound page list read by the grid and the viewer; the current page is always at index
        /// AktSeite - 1.
        /// </summary>
        private RadObservableCollection<DataBelegImport> _tableBelegImport1;
        /// <summary>
        /// Staging list filled by BeginRefresh, so the bound collection is only changed in
        /// EndRefresh.
        /// </summary>
        private readonly List<DataBelegImport> _tableBelegImport;
        /// <summary>
        /// Loaded source documents waiting to be split; EndRefresh closes, disposes and empties
        /// them, so each one is processed once.
        /// </summary>
        private readonly List<GdPicturePDF> _listGdPicturePDF;
        /// <summary>
        /// Used only to load the barcode marker icon in the constructor.
        /// </summary>
        private readonly GdPictureImaging _image;

        /// <summary>
        /// Image id of the marker icon that ShowCurrentPage draws on pages flagged IsBarcode.
        /// </summary>
        private readonly int _imageBarcode;
        /// <summary>
        /// Paths of files read from disk; VerschiebeDateien moves exactly these and then empties
        /// the list. Drag-dropped content is never added, so it is never moved.
        /// </summary>
        private readonly List<string> _dateinamenEingelesen;

        private privoRo.Global.MyGlobalEnums.eSpecialFunction _specialFunction;
        private string _notizfeld;
        private DateTime _periode;
        private int _aktSeite;
        private int _anzSeiten;
        private MyBackgroundWorkerPage.eAction _backgroundAction;
        private PageFibuBelegeEinlesen _parent;

        public ModelFibuBelegeEinlesen()
        {
            // Must exist before Clear runs, because Clear empties it.
            TableBelegImport = new RadObservableCollection<DataBelegImport>();
            _tableBelegImport = new List<DataBelegImport>();
            _image = new GdPictureImaging();
            _imageBarcode = _image.GetGdPictureImage("Images64/barcode64.png");

            _listGdPicturePDF = new List<GdPicturePDF>();
            _dateinamenEingelesen = new List<string>();

            // These defaults are copied into every new page by BeginRefresh.
            Periode = DateTime.Now;
            SpecialFunction = MyGlobalEnums.eSpecialFunction.FibuBelegRechnungseingang;
            Notizfeld = "";
            Clear();
        }

        /// <summary>
        /// Löscht alle Daten
        /// </summary>
        public void Clear()
        {
            // AnzSeiten must go back to 0 because BeginRefresh numbers pages by pre-incrementing
            // it; without the reset, numbering would continue from the previous load.
            AktSeite = 0;
            AnzSeiten = 0;
            TableBelegImport.Clear();
            _tableBelegImport.Clear();
            _dateinamenEingelesen.Clear();
        }

        /// <summary>
        /// Einlesen der Daten in einem Background Worker
        /// </summary>
        public void BeginRefresh()
        {
            // Only the Verarbeiten1 action builds pages; for any other action this does nothing.
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.Verarbeiten1)
            {
                foreach (GdPicturePDF pdfDocument in _listGdPicturePDF)
                {
                    // A separate imaging instance per source document renders pages for barcode
                    // scanning; each rendered image is released after detection.
                    GdPictureImaging image = new GdPictureImaging();

                    var iAnz = pdfDocument.GetPageCount();
                    for (int i = 1; i <= iAnz; i++)
                    {
                        // Seite runs on across documents: two files with 3 and 2 pages after Clear
                        // give Seite 1 to 5, matching the 1-based position SelectSeite relies on.
                        DataBelegImport dataPage = new DataBelegImport
                        {
                            Seite = ++AnzSeiten,
                            Periode = Periode,
                            SpecialFunction = SpecialFunction,
                            Content = new GdPicturePDF()
                        };

                        // Each page becomes its own PDF: new document, clone page i, select its
                        // only page, then render it at 300 DPI for barcode detection.
                        dataPage.Content.NewPDF();
                        dataPage.Content.ClonePage(pdfDocument, i);
                        dataPage.Content.SelectPage(1);
                        var imageId = dataPage.Content.RenderPageToGdPictureImageEx(300, false);
                        dataPage.Barcodes = ModelBelegeGlobal.DetectBarcodes(image, imageId);
                        // The first detected barcode becomes the displayed Barcode.
                        if (dataPage.Barcodes.Count > 0)
                        {
                            dataPage.Barcode = dataPage.Barcodes.First();
                            dataPage.IsBarcode = true;
                        }

                        // The first page of every source document is flagged IsBarcode even when
                        // nothing was detected; the user can toggle it with OnBarcodeClick.
                        if (i == 1)
                        {
                            dataPage.IsBarcode = true;
                        }

                        // Only the barcode values are kept; the page itself lives on in Content.
                        image.ReleaseGdPictureImage(imageId);

                        _tableBelegImport.Add(dataPage);
                    }
                }
            }
        }

        /// <summary>
        /// Einlesen der Daten in einem Background Worker beendet (z.B. für UI)
        /// </summary>
        public void EndRefresh()
        {
            if (BackgroundAction == MyBackgroundWorkerPage.eAction.Verarbeiten1)
            {
                // Clear plus a single AddRange replaces all rows at once with the staged pages.
                TableBelegImport.Clear();
                TableBelegImport.AddRange(_tableBelegImport);
                foreach (GdPicturePDF pdfDocument in _listGdPicturePDF)
                {
                    pdfDocument.CloseDocument();
                    pdfDocument.Dispose();
                }
                _listGdPicturePDF.Clear();
                // Set even when no pages were produced; ShowCurrentPage then finds 1 > AnzSeiten
                // (0) and closes the viewer.
                AktSeite = 1;
                ShowCurrentPage();
                Parent.CheckButtons();
            }
        }

        public void OnExitPage()
        {
            // A page counts as pending when it is neither uploaded nor deleted; with no pending
            // page the method returns without asking.
            bool existsNoUploadPage = false;
            foreach (DataBelegImport dataPage in TableBelegImport)
            {
                if (!dataPage.IsUploadOk && !dataPage.IsDeleted)
                {
                    existsNoUploadPage = true;
                }
            }

            if (!existsNoUploadPage)
            {
                return;
            }

            if (MyRadWindow.Confirm("GlobalQuestion-SeitenSpeichern", false))
            {
                // Same upload-then-move sequence as OnUploadClick, but without its null checks on
                // Parent.
                var upload = new ModelFibuBelegUpload()
                {
                    Dispatcher = Parent.Dispatcher,
                    MyBusyIndicator = Parent.ToolbarItems.MyBusyIndicator,
                    TableBelege = TableBelegImport
                };
                upload.UploadBelege();
                VerschiebeDateien();
            }
        }

        /// <summary>
        /// Erste Seite anzeichen
        /// </summary>
        public void OnFirstPageClick()
        {
            // Guarded on AnzSeiten so AktSeite is never set to 1 on an empty list.
            if (AnzSeiten > 0)
            {
                AktSeite = 1;
                ShowCurrentPage();
            }
        }

        /// <summary>
        /// Vorherige Seite anzeichen
        /// </summary>
        public void OnPrevPageClick()
        {
            // IsPrevPage keeps AktSeite from dropping below 1.
            if (IsPrevPage)
            {
                AktSeite--;
                ShowCurrentPage();
            }
        }

        /// <summary>
        /// Nächste Seite anzeichen
        /// </summary>
        public void OnNextPageClick()
        {
            // IsNextPage stops at AnzSeiten, so the index never leaves the list.
            if (IsNextPage)
            {
                AktSeite++;
                ShowCurrentPage();
            }

        }

        /// <summary>
        /// Letzte Seite anzeichen
        /// </summary>
        public void OnLastPageClick()
        {
            if (AnzSeiten > 0)
            {
                AktSeite = AnzSeiten;
                ShowCurrentPage();
            }
        }

        public void OnRotateLeftClick()
        {
            // The bounds check keeps AktSeite - 1 a valid index; 270 degrees turns the page left,
            // and ShowCurrentPage redisplays it so the rotation is visible.
            if (AktSeite >= 1 && AktSeite <= AnzSeiten)
            {
                TableBelegImport[AktSeite - 1].Content.RotatePage(270);
                ShowCurrentPage();
            }
        }

        public void OnRotateRightClick()
        {
            // 90 degrees turns the page right; same bounds rule as OnRotateLeftClick.
            if (AktSeite >= 1 && AktSeite <= AnzSeiten)
            {
                TableBelegImport[AktSeite - 1].Content.RotatePage(90);
                ShowCurrentPage();
            }
        }

        public void OnRemoveClick()
        {
            if (AktSeite >= 1 && AktSeite <= AnzSeiten)
            {
                var dataPage = TableBelegImport[AktSeite - 1];
                // Toggles deletion; deleted pages get a red X and no longer count as pending in
                // OnExitPage.
                dataPage.IsDeleted = !dataPage.IsDeleted;
                ShowCurrentPage();
            }
        }

        public void OnBarcodeClick()
        {
            if (AktSeite >= 1 && AktSeite <= AnzSeiten)
            {
                var dataPage = TableBelegImport[AktSeite - 1];
                // Toggles the barcode marker that ShowCurrentPage draws on the page.
                dataPage.IsBarcode = !dataPage.IsBarcode;
                ShowCurrentPage();
            }
        }

        public void OnZoomSizeClick()
        {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeFitToViewer;
        }

        public void OnZoomHeightClick()
        {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeHeightViewer;
        }

        public void OnZoomWidthClick()
        {
            Parent.MyViewer.ZoomMode = ViewerZoomMode.ZoomModeWidthViewer;
        }

        public void SelectSeite(object item)
        {
            if (item is DataBelegImport dataPage)
            {
                // Works because Seite equals the page's 1-based position in TableBelegImport, as
                // assigned in BeginRefresh.
                AktSeite = dataPage.Seite;
                ShowCurrentPage();
            }
        }

        public void Speichern(object item)
        {
            // Writes the shared edit fields back into the given page; ShowCurrentPage does the
            // reverse when a page is shown.
            if (item is DataBelegImport dataPage)
            {
                dataPage.SpecialFunction = SpecialFunction;
                dataPage.Notizfeld = Notizfeld;
                dataPage.Periode = Periode;
            }
        }

        /// <summary>
        /// Belege in die Cloud hochladen
        /// </summary>
        public void OnUploadClick()
        {
            // Returns silently when there is no page or busy indicator to hand to the upload.
            if (Parent?.Dispatcher is null)
            {
                return;
            }
            if (Parent?.ToolbarItems?.MyBusyIndicator is null)
            {
                return;
            }
            var upload = new ModelFibuBelegUpload()
            {
                Dispatcher = Parent.Dispatcher,
                MyBusyIndicator = Parent.ToolbarItems.MyBusyIndicator,
                TableBelege = TableBelegImport
            };
            upload.UploadBelege();
            VerschiebeDateien();
        }

        /// <summary>
        /// Verschiebt Dateien, die bearbeitet wurde in ein anderes Verzeichnis
        /// </summary>
        public void VerschiebeDateien()
        {
            try
            {
                // The target folder is relative to each source file's folder; with no setting or a
                // blank one nothing is moved and the list is kept.
                var fibuEnstellungen = Session.MySession.AktFibuEinstellungenGlobal.Fibu;
                if (fibuEnstellungen is null || String.IsNullOrWhiteSpace(fibuEnstellungen.VerzeichnisRelativImportierteDokumente))
                {
                    return;
                }

                foreach (string dateiname in _dateinamenEingelesen)
                {
                    var direktory = Path.GetDirectoryName(dateiname) + @"\" + fibuEnstellungen.VerzeichnisRelativImportierteDokumente;
                    if (!Directory.Exists(direktory))
                    {
                        Directory.CreateDirectory(direktory);
                    }

                    // Zieldateiname ermitteln...
                    int lfdNr = 1;
                    bool found = false;
                    string newDateiname = "";

                    while (!found)
                    {
                        if (lfdNr == 1)
                        {
                            newDateiname = direktory + @"\" + Path.GetFileName(dateiname);
                        }
                        else
                        {
                            newDateiname = direktory + @"\" + Path.GetFileNameWithoutExtension(dateiname) + " (" + lfdNr.ToString() + ")" + Path.GetExtension(dateiname);
                        }

                        found = !File.Exists(newDateiname);
                        lfdNr++;
                    }

                    // An exception here skips the remaining files and the Clear below, so the
                    // unmoved paths stay listed; the error goes to DlgException.
                    File.Move(dateiname, newDateiname);
                }

                _dateinamenEingelesen.Clear();

            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenVerschieben"), ex);
            }
        }

        public void OnGarbageClick()
        {
            // Asks for confirmation only when pages exist; an empty list is cleared without
            // asking.
            if (AnzSeiten > 0 && !MyRadWindow.Confirm("GlobalQuestion-SeitenLoeschen", false))
            {
                return;
            }
            Clear();
            ShowCurrentPage();
        }

        /// <summary>
        /// Zeigt die aktuelle Seite an
        /// </summary>
        private void ShowCurrentPage()
        {
            // Out of range, including AktSeite 0: closes the viewer, clears the grid selection,
            // empties the note and disables its editor.
            if (AktSeite < 1 || AktSeite > AnzSeiten)
            {
                Parent.MyViewer.CloseDocument();
                Parent.CheckButtons();
                Parent.GridSeiten.SelectedItem = null;

                Notizfeld = "";
                Parent.EdtNotizfeld.IsEnabled = false;
                return;
            }

            var dataPage = TableBelegImport[AktSeite - 1];
            Parent.MyViewer.DisplayFromGdPicturePDF(dataPage.Content);
            Parent.GridSeiten.SelectedItem = dataPage;

            Parent.EdtNotizfeld.IsEnabled = true;
            // The shared edit fields now show the values of this page.
            Periode = dataPage.Periode;
            Notizfeld = dataPage.Notizfeld;
            SpecialFunction = dataPage.SpecialFunction;

            if (dataPage.IsDeleted || dataPage.IsBarcode)
            {
                // Page size in inches, used as coordinates for the annotations.
                double pdfInchWidth = Parent.MyViewer.PageInchWidth;
                double pdfInchHeight = Parent.MyViewer.PageInchHeight;

                var annotationManager = Parent.MyViewer.GetAnnotationManager();

                if (dataPage.IsDeleted)
                {
                    // X einzeichnen
                    AnnotationLine myLine = annotationManager.AddLineAnnot(System.Drawing.Color.Red, 0, 0, (float)pdfInchWidth, (float)pdfInchHeight);
                    myLine.CanSelect = false;
                    myLine.BorderWidth = 0.05f;

                    myLine = annotationManager.AddLineAnnot(System.Drawing.Color.Red, (float)pdfInchWidth, 0, 0, (float)pdfInchHeight);
                    myLine.CanSelect = false;
                    myLine.BorderWidth = 0.05f;
                }

                if (dataPage.IsBarcode)
                {
                    // A 1 x 1 inch icon whose right edge is 0.5 inch from the page width (x =
                    // width - 1.5), at offset 0.5 on the other axis.
                    AnnotationEmbeddedImage embeddedImageAnnot = annotationManager.AddEmbeddedImageAnnot(_imageBarcode,
                        (float)pdfInchWidth - 1.5f, 0.5f, 1.0f, 1.0f);
                    embeddedImageAnnot.CanSelect = false;
                    embeddedImageAnnot.FillColor = Color.Transparent;
                }
            }

            Parent.CheckButtons();
        }

        /// <summary>
        /// Einlesen der angegebenen Dateien
        /// </summary>
        /// <param name="dateinamen"></param>
        public void DateienEinlesen(IEnumerable<string> dateinamen)
        {
            // Clear drops earlier pages and file names, so a new load replaces rather than adds;
            // paths that do not exist are skipped silently.
            Clear();
            try
            {
                foreach (string dateiname in dateinamen)
                {
                    if (File.Exists(dateiname))
                    {
                        _dateinamenEingelesen.Add(dateiname);
                        var pdfDocument = new GdPicturePDF();
                        pdfDocument.LoadFromFile(dateiname, false);
                        _listGdPicturePDF.Add(pdfDocument);
                    }
                }
                // Reached only when every file loaded; an exception jumps to the catch, and no
                // refresh is requested.
                Parent.RefreshData(MyBackgroundWorkerPage.eAction.Verarbeiten1);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), ex);
            }
        }

        public void OnAddDragDropFile(Telerik.Windows.DragDrop.DragEventArgs e)
        {
            string filename = e.GetFileName();
            byte[] fileContent = e.GetFileContent();

            // A drop without a name or content is ignored.
            if (string.IsNullOrWhiteSpace(filename) || fileContent == null)
            {
                return;
            }

            {
                // No Clear here, so dropped pages are appended after the pages already loaded and
                // numbered on from AnzSeiten; embedded JavaScript is removed before processing.
                MemoryStream stream = new MemoryStream(fileContent);
                var pdfDocument = new GdPicturePDF();
                pdfDocument.LoadFromStream(stream, false);
                pdfDocument.RemoveJavaScript(PdfRemoveJavaScriptOptions.PdfRemoveJavaScriptOptionRemoveAll);
                _listGdPicturePDF.Add(pdfDocument);
            }
            Parent.RefreshData(MyBackgroundWorkerPage.eAction.Verarbeiten1);
        }

        /// <summary>
        /// Einlesen der Daten in den angegebenen Verzeichnissen
        /// </summary>
        /// <param name="verzeichnisnamen"></param>
        public void VerzeichnisseEinlesen(IEnumerable<string> verzeichnisnamen)
        {
            Clear();
            try
            {
                foreach (string verzeichnisname in verzeichnisnamen)
                {
                    if (Directory.Exists(verzeichnisname))
                    {
                        // Only the top level of each folder is read, and every file there is
                        // loaded as a PDF whatever its extension.
                        foreach (string dateiname in Directory.GetFiles(verzeichnisname))
                        {
                            if (File.Exists(dateiname))
                            {
                                _dateinamenEingelesen.Add(dateiname);
                                var pdfDocument = new GdPicturePDF();
                                pdfDocument.LoadFromFile(dateiname, false);
                                _listGdPicturePDF.Add(pdfDocument);
                            }
                        }
                    }
                }
                Parent.RefreshData(MyBackgroundWorkerPage.eAction.Verarbeiten1);
            }
            catch (Exception ex)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenLaden"), ex);
            }
        }

        /// <summary>
        /// For example "3 / 5"; shows "0 / 0" when empty.
        /// </summary>
        public string AktSeiteDisplay => $"{AktSeite} / {AnzSeiten}";

        public bool IsPrevPage => AktSeite > 1;

        public bool IsNextPage => AnzSeiten > 0 && AktSeite < AnzSeiten;

        public bool IsRotateLeft => AnzSeiten > 0 && AktSeite > 0;

        public bool IsRotateRight => AnzSeiten > 0 && AktSeite > 0;

        public bool IsZoomHeight => AnzSeiten > 0 && AktSeite > 0;

        public bool IsZoomSize => AnzSeiten > 0 && AktSeite > 0;

        public bool IsZoomWidth => AnzSeiten > 0 && AktSeite > 0;

        public bool IsRemove => AnzSeiten > 0 && AktSeite > 0;

        public bool IsPeriode => true;

        public bool IsBarcode => AnzSeiten > 0 && AktSeite > 0;

        public bool IsOpenFolder => true;

        public bool IsOpenDownload => true;

        public bool IsOpenPdf => true;

        public bool IsGarbage => AnzSeiten > 0;

        public bool IsCloudUpload => AnzSeiten > 0;

        public RadObservableCollection<DataBelegImport> TableBelegImport
        {
            get => _tableBelegImport1; 
            set => SetProperty(ref _tableBelegImport1, value);
        }

        public privoRo.Global.MyGlobalEnums.eSpecialFunction SpecialFunction 
        { 
            get => _specialFunction; 
            set => SetProperty(ref _specialFunction, value);
        }

        public string Notizfeld 
        { 
            get => _notizfeld; 
            set => SetProperty(ref _notizfeld, value);
        }

        public DateTime Periode 
        { 
            get => _periode; 
            set => SetProperty(ref _periode, value);
        }

        public int AktSeite
        {
            // Each derived flag that reads AktSeite is re-announced here so bound buttons update;
            // a new such flag must be added to this list.
            get => _aktSeite; 
            set
            {
                if (SetProperty(ref _aktSeite, value))
                {
                    OnPropertyChanged(nameof(AktSeiteDisplay));
                    OnPropertyChanged(nameof(IsPrevPage));
                    OnPropertyChanged(nameof(IsNextPage));
                    OnPropertyChanged(nameof(IsRotateLeft));
                    OnPropertyChanged(nameof(IsRotateRight));
                    OnPropertyChanged(nameof(IsZoomHeight));
                    OnPropertyChanged(nameof(IsZoomWidth));
                    OnPropertyChanged(nameof(IsZoomSize));
                    OnPropertyChanged(nameof(IsRemove));
                    OnPropertyChanged(nameof(IsBarcode));
                }
            }
        }

        public int AnzSeiten
        {
            get => _anzSeiten; 
            set
            {
                // Same for flags reading AnzSeiten; IsPrevPage is left out because it reads only
                // AktSeite, while IsGarbage and IsCloudUpload read only AnzSeiten.
                if (SetProperty(ref _anzSeiten, value))
                {
                    OnPropertyChanged(nameof(AktSeiteDisplay));
                    OnPropertyChanged(nameof(IsNextPage));
                    OnPropertyChanged(nameof(IsRotateLeft));
                    OnPropertyChanged(nameof(IsRotateRight));
                    OnPropertyChanged(nameof(IsZoomHeight));
                    OnPropertyChanged(nameof(IsZoomWidth));
                    OnPropertyChanged(nameof(IsZoomSize));
                    OnPropertyChanged(nameof(IsRemove));
                    OnPropertyChanged(nameof(IsBarcode));
                    OnPropertyChanged(nameof(IsGarbage));
                    OnPropertyChanged(nameof(IsCloudUpload));
                }
            }
        }

        public MyBackgroundWorkerPage.eAction BackgroundAction
        {
            get => _backgroundAction; 
            set => SetProperty(ref _backgroundAction, value);
        }

        public PageFibuBelegeEinlesen Parent
        {
            get => _parent; 
            set => SetProperty(ref _parent, value);
        }
    }
}
