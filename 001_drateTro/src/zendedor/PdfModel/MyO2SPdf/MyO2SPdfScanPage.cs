using zendedor.Controls.PdfControl;
using O2S.Components.PDF4NET;

namespace zendedor.PdfModel.MyO2SPdf
{
    /// <summary>
    /// IMyPdfDocument Implementation für den Betrieb mit O2S.PDF4NET via Telerik PDf-Viewer
    /// </summary>
    internal class MyO2SPdfScanPage : MyO2SPdfPage, IMyPdfScanPage
    {
        /// <summary>
        /// Adds nothing to the base page; the type exists so scan documents can hand out
        /// IMyPdfScanPage instances.
        /// </summary>
        public MyO2SPdfScanPage(MyO2SPdfScanDocument myPdfDocument, int pageIndex) : base(myPdfDocument, pageIndex)
        {
        }
    }
}
