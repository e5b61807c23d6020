namespace zendedor.Controls.PdfControl
{
    /// <summary>
    /// How the viewer's delete command acts: ask in a dialog, delete the current page or the whole
    /// document.
    /// </summary>
    public enum eDeleteCommandBehavior
    {
        /// <summary>
        /// Der Default greift je nach Konstellation mal auf Dialog bzw aktuelle Seite zurück
        /// </summary>
        Default,
        /// <summary>
        /// Bei Aufruf der Delete-Methode wird immer ein Auswahldialog angezeigt
        /// </summary>
        Dialog,
        /// <summary>
        /// Bei der Delete-Methode wird die aktuelle Seite gelöscht, dabei oder anderweitig wird aber nie ein Dialog angezeigt
        /// </summary>
        CurrentPage,
        /// <summary>
        /// Bei der Delete-Methode wird das ganze Dokumente gelöscht, dabei oder anderweitig wird aber nie ein Dialog angezeigt
        /// </summary>
        WholeDocument
    }

    /// <summary>
    /// Chooses between the GdViewer page view and the single page view.
    /// </summary>
    public enum eViewerMode
    {
        /// <summary>
        /// Die Dokumentdarstellung mittels GdViewer
        /// </summary>
        Pages,
        /// <summary>
        /// Alte Darstellung des Dokumentes als Einzelseite
        /// </summary>
        SinglePage
    }


    /// <summary>
    /// What happens or happened in the viewer; handed to PdfAction handlers with PdfActionEventArgs.
    /// </summary>
    public enum ePdfControlAction
    {
        None,
        DocumentChanged,
        DocumentModified,
        OpenRequested,
        OpenFileDialog,
        Opening,
        Opened,
        PdfOpenError,
        Dropping,
        Dropped,
        PdfDropError,
        ScanRequested,
        InitializeScannerDevice,
        Scanning,
        Scanned,
        PdfScanError,
        PagesAdded,
        PagesRemoved,
        PageRotated,
        PageDeleted,
        Deleting,
        Deleted,
        PagePrinting,
        Printed,
        PrintCompleted,
        PdfPrintError,
        SaveToFileRequested,
        SavingToFile,
        WritingBytesToFile,
        SavedToFile,
        PdfSaveToFileError,
        ModificationsSaving,
        ModificationsSaved,
        Saved,
        CopyingToClipboard,
        MailDocument,
        SignatureBoxInserting,
        SignatureBoxInserted,
        PdfError
    }

    /// <summary>
    /// How the zoom of the viewer is chosen.
    /// </summary>
    public enum eViewerZoomMode
    {
        ZoomMode100,
        ZoomModeCustom,
        ZoomModeFitToViewer,
        ZoomModeWidthViewer,
        ZoomModeHeightViewer
    }

    /// <summary>
    /// What the mouse wheel does in the viewer.
    /// </summary>
    public enum eMouseWheelMode
    {
        MouseWheelModeDisabled,
        MouseWheelModeZoom,
        MouseWheelModeVerticalScroll,
        MouseWheelModePageChange
    }

    /// <summary>
    /// Changes made to the document since it was opened or saved.
    /// </summary>
    [System.Flags]
    public enum eModification
    {
        None = 0,
        PageInserted = 1,
        PageDeleted = 2,
        PageRotated = 4,
        DocumentDeleted = 8,
        All = PageInserted | PageDeleted | PageRotated | DocumentDeleted
    }

    /// <summary>
    /// Handler of the viewer's and the scan document's actions; awaited before the action goes on.
    /// </summary>
    public delegate System.Threading.Tasks.Task PdfActionEventHandler(object sender, PdfActionEventArgs e);
}
