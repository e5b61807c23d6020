/*
 * Hosts a document viewer (GdViewer1 from the XAML) with buttons for navigation, zoom and
 * rotation, while MyPdfViewerModel tracks which document of a list is shown. Document-level
 * actions go to the model: previous/next document, clipboard, print, save and clear. The page,
 * zoom and rotation handlers drive GdViewer1 directly. The ItemsSource, SelectedItem and
 * ParentGridView setters push their values into the model, ask it to refresh, and then rerun
 * CheckButtons so the enabled buttons follow the current document and page.
 */
using privoRo.Dms;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Windows;

namespace drateTro.UserControls
{
    public partial class MyPdfViewer : System.Windows.Controls.UserControl
    {
        /// <summary>
        /// Created once per control, used as its DataContext, and able to reach the viewer only
        /// through its Parent reference.
        /// </summary>
        private MyPdfViewerModel _model;

        #region constructors

        public MyPdfViewer()
        {
            // Parent is set before anything else because the model finds the viewer only through
            // Parent.GdViewer1, which exists once InitializeComponent has run.
            _model = new MyPdfViewerModel();
            _model.Parent = this;
            InitializeComponent();
            this.DataContext = _model;
        }

        #endregion

        #region ui events

        private void OnPrevDocClick(object sender, RoutedEventArgs e)
        {
            _model.PrevDoc();
            // Runs after the model changes document so the button states follow the new index and
            // page count.
            CheckButtons();
        }

        private void OnPrevPageClick(object sender, RoutedEventArgs e)
        {
            // The bound keeps navigation from stepping before page 1; CheckButtons then disables
            // the button while on the first page.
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

        private void OnNextDocClick(object sender, RoutedEventArgs e)
        {
            _model.NextDoc();
            CheckButtons();
        }

        private void OnRotateLeftClick(object sender, RoutedEventArgs e)
        {
            GdViewer1.RotatePage(GdPicture14.GdPictureRotateFlipType.GdPictureRotate270FlipNone);
        }

        private void OnRotateRightClick(object sender, RoutedEventArgs e)
        {
            GdViewer1.RotatePage(GdPicture14.GdPictureRotateFlipType.GdPictureRotate90FlipNone);
        }

        private void OnZoomInClick(object sender, RoutedEventArgs e)
        {
            // Each click raises the zoom by 25% while it is below 4.0, so 1.0 becomes 1.25, then
            // 1.5625. Because the check comes before the multiplication, a zoom of 3.9 still steps
            // to 4.875.
            if (GdViewer1.Zoom < 4.0)
            {
                GdViewer1.Zoom *= 1.25;
            }
        }

        private void OnZoom100Click(object sender, RoutedEventArgs e)
        {
            GdViewer1.Zoom = 1.0;
        }

        private void OnZoomOutClick(object sender, RoutedEventArgs e)
        {
            // Multiplying by 0.8 undoes one zoom-in step, so 1.0 → 1.25 → 1.0. The 0.2 check also
            // comes before the step, so 0.21 becomes 0.168.
            if (GdViewer1.Zoom > 0.2)
            {
                GdViewer1.Zoom *= 0.8;
            }
        }

        private void OnZoomWidth(object sender, RoutedEventArgs e)
        {
            GdViewer1.ZoomMode = GdPicture14.ViewerZoomMode.ZoomModeWidthViewer;
        }

        private void OnZoomSize(object sender, RoutedEventArgs e)
        {
            GdViewer1.ZoomMode = GdPicture14.ViewerZoomMode.ZoomModeFitToViewer;
        }

        private void OnZoomHeight(object sender, RoutedEventArgs e)
        {
            GdViewer1.ZoomMode = GdPicture14.ViewerZoomMode.ZoomModeHeightViewer;
        }

        #endregion

        #region public

        public void SaveCurrentToClipboard()
        {
            _model.SaveCurrentDocumentToClipboard();
        }
        public void PrintCurrentDocument()
        {
            _model.PrintCurrentDocument();
        }
        public void SaveCurrentDocument(string dateiname)
        {
            _model.SaveCurrentDocument(dateiname);
        }
        public void ClearDocument()
        {
            _model.ClearDocument();
        }

        #endregion


        #region private

        /// <summary>
        /// Derives each button's enabled state from the viewer's current page and page count and
        /// from the model's navigation flags. Example: with 3 pages while on page 3, previous page
        /// is enabled and next page is not. With a page count of 0, every zoom and rotate button is
        /// disabled. It runs only after navigation and source changes, not after zoom or rotation
        /// clicks.
        /// </summary>
        private void CheckButtons()
        {
            var pagecount = GdViewer1.PageCount;
            var pageno = GdViewer1.CurrentPage;

            var isprevdoc = _model.IsPrevDoc;
            var isnextdoc = _model.IsNextDoc;
            var isprevpage = pageno > 1;
            var isnextpage = pageno < pagecount;
            var isdoc = pagecount > 0;

            BtnPrevDoc.IsEnabled = isprevdoc;
            BtnPrevPage.IsEnabled = isprevpage;
            BtnNextPage.IsEnabled = isnextpage;
            BtnNextDoc.IsEnabled = isnextdoc;
            BtnZoomIn.IsEnabled = isdoc;
            BtnZoomOut.IsEnabled = isdoc;
            BtnZoom100.IsEnabled = isdoc;
            BtnZoomHeight.IsEnabled = isdoc;
            BtnZoomWidth.IsEnabled = isdoc;
            BtnZoomSize.IsEnabled = isdoc;
            BtnRotateLeft.IsEnabled = isdoc;
            BtnRotateRight.IsEnabled = isdoc;
        }

        #endregion


        /// <summary>
        /// The metadata has no change callback, so the model is updated only in the CLR setter
        /// below.
        /// </summary>
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register("ItemsSource", typeof(List<IDmsDocument>), typeof(MyPdfViewer), new PropertyMetadata(null));
        public List<IDmsDocument> ItemsSource
        {
            get
            {
                return (List<IDmsDocument>)GetValue(ItemsSourceProperty);
            }
            set
            {
                SetValue(ItemsSourceProperty, value);
                // The model resets its document index to -1 on refresh, so previous/next document
                // stay disabled until an item is selected.
                _model.ItemsSource = value;
                _model.RefreshItemsSource();
                CheckButtons();
            }
        }


        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register("SelectedItem", typeof(IDmsDocument), typeof(MyPdfViewer), new PropertyMetadata(null));
        public IDmsDocument SelectedItem
        {
            get
            {
                return (IDmsDocument)GetValue(SelectedItemProperty);
            }
            set
            {
                SetValue(SelectedItemProperty, value);
                // The refresh closes the shown document, loads and displays the new one, and looks
                // up its index in the list.
                _model.SelectedItem = value;
                _model.RefreshSeletectedItem();
                CheckButtons();
            }
        }

        public static readonly DependencyProperty ParentGridViewProperty = DependencyProperty.Register("ParentGridView", typeof(Telerik.Windows.Controls.RadGridView), typeof(MyPdfViewer), new PropertyMetadata(null));
        public Telerik.Windows.Controls.RadGridView ParentGridView
        {
            get
            {
                return (Telerik.Windows.Controls.RadGridView)GetValue(ParentGridViewProperty);
            }
            set
            {
                SetValue(ParentGridViewProperty, value);
                // The grid's items are used only when they are a List<IDmsDocument>. For any other
                // collection type the cast yields null and document navigation stays off.
                _model.ItemsSource = value.ItemsSource as List<IDmsDocument>;
                _model.RefreshItemsSource();
                CheckButtons();

            }
        }

    }

}
