using System;

namespace privoRo.Lohn
{
    /// <summary>
    /// The DMS keys of a payroll document, by which the client fetches its content and marks it
    /// as printed.
    /// </summary>
    public partial class DataDmsDocumentLohn
    {
        public Guid ContentId { get; set; }

        public int DmsDocumentInfoLfdNr { get; set; }

        public int DmsDocumentContentLfdNr { get; set; }

        public int AblageFileLfdNr { get; set; }

        private void CopyDms(DataDmsDocumentLohn source)
        {
            ContentId = source.ContentId;
            DmsDocumentInfoLfdNr = source.DmsDocumentInfoLfdNr;
            DmsDocumentContentLfdNr = source.DmsDocumentContentLfdNr;
            AblageFileLfdNr = source.AblageFileLfdNr;
        }
    }
}
