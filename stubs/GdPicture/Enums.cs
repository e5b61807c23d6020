// Stand-in for the GdPicture.NET 14 library: the enumerations its callers name.
using System;

namespace GdPicture14
{
    public enum GdPictureStatus
    {
        OK = 0,
        GenericError = 1,
        InvalidParameter = 2,
        FileNotFound = 10,
        Aborted = 11,
        UnsupportedFeature = 14,
        PdfNotLoaded = 20,
        InvalidPassword = 21,
        NotRegistered = 30
    }

    public enum DocumentFormat
    {
        DocumentFormatUNKNOWN = 0,
        DocumentFormatPDF,
        DocumentFormatJPEG,
        DocumentFormatTIFF,
        DocumentFormatPNG,
        DocumentFormatBMP,
        DocumentFormatDOC,
        DocumentFormatDOCX,
        DocumentFormatXLS,
        DocumentFormatXLSX
    }

    public enum PdfConformance
    {
        PDF = 0,
        PDF1_5 = 5,
        PDF1_7 = 7,
        PdfA2b = 12
    }

    /// <summary>Which JavaScript a PDF loses; several names stand for the same part.</summary>
    [Flags]
    public enum PdfRemoveJavaScriptOptions
    {
        /// <summary>The document's open action.</summary>
        Open = 1,
        PdfRemoveJavaScriptOpenAction = Open,
        PdfJavaScriptRemoveDocumentJsAction = Open,
        /// <summary>The document-level scripts of the name dictionary.</summary>
        Dictionary = 2,
        DocLevel = Dictionary,
        Entry = Dictionary,
        PdfRemoveJavaScriptNames = Dictionary,
        PdfJavaScriptRemoveDocumentJsNameDictionary = Dictionary,
        /// <summary>Additional actions of the document and its pages.</summary>
        AdditionalActions = 4,
        Page = AdditionalActions,
        /// <summary>Actions of annotations and form fields.</summary>
        PdfRemoveJavaScriptAnnotationEvents = 8,
        PdfRemoveJavaScriptFormFields = PdfRemoveJavaScriptAnnotationEvents,
        PdfJavaScriptRemoveFormFieldJsAction = PdfRemoveJavaScriptAnnotationEvents,
        PdfJavaScriptRemovePageAnnotationJsAction = PdfRemoveJavaScriptAnnotationEvents,
        /// <summary>Also actions that launch programs or open URIs.</summary>
        ForceUnsafeCode = 16,
        PdfJavaScriptDeleteActions = Open | AdditionalActions | PdfRemoveJavaScriptAnnotationEvents,
        All = 31,
        RemoveAll = All,
        PdfRemoveJavaScriptOptionRemoveAll = All
    }

    public enum PrintSizeOption
    {
        PrintSizeOptionFitPage = 0
    }

    public enum PdfAdvancedImageCompression
    {
        None = 0,
        Nothing = None,
        PdfAdvancedImageCompressionNone = None,
        Jpeg = 1,
        PdfAdvancedImageCompressionJPEG = Jpeg,
        AutomaticJPEG2000Encoding = 2
    }

    public enum PdfCompression
    {
        PdfCompressionNone = 0,
        PdfCompressionJPEG = 1,
        PdfCompressionCCITT4 = 2
    }

    public enum PdfEncryption
    {
        PdfEncryptionNone = 0,
        PdfEncryption128BitAES = 1
    }

    public enum ViewerZoomMode
    {
        ZoomMode100 = 0,
        ZoomModeFitToViewer,
        ZoomModeWidthViewer,
        ZoomModeHeightViewer,
        ZoomModeCustom,
        ZoomModeFitPage = ZoomModeFitToViewer,
        ZoomModeFitWidth = ZoomModeWidthViewer,
        ZoomModeFitHeight = ZoomModeHeightViewer
    }

    public enum GdPictureRotateFlipType
    {
        GdPictureRotateNoneFlipNone = 0,
        GdPictureRotate90FlipNone = 1,
        GdPictureRotate180FlipNone = 2,
        GdPictureRotate270FlipNone = 3
    }

    public enum Barcode1DReaderScanMode
    {
        BestSpeed = 0,
        BestQuality = 1
    }

    [Flags]
    public enum Barcode1DReaderType
    {
        Barcode1DReaderNone = 0,
        Barcode1DReaderCode128 = 1
    }

    public enum BarcodeDataMatrixReaderScanMode
    {
        BestSpeed = 0,
        BestQuality = 1
    }

    public enum BarcodeQRReaderScanMode
    {
        BestSpeed = 0,
        BestQuality = 1
    }

    public enum PDFReducerPDFVersion
    {
        PDFReducerPDF1_4 = 4,
        PDFReducerPDF1_5 = 5
    }

    public enum WiaImageIntent
    {
        WiaIntentImageTypeColor = 1,
        WiaIntentImageTypeGrayscale = 2,
        WiaIntentImageTypeText = 4
    }

    public enum WiaPageSize
    {
        A4 = 0
    }

    public enum WiaStatus
    {
        Success = 0,
        NoDevice = 1,
        PaperEmpty = 2
    }

    public enum WiaSourceType
    {
        Scanner = 1
    }

    public enum TwainPixelType
    {
        TWPT_BW = 0,
        TWPT_GRAY = 1,
        TWPT_RGB = 2
    }

    public enum TwainNoiseFilterMode
    {
        TWNF_AUTO = 1
    }

    /// <summary>States 1 to 7 of a TWAIN session; above 5 a transfer is still running.</summary>
    public enum TwainStatus
    {
        TWAIN_PRESESSION = 1,
        TWAIN_SM_LOADED = 2,
        TWAIN_SM_OPEN = 3,
        TWAIN_SOURCE_OPEN = 4,
        TWAIN_SOURCE_ENABLED = 5,
        TWAIN_TRANSFER_READY = 6,
        TWAIN_TRANSFERRING = 7
    }
}
