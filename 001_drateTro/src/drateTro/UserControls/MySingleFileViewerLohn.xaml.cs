/*
 * A WPF user control that shows one document in the GdPicture viewer GdViewer1, with toolbar
 * buttons for paging, zoom, rotation, page deletion, printing, saving, clipboard copy, opening,
 * scanning and drag-and-drop. Document state and file work sit in a MySingleFileViewerModelLohn
 * created in the constructor, and most clicks are forwarded to it. Rotate and delete edit the
 * model's AktPicturePdf directly, tell the model to save, then reload that PDF into the viewer.
 * CheckButtons derives button enablement from the viewer's page count, current page and
 * IsPdfLoaded, so it must run after anything that changes those.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using zendedor.Controls;
using drateTro.Global;
using drateTro.TelerikExtensions;
using GdPicture14;
using privoRo.Ablage;
using privoRo.Lohn;
using Microsoft.Win32;
using Telerik.Windows.Controls;
using Telerik.Windows.DragDrop;
using DragEventArgs = Telerik.Windows.DragDrop.DragEventArgs;
using GiveFeedbackEventArgs = Telerik.Windows.DragDrop.GiveFeedbackEventArgs;
using DragDropEffects = System.Windows.DragDropEffects;
using PdfControl = zendedor.Controls.PdfControl;

namespace drateTro.UserControls;

[SuppressMessage("ReSharper", "InconsistentNaming")]

public partial class MySingleFileViewerLohn: UserControl, INotifyPropertyChanged {
	public static readonly DependencyProperty IsSaveVisbileProperty =
		DependencyProperty.Register("IsSaveVisible", typeof(bool), typeof(MySingleFileViewerLohn));
	
	/// <summary>
	/// Registered under the name IsPrintVisible2, while the wrapper property is IsPrintVisible;
	/// OnPrintChanged reports changes under IsPrintVisible.
	/// </summary>
	public static readonly DependencyProperty IsPrintVisbileProperty =
		DependencyProperty.Register("IsPrintVisible2", typeof(bool), typeof(MySingleFileViewerLohn), new()
	{
		PropertyChangedCallback = OnPrintChanged
	});
	
	/// <summary>
	/// Like the save, clipboard and delete-page flags, this has no change callback, so a change
	/// raises no PropertyChanged event.
	/// </summary>
	public static readonly DependencyProperty IsMailVisbileProperty =
		DependencyProperty.Register("IsMailVisible", typeof(bool), typeof(MySingleFileViewerLohn));
	
	public static readonly DependencyProperty IsClipboardVisbileProperty =
		DependencyProperty.Register("IsClipboardVisible", typeof(bool), typeof(MySingleFileViewerLohn));
	
	public static readonly DependencyProperty IsDeletePageVisibleProperty =
		DependencyProperty.Register("IsDeletePageVisible", typeof(bool), typeof(MySingleFileViewerLohn));

	public static readonly DependencyProperty IsOpenFileVisibleProperty = DependencyProperty.Register("IsOpenFileVisible", typeof(bool), typeof(MySingleFileViewerLohn), new()
	{
		PropertyChangedCallback = OnOpenChanged
	});
	
	public static readonly DependencyProperty IsRotateVisibleProperty = DependencyProperty.Register("IsRotateVisible", typeof(bool), typeof(MySingleFileViewerLohn), new()
	{
		PropertyChangedCallback = OnRotateChanged
	});
	
	/// <summary>
	/// MySaveFile below holds a delegate of this type, returning a DataMySingleFileViewerLohn.
	/// </summary>
	public delegate DataMySingleFileViewerLohn DelOpenFile();

	public DelOpenFile MySaveFile;
	/// <summary>
	/// Plain field read by CheckButtons to gate rotate and delete; setting it does not refresh the
	/// buttons until CheckButtons runs again.
	/// </summary>
	public bool IsPdfLoaded;

	/// <summary>
	/// Stays null in design mode, so members that use it without a null check only work at runtime.
	/// </summary>
	private MySingleFileViewerModelLohn _model;

	public event PropertyChangedEventHandler PropertyChanged;
    public MyPdfControl PdfControl1 { get; }

	public MySingleFileViewerLohn() {
		if (!DesignerProperties.GetIsInDesignMode(this)) {
			// The model gets its Parent before InitializeComponent, so it can reach the control
			// once the XAML elements exist.
			_model = new MySingleFileViewerModelLohn();
			_model.Parent = this;
		}

		InitializeComponent();
		
		if (!DesignerProperties.GetIsInDesignMode(this)) {
            DragDropManager.AddGiveFeedbackHandler(this, OnGiveFeedback);

            DragDropManager.AddDropHandler(this, OnDrop);

            DragDropManager.AddDragOverHandler(this, OnDragOver);

            var user = Environment.UserName.ToLower();

            (MyPdfControl1.Parent as Grid)?.RowDefinitions.Clear();

            (MyPdfControl1.Parent as Grid)?.Children.Remove(GridSplitter);
			
            (MyPdfControl1.Parent as Grid)?.Children.Remove(MyPdfControl1);
        
            // Binding to the control itself lets XAML bindings reach the Is...Visible properties
            // directly.
            DataContext = this;	
        
            CheckButtons();

			// Lets a document assigned before the control is loaded be selected again once it is
			// in the visual tree.
			Loaded += MySingleFileViewerLohn_Loaded;
        }
	}

	private void MySingleFileViewerLohn_Loaded(object sender, RoutedEventArgs e) {
		if (_model.DmsDocumentBase != null) {
			_model.SelectDocument(_model.DmsDocumentBase);
		}
	}

    /// <summary>
    /// Returns false and raises nothing when the value is unchanged; otherwise stores it and raises
    /// PropertyChanged under the calling member's name.
    /// </summary>
    protected bool SetProperty<T>(ref T storage, T value, [System.Runtime.CompilerServices.CallerMemberName] String? propertyName = null) {
		if (Equals(storage, value)) {
			return false;
		}

		storage = value;
		this.OnPropertyChanged(propertyName);
		return true;
	}

    protected void OnPropertyChanged([System.Runtime.CompilerServices.CallerMemberName] String? propertyName = null) {
		this.PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
    }

	private void OnPrevPageClick(object sender, RoutedEventArgs e) {
		// The check keeps page 1 from stepping backwards; CheckButtons then disables the button
		// when the first page is reached.
		if (GdViewer1.CurrentPage > 1) {
			GdViewer1.DisplayPreviousPage();
		}
		
		CheckButtons();
    }

	private void OnNextPageClick(object sender, RoutedEventArgs e) {
		if (GdViewer1.CurrentPage < GdViewer1.PageCount) {
			GdViewer1.DisplayNextPage();
		}

		CheckButtons();
    }
    
    private void OnRotateLeftClick(object sender, RoutedEventArgs e) {
        var currentPage = GdViewer1.CurrentPage; //Damit wird immer die der ausgewählten Seite genommen.

        // Rotation works on the model's PDF rather than the viewer, so the viewer's page must be
        // selected there first.
        _model.AktPicturePdf.SelectPage(currentPage);
        
        _model.AktPicturePdf.RotatePage(270);

        _model.SaveFileModification(false);

        // The viewer is reloaded from the rotated PDF, and the remembered page is shown again so
        // the user stays on the same page.
        GdViewer1.DisplayFromGdPicturePDF(_model.AktPicturePdf);
        
        GdViewer1.DisplayPage(currentPage);
    }

	private void OnRotateRightClick(object sender, RoutedEventArgs e) {
        var currentPage = GdViewer1.CurrentPage; //Damit wird immer die der ausgewählten Seite genommen.

        _model.AktPicturePdf.SelectPage(currentPage);
        
        _model.AktPicturePdf.RotatePage(90);

        _model.SaveFileModification(false);

        GdViewer1.DisplayFromGdPicturePDF(_model.AktPicturePdf);
        
        GdViewer1.DisplayPage(currentPage);
    }

	private void OnZoomInClick(object sender, RoutedEventArgs e) {
        // The limit is checked before scaling, so zoom can pass 4.0 once: at 3.9 one click gives
        // 4.875 and the next is refused.
        if (GdViewer1.Zoom < 4.0) {
			GdViewer1.Zoom *= 1.25;
		}

        // Keeps PdfControl1's zoom matched to the viewer when that control is present.
        if(PdfControl1 != null) {
        	PdfControl1.Zoom = GdViewer1.Zoom;
        }
	}

	private void OnZoom100Click(object sender, RoutedEventArgs e) {
        GdViewer1.Zoom = 1;

		if (PdfControl1 != null) {
			PdfControl1.ZoomMode = PdfControl.eViewerZoomMode.ZoomMode100;
		}
	}

	private void OnZoomOutClick(object sender, RoutedEventArgs e) {
		// As with zoom in, the bound is checked first: at 0.21 one click gives 0.168, after which
		// zoom out does nothing.
		if (GdViewer1.Zoom > 0.2) {
			GdViewer1.Zoom *= 0.8;
		}

        if(PdfControl1 != null) {
			PdfControl1.Zoom = GdViewer1.Zoom;
        }
	}
    
    private void OnZoomWidth(object sender, RoutedEventArgs e) {
	    GdViewer1.ZoomMode = ViewerZoomMode.ZoomModeWidthViewer;

	    if (PdfControl1 != null) {
		    PdfControl1.ZoomMode = PdfControl.eViewerZoomMode.ZoomModeWidthViewer;
	    }
    }
    
    private void OnZoomSize(object sender, RoutedEventArgs e) {
	    GdViewer1.ZoomMode = ViewerZoomMode.ZoomModeFitToViewer;

	    if (PdfControl1 != null) {
		    PdfControl1.ZoomMode = PdfControl.eViewerZoomMode.ZoomModeFitToViewer;
	    }
    }
    
    private void OnZoomHeight(object sender, RoutedEventArgs e) {
	    GdViewer1.ZoomMode = ViewerZoomMode.ZoomModeHeightViewer;

	    if (PdfControl1 != null) {
		    PdfControl1.ZoomMode = PdfControl.eViewerZoomMode.ZoomModeHeightViewer;
	    }
    }

    public void OnBtnPrintClick(object sender, RoutedEventArgs e)
    {
    	_model.PrintCurrentDocument();
    }
    
    /// <summary>
    /// Prints the document shown in the viewer, the same as the print button.
    /// </summary>
    public void PrintDocument()
    {
    	_model.PrintCurrentDocument();
    }

    public void OnBtnMailClick(object sender, RoutedEventArgs e)
    {
    	_model.MailCurrentDocument();
    }

    public void OnBtnSaveClick(object sender, RoutedEventArgs e)
    {
    	// Without a selected document there is no name or format to offer, so the dialog is not
    	// shown.
    	if (_model.DmsDocumentBase == null) return;

    	var myFileSaveDialog = new SaveFileDialog();

    	myFileSaveDialog.Title = MyGlobal.GetTranslation("GlobalHeader-AuswahlSpeichern");
    	
    	myFileSaveDialog.InitialDirectory =	Environment.GetFolderPath(Environment.SpecialFolder.Personal);
    	
    	// The default extension comes from the document's format, and the suggested file name from
    	// its stored Dateiname.
    	myFileSaveDialog.DefaultExt = DataAblageFile.ConvertFileExtension(_model.DmsDocumentBase.Dateiformat);
    	
    	myFileSaveDialog.FileName = _model.DmsDocumentBase.Dateiname;
    	
    	// A cancelled or closed dialog yields false or null, and GetValueOrDefault treats both as
    	// no save.
    	if (myFileSaveDialog.ShowDialog().GetValueOrDefault())
    	{
    		_model.SaveCurrentDocument(myFileSaveDialog.FileName);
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

    private void OnDeletePageClick(object sender, RoutedEventArgs e) {
        var currentPage = GdViewer1.CurrentPage;

        // The page count is read before deletion, so a value of 1 means the document is now empty
        // and the viewer is closed instead of reloaded.
        var pageCount = GdViewer1.PageCount;

        _model.AktPicturePdf.DeletePage(currentPage);

        _model.SaveFileModification(true);

        if (pageCount > 1) {
            GdViewer1.DisplayFromGdPicturePDF(_model.AktPicturePdf);

            GdViewer1.DisplayPage(currentPage);
        } else {
            GdViewer1.CloseDocument();
        }

        CheckButtons();
    }

    private void OnGiveFeedback(object sender, GiveFeedbackEventArgs e)
    {
    	e.SetCursor(Cursors.Arrow);
    	// Marking the event handled keeps the default drag cursors from replacing the arrow.
    	e.Handled = true;
    }

    private void OnDrop(object sender, DragEventArgs e)
    {
    	_model.OnAddDragDropFile(e);
    }

    private void OnDragOver(object sender, DragEventArgs e)
    {
    	// A drop is refused when the dragged data is not a valid file type or file opening is
    	// hidden, so the open-file flag also governs drag-and-drop.
    	if (!e.IsValidFileType() || !IsOpenFileVisible)
    	{
    		e.Effects = DragDropEffects.None;

    		e.Handled = true;
    	}
    }

    public static void OnOpenChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
    	// The cast keeps the callback a no-op for any other DependencyObject type.
    	var my = sender as MySingleFileViewerLohn;
    	
    	my?.OnPropertyChanged("IsOpenFileVisible");
    }

    public static void OnRotateChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
    	var my = sender as MySingleFileViewerLohn;
    	
    	my?.OnPropertyChanged("IsRotateVisible");
    }

    /// <summary>
    /// Raised under IsPrintVisible, the name the print button binds.
    /// </summary>
    public static void OnPrintChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e) {
    	var my = sender as MySingleFileViewerLohn;
    	
    	my?.OnPropertyChanged("IsPrintVisible");
    }
    
    public void CheckButtons()
    {
    	var pageCount = GdViewer1.PageCount;
    	
    	var currentPage = GdViewer1.CurrentPage;
    	
    	// Example: with 3 pages on page 1, previous is disabled and next enabled; on page 3, the
    	// reverse.
    	var prevPage = currentPage > 1;
    	
    	var nextPage = currentPage < pageCount;

    	// With no pages, every button except open and scan is disabled.
    	var oneDoc = pageCount > 0;

    	BtnPrevPage.IsEnabled = prevPage;

    	BtnNextPage.IsEnabled = nextPage;

    	BtnZoomIn.IsEnabled = oneDoc;
    	
    	BtnZoomOut.IsEnabled = oneDoc;
    	
    	BtnZoom100.IsEnabled = oneDoc;
    	
    	BtnZoomHeight.IsEnabled = oneDoc;
    	
    	BtnZoomWidth.IsEnabled = oneDoc;
    	
    	BtnZoomSize.IsEnabled = oneDoc;
    	
    	// Rotate and delete edit the PDF object itself, so they also require IsPdfLoaded.
    	BtnRotateLeft.IsEnabled = oneDoc && IsPdfLoaded;
    	
    	BtnRotateRight.IsEnabled = oneDoc && IsPdfLoaded;
    	
    	BtnClipboardCopy.IsEnabled = oneDoc;

    	BtnDeletePage.IsEnabled = oneDoc && IsPdfLoaded;

    	BtnSave.IsEnabled = oneDoc;
    	
    	// The mail button is always disabled here, whatever IsMailVisible holds.
    	BtnMail.IsEnabled = false;

    	BtnPrint.IsEnabled = oneDoc;

    	BtnFileOpen.IsEnabled = true;

    	BtnFileScan.IsEnabled = true;
    }
    
    public DataDmsDocumentBase DmsDocumentBase
    {
	    // The null-conditional keeps the getter usable in design mode, where no model exists.
	    get { return _model?.DmsDocumentBase; }
	    set
	    {
		    // Selecting goes through the model, and CheckButtons then updates the toolbar for the
		    // new page count.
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
	    // Reads and writes the property registered as IsPrintVisible2.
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
}
