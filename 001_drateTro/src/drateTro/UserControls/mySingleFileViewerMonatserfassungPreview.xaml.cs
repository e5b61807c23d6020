/*
 * A WPF user control previews one DMS document in a GdPicture viewer, next to a list of page
 * thumbnails, and its model loads, displays, prints, saves, copies and merges that document.
 * Outside design mode the constructor creates the model and sets the model's Parent to the
 * control. The model has no viewer of its own and reaches GdViewer1 through Parent, so the model's
 * viewer methods need that link in place. A document is loaded when DmsDocumentBase is assigned or
 * when the control's Loaded event fires. The viewer's current page and the thumbnail selection are
 * kept in step through each thumbnail's 1-based Page number, and the visibility flags are
 * dependency properties for XAML binding.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using GdPicture14;
using drateTro.Global;
using privoRo.Ablage;
using privoRo.Global;
using privoRo.Lohn;
using drateTro.TelerikExtensions;
using drateTro.GlobalPages;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;
using Telerik.Windows.DragDrop;
using UserControl = System.Windows.Controls.UserControl;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.UserControls
{
    using DocumentFormat = GdPicture14.DocumentFormat;
    /// <summary>
    /// Interaction logic for MySingleFileViewerMonatserfassungPreview.xaml
    /// </summary>
    public partial class MySingleFileViewerMonatserfassungPreview : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// SelectDocument sets this to true when the stored document is a PDF and to false when it
        /// had to be converted to PDF for display.
        /// </summary>
        public bool IsPdfLoaded;

        /// <summary>
        /// Backing field for SelectedThumbnail, written only through SetProperty so that bindings
        /// receive PropertyChanged.
        /// </summary>
        private MySingleFileViewerMonatserfassungPreviewModel.Thumbnail _selectedThumbnail;
        /// <summary>
        /// Stays null in design mode, and most members here use it without a null check.
        /// </summary>
        public MySingleFileViewerMonatserfassungPreviewModel _model;

        public event PropertyChangedEventHandler PropertyChanged;

        public MySingleFileViewerMonatserfassungPreview()
        {
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                // The model is created before InitializeComponent, so it already exists while the
                // XAML elements are being built.
                _model = new MySingleFileViewerMonatserfassungPreviewModel();
                _model.Parent = this;
            }

            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                DragDropManager.AddGiveFeedbackHandler(this, OnGiveFeedback);
                // DataContext is the control itself, so XAML bindings resolve against its own
                // properties, such as Thumbnails and SelectedThumbnail.
                DataContext = this;
                CheckButtons();
                
                Loaded += MySingleFileViewerMonatserfassungPreview_Loaded;
            }
            // This subscription sits outside the design-mode checks, so it is made in the designer
            // as well.
            GdViewer1.PageChanged += GdViewer1_PageChanged;
        }

        /// <summary>
        /// Moves the thumbnail selection to follow the viewer's page, for example after the
        /// previous or next button. SingleOrDefault gives null when no thumbnail has that page;
        /// documents converted from other formats get no thumbnails, so this happens for them.
        /// SelectDocument adds each page number only once.
        /// </summary>
        private void GdViewer1_PageChanged(object sender, GdPicture14.WPF.GdViewer.PageChangedEventArgs e)
        {
            if (GdViewer1.CurrentPage != SelectedThumbnail?.Page)
            {
                SelectedThumbnail = Thumbnails.SingleOrDefault(a => a.Page == GdViewer1.CurrentPage);
            }
        }

        /// <summary>
        /// SelectDocument stores the document but stops before displaying anything while the viewer
        /// is not loaded yet. A document assigned before loading is therefore displayed here.
        /// </summary>
        private void MySingleFileViewerMonatserfassungPreview_Loaded(object sender, RoutedEventArgs e)
        {
            if (_model.DmsDocumentBase != null)
                _model.SelectDocument(_model.DmsDocumentBase);
        }

        /// <summary>
        /// Returns false and raises no event when Equals reports the values as equal, including two
        /// nulls. Otherwise it stores the value and notifies under the caller's property name.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value,
            [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value)) return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged(
            [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        private void OnPrevPageClick(object sender, RoutedEventArgs e)
        {
            // Viewer pages run from 1 to PageCount, so the previous and next buttons do nothing at
            // either end.
            if (GdViewer1.CurrentPage > 1)
            {
                GdViewer1.DisplayPreviousPage();
            }
            CheckButtons();
        }

        private void OnNextPageClick(object sender, RoutedEventArgs e)
        {
            if (GdViewer1.CurrentPage < GdViewer1.PageCount)
            {
                GdViewer1.DisplayNextPage();
            }
            CheckButtons();
        }

        private void OnZoomInClick(object sender, RoutedEventArgs e)
        {
            // Each step multiplies the zoom by 1.25, for example 1 → 1.25 → 1.5625. The check
            // happens before the step, so a zoom of 3.9 still becomes 4.875.
            if (GdViewer1.Zoom < 4)
            {
                GdViewer1.Zoom *= 1.25;
            }
        }

        private void OnZoom100Click(object sender, RoutedEventArgs e)
        {
            GdViewer1.Zoom = 1;
        }

        private void OnZoomOutClick(object sender, RoutedEventArgs e)
        {
            // Each step multiplies the zoom by 0.8. A zoom of 0.21 passes the check and becomes
            // 0.168, and from then on further clicks are ignored.
            if (GdViewer1.Zoom > 0.2)
            {
                GdViewer1.Zoom *= 0.8;
            }
        }

        /// <summary>
        /// The three fit modes let the viewer work out the zoom from its own size, whereas the
        /// buttons above set a fixed zoom factor.
        /// </summary>
        private void OnZoomWidth(object sender, RoutedEventArgs e)
        {
            GdViewer1.ZoomMode = ViewerZoomMode.ZoomModeWidthViewer;
        }

        private void OnZoomSize(object sender, RoutedEventArgs e)
        {
            GdViewer1.ZoomMode = ViewerZoomMode.ZoomModeFitToViewer;
        }

        private void OnZoomHeight(object sender, RoutedEventArgs e)
        {
            GdViewer1.ZoomMode = ViewerZoomMode.ZoomModeHeightViewer;
        }
        
        public void OnBtnPrintClick(object sender, RoutedEventArgs e)
        {
            _model.PrintCurrentDocument();
        }

        public void OnBtnMailClick(object sender, RoutedEventArgs e)
        {
            _model.MailCurrentDocument();
        }

        public void OnBtnSaveClick(object sender, RoutedEventArgs e)
        {
            // The dialog takes its default extension and file name from the current document. The
            // file is written only if the user confirms with OK.
            if (_model.DmsDocumentBase == null) return;

            Microsoft.Win32.SaveFileDialog dlg = new Microsoft.Win32.SaveFileDialog
            {
                Title = MyGlobal.GetTranslation("GlobalHeader-AuswahlSpeichern"),
                InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal),
                DefaultExt = DataAblageFile.ConvertFileExtension(_model.DmsDocumentBase.Dateiformat),
                FileName = _model.DmsDocumentBase.Dateiname
            };
            if (dlg.ShowDialog() == true) _model.SaveCurrentDocument(dlg.FileName);
        }

        public void OnBtnClipboardCopyClick(object sender, RoutedEventArgs e)
        {
            _model.SaveCurrentDocumentToClipboard();
        }

        public void ClearDocument()
        {
            _model.ClearDocument();
        }

        // Überschreiben, damit der Cursor sich nicht wie OLE benimmt
        private void OnGiveFeedback(object sender, Telerik.Windows.DragDrop.GiveFeedbackEventArgs e)
        {
            e.SetCursor(System.Windows.Input.Cursors.Arrow);
            e.Handled = true;
        }


        // Properties
        public privoRo.Lohn.DataDmsDocumentBase DmsDocumentBase
        {
            get { return _model?.DmsDocumentBase; }
            set { _model.SelectDocument(value); CheckButtons(); }
        }

        /// <summary>
        /// None of these flags is registered with a default, so each one starts as false until the
        /// XAML or code sets it.
        /// </summary>
        public bool IsClipboardVisible
        {
            get { return (bool)GetValue(IsClipboardVisbileProperty); }
            set { SetValue(IsClipboardVisbileProperty, value); }
        }

        public bool IsSaveVisible
        {
            get { return (bool)GetValue(IsSaveVisbileProperty); }
            set { SetValue(IsSaveVisbileProperty, value); }
        }

        public bool IsMailVisible
        {
            get { return (bool)GetValue(IsMailVisbileProperty); }
            set { SetValue(IsMailVisbileProperty, value); }
        }

        public bool IsPrintVisible
        {
            get { return (bool)GetValue(IsPrintVisbileProperty); }
            set { SetValue(IsPrintVisbileProperty, value); }
        }

        public bool IsDeletePageVisible
        {
            get { return (bool)GetValue(IsDeletePageVisibleProperty); }
            set { SetValue(IsDeletePageVisibleProperty, value); }
        }

        /// <summary>
        /// The registered name has to match the name of the CLR wrapper property above for XAML
        /// bindings and setters to find it.
        /// </summary>
        public static readonly DependencyProperty IsSaveVisbileProperty = DependencyProperty.Register
            ("IsSaveVisible", typeof(bool), typeof(MySingleFileViewerMonatserfassungPreview));

        public static readonly DependencyProperty IsPrintVisbileProperty = DependencyProperty.Register
            ("IsPrintVisible", typeof(bool), typeof(MySingleFileViewerMonatserfassungPreview));

        public static readonly DependencyProperty IsMailVisbileProperty = DependencyProperty.Register
            ("IsMailVisible", typeof(bool), typeof(MySingleFileViewerMonatserfassungPreview));

        public static readonly DependencyProperty IsClipboardVisbileProperty = DependencyProperty.Register
           ("IsClipboardVisible", typeof(bool), typeof(MySingleFileViewerMonatserfassungPreview));

        public static readonly DependencyProperty IsDeletePageVisibleProperty = DependencyProperty.Register
            ("IsDeletePageVisible", typeof(bool), typeof(MySingleFileViewerMonatserfassungPreview));

        public bool IsRotateVisible
        {
            get { return (bool)GetValue(IsRotateVisibleProperty); }
            set { SetValue(IsRotateVisibleProperty, value); }
        }
        /// <summary>
        /// IsRotateVisible and IsOpenFileVisible also raise INotifyPropertyChanged through a change
        /// callback, on top of the normal dependency property notification. The other five flags
        /// have no callback.
        /// </summary>
        public static readonly DependencyProperty IsRotateVisibleProperty = DependencyProperty.Register
            ("IsRotateVisible", typeof(bool), typeof(MySingleFileViewerMonatserfassungPreview),
            new PropertyMetadata(OnRotateChanged));
        public static void OnRotateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is MySingleFileViewerMonatserfassungPreview v) v.OnPropertyChanged("IsRotateVisible");
        }

        public bool IsOpenFileVisible
        {
            get { return (bool)GetValue(IsOpenFileVisibleProperty); }
            set { SetValue(IsOpenFileVisibleProperty, value); }
        }
        public static readonly DependencyProperty IsOpenFileVisibleProperty = DependencyProperty.Register
            ("IsOpenFileVisible", typeof(bool), typeof(MySingleFileViewerMonatserfassungPreview),
            new PropertyMetadata(OnOpenChanged));
        public static void OnOpenChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is MySingleFileViewerMonatserfassungPreview v) v.OnPropertyChanged("IsOpenFileVisible");
        }

        /// <summary>
        /// Shows the page of a newly selected thumbnail. The first added item decides, and anything
        /// that is not a thumbnail is ignored.
        /// </summary>
        private void RadListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            if (e.AddedItems.Count > 0)
            {
                MySingleFileViewerMonatserfassungPreviewModel.Thumbnail item = e.AddedItems[0] as MySingleFileViewerMonatserfassungPreviewModel.Thumbnail;
                if (item != null)
                {
                    GdViewer1.DisplayPage(item.Page);
                    CheckButtons();
                }
            }
        }

        /// <summary>
        /// Returns the model's collection, or null in design mode, where there is no model.
        /// </summary>
        public RadObservableCollection<MySingleFileViewerMonatserfassungPreviewModel.Thumbnail> Thumbnails
        {
            get { return _model?.Thumbnails; }
        }

        public MySingleFileViewerMonatserfassungPreviewModel.Thumbnail SelectedThumbnail
        {
            get { return _selectedThumbnail; }
            set { SetProperty(ref _selectedThumbnail, value); }
        }
        public void CheckButtons()
        {
        }
    }

    /// <summary>
    /// Holds the selected document and the thumbnail list, and does the document work for the
    /// control. Every viewer call goes through Parent, so Parent must be set before the model
    /// loads, prints or clears anything.
    /// </summary>
    public class MySingleFileViewerMonatserfassungPreviewModel
    {
        /// <summary>
        /// Created in the constructor. SelectDocument closes it when a non-PDF document is shown.
        /// </summary>
        public GdPicturePDF AktPicturePdf;
        private RadObservableCollection<Thumbnail> _thumbnails;

        public MySingleFileViewerMonatserfassungPreviewModel()
        {
            Scanner = new MyScanner();
            AktPicturePdf = new GdPicturePDF();
        }

        /// <summary>
        /// Returns early, before DmsDocumentBase is reset, while the viewer is not loaded.
        /// Thumbnails are left unchanged here.
        /// </summary>
        public void ClearDocument()
        {
            if (!GdViewer1.IsLoaded) return;

            GdViewer1.CloseDocument();
            DmsDocumentBase = null;
        }

        /// <summary>
        /// Clears the thumbnails and stores the new document even when the viewer is not loaded
        /// yet, so that the Loaded handler can display it later. If the cache returns no bytes, the
        /// viewer stays closed and the list stays empty.
        /// </summary>
        public void SelectDocument(DataDmsDocumentBase dmsDocumentLohn)
        {
            Thumbnails?.Clear();

            DmsDocumentBase = dmsDocumentLohn;
            if (!GdViewer1.IsLoaded) return;

            GdViewer1.CloseDocument();
            var content2 = MyDocumentCache.GetDocument(DmsDocumentBase);
            if (content2 == null) return;

            // A PDF is displayed directly and gets one thumbnail per page. Any other format is
            // converted to PDF for display only and gets no thumbnails.
            if (dmsDocumentLohn.Dateiformat == MyGlobalEnums.eDateiformat.Pdf)
            {
                GdViewer1.DisplayFromByteArray(content2, DocumentFormat.DocumentFormatUNKNOWN);
                GdViewer1.DisplayFirstPage();

                Parent.IsPdfLoaded = true;
                Parent?.CheckButtons();

                int pages = GdViewer1.PageCount;
                for (int i = 0; i < pages; ++i)
                {
                    // The viewer's page numbers start at 1, like Page on the thumbnail, so page i is
                    // requested and stored as i + 1 and matches CurrentPage and DisplayPage.
                    var img = GdViewer1.GetPageThumbnail(75, 100, i + 1, System.Windows.Media.Color.FromArgb(255, 180, 180, 180));
                    // A page whose thumbnail request fails is skipped, so the list can have gaps.
                    // The native image is released only on success.
                    if (GdViewer1.GetStat() == GdPictureStatus.OK)
                    {
                        using (var im = new GdPictureImaging())
                        {
                            byte[] content = null;
                            int width = 0;
                            // The native thumbnail is encoded to PNG bytes and then turned into a
                            // WPF BitmapImage.
                            if (im.SaveAsByteArray(img, ref content, ref width, DocumentFormat.DocumentFormatPNG, 0) == GdPictureStatus.OK)
                            {
                                // For i = 0 this adds Title "Page 1" with Page 1.
                                Thumbnails.Add(new Thumbnail() { Bitmap = byteArrayToImage(content), Title = "Page " + (i + 1), Page = i + 1 });
                            }
                        }

                        GdViewer1.ReleaseGdPictureImage(img);
                    }
                }
            }
            else
            {
                // If the conversion returns null or no bytes, nothing is displayed. IsPdfLoaded is
                // still set to false.
                var contentPdf = MyDocumentContentConverter.ConvertToPdf(content2, DmsDocumentBase.Dateiformat);
                if (contentPdf != null && contentPdf.Length > 0)
                {
                    GdViewer1.DisplayFromByteArray(contentPdf, DocumentFormat.DocumentFormatUNKNOWN);
                    GdViewer1.DisplayFirstPage();
                }

                AktPicturePdf.CloseDocument();
               
                Parent.IsPdfLoaded = false;
                Parent?.CheckButtons();
            }

        }

        /// <summary>
        /// Writes the cached document bytes to a temporary file and puts that file on the clipboard
        /// as a file drop list. Nothing happens if no document is selected or the cache returns
        /// nothing.
        /// </summary>
        public void SaveCurrentDocumentToClipboard()
        {
            if (DmsDocumentBase == null)
            {
                return;
            }
            var content = MyDocumentCache.GetDocument(DmsDocumentBase);
            if (content == null) return;

            // Dateiextension korrigieren
            var ext3 = DataAblageFile.ConvertFileExtension(DmsDocumentBase.Dateiformat);

            // Every ".tmp" in the temporary path is replaced by the document's extension. A path
            // ending in "tmp1A2B.tmp" becomes "tmp1A2B" followed by ext3.
            string fpath = Path.GetTempFileName().Replace(".tmp", ext3);
            File.WriteAllBytes(fpath, content);

            // Copy to Clipboard as File Drop
            StringCollection files = new StringCollection();
            files.Add(fpath);

            // A four-byte value is stored under the "Preferred DropEffect" format, together with
            // the file list.
            var memo = new byte[] { 2, 0, 0, 0 };
            MemoryStream dropEffect =  new MemoryStream();
            dropEffect.Write(memo, 0, memo.Length);

            var dataObject = new System.Windows.DataObject("Preferred DropEffect", dropEffect);
            dataObject.SetFileDropList(files);

            System.Windows.Clipboard.Clear();
            // With copy set to true, WPF keeps the data on the clipboard after the application
            // exits.
            System.Windows.Clipboard.SetDataObject(dataObject, true);
        }

        /// <summary>
        /// Prints every page from 1 to PageCount, with auto-rotation. An Aborted status is not
        /// reported, and any other status other than OK shows an alert.
        /// </summary>
        public void PrintCurrentDocument()
        {
            if (DmsDocumentBase == null)
            {
                return;
            }

            var pages = GdViewer1.PageCount;
            GdViewer1.PrintSetFromToPage(1, pages);
            GdViewer1.PrintSetAutoRotation(true);

            var stat = GdViewer1.PrintDialog(default(PrintSizeOption));
            if (stat != GdPictureStatus.OK && stat != GdPictureStatus.Aborted)
            {
                MyRadWindow.AlertAsync("Error: " + GdViewer1.GetStat().ToString(), true, null);
            }
        }

        public void MailCurrentDocument()
        {
            if (DmsDocumentBase == null)
            {
                return;
            }
        }

        /// <summary>
        /// Writes the cached bytes unchanged, never the PDF converted for display. If the cache
        /// returns null, WriteAllBytes throws, and the catch shows that error too.
        /// </summary>
        public void SaveCurrentDocument(string dateiname)
        {
            if (DmsDocumentBase == null)
            {
                return;
            }

            try
            {
                var content = MyDocumentCache.GetDocument(DmsDocumentBase);
                File.WriteAllBytes(dateiname, content);
            }
            catch (Exception e)
            {
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalMessage-FehlerDatenSpeichern"), e);
            }
        }

        /// <summary>
        /// Merges the selected document, first, with content2, appended after it, into one PDF.
        /// Both must be PDF, JPEG, PNG or TIFF: the stored format checked through Dateiformat,
        /// content2 through the extension of dateiname. In every other case, and on failure,
        /// content2 comes back unchanged.
        /// </summary>
        public byte[] CombineDocument(byte[] content2,  ref string dateiname)
        {
            if (DmsDocumentBase == null)
            {
                return content2;
            }

            var ext1 = Path.GetExtension(dateiname);
            var ext3 = DataAblageFile.ConvertFileExtension(ext1);

            if (DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Pdf &&
                DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Jpeg &&
                DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Png &&
                DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Tiff)
            {
                return content2;
            }
            if (ext3 != MyGlobalEnums.eDateiformat.Pdf &&
                ext3 != MyGlobalEnums.eDateiformat.Jpeg &&
                ext3 != MyGlobalEnums.eDateiformat.Png &&
                ext3 != MyGlobalEnums.eDateiformat.Tiff)
            {
                return content2;
            }

            try
            {
                var content1 = MyDocumentCache.GetDocument(DmsDocumentBase);

                MemoryStream output = new MemoryStream();

                using (var pdfResult = new GdPicturePDF())
                {
                    using (var docConverter = new GdPictureDocumentConverter())
                    {
                        using (MemoryStream input1 = new MemoryStream(content1))
                        using (MemoryStream input2 = new MemoryStream(content2))
                        {
                            input1.Seek(0, SeekOrigin.Begin);
                            input2.Seek(0, SeekOrigin.Begin);

                            MemoryStream s1;
                            // A non-PDF source is converted into a new stream, which is rewound
                            // before the merge reads it. A PDF is passed on as it is.
                            if (DmsDocumentBase.Dateiformat != MyGlobalEnums.eDateiformat.Pdf)
                            {
                                s1 = new MemoryStream();
                                docConverter.ConvertToPDF(input1, DmsDocumentBase.Dateiformat, s1);
                                s1.Seek(0, SeekOrigin.Begin);
                            }
                            else
                            {
                                s1 = input1;
                            }

                            MemoryStream s2;
                            if (ext3 != MyGlobalEnums.eDateiformat.Pdf)
                            {
                                s2 = new MemoryStream();
                                docConverter.ConvertToPDF(input2, ext3, s2);
                                s2.Seek(0, SeekOrigin.Begin);
                            }
                            else
                            {
                                s2 = input2;
                            }

                            // Only a successful merge rewrites dateiname, and the directory is
                            // dropped in the process. For example, "C:\a\scan.jpg" becomes
                            // "scan.pdf".
                            pdfResult.Merge2Documents(s1, s2, output);
                            dateiname = Path.GetFileNameWithoutExtension(dateiname) + ".pdf";
                            output.Seek(0, SeekOrigin.Begin);

                            var content3 = output.ToArray();
                            pdfResult.Dispose();

                            return content3;
                        }                        
                    }
                }
            }
            catch (Exception e)
            {
                // After any conversion or merge error the message is shown and content2 is
                // returned unchanged.
                DlgException.Fehler(MyGlobal.GetTranslation("GlobalHeader-FehlerDateiformat"), e);
            }

            return content2;
        }

        /// <summary>
        /// Decodes the bytes with System.Drawing, saves them again as BMP into a new stream and
        /// uses that stream as the BitmapImage source. Any failure returns null, so a thumbnail's
        /// Bitmap can be null.
        /// </summary>
        private BitmapImage byteArrayToImage(byte[] byteArrayIn)
        {
            try
            {
                var ms = new System.IO.MemoryStream();
                ms.Write(byteArrayIn, 0, byteArrayIn.Length);
                ms.Position = 0; 
                var img = System.Drawing.Image.FromStream(ms);

                var returnImage = new BitmapImage();
                returnImage.BeginInit();

                var memory = new MemoryStream();
                img.Save(memory, ImageFormat.Bmp);
                memory.Seek(0, SeekOrigin.Begin);
                returnImage.StreamSource = memory;
                returnImage.EndInit();
               
                return returnImage;
            }

            catch
            {

            }

            return null;
        }


        // Properties
        public RadObservableCollection<Thumbnail> Thumbnails
        {
            // Created on first access, so this never returns null.
            get { if (_thumbnails == null) _thumbnails = new RadObservableCollection<Thumbnail>(); return _thumbnails; }
        } 

        /// <summary>
        /// Page is 1-based, the same numbering as the viewer's CurrentPage and DisplayPage, and
        /// this is how list and viewer are matched.
        /// </summary>
        public class Thumbnail : BindableBase
        {
            private string _title = "";
            private int _page;
            private BitmapImage _bitmapImage;

            public string Title
            {
                get { return _title; }
                set { SetProperty(ref _title, value); }
            }

            public BitmapImage Bitmap
            {
                get { return _bitmapImage; }
                set { SetProperty(ref _bitmapImage, value); }
            }
            
            public int Page
            {
                get { return _page; }
                set { SetProperty(ref _page, value); }
            }
        }

        public MyScanner Scanner { get; set; }
        /// <summary>
        /// A plain property. SelectDocument and ClearDocument change it without any notification.
        /// </summary>
        public DataDmsDocumentBase DmsDocumentBase { get; set; }

        public MySingleFileViewerMonatserfassungPreview Parent { get; set; }
        /// <summary>
        /// Resolves to null while no Parent is set, and every viewer call in the model goes through
        /// this property.
        /// </summary>
        private GdPicture14.WPF.GdViewer GdViewer1 => Parent?.GdViewer1;
    }
}
