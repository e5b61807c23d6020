/*
 * Shows a single document from the Lohn document store in a Telerik PDF viewer, with toolbar
 * buttons for paging, zoom, save, clipboard, print, open, scan and file drop. The control is its
 * own DataContext and owns a MySingleFileViewerLohnModel that holds the current document and does
 * the actual loading, saving, printing and clipboard work, while this class only forwards clicks
 * and keeps the button states in step. After any change of document or page, CheckButtons
 * recomputes which buttons are enabled from the viewer's page count and current page. Dependency
 * properties let the host decide which toolbar parts are visible.
 */
using drateTro.Global;
using drateTro.UserControls;
using privoRo;
using privoRo.Ablage;
using privoRo.Lohn;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;
using Telerik.Windows.DragDrop.Behaviors;

namespace drateTro.TelerikExtensions
{
    /// <summary>
    /// Interaktionslogik für MySingleFileViewerLohn.xaml
    /// </summary>
    public partial class MySingleFileViewerLohn : UserControl, INotifyPropertyChanged
    {
        public delegate DataMySingleFileViewerLohn DelOpenFile();

        /// <summary>
        /// Public callback slot of type DelOpenFile; nothing in this class invokes it.
        /// </summary>
        public DelOpenFile MySaveFile;
        /// <summary>
        /// CheckButtons enables rotate and delete page only when this is true and the viewer has
        /// pages.
        /// </summary>
        public bool IsPdfLoaded;

        #region --- Private Global Section ---------------------
        /// <summary>
        /// Holds the current document and does the work behind the toolbar; null in the designer,
        /// so members that read it there must tolerate null.
        /// </summary>
        private MySingleFileViewerLohnModel _model;
        #endregion --- Private Global Section ------------------

        #region --- Constructor -------------------------------
        public MySingleFileViewerLohn()
        {
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                // The model is built before InitializeComponent and gets a back reference to this
                // control, so it is already in place while the XAML is being constructed.
                this._model = new MySingleFileViewerLohnModel();
                this._model.Parent = this;
            }
            InitializeComponent();
            // Handlers, DataContext and CheckButtons come after InitializeComponent because
            // CheckButtons touches the named buttons and the viewer, which exist only once the
            // XAML is built.
            if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
            {
                DragDropManager.AddGiveFeedbackHandler(this, this.OnGiveFeedback);
                DragDropManager.AddDropHandler(this, this.OnDrop);
                DragDropManager.AddDragOverHandler(this, this.OnDragOver);
                this.DataContext = this;
                CheckButtons();
                Loaded += MySingleFileViewerLohn_Loaded;
            }

            
        }

        private void MySingleFileViewerLohn_Loaded(object sender, RoutedEventArgs e)
        {
            // Switches the viewer to the single-page presenter, which is looked up by name once
            // the control is loaded.
            this.MyPdfViewer.FixedDocumentPresenter = this.MyPdfViewer.GetRegisteredPresenter("FixedDocumentSinglePageViewPresenter");
            // A document assigned before loading is selected again here so it is shown with the
            // presenter just set.
            if (this._model.DmsDocumentBase != null)
            {
                this._model.SelectDocument(this._model.DmsDocumentBase);
            }
        }

        #endregion --- Constructor ------------------------------ 

        #region --- INotify implementation --------------------
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Stores the value and raises PropertyChanged only if it differs by object.Equals; returns
        /// whether it changed, with the property name filled in by CallerMemberName.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value,
            [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (object.Equals(storage, value))
            {
                return false;
            }
            storage = value;
            this.OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged(
            [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion --- INotify implementation -------------------

        #region --- public Properties -------------------------

        public DataDmsDocumentBase DmsDocumentBase
        {
            get
            {
                // The null-conditional keeps the getter working in design mode, where no model
                // exists.
                return this._model?.DmsDocumentBase;
            }
            set
            {
                // Selecting goes through the model, then the toolbar is refreshed for the new page
                // count.
                this._model.SelectDocument(value);
                this.CheckButtons();
            }
        }

        #endregion --- public Properties -------------------------

        #region --- public visibility paramters ------------------

        /// <summary>
        /// Visibility flags for toolbar parts, registered as dependency properties so the host can
        /// bind or set them in XAML.
        /// </summary>
        public static readonly DependencyProperty IsSaveVisbileProperty = DependencyProperty.Register("IsSaveVisible", typeof(bool), typeof(MySingleFileViewerLohn));
        public bool IsClipboardVisible
        {
            get { return (bool)this.GetValue(IsClipboardVisbileProperty); }
            set { this.SetValue(IsClipboardVisbileProperty, value); }
        }
        public bool IsSaveVisible
        {
            get { return (bool)this.GetValue(IsSaveVisbileProperty); }
            set { this.SetValue(IsSaveVisbileProperty, value); }
        }

        public static readonly DependencyProperty IsPrintVisbileProperty = DependencyProperty.Register("IsPrintVisible2", typeof(bool), typeof(MySingleFileViewerLohn));
        public static readonly DependencyProperty IsMailVisbileProperty = DependencyProperty.Register("IsMailVisible", typeof(bool), typeof(MySingleFileViewerLohn));


        public bool IsMailVisible
        {
            get { return (bool)this.GetValue(IsMailVisbileProperty); }
            set { this.SetValue(IsMailVisbileProperty, value); }
        }
        public bool IsPrintVisible
        {
            get { return (bool)this.GetValue(IsPrintVisbileProperty); }
            set { this.SetValue(IsPrintVisbileProperty, value); }
        }

        public static readonly DependencyProperty IsClipboardVisbileProperty = DependencyProperty.Register("IsClipboardVisible", typeof(bool), typeof(MySingleFileViewerLohn));

        public static readonly DependencyProperty IsDeletePageVisibleProperty = DependencyProperty.Register("IsDeletePageVisible", typeof(bool), typeof(MySingleFileViewerLohn));
        public bool IsDeletePageVisible
        {
            get { return (bool)this.GetValue(IsDeletePageVisibleProperty); }
            set { this.SetValue(IsDeletePageVisibleProperty, value); }
        }

        /// <summary>
        /// Changes are also reported through PropertyChanged, via OnRotateChanged, for listeners
        /// that use INotifyPropertyChanged rather than dependency property notifications.
        /// </summary>
        public static readonly DependencyProperty IsRotateVisibleProperty = DependencyProperty.Register("IsRotateVisible", typeof(bool), typeof(MySingleFileViewerLohn),
            new PropertyMetadata() { PropertyChangedCallback = OnRotateChanged });

        public bool IsRotateVisible
        {
            get { return (bool)this.GetValue(IsRotateVisibleProperty); }
            set
            {
                this.SetValue(IsRotateVisibleProperty, value);
            }
        }
        /// <summary>
        /// Besides visibility, OnDragOver reads this flag and refuses dropped files while it is
        /// false.
        /// </summary>
        public static readonly DependencyProperty IsOpenFileVisibleProperty = DependencyProperty.Register("IsOpenFileVisible", typeof(bool), typeof(MySingleFileViewerLohn),
            new PropertyMetadata() { PropertyChangedCallback = OnOpenChanged });

        public bool IsOpenFileVisible
        {
            get { return (bool)this.GetValue(IsOpenFileVisibleProperty); }
            set { this.SetValue(IsOpenFileVisibleProperty, value); }
        }



        #endregion --- public visibility paramters ------------------

        #region --- Private Methods ---------------------------
        private void OnPrevPageClick(object sender, RoutedEventArgs e)
        {
            // Paging is guarded at the first and last page, and the buttons are refreshed either
            // way.
            if (this.MyPdfViewer.CurrentPageNumber > 1)
            {
                this.MyPdfViewer.PageUp();
            }
            this.CheckButtons();
        }

        private void OnNextPageClick(object sender, RoutedEventArgs e)
        {
            if (this.MyPdfViewer.CurrentPageNumber < this.MyPdfViewer.PagesCount)
            {
                this.MyPdfViewer.PageDown();
            }
            this.CheckButtons();
        }

        private void OnRotateLeftClick(object sender, RoutedEventArgs e)
        {

        }
        private void OnRotateRightClick(object sender, RoutedEventArgs e)
        {

        }

        private void OnZoomInClick(object sender, RoutedEventArgs e)
        {
            // The bound is checked before multiplying, so the last step can land above 4: 3.2
            // becomes 4.0, and 3.9 becomes 4.875. From 1, steps run 1.25, 1.5625, 1.953125.
            if (this.MyPdfViewer.ScaleFactor < 4)
            {
                this.MyPdfViewer.ScaleFactor *= 1.25;
            }
        }

        private void OnZoom100Click(object sender, RoutedEventArgs e)
        {
            // Resets to 100 percent.
            this.MyPdfViewer.ScaleFactor = 1;
        }

        private void OnZoomOutClick(object sender, RoutedEventArgs e)
        {
            // Factor 0.8 is the inverse of 1.25, so one zoom out undoes one zoom in (1.25 × 0.8 =
            // 1); from 0.21 a step reaches 0.168, below 0.2.
            if (this.MyPdfViewer.ScaleFactor > .2)
            {
                this.MyPdfViewer.ScaleFactor *= .8;
            }
        }

        private void OnZoomWidth(object sender, RoutedEventArgs e)
        {
        }

        private void OnZoomSize(object sender, RoutedEventArgs e)
        {
        }

        private void OnZoomHeight(object sender, RoutedEventArgs e)
        {
        }

        public void OnBtnPrintClick(object sender, RoutedEventArgs e)
        {
            this._model.PrintCurrentDocument();
        }

        public void OnBtnMailClick(object sender, RoutedEventArgs e)
        {
            this._model.MailCurrentDocument();
        }

        public void OnBtnSaveClick(object sender, RoutedEventArgs e)
        {
            // Without a selected document there is nothing to save, so no dialog opens.
            if (_model.DmsDocumentBase == null) { return; }

            // The dialog starts in the user's documents folder, proposes the stored file name, and
            // takes its default extension from the document's Dateiformat via
            // ConvertFileExtension.
            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = MyGlobal.GetTranslation("GlobalHeader-AuswahlSpeichern");
            saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.DefaultExt = DataAblageFile.ConvertFileExtension(_model.DmsDocumentBase.Dateiformat);
            saveFileDialog.FileName = _model.DmsDocumentBase.Dateiname;

            // ShowDialog returns a nullable bool; only an explicit true saves, so cancel and close
            // do nothing.
            if (saveFileDialog.ShowDialog() == true)
            {
                _model.SaveCurrentDocument(saveFileDialog.FileName);
            }
        }

        public void OnBtnClipboardCopyClick(object sender, RoutedEventArgs e)
        {
            this._model.SaveCurrentDocumentToClipboard();
        }

        public void ClearDocument()
        {
            this._model.ClearDocument();
        }

       

        private void OnBtnFileOpenClick(object sender, RoutedEventArgs e)
        {
            this._model.OpenFile();
        }

        private void OnBtnFileScanClick(object sender, RoutedEventArgs e)
        {
            this._model.OnScanFile();
            
        }

        /// <summary>
        /// Only refreshes the toolbar; no page is removed here.
        /// </summary>
        private void OnDeletePageClick(object sender, RoutedEventArgs e)
        {
            this.CheckButtons();
        }

        #endregion --- Private Methods ------------------------

        #region --- Route Events nur für PDF-Viewer ---------------
        private void OnGiveFeedback(object sender, Telerik.Windows.DragDrop.GiveFeedbackEventArgs e)
        {
            // Replaces the drag feedback cursor with a plain arrow; marking it handled stops the
            // default feedback cursor.
            e.SetCursor(Cursors.Arrow);
            e.Handled = true;
        }

        private void OnDrop(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            // The drop event is passed whole to the model, which reads the files from it.
            this._model.OnAddDragDropFile(e);
        }

        private void OnDragOver(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            // Drops are refused when the dragged data is not an accepted file type or opening
            // files is hidden; otherwise the effects are left as they are.
            if (!MyDragDropExtension.IsValidFileType(e) || !IsOpenFileVisible)
            {
                e.Effects = System.Windows.DragDropEffects.None;
                e.Handled = true;
            }
        }

        /// <summary>
        /// Dependency property callback that mirrors a change of IsOpenFileVisible as a
        /// PropertyChanged event; the cast skips senders of other types.
        /// </summary>
        public static void OnOpenChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var pdfEditor = sender as MySingleFileViewerLohn;
            if (pdfEditor != null)
            {
                pdfEditor.OnPropertyChanged("IsOpenFileVisible");
            }
        }

        public static void OnRotateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            var pdfEditor = sender as MySingleFileViewerLohn;
            if (pdfEditor != null)
            {
                pdfEditor.OnPropertyChanged("IsRotateVisible");
            }
        }


        #endregion --- Route Events nur für PDF-Viewer

        #region --- helpers -----------------
        /// <summary>
        /// Enables buttons from the viewer's state: noPages is true when there is at least one
        /// page. With 3 pages on page 1, previous is off and next on; on page 3 the reverse. With 0
        /// pages, every button except open and scan is disabled.
        /// </summary>
        public void CheckButtons()
        {
            var totalPages = this.MyPdfViewer.PagesCount;
            var currentPage = this.MyPdfViewer.CurrentPageNumber;
            bool isPreviousButtonEnabled = currentPage > 1;
            bool isNextButtonEnabled = currentPage < totalPages;
            bool noPages = totalPages > 0;

            this.BtnPrevPage.IsEnabled = isPreviousButtonEnabled;
            this.BtnNextPage.IsEnabled = isNextButtonEnabled;
            this.BtnZoomIn.IsEnabled = noPages;
            this.BtnZoomOut.IsEnabled = noPages;
            this.BtnZoom100.IsEnabled = noPages;
            this.BtnZoomHeight.IsEnabled = noPages;
            this.BtnZoomWidth.IsEnabled = noPages;
            this.BtnZoomSize.IsEnabled = noPages;
            this.BtnRotateLeft.IsEnabled = noPages && IsPdfLoaded;
            this.BtnRotateRight.IsEnabled= noPages && IsPdfLoaded;
            this.BtnClipboardCopy.IsEnabled = noPages;
            this.BtnDeletePage.IsEnabled = noPages && IsPdfLoaded;
            this.BtnSave.IsEnabled=noPages;
            // The mail button is disabled in every state, independent of pages.
            this.BtnMail.IsEnabled = false;
            this.BtnPrint.IsEnabled=noPages;
            // Open and scan stay enabled so a document can always be loaded, even when the viewer
            // is empty.
            this.BtnFileOpen.IsEnabled = true;
            this.BtnFileScan.IsEnabled = true;
        }
        #endregion --- helpers -------------------

    }
}
