/*
 * An abstract page model that keeps a page's index, number, sizes and rotations observable, and
 * renders its image lazily in the background. The page gets its descriptor from the owning
 * document through GetPageDescriptor, at construction and again whenever PageIndex changes, and
 * then calls the OnUnderlyingPdfPageLoaded hook. Reading PageImageSource while no image is cached
 * starts a load on the thread pool; the finished image is stored and announced through
 * PropertyChanged, which also runs OnImageSourceChanged. MyPdfPageDescriptor carries the size and
 * rotation data from the document to the page.
 */
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using zendedor.Controls.PdfControl;
using zendedor.Controls.Internal;
using zendedor.PdfModel.MyO2SPdf;

namespace zendedor.PdfModel.Core
{
    internal abstract class MyPdfPage: BaseNotifyPropertyChanged, IMyPdfPage, IMyPdfPageInternal
    {
        public IMyPdfDocument PdfDocument
        {
            get { return _pdfDocument; }
            internal set { SetField(ref _pdfDocument, value); }
        }
        private System.Windows.Media.ImageSource _imageSource;
        /// <summary>
        /// Implementierung von IMyPdfPageInternal
        /// </summary>
        public MyPdfPageDescriptor PageDescriptor
        {
            get { return _pageDescriptor; }
            protected set
            {
                // UnderlyingPdfPage is derived from the descriptor, so a real change announces it
                // too; an unchanged or blocked write announces nothing.
                if (SetField(ref _pageDescriptor, value))
                {
                    OnPropertyChanged(nameof(UnderlyingPdfPage));
                }
            }
        }
        /// <summary>
        /// Implementierung von IMyPdfPageInternal
        /// </summary>
        
        public object UnderlyingPdfPage
        {
            get
            {
                return PageDescriptor?.UnderlyingPdfPage;
            }
        }
        /// <summary>
        /// Implementierung von IMyPdfPage
        /// </summary>
        public System.Windows.Media.ImageSource PageImageSource
        {
            get
            {
                // With no cached image, this starts a background load and returns null for now;
                // bindings receive the image later through the PropertyChanged raised when the
                // load finishes.
                if (_imageSource == null)
                {
                    LoadPageImageAsync();
                }
                return _imageSource;
            }
        }
        /// <summary>
        /// Implementierung von IMyPdfPage
        /// </summary>
        public int PageIndex {
            get 
            {
                return _pageIndex ?? 0;
            }
            protected set
            {
                SetField(ref _pageIndex, value);
            }
        }
        private int? _pageIndex;
        /// <summary>
        /// Implementierung von IMyPdfPage
        /// </summary>
        public int PageNumber
        {
            get {
                return _pageNumber;
            }
            private set
            {
                SetField(ref _pageNumber, value);
            }
        }
        private int _pageNumber;
        /// <summary>
        /// Implementierung von IMyPdfPage
        /// </summary>
        public Size PageSize
        {
            get { return _pageSize; }
            protected set { SetField(ref _pageSize, value); }
        }
        /// <summary>
        /// Implementierung von IMyPdfPage
        /// </summary>
        public Size PageSizeInMm
        {
            get { return _pageSizeInMm; }
            protected set { SetField(ref _pageSizeInMm, value); }
        }

        CancellationTokenSource _cancelLoadImageSource;
        private Size _pageSize;
        private Size _pageSizeInMm;
        private int _rotation;
        private int _pageRotation;
        private bool _pageIndexChanged;
        private int _orignalPageRotation;
        private int _imageRotation;
        private IMyPdfDocument _pdfDocument;
        private MyPdfPageDescriptor _pageDescriptor;

        internal MyPdfPage(IMyPdfDocument myPdfDocument, int pageIndex)
        {
            PdfDocument = myPdfDocument;
            // The index and number are written to the fields directly, so OnPropertyChanged does
            // not run SelectPage here; the descriptor is loaded once on the next line, and
            // OnUnderlyingPdfPageLoaded runs before any derived constructor body has run.
            _pageIndex = pageIndex;
            _pageNumber = pageIndex + 1;
            PageDescriptor = PdfDocument.GetPageDescriptor(pageIndex);
            UnderlyingPdfPageLoaded();
        }
        protected abstract System.Windows.Media.ImageSource LoadPageImage(CancellationToken token);
        public int ImageRotation
        {
            get => _imageRotation;
            set => SetField(ref _imageRotation, value);
        }
        public int OrignalPageRotation
        {
            get => _orignalPageRotation;
            set
            {
                if (SetField(ref _orignalPageRotation, value))
                {
                    OnPropertyChanged(nameof(EffectiveRotation));
                }
            }
        }
        public int PageRotation
        {
            get => _pageRotation;
            set
            {
                if (SetField(ref _pageRotation, value))
                {
                    OnPropertyChanged(nameof(EffectiveRotation));
                }
            }
        }
        public int Rotation
        {
            get { return _rotation;  }
            set
            {
                if (SetField(ref _rotation, value))
                {
                    OnPropertyChanged(nameof(EffectiveRotation));
                }
            }
        }
        public int EffectiveRotation
        {
            get
            {
                // For example, Rotation 270 plus PageRotation 180 gives 450 % 360 = 90.
                // OrignalPageRotation and ImageRotation are not part of this sum.
                return (Rotation + PageRotation) % 360;
            }
        }
        /// <summary>
        /// Drehung unter Berücksichtigung von PageRotation
        /// </summary>
        public Size GetRotatedPageSize(double zoom)
        {
            // Only 90 and 270 swap the sides: a 612×792 page at zoom 2 with EffectiveRotation 90
            // returns 1584×1224. Every other value, including a negative remainder, keeps the
            // original orientation.
            switch(EffectiveRotation)
            {
                case 90:
                case 270:
                    return new Size(PageSize.Height * zoom, PageSize.Width * zoom);
                default:
                    return new Size(PageSize.Width * zoom, PageSize.Height * zoom);
            }
        }


        protected override void OnPropertyChanged(string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);
            // This runs after listeners have been notified. A PageIndex change marks the cached
            // image as stale, sets PageNumber, and reloads the descriptor for the new index; the
            // PageNumber write re-enters this method but matches no case.
            switch (propertyName)
            {
                case nameof(PageIndex):
                    {
                        _pageIndexChanged = true;
                        PageNumber = PageIndex + 1;
                        SelectPage(PageIndex);
                        break;
                    }
                case nameof(PageImageSource):
                    {
                        OnImageSourceChanged();
                        break;
                    }
            }
        }
        protected virtual void OnImageSourceChanged()
        {
        }
        private Task LoadPageImageAsync()
        {
            // The method returns early while a load is still live and the index is unchanged. A
            // first call, a failed load (cancelled in the catch below), or a changed index starts
            // a new load and cancels the previous one, so the old load's result is discarded.
            if (_cancelLoadImageSource?.IsCancellationRequested == false && !_pageIndexChanged)
            {
                return Task.CompletedTask;
            }
            _pageIndexChanged = false;
            _cancelLoadImageSource?.Cancel();
            _cancelLoadImageSource = new CancellationTokenSource();
            // The source is captured in a local so the lambda cancels and checks its own source,
            // not a newer one that a later call stores in the field.
            var cts = _cancelLoadImageSource;
            var token = cts.Token;
            return Task.Run(() => 
            {
                if (token.IsCancellationRequested)
                {
                    return;
                }
                System.Windows.Media.ImageSource img;
                try
                {
                    img = LoadPageImage(token);
                }
                catch
                {
                    // Cancelling its own source lets the next read of PageImageSource retry the
                    // load.
                    cts.Cancel();
                    throw;
                }
                // A newer load cancelled this one while it was rendering, so its image is dropped.
                if (token.IsCancellationRequested)
                {
                    return;
                }
                _imageSource = img;
                // This is raised on the thread-pool thread and also triggers OnImageSourceChanged.
                OnPropertyChanged(nameof(PageImageSource));
            }, token);


        }
        public abstract MemoryStream LoadPageImageStream();
        private void SelectPage(int pageIndex)
        {
            PageDescriptor = PdfDocument.GetPageDescriptor(pageIndex);
            UnderlyingPdfPageLoaded();
        }
        private void UnderlyingPdfPageLoaded()
        {
            OnUnderlyingPdfPageLoaded();
        }
        protected abstract void OnUnderlyingPdfPageLoaded();
        /// <summary>
        /// Ändert den PageIndex-Property ohne andere SetX-Funktionen auszuführen
        /// </summary>
        public void UpdatePageIndex(int pageIndex)
        {
            // Assigning PageIndex still goes through OnPropertyChanged, which sets PageNumber and
            // reloads the descriptor; the PageNumber write that follows then sees the same value
            // and does nothing.
            PageIndex = pageIndex;
            PageNumber = pageIndex + 1;
        }

        public void OnUnderlyingPdfPageRemoved()
        {
            // Clearing the descriptor also makes UnderlyingPdfPage null, and change notifications
            // are raised for both.
            PageDescriptor = null;
        }
    }
    public class MyPdfPageDescriptor
    {
        public MyPdfPageDescriptor(int pageIndex, double width, double height, int pageRotation, object underlyinPdfPage)
        {
            PageIndex = pageIndex;
            Width = width;
            Height = height;
            // The print sizes are computed once from the millimetre values; assigning
            // UnderlyingPdfPage later does not change them.
            PrintWidth = width.MmToPoint();
            PrintHeight = height.MmToPoint();
            PageRotation = pageRotation;
            UnderlyingPdfPage = underlyinPdfPage;
        }
        /// <summary>
        /// Höhe in mm
        /// </summary>
        public double Height { get; }
        /// <summary>
        /// Breite in mm
        /// </summary>
        public double Width { get; }
        /// <summary>
        /// Gewünschte Drehung im Uhrzeigersinn (0, 90, 180, 270)
        /// </summary>
        public int PageRotation { get; }
        /// <summary>
        /// Höhe in Points mit Anpassung für die Druckdimension
        /// </summary>
        public double PrintHeight { get; }
        /// <summary>
        /// Druck-Breite in Points mit Anpassung für die Druckdimension
        /// </summary>
        public double PrintWidth { get; }
        public int PageIndex { get; }
        public object UnderlyingPdfPage { get; set; }
    }
}
