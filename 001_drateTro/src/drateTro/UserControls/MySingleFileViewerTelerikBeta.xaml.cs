/*
 * Hosts a Telerik PDF viewer inside a user control and connects its buttons, toolbar and
 * drag-and-drop to a model object that holds the current document and does opening, saving,
 * printing, mailing and clipboard work. The constructor creates the model, except in the designer,
 * and sets the control as its own data context, so the XAML binds to the dependency properties and
 * to IsPdfLoaded. When the open-file and rotate flags change, their callbacks raise
 * PropertyChanged, and a handler copies those flags onto the Telerik toolbar buttons. CheckButtons
 * works out from the page count, the current page and IsPdfLoaded which custom buttons are
 * enabled, and it runs again after navigation and after a document is selected.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;
using drateTro.Global;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using Telerik.Windows.Documents.Fixed.Print;
using privoRo.Lohn;
using drateTro.TelerikExtensions;
using privoRo.Ablage;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;
using GiveFeedbackEventArgs = Telerik.Windows.DragDrop.GiveFeedbackEventArgs;

namespace drateTro.UserControls;

/// <summary>
/// Interaction logic for MySingleFileViewerTelerikBeta.xaml
/// </summary>
public partial class MySingleFileViewerTelerikBeta : UserControl, System.ComponentModel.INotifyPropertyChanged
{
    /// <summary>
    /// Signature for a callback that takes no arguments and returns a DataMySingleFileViewerLohn;
    /// MySaveFile below holds one.
    /// </summary>
    public delegate DataMySingleFileViewerLohn DelOpenFile();

    public static readonly DependencyProperty IsSaveVisbileProperty =
        DependencyProperty.Register(
            "IsSaveVisible",
                typeof(bool),
            typeof(MySingleFileViewerTelerikBeta)
        );
    /// <summary>
    /// The name registered here is "IsPrintVisible2", and no change callback is attached, so
    /// setting IsPrintVisible raises no PropertyChanged and does not reach the toolbar's print
    /// button.
    /// </summary>
    public static readonly DependencyProperty IsPrintVisbileProperty =
        DependencyProperty.Register(
            "IsPrintVisible2",
                typeof(bool),
            typeof(MySingleFileViewerTelerikBeta)
        );
    public static readonly DependencyProperty IsMailVisbileProperty =
        DependencyProperty.Register(
            "IsMailVisible",
                typeof(bool),
            typeof(MySingleFileViewerTelerikBeta)
        );
    public static readonly DependencyProperty IsClipboardVisbileProperty =
        DependencyProperty.Register(
            "IsClipboardVisible",
                typeof(bool),
            typeof(MySingleFileViewerTelerikBeta)
        );

    public static readonly DependencyProperty IsDeletePageVisibleProperty =
        DependencyProperty.Register(
            "IsDeletePageVisible",
                typeof(bool),
            typeof(MySingleFileViewerTelerikBeta)
        );
    /// <summary>
    /// The callback forwards every change into PropertyChanged, which is how the toolbar open
    /// button follows this value.
    /// </summary>
    public static readonly DependencyProperty IsOpenFileVisibleProperty =
        DependencyProperty.Register(
            "IsOpenFileVisible",
                typeof(bool),
            typeof(MySingleFileViewerTelerikBeta),
            new PropertyMetadata() { PropertyChangedCallback = OnOpenChanged}
        );
    /// <summary>
    /// Like the open flag, this callback routes changes through PropertyChanged so both toolbar
    /// rotate buttons follow it.
    /// </summary>
    public static readonly DependencyProperty IsRotateVisibleProperty =
        DependencyProperty.Register(
            "IsRotateVisible",
                typeof(bool),
            typeof(MySingleFileViewerTelerikBeta),
            new PropertyMetadata() { PropertyChangedCallback = OnRotateChanged }
        );

    public MySingleFileViewerTelerikBeta.DelOpenFile MySaveFile;

    /// <summary>
    /// Stays null in design mode, so members that use it without a null check only work at run
    /// time.
    /// </summary>
    private MySingleFileViewerTelerikBetaModel? _model;
    /// <summary>
    /// Backing field for IsPdfLoaded, which CheckButtons uses to allow rotate and delete-page.
    /// </summary>
    private bool _isPdfLoaded;

    public event System.ComponentModel.PropertyChangedEventHandler PropertyChanged;

    public MySingleFileViewerTelerikBeta()
    {
        // The model is created before InitializeComponent, so it already exists when the XAML is
        // built and bound.
        if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
        {
            _model = new();
            _model.Parent = this;
        }

        InitializeComponent();
        if (!System.ComponentModel.DesignerProperties.GetIsInDesignMode(this))
        {
            // The drag-and-drop handlers are registered through Telerik's DragDropManager, not
            // through the plain WPF drag events.
            DragDropManager.AddGiveFeedbackHandler(this, OnGiveFeedback);
            DragDropManager.AddDropHandler(this, OnDrop);
            DragDropManager.AddDragOverHandler(this, OnDragOver);

            // Setting the data context to the control itself makes XAML bindings resolve against
            // its own properties.
            DataContext = this;
            CheckButtons();

            Loaded += MySingleFileViewerLohnarchivBeta_Loaded;
        }
        // These lines also run in the designer: the toolbar starts with open, save, print and
        // rotate hidden and page up/down shown, until the flags change.
        PropertyChanged += MySingleFileViewerTelerikBeta_PropertyChanged;
        radToolbar.HasOpenButton = false;
        radToolbar.HasSaveButton = false;
        radToolbar.HasPrintButton = false;
        radToolbar.HasClockwiseButton = false;
        radToolbar.HasCounterclockwiseButton = false;
        radToolbar.HasPageUpButton = true;
        radToolbar.HasPageDownButton = true;
    }

    private void MySingleFileViewerTelerikBeta_PropertyChanged(object? sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
        // Skipped when radToolbar is null, for example if a property changes before
        // InitializeComponent has created it.
        if (radToolbar != null)
        {
            switch (e.PropertyName)
            {
                case "IsOpenFileVisible":
                    radToolbar.HasOpenButton = this.IsOpenFileVisible;
                    break;
                case "IsSaveVisible":
                    radToolbar.HasSaveButton = this.IsSaveVisible;
                    break;
                case "IsPrintVisible":
                    radToolbar.HasPrintButton = this.IsPrintVisible;
                    break;
                case "IsRotateVisible":
                    radToolbar.HasClockwiseButton = this.IsRotateVisible;
                    radToolbar.HasCounterclockwiseButton = this.IsRotateVisible;
                    break;
                default:
                    break;
            }
        }
    }

    private void MySingleFileViewerLohnarchivBeta_Loaded(object sender, RoutedEventArgs e)
    {
        // Switches the viewer to the single-page presenter once the control is loaded; if a
        // document was assigned earlier, it is selected again here.
        MyPdfViewer.FixedDocumentPresenter = MyPdfViewer.GetRegisteredPresenter( "FixedDocumentSinglePageViewPresenter" );
        if(_model.DmsDocumentBase != null)
        {
            _model.SelectDocument(_model.DmsDocumentBase);
        }
    }



    protected bool SetProperty<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        // Equal values leave storage as it is and raise no event; the bool result reports whether
        // a change happened.
        if (object.Equals(storage, value)) return false;

        storage = value;
        this.OnPropertyChanged(propertyName);
        return true;
    }

    protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] string propertyName = null)
    {
        PropertyChanged?.Invoke(this, new System.ComponentModel.PropertyChangedEventArgs(propertyName));
    }

    private void OnPrevPageClick(object sender, RoutedEventArgs e)
    {
        // The bounds checks keep paging between page 1 and PagesCount; the buttons are refreshed
        // afterwards so prev/next match the new page.
        if (this.MyPdfViewer.CurrentPageNumber > 1) 
        { this.MyPdfViewer.PageUp(); }
        this.CheckButtons();
    }
    private void OnNextPageClick(object sender, RoutedEventArgs e)
    {
        if (this.MyPdfViewer.CurrentPageNumber < this.MyPdfViewer.PagesCount)
        { this.MyPdfViewer.PageDown(); }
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
        // Each step multiplies by 1.25 only while the factor is below 4.0, so the last step can go
        // past it, e.g. 3.5 becomes 4.375, and from then on clicks do nothing.
        if (this.MyPdfViewer.ScaleFactor < 4.0)
        {
            this.MyPdfViewer.ScaleFactor = this.MyPdfViewer.ScaleFactor * 1.25;
        }
    }
    private void OnZoom100Click(object sender, RoutedEventArgs e)
    {
        this.MyPdfViewer.ScaleFactor = 1.0;
    }
    private void OnZoomOutClick(object sender, RoutedEventArgs e)
    {
        // Each step multiplies by 0.8 while the factor is above 0.2, e.g. 0.25 becomes 0.2, after
        // which zooming out stops.
        if (this.MyPdfViewer.ScaleFactor > 0.2)
        {
            this.MyPdfViewer.ScaleFactor = this.MyPdfViewer.ScaleFactor * 0.8;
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
        _model.PrintCurrentDocument();
    }

    public void OnBtnMailClick(object sender, RoutedEventArgs e)
    {
        _model.MailCurrentDocument();
    }

    public void OnBtnSaveClick(object sender, RoutedEventArgs e)
    {
        // Without a selected document no dialog is shown.
        if (_model.DmsDocumentBase == null)
            return;

        SaveFileDialog dlg = new();
        dlg.Title = MyGlobal.GetTranslation("GlobalHeader-AuswahlSpeichern");
        dlg.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Personal);

        // The default extension comes from the document's stored format, and the suggested name
        // comes from its stored file name.
        dlg.DefaultExt = DataAblageFile.ConvertFileExtension( _model.DmsDocumentBase.Dateiformat );
        
        dlg.FileName = _model.DmsDocumentBase.Dateiname;

        // A closed or cancelled dialog returns null, which counts as false, so nothing is saved.
        bool bValue = dlg.ShowDialog().GetValueOrDefault();

        if (bValue)
        {
            _model.SaveCurrentDocument(dlg.FileName);
        }
    }
    public void OnBtnClipboardCopyClick(object sender, RoutedEventArgs e)
    {
        _model.SaveCurrentDocumentToClipboard();
    }

    public void ClearDocument()
    {
        _model.ClearDocument();
    }
    private void OnBtnFileOpenClick(object sender, RoutedEventArgs e)
    {
        _model.OpenFile();
    }
    private void OnBtnFileScanClick(object sender, RoutedEventArgs e)
    {
        _model.OnScanFile();
    }

    /// <summary>
    /// Only refreshes the button states; the page count is not changed here.
    /// </summary>
    private void OnDeletePageClick(object sender, RoutedEventArgs e)
    {
        this.CheckButtons();
    }

    private void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
    {
        // Marking the event handled keeps the arrow cursor in place of the default drag feedback
        // cursor.
        e.SetCursor(Cursors.Arrow);
        e.Handled = true;
    }
    private void OnDrop(object sender, DragEventArgs e)
    {
        _model.OnAddDragDropFile(e);
    }

    private void OnDragOver(object sender, DragEventArgs e)
    {
        // The drop is refused if the dragged data is not an accepted file type or if opening files
        // is hidden; otherwise the effects are left as Telerik set them.
        if (!MyDragDropExtension.IsValidFileType(e) || !this.IsOpenFileVisible)
        {
            e.Effects = DragDropEffects.None;
            e.Handled = true;
        }
    }

    public static void OnOpenChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
        // The sender is the control whose property changed; the cast guards against any other
        // DependencyObject.
        MySingleFileViewerTelerikBeta? my = sender as MySingleFileViewerTelerikBeta;
        if (my != null)
        {
            my.OnPropertyChanged("IsOpenFileVisible");
        }
    }
    public static void OnRotateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
        MySingleFileViewerTelerikBeta? my = sender as MySingleFileViewerTelerikBeta;
        if (my != null)
        {
            my.OnPropertyChanged("IsRotateVisible");
        }
    }

    public DataDmsDocumentBase? DmsDocumentBase
    {
        // The getter tolerates a null model and returns null; the setter does not, and it
        // refreshes the buttons after selecting.
        get { return this._model?.DmsDocumentBase; }
        set 
        {
            this._model.SelectDocument(value);
            this.CheckButtons();
        }
    }
    public void CheckButtons()
    {
        // Worked example: with 3 pages and page 1 showing, prev is disabled and next is enabled;
        // with 0 pages every zoom, save, print and clipboard button is disabled.
        int iPageCount = MyPdfViewer.PagesCount;
        int iPageCurr = this.MyPdfViewer.CurrentPageNumber;

        bool isEnablePrev = (iPageCurr > 1);
        bool isEnabledNext = (iPageCurr < iPageCount);
        bool isEnabledZoom = (iPageCount > 0);

        this.BtnPrevPage.IsEnabled = isEnablePrev;
        this.BtnNextPage.IsEnabled = isEnabledNext;
        this.BtnZoomIn.IsEnabled = isEnabledZoom;
        this.BtnZoomOut.IsEnabled = isEnabledZoom;
        this.BtnZoom100.IsEnabled = isEnabledZoom;
        this.BtnZoomHeight.IsEnabled = isEnabledZoom;
        this.BtnZoomWidth.IsEnabled = isEnabledZoom;
        this.BtnZoomSize.IsEnabled = isEnabledZoom;
        // Rotate and delete-page also need IsPdfLoaded, so content that is not PDF keeps them off
        // even when it has pages.
        this.BtnRotateLeft.IsEnabled = (isEnabledZoom & IsPdfLoaded);
        this.BtnRotateRight.IsEnabled = (isEnabledZoom & IsPdfLoaded);
        this.BtnClipboardCopy.IsEnabled = isEnabledZoom;
        this.BtnDeletePage.IsEnabled = (isEnabledZoom & IsPdfLoaded);
        this.BtnSave.IsEnabled = isEnabledZoom;
        // Mail is disabled in every state, whatever IsMailVisible says; open and scan are always
        // enabled.
        this.BtnMail.IsEnabled = false;
        this.BtnPrint.IsEnabled = isEnabledZoom;
        this.BtnFileOpen.IsEnabled = true;
        this.BtnFileScan.IsEnabled = true;
    }

    /// <summary>
    /// Prints the given PDF bytes through a temporary viewer that is never shown, and returns false
    /// if the user cancels the print dialog.
    /// </summary>
    internal bool PrintDocument(byte[] byteToPrint)
    {
        PrintDialog printDlg = new();
        // Lets the user choose a page range in the print dialog.
        printDlg.UserPageRangeEnabled = true;
        bool bResult = printDlg.ShowDialog().GetValueOrDefault();
        if (bResult)
        {
            RadPdfViewer tmpViewer = new();
            using (MemoryStream memStream = new(byteToPrint))
            {
                // ReadOnDemand reads pages from the stream lazily, which is why Print runs inside
                // the using block, before the memory stream is disposed.
                PdfFormatProvider pdfProvider = new()
                {
                    ImportSettings = PdfImportSettings.ReadOnDemand
                };

                var document = pdfProvider.Import(memStream);
                tmpViewer.Document = document;
                tmpViewer.Print(printDlg, PrintSettings.Default);
            }
            return true;
        }
        return false;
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
    public bool IsPdfLoaded
    {
        get { return _isPdfLoaded; }
        // SetProperty raises PropertyChanged only when the value really changes; the button states
        // are not recomputed until CheckButtons runs again.
        set { this.SetProperty(ref this._isPdfLoaded, value); }
    }
}
