using System;

namespace privoRo.Dms
{
    /// <summary>
    /// A document that the DMS can fetch and mark as printed: by its content id or info id, by
    /// the numbers of its content and info rows, or by the number of its filing record.
    /// </summary>
    public interface IDmsDocument
    {
        Guid Id { get; }

        Guid ContentId { get; }

        int DmsDocumentInfoLfdNr { get; }

        int DmsDocumentContentLfdNr { get; }

        int AblageFileLfdNr { get; }
    }
}
