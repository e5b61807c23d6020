/*
 * Shows one document in a GdPicture viewer with a thumbnail list, page and zoom buttons, and
 * commands to open, print, mail, save or copy it. Most document work goes to
 * MySingleFileViewerAUBetaPreviewModel, which gets a back-reference to this control. The control
 * itself handles paging, zoom, the save dialog and drag-and-drop. Toolbar visibility comes from
 * dependency properties, while thumbnail, upload-hint and load state use INotifyPropertyChanged,
 * with the control as its own DataContext. Viewer page changes and thumbnail selection each drive
 * the other, and a document the model already holds is selected again once the control is loaded.
 */
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using GdPicture14.WPF;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;
using Telerik.Windows.DragDrop.Behaviors;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.Model.Resources;
using drateTro.Global;
using drateTro.TelerikExtensions;
using privoRo.Ablage;
using Telerik.Windows.Data;
using privoRo.Lohn;
using System.Runtime.CompilerServices;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaction logic for MySingleFileViewerAUBeta.xaml
    /// </summary>
    public partial class MySingleFileViewerAUBeta : UserControl, INotifyPropertyChanged
    {
        public delegate DataMySingleFileViewerLohn DelOpenFile();
        public DelOpenFile MySaveFile;

        private bool _isPdfLoaded;

        public static readonly DependencyProperty IsSaveVisbileProperty =
            DependencyProperty.Register("IsSaveVisible", typeof(bool), typeof(MySingleFileViewerAUBeta));

        /// <summary>
        /// Registered as IsPrintVisible2, which differs from its wrapper IsPrintVisible, so
        /// OnPrintChanged raises the wrapper's name for bindings.
        /// </summary>
        public static readonly DependencyProperty IsPrintVisbileProperty =
            DependencyProperty.Register("IsPrintVisible2", typeof(bool), typeof(MySingleFileViewerAUBeta), new PropertyMetadata
            {
                PropertyChangedCallback = OnPrintChanged
            });

        public static readonly DependencyProperty IsMailVisbileProperty =
            DependencyProperty.Register("IsMailVisible", typeof(bool), typeof(MySingleFileViewerAUBeta));

        public static readonly DependencyProperty IsClipboardVisbileProperty =
            DependencyProperty.Register("IsClipboardVisible", typeof(bool), typeof(MySingleFileViewerAUBeta));

        public static readonly DependencyProperty IsDeletePageVisibleProperty =
            DependencyProperty.Register("IsDeletePageVisible", typeof(bool), typeof(MySingleFileViewerAUBeta));

        public static readonly DependencyProperty IsOpenFileVisibleProperty =
            DependencyProperty.Register("IsOpenFileVisible", typeof(bool), typeof(MySingleFileViewerAUBeta), new PropertyMetadata
            {
                PropertyChangedCallback = OnOpenChanged
            });

        public static readonly DependencyProperty IsRotateVisibleProperty =
            DependencyProperty.Register("IsRotateVisible", typeof(bool), typeof(MySingleFileViewerAUBeta), new PropertyMetadata
            {
                PropertyChangedCallback = OnRotateChanged
            });

        /// <summary>
        /// Backs ShowUploadInfo, which only CheckButtons sets.
        /// </summary>
        private bool _showUploadInfo;

        private MySingleFileViewerAUBetaPreviewModel.Thumbnail _selectedThumbnail;
        /// <summary>
        /// Null in design mode, which is why DmsDocumentBase and Thumbnails read it with ?.
        /// </summary>
        public MySingleFileViewerAUBetaPreviewModel _model;

        public MySingleFileViewerAUBeta()
        {
            // The model is created before InitializeComponent, so it already exists when the XAML
            // elements and their handlers are built.
            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                _model = new MySingleFileViewerAUBetaPreviewModel();
                _model.Parent = this;
            }
            InitializeComponent();

            if (!DesignerProperties.GetIsInDesignMode(this))
            {
                DragDropManager.AddGiveFeedbackHandler(this, OnGiveFeedback);

                DragDropManager.AddDropHandler(this, OnDrop);
                DragDropManager.AddDragOverHandler(this, OnDragOver);

                // The XAML bindings resolve against this control's own properties, so
                // PropertyChanged here is what updates them.
                DataContext = this;
                CheckButtons();

                Loaded += MySingleFileViewerAUBeta_Loaded;
            }

            // Subscribed even in design mode, so the viewer still syncs thumbnails there.
            GdViewer1.PageChanged += GdViewer1_PageChanged;    
        }

        private void OnDragOver(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            // The drop is refused when the file type fails the check or opening files is hidden.
            // Setting Effects to None and marking it handled shows the no-drop feedback.
            if (!e.IsValidFileType() || !IsOpenFileVisible)
            {
                e.Effects = System.Windows.DragDropEffects.None;
                e.Handled = true;
            }
        }

        private void OnDrop(object sender, Telerik.Windows.DragDrop.DragEventArgs e)
        {
            // Drops that pass OnDragOver are handed to the model to load.
            _model.OnAddDragDropFile(e);
        }

        private void GdViewer1_PageChanged(object sender, GdPicture14.WPF.GdViewer.PageChangedEventArgs e)
        {
            // Moves the thumbnail selection to the viewer's page. The comparison skips the lookup
            // when the selection already matches, and SingleOrDefault yields null when no
            // thumbnail has that page and throws if two share it.
            if (GdViewer1.CurrentPage != SelectedThumbnail?.Page)
                SelectedThumbnail = Thumbnails.SingleOrDefault(a => a.Page == GdViewer1.CurrentPage);
        }

        private void MySingleFileViewerAUBeta_Loaded(object sender, RoutedEventArgs e)
        {
            // Covers a document given to the model before the control was loaded, selecting it
            // again now that the viewer exists.
            if(_model.DmsDocumentBase != null)
            {
                _model.SelectDocument(_model.DmsDocumentBase);
            }
        }

        protected bool SetProperty<T>(ref T storage, T value, [CallerMemberName] string propertyName = null)
        {
            // Uses Equals, so an equal value leaves the field as it is and raises no
            // PropertyChanged.
            if (Equals(storage, value))
                return false;

            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }

        protected void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnBtnFileOpenClick(object sender, RoutedEventArgs e)
        {
            _model.OpenFile();
        }

        private void OnPrevPageClick(object sender, RoutedEventArgs e)
        {
            // Keeps navigation within pages 1 to PageCount, so clicks at either end do nothing but
            // refresh CheckButtons.
            if(GdViewer1.CurrentPage > 1)
                GdViewer1.DisplayPreviousPage();
            CheckButtons();
        }

        private void OnNextPageClick(object sender, RoutedEventArgs e)
        {
            if (GdViewer1.CurrentPage < GdViewer1.PageCount)
                GdViewer1.DisplayNextPage();
            CheckButtons();
        }

        private void OnZoomInClick(object sender, RoutedEventArgs e)
        {
            // Each step multiplies by 1.25 while below 4, so the last step can overshoot, e.g. 3.9
            // becomes 4.875. Since 1.25 × 0.8 = 1, zoom in and zoom out undo each other.
            if (GdViewer1.Zoom < 4)
                GdViewer1.Zoom *= 1.25;
        }

        private void OnZoom100Click(object sender, RoutedEventArgs e)
        {
            GdViewer1.Zoom = 1;
        }

        private void OnZoomOutClick(object sender, RoutedEventArgs e)
        {
            // Each step multiplies by 0.8 while above 0.2, so the result can drop below it, e.g.
            // 0.21 becomes 0.168.
            if (GdViewer1.Zoom > 0.2)
                GdViewer1.Zoom *= 0.8;
        }

        private void OnZoomWidth(object sender, RoutedEventArgs e)
        {
            // Setting a zoom mode makes the viewer work out the zoom from its size, unlike the
            // fixed factors above.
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
            // Nothing to save without a document, so no dialog opens.
            if (_model.DmsDocumentBase == null)
                return;

            // Offers the document's own file name in the Personal folder, with the default
            // extension converted from its Dateiformat.
            var saveFileDialog = new SaveFileDialog
            {
                Title = MyGlobal.GetTranslation("GlobalHeader-AuswahlSpeichern"),
                InitialDirectory = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal),
                DefaultExt = DataAblageFile.ConvertFileExtension(_model.DmsDocumentBase.Dateiformat),
                FileName = _model.DmsDocumentBase.Dateiname
            };

            // ShowDialog returns a nullable bool, so comparing with true treats both cancel and
            // null as no save.
            if (saveFileDialog.ShowDialog() == true)
                _model.SaveCurrentDocument(saveFileDialog.FileName);
        }

        public void OnBtnClipboardCopyClick(object sender, RoutedEventArgs e)
        {
            _model.SaveCurrentDocumentToClipboard();
        }
        public void ClearDocument()
        {
            _model.ClearDocument();
        }

        private void OnGiveFeedback(object sender, Telerik.Windows.DragDrop.GiveFeedbackEventArgs e)
        {
            // Handling the event keeps the arrow cursor for the whole drag instead of the default
            // drag cursors.
            e.SetCursor(Cursors.Arrow);
            e.Handled = true;
        }

        public privoRo.Lohn.DataDmsDocumentBase DmsDocumentBase
        {
            get
            {
                return _model?.DmsDocumentBase;
            }
            set
            {
                // Selection goes through the model, and CheckButtons then recomputes the upload
                // hint.
                _model.SelectDocument(value);
                CheckButtons();
            }
        }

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

        public bool IsRotateVisible
        {
            get { return (bool)GetValue(IsRotateVisibleProperty); }
            set { SetValue(IsRotateVisibleProperty, value); }
        }

        public bool IsOpenFileVisible
        {
            get { return (bool)GetValue(IsOpenFileVisibleProperty); }
            set { SetValue(IsOpenFileVisibleProperty, value); }
        }

        public static void OnOpenChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            // Re-raises the change as PropertyChanged so bindings through the DataContext see it
            // too. Save, mail, clipboard and delete-page have no such callback.
            if (sender is MySingleFileViewerAUBeta result)
                result.OnPropertyChanged(nameof(result.IsOpenFileVisible));
        }

        public static void OnRotateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is MySingleFileViewerAUBeta result)
                result.OnPropertyChanged(nameof(result.IsRotateVisible));
        }

        /// <summary>
        /// Raised under IsPrintVisible, the name the print button binds.
        /// </summary>
        public static void OnPrintChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (sender is MySingleFileViewerAUBeta result)
                result.OnPropertyChanged(nameof(result.IsPrintVisible));
        }

        /// <summary>
        /// Null in design mode because _model is not created there.
        /// </summary>
        public RadObservableCollection<MySingleFileViewerAUBetaPreviewModel.Thumbnail> Thumbnails => _model?.Thumbnails;

        public bool PrintDocument()
        {
            // Returns the model's print result to the caller.
            return _model.PrintCurrentDocument();
        }

        private void RadListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            // Only the first newly selected thumbnail counts. A change that only deselects has no
            // added items and leaves the viewer's page unchanged.
            if (e.AddedItems.Count > 0 && e.AddedItems[0] is MySingleFileViewerAUBetaPreviewModel.Thumbnail thumbnail)
            {
                GdViewer1.DisplayPage(thumbnail.Page);
                CheckButtons();
            }
        }

        public MySingleFileViewerAUBetaPreviewModel.Thumbnail SelectedThumbnail
        {
            get => _selectedThumbnail;
            // The viewer's PageChanged handler sets this. The list box's SelectionChanged then
            // displays that page, and the equal-page check in GdViewer1_PageChanged keeps the two
            // from repeating each other.
            set => SetProperty(ref _selectedThumbnail, value);
        }

        public bool IsPdfLoaded
        {
            get => _isPdfLoaded;
            set => SetProperty(ref _isPdfLoaded, value);
        }

        public bool ShowUploadInfo { get => _showUploadInfo; set => SetProperty(ref _showUploadInfo, value); }

        public void CheckButtons()
        {
            // True only while the control is not yet loaded and opening files is shown, so once
            // Loaded has fired every call sets it to false.
            ShowUploadInfo = !IsLoaded && IsOpenFileVisible;
        }
    }
}
