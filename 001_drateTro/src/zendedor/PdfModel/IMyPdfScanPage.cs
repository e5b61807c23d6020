namespace zendedor.PdfModel
{
    /// <summary>
    /// A page that was added by a scan.
    /// </summary>
    public interface IMyPdfScanPage : IMyPdfPage
    {
    }
}
