namespace zendedor.PdfModel
{
    /// <summary>
    /// Paper size of a scanned page.
    /// </summary>
    public enum ePaperSize
    {
        /// <summary>the page keeps the size the PDF library gives it</summary>
        Default,
        A4
    }
}
