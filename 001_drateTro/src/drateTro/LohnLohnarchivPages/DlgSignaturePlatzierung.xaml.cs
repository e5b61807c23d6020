/*
 * Lets the user mark where a signature goes on a PDF by dragging and resizing a rectangle over a
 * viewer. Once the window has loaded, the byte array is turned into a document for the viewer.
 * After layout, a transparent canvas is laid over the viewer holding the rectangle, a caption and
 * a corner grip. Mouse handlers move and resize these elements using the shared drag and resize
 * flags. Confirming stores the rectangle's canvas position and size and the current page in
 * SignatureRect and SignaturePageIndex, then closes with DialogResult true.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Shapes;
using zendedor.Controls;
using zendedor.PdfModel;
using drateTro.GlobalPages;
using drateTro.BridalorControls;

namespace drateTro.LohnLohnarchivPages
{
    public partial class DlgSignaturePlatzierung : MyRadWindowBase
    {
        /// <summary>
        /// Raw PDF bytes from the caller; they are read only after the window has loaded.
        /// </summary>
        private readonly byte[] _pdfContent;
        /// <summary>
        /// Stays null if AddSignatureOverlay returns early, and OnConfirm_Click does nothing while
        /// it is null.
        /// </summary>
        private Rectangle _signatureRect;
        private Canvas _overlayCanvas;
        /// <summary>
        /// Set on mouse down and cleared on mouse up over the rectangle or grip; each MouseMove
        /// handler acts only while its own flag is true.
        /// </summary>
        private bool _isDragging;
        private bool _isResizing;
        /// <summary>
        /// Cursor position inside the rectangle when the drag began, in the rectangle's own
        /// coordinates.
        /// </summary>
        private Point _dragOffset;

        private const double DefaultRectWidth = 200;
        private const double DefaultRectHeight = 60;

        /// <summary>
        /// Left, top, width and height in the overlay canvas's coordinates as they were at confirm;
        /// no conversion to PDF page units happens here.
        /// </summary>
        public Rect SignatureRect { get; private set; }
        /// <summary>
        /// Zero-based page index derived from the viewer's one-based current page number.
        /// </summary>
        public int SignaturePageIndex { get; private set; }

        public DlgSignaturePlatzierung(byte[] pdfContent)
        {
            _pdfContent = pdfContent;
            InitializeComponent();
            Loaded += OnDialogLoaded;
        }

        /// <summary>
        /// As an async void event handler, it catches a failure while building the document below
        /// and shows it in a message box; the overlay is then never added.
        /// </summary>
        private async void OnDialogLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                var document = await MyPdfDocumentFactory.CreateFromPdfBytesAsync(_pdfContent);
                PdfViewer.Document = document;

                // wait for layout
                PdfViewer.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Loaded, new Action(() =>
                {
                    // Queued at Loaded priority so it runs after pending layout work, when the
                    // viewer's template and its ScrollViewer are in the visual tree.
                    AddSignatureOverlay();
                }));
            }
            catch (Exception ex)
            {
                MessageBox.Show("Fehler beim Laden der PDF: " + ex.Message, "Fehler", MessageBoxButton.OK, MessageBoxImage.Error);
            }
        }

        private void AddSignatureOverlay()
        {
            // find ScrollViewer inside MyPdfControl
            var scrollViewer = FindVisualChild<ScrollViewer>(PdfViewer);
            // Without a ScrollViewer no overlay is built, and confirm stays inert.
            if (scrollViewer == null) return;

            // add canvas on top of the surrounding grid
            var parent = scrollViewer.Parent as Grid ?? VisualTreeHelper.GetParent(scrollViewer) as Grid;
            // The grid is taken from the ScrollViewer's logical parent, else from its visual
            // parent. Failing both, the viewer's own parent is used, and if that is not a Grid no
            // overlay appears.
            if (parent == null)
            {
                // create overlay container
                var container = PdfViewer.Parent as Grid;
                if (container == null) return;

                _overlayCanvas = new Canvas
                {
                    Background = Brushes.Transparent,
                    IsHitTestVisible = true
                };
                // Added last, the canvas is drawn above the grid's other children, and its
                // non-null transparent background makes its whole area respond to hit tests.
                container.Children.Add(_overlayCanvas);
            }
            else
            {
                _overlayCanvas = new Canvas
                {
                    Background = Brushes.Transparent,
                    IsHitTestVisible = true
                };
                parent.Children.Add(_overlayCanvas);
            }

            _signatureRect = new Rectangle
            {
                Width = DefaultRectWidth,
                Height = DefaultRectHeight,
                Fill = new SolidColorBrush(Color.FromArgb(60, 59, 130, 246)),
                Stroke = new SolidColorBrush(Color.FromRgb(59, 130, 246)),
                StrokeThickness = 2,
                StrokeDashArray = new DoubleCollection { 4, 2 },
                Cursor = Cursors.SizeAll,
                RadiusX = 4,
                RadiusY = 4
            };

            // The start position 50,50 fixes where the label and grip are placed below.
            Canvas.SetLeft(_signatureRect, 50);
            Canvas.SetTop(_signatureRect, 50);
            _overlayCanvas.Children.Add(_signatureRect);

            // label
            var label = new TextBlock
            {
                Text = "Unterschrift",
                FontSize = 12,
                Foreground = new SolidColorBrush(Color.FromRgb(59, 130, 246)),
                IsHitTestVisible = false,
                HorizontalAlignment = HorizontalAlignment.Center,
                VerticalAlignment = VerticalAlignment.Center
            };
            // 60 and 70 follow the drag rule left+10, top+20 for the start position 50,50.
            Canvas.SetLeft(label, DefaultRectHeight);
            Canvas.SetTop(label, 70);
            _overlayCanvas.Children.Add(label);

            // resize grip
            var resizeGrip = new Rectangle
            {
                Width = 12,
                Height = 12,
                Fill = new SolidColorBrush(Color.FromRgb(59, 130, 246)),
                Cursor = Cursors.SizeNWSE
            };
            // Bottom-right corner minus the grip's 12 pixels: 50+200-12=238 and 50+60-12=98.
            Canvas.SetLeft(resizeGrip, 238);
            Canvas.SetTop(resizeGrip, 98);
            _overlayCanvas.Children.Add(resizeGrip);

            // drag handling
            _signatureRect.MouseLeftButtonDown += (s, ev) =>
            {
                _isDragging = true;
                // Keeps the point where the rectangle was grabbed under the cursor while it moves.
                _dragOffset = ev.GetPosition(_signatureRect);
                // Capture keeps MouseMove arriving even when the cursor leaves the rectangle, and
                // Handled stops the press from reaching the controls under the canvas.
                _signatureRect.CaptureMouse();
                ev.Handled = true;
            };

            _signatureRect.MouseLeftButtonUp += (s, ev) =>
            {
                _isDragging = false;
                _signatureRect.ReleaseMouseCapture();
                ev.Handled = true;
            };

            _signatureRect.MouseMove += (s, ev) =>
            {
                if (!_isDragging) return;
                var pos = ev.GetPosition(_overlayCanvas);
                // Only the top and left edges are clamped, at zero. Example: grabbed at 30,10 with
                // the cursor at 130,90 gives left 100 and top 80; a cursor at 20,5 gives 0,0.
                var newLeft = Math.Max(0, pos.X - _dragOffset.X);
                var newTop = Math.Max(0, pos.Y - _dragOffset.Y);

                Canvas.SetLeft(_signatureRect, newLeft);
                Canvas.SetTop(_signatureRect, newTop);

                // update label position
                Canvas.SetLeft(label, newLeft + 10);
                Canvas.SetTop(label, newTop + 20);

                // update resize grip position
                Canvas.SetLeft(resizeGrip, newLeft + _signatureRect.Width - 12);
                Canvas.SetTop(resizeGrip, newTop + _signatureRect.Height - 12);
            };

            // resize handling
            resizeGrip.MouseLeftButtonDown += (s, ev) =>
            {
                _isResizing = true;
                resizeGrip.CaptureMouse();
                ev.Handled = true;
            };

            resizeGrip.MouseLeftButtonUp += (s, ev) =>
            {
                _isResizing = false;
                resizeGrip.ReleaseMouseCapture();
                ev.Handled = true;
            };

            resizeGrip.MouseMove += (s, ev) =>
            {
                if (!_isResizing) return;
                var pos = ev.GetPosition(_overlayCanvas);
                var left = Canvas.GetLeft(_signatureRect);
                var top = Canvas.GetTop(_signatureRect);
                // Width and height are the cursor's distance from the rectangle's top-left, with
                // minimums of 80 and 30. Example: left 50 with cursor x 100 gives 50, which is
                // raised to 80. The label is not moved here.
                var newWidth = Math.Max(80, pos.X - left);
                var newHeight = Math.Max(30, pos.Y - top);
                _signatureRect.Width = newWidth;
                _signatureRect.Height = newHeight;
                // Keeps the grip inside the rectangle's new bottom-right corner.
                Canvas.SetLeft(resizeGrip, left + newWidth - 12);
                Canvas.SetTop(resizeGrip, top + newHeight - 12);
            };
        }

        private void OnConfirm_Click(object sender, RoutedEventArgs e)
        {
            if (_signatureRect == null) return;
            var left = Canvas.GetLeft(_signatureRect);
            var top = Canvas.GetTop(_signatureRect);
            SignatureRect = new Rect(left, top, _signatureRect.Width, _signatureRect.Height);
            // Page 3 gives index 2, and a page number of 0 or less gives 0.
            SignaturePageIndex = PdfViewer.CurrentPageNumber > 0 ? PdfViewer.CurrentPageNumber - 1 : 0;
            DialogResult = true;
            Close();
        }

        private void OnCancel_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
            Close();
        }

        /// <summary>
        /// Depth-first search that checks each child before descending into it and returns the
        /// first T found, or null. The whole subtree of an earlier child is searched before any
        /// later sibling.
        /// </summary>
        private static T FindVisualChild<T>(DependencyObject parent) where T : DependencyObject
        {
            for (int i = 0; i < VisualTreeHelper.GetChildrenCount(parent); i++)
            {
                var child = VisualTreeHelper.GetChild(parent, i);
                if (child is T typedChild)
                    return typedChild;

                var result = FindVisualChild<T>(child);
                if (result != null)
                    return result;
            }
            return null;
        }
    }
}
