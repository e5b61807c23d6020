using zendedor.PdfModel.Core;

namespace zendedor.PdfModel
{
    /// <summary>
    /// What a document implementation needs of its pages: the library page and the index update.
    /// </summary>
    internal interface IMyPdfPageInternal
    {
        MyPdfPageDescriptor PageDescriptor { get; }
        object UnderlyingPdfPage { get; }
        void UpdatePageIndex(int pageIndex);
        void OnUnderlyingPdfPageRemoved();
    }
}
