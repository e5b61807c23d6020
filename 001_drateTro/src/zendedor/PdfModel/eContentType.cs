namespace zendedor.PdfModel
{
    /// <summary>
    /// Content of a document file; the name is also used as file extension.
    /// </summary>
    public enum eContentType
    {
        /// <summary>not supported</summary>
        None,
        /// <summary>the PDF library cannot tell</summary>
        Unknown,
        Pdf
    }
}
