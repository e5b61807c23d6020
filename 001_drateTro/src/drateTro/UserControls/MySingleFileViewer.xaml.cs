/*
 * A WPF control that shows one document in the GdViewer1 viewer and offers a toolbar for paging,
 * rotating, zooming, printing, mailing, saving, copying to the clipboard, deleting pages and
 * opening files. Three dependency properties pick the source: a DMS document number, an archive
 * file number or a memory stream. Each change callback writes both numbers into the shared
 * MySingleFileViewerModel, zeroing whichever does not apply, asks the model to refresh, and then
 * calls CheckButtons. CheckButtons enables the toolbar from the viewer's page count and current
 * page. The control is its own DataContext, and INotifyPropertyChanged covers the properties that
 * are not dependency properties.
 */
using drateTro.Global;
using privoRo.Ablage;
using Microsoft.Win32;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.UserControls
{
    public partial class MySingleFileViewer : UserControl, INotifyPropertyChanged
    {
        /// <summary>
        /// Holds the current source numbers, the title and the current document; every toolbar
        /// action except paging, rotating and zooming is handed to it.
        /// </summary>
        MySingleFileViewerModel _model = null;

        public MySingleFileViewer()
        {
            // Created before InitializeComponent, because a value that XAML sets on one of the
            // source properties would run a change callback that uses _model.
            _model = new MySingleFileViewerModel { Parent = this };
            InitializeComponent();
            this.DataContext = this;
            // Runs after InitializeComponent because it touches GdViewer1 and the named buttons,
            // which exist only from then on.
            CheckButtons();
        }

        /// <summary>
        /// Each new value, set in code or through a binding, loads that document.
        /// </summary>
        public static readonly DependencyProperty DmsDocumentInfoLfdNrProperty =
            DependencyProperty.Register("DmsDocumentInfoLfdNr", typeof(int), typeof(MySingleFileViewer), new PropertyMetadata(0, (d, e) => ((MySingleFileViewer)d).ShowDmsDocument((int)e.NewValue)));

        /// <summary>
        /// WPF bindings call SetValue directly, so the reload on an equal value happens only when
        /// code uses this setter.
        /// </summary>
        public int DmsDocumentInfoLfdNr
        {
            get => (int)GetValue(DmsDocumentInfoLfdNrProperty);
            set
            {
                // The same number set again loads the document again, since another source may be
                // shown meanwhile.
                if (DmsDocumentInfoLfdNr == value) ShowDmsDocument(value);
                else SetValue(DmsDocumentInfoLfdNrProperty, value);
            }
        }

        /// <summary>
        /// Leaves the control's AblageFileLfdNr value unchanged. Setting that property back to its
        /// old number therefore takes the equal-value path of its setter and still reaches
        /// ShowAblageFile.
        /// </summary>
        private void ShowDmsDocument(int dmsDocumentInfoLfdNr)
        {
            _model.DmsDocumentInfoLfdNr = dmsDocumentInfoLfdNr;
            // Exactly one source number stays nonzero, for example document 42 with file 0, so the
            // refresh has one source to use.
            _model.AblageFileLfdNr = 0;
            _model.RefreshSeletectedItem();
            CheckButtons();
        }


        /// <summary>
        /// Each new value, set in code or through a binding, loads that archived file.
        /// </summary>
        public static readonly DependencyProperty AblageFileLFdNrProperty =
            DependencyProperty.Register("AblageFileLFdNr", typeof(int), typeof(MySingleFileViewer), new PropertyMetadata(0, (d, e) => ((MySingleFileViewer)d).ShowAblageFile((int)e.NewValue)));

        public int AblageFileLfdNr
        {

            get => (int)GetValue(AblageFileLFdNrProperty);
            set
            {
                // The same number set again loads the file again, since another source may be
                // shown meanwhile.
                if (AblageFileLfdNr == value) ShowAblageFile(value);
                else SetValue(AblageFileLFdNrProperty, value);
            }
}

        private void ShowAblageFile(int ablageFileLfdNr)
        {
            // This is the reverse of ShowDmsDocument: the document number is zeroed
            // so the model loads the archived file.
            _model.DmsDocumentInfoLfdNr = 0;
            _model.AblageFileLfdNr = ablageFileLfdNr;
            _model.RefreshSeletectedItem();
            CheckButtons();
        }

        /// <summary>
        /// Each new stream, set in code or through a binding, is shown.
        /// </summary>
        public static readonly DependencyProperty MyMemoryStreamProperty =
            DependencyProperty.Register("MyMemoryStream", typeof(MemoryStream), typeof(MySingleFileViewer), new PropertyMetadata(null, (d, e) => ((MySingleFileViewer)d).ShowMemoryStream((MemoryStream)e.NewValue)));
        public MemoryStream MyMemoryStream
        {
            get => (MemoryStream)GetValue(MyMemoryStreamProperty);
            set
            {
                // Compares references, so handing over the same stream instance shows it again.
                if (MyMemoryStream == value) ShowMemoryStream(value);
                else SetValue(MyMemoryStreamProperty, value);
            }
        }

        private void ShowMemoryStream(MemoryStream ms)
        {
            // Both numbers are zeroed so that no numbered source is left set while a stream is
            // shown.
            _model.DmsDocumentInfoLfdNr = 0;
            _model.AblageFileLfdNr = 0;
            _model.RefreshMemoryStream(ms);
            CheckButtons();
        }


        /// <summary>
        /// The value is stored in the model's field, which is passed by ref. PropertyChanged is
        /// raised under the name BezeichnungDokument, and only when the value differs.
        /// </summary>
        public string BezeichnungDokument
        {
            get => _model.BezeichnungDokument;
            set => SetProperty(ref _model.BezeichnungDokument, value);
        }

        #region Toolbar
        /// <summary>
        /// These visibility flags have no change callback and default to false.
        /// </summary>
        public static readonly DependencyProperty IsSaveVisbileProperty =
            DependencyProperty.Register("IsSaveVisible", typeof(bool), typeof(MySingleFileViewer));

        /// <summary>
        /// A change is also raised as PropertyChanged of IsPrintVisible, the name the print button binds.
        /// </summary>
        public static readonly DependencyProperty IsPrintVisbileProperty =
    DependencyProperty.Register("IsPrintVisible2", typeof(bool), typeof(MySingleFileViewer), new PropertyMetadata(false, (d, e) => ((MySingleFileViewer)d).OnPropertyChanged(nameof(IsPrintVisible))));

        public static readonly DependencyProperty IsMailVisbileProperty =
    DependencyProperty.Register("IsMailVisible", typeof(bool), typeof(MySingleFileViewer));

        public static readonly DependencyProperty IsClipboardVisbileProperty =
    DependencyProperty.Register("IsClipboardVisible", typeof(bool), typeof(MySingleFileViewer));

        public static readonly DependencyProperty IsDeletePageVisibleProperty =
    DependencyProperty.Register("IsDeletePageVisible", typeof(bool), typeof(MySingleFileViewer));

        public static readonly DependencyProperty IsOpenFileVisibleProperty =
    DependencyProperty.Register("IsOpenFileVisible", typeof(bool), typeof(MySingleFileViewer));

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
        public bool IsDeletePageVisible
        {
            get { return (bool)this.GetValue(IsDeletePageVisibleProperty); }
            set { this.SetValue(IsDeletePageVisibleProperty, value); }
        }

        public bool IsOpenFileVisible
        {
            get { return (bool)this.GetValue(IsOpenFileVisibleProperty); }
            set { this.SetValue(IsOpenFileVisibleProperty, value); }
        }


        /// <summary>
        /// Pages count from 1, so the guard stops at the first page; CheckButtons then updates the
        /// enabled state of the previous and next buttons.
        /// </summary>
        private void OnPrevPageClick(object sender, RoutedEventArgs e)
        {
            if (this.GdViewer1.CurrentPage > 1)
            {
                this.GdViewer1.DisplayPreviousPage();
            }
            CheckButtons();
        }

        private void OnNextPageClick(object sender, RoutedEventArgs e)
        {
            if (this.GdViewer1.CurrentPage < this.GdViewer1.PageCount)
            {
                this.GdViewer1.DisplayNextPage();
            }
            CheckButtons();
        }

        private void OnRotateLeftClick(object sender, RoutedEventArgs e)
        {
            // A 270-degree turn is a quarter turn to the left. No CheckButtons call follows
            // because the page count does not change.
            this.GdViewer1.RotatePage(GdPicture14.GdPictureRotateFlipType.GdPictureRotate270FlipNone);
        }

        private void OnRotateRightClick(object sender, RoutedEventArgs e)
        {
            this.GdViewer1.RotatePage(GdPicture14.GdPictureRotateFlipType.GdPictureRotate90FlipNone);
        }

        private void OnZoomInClick(object sender, RoutedEventArgs e)
        {
            // The limit is checked before multiplying, so the last step can go past 4; for
            // example, 3.9 becomes 4.875.
            if (this.GdViewer1.Zoom < 4d)
            {
                this.GdViewer1.Zoom *= 1.25;
            }
        }

        private void OnZoom100Click(object sender, RoutedEventArgs e)
        {
            this.GdViewer1.Zoom = 1;
        }

        private void OnZoomOutClick(object sender, RoutedEventArgs e)
        {
            // A factor of 0.8 undoes one step of 1.25, so one step in and one step out return 1 to
            // 1.25 and then to 1. The lower limit is also checked first, so 0.21 becomes 0.168.
            if (this.GdViewer1.Zoom > 0.2)
            {
                this.GdViewer1.Zoom *= 0.8;
            }
        }
        /// <summary>
        /// These three handlers set a fitting mode instead of a fixed factor: the viewer's width,
        /// the whole page, or the viewer's height.
        /// </summary>
        private void OnZoomWidth(object sender, RoutedEventArgs e)
        {
            this.GdViewer1.ZoomMode = GdPicture14.ViewerZoomMode.ZoomModeWidthViewer;
        }
        private void OnZoomSize(object sender, RoutedEventArgs e)
        {
            this.GdViewer1.ZoomMode = GdPicture14.ViewerZoomMode.ZoomModeFitToViewer;
        }

        private void OnZoomHeight(object sender, RoutedEventArgs e)
        {
            this.GdViewer1.ZoomMode = GdPicture14.ViewerZoomMode.ZoomModeHeightViewer;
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
            // Without a current document there is no format to derive an extension from, so no
            // dialog is shown.
            if (_model.AktDoc == null) return;
            MySettings s = MySettings.Load();
            SaveFileDialog saveFileDialog = new SaveFileDialog()
            {
                Title = MyGlobal.GetTranslation("GlobalHeader-AuswahlSpeichern")
            };
            // Starts in the folder saved last time and otherwise in the user's Personal folder.
            if (!string.IsNullOrWhiteSpace(s.PfadAblageSpeichern)) saveFileDialog.InitialDirectory = s.PfadAblageSpeichern;
            else saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);
            saveFileDialog.DefaultExt = DataAblageFile.ConvertFileExtension(_model.AktDoc.Dateiformat);
            // A slash is a path separator, so a title such as "Invoice 12/3" is offered as
            // "Invoice 12-3".
            saveFileDialog.FileName = _model.BezeichnungDokument.Replace("/", "-");
            if (saveFileDialog.ShowDialog() == true)
            {
                // The folder is saved to the settings only when the user confirms, and before the
                // document is written, so a cancelled dialog leaves the saved folder unchanged.
                s.PfadAblageSpeichern = Path.GetDirectoryName(saveFileDialog.FileName);
                MySettings.Save(s);
                _model.SaveCurrentDocument(saveFileDialog.FileName);
            }
        }
        public void OnBtnClipboardCopyClick(object sender, RoutedEventArgs e)
        {
            _model.SaveCurrentDocumentToClipboard();
        }
        /// <summary>
        /// Lets a host empty the viewer through the model.
        /// </summary>
        public void ClearDocument()
        {
            _model.ClearDocument();
        }


        private void OnBtnFileOpenClick(object sender, RoutedEventArgs e)
        {
            _model.OpenFile();
        }

        private void OnDeletePageClick(object sender, RoutedEventArgs e)
        {
            _model.DeletePage();
        }
        #endregion

        #region helpers
        /// <summary>
        /// The state is read from the viewer rather than from the model. The enabled state of every
        /// button below is reset here.
        /// </summary>
        private void CheckButtons()
        {
            int PageCount = this.GdViewer1.PageCount;
            int PageAkt = this.GdViewer1.CurrentPage;
            bool enaZuruck = PageAkt > 1;
            bool enaWeiter = PageAkt < PageCount;
            // Any loaded page enables the zoom, rotate, clipboard, delete, save and print buttons.
            // For example, 0 pages with current page 0 leaves only file open enabled, while page 1
            // of 3 disables previous and enables next.
            bool enaLoeschen = PageCount > 0;
            this.BtnPrevPage.IsEnabled = enaZuruck;
            this.BtnNextPage.IsEnabled = enaWeiter;
            this.BtnZoomIn.IsEnabled = enaLoeschen;
            this.BtnZoomOut.IsEnabled = enaLoeschen;
            this.BtnZoom100.IsEnabled = enaLoeschen;
            this.BtnZoomHeight.IsEnabled = enaLoeschen;
            this.BtnZoomWidth.IsEnabled = enaLoeschen;
            this.BtnZoomSize.IsEnabled = enaLoeschen;
            this.BtnRotateLeft.IsEnabled = enaLoeschen;
            this.BtnRotateRight.IsEnabled = enaLoeschen;
            this.BtnClipboardCopy.IsEnabled = enaLoeschen;
            this.BtnDeletePage.IsEnabled = enaLoeschen;
            this.BtnSave.IsEnabled = enaLoeschen;
            // Mail stays disabled whatever is loaded, while file open is always enabled.
            this.BtnMail.IsEnabled = false;
            this.BtnPrint.IsEnabled = enaLoeschen;
            this.BtnFileOpen.IsEnabled = true;
        }
        #endregion

        #region events
        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// Returns whether the value changed, and raises the event only in that case; the name
        /// comes from the calling property.
        /// </summary>
        protected bool SetProperty<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            if (Equals(storage, value)) return false;
            storage = value;
            OnPropertyChanged(propertyName);
            return true;
        }
        protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
        {
            // The null-conditional call means that raising the event with no subscriber does
            // nothing.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        #endregion
    }
}
