/*
 * Holds the Guid and LfdNr keys of a DMS document info and its content, an AblageFile LfdNr, the
 * loaded content object and a free Tag, all as public fields.
 */
using System;
using privoRo.Dms;

namespace drateTro.DmsModel
{
    /// <summary>
    /// DataDocumentCache
    /// </summary>
    public class DataDocumentCache
    {
        #region Felder
        public Guid DmsDocumentInfoId;
        public Guid DmsDocumentContentId;
        public int DmsDocumentInfoLfdNr;
        public int DmsDocumentContentLfdNr;
        public int AblageFileLfdNr;
        public DataDmsDocumentContent DmsDocumentContent;
        public object Tag;
        #endregion
        #region Ctor
        /// <summary>
        /// Sets every key to Guid.Empty or zero and both object references to null.
        /// </summary>
        public DataDocumentCache()
        {
            DmsDocumentContentId = Guid.Empty;
            DmsDocumentInfoId = Guid.Empty;
            DmsDocumentInfoLfdNr = 0;
            DmsDocumentContentLfdNr = 0;
            AblageFileLfdNr = 0;
            DmsDocumentContent = null;
            Tag = null;
        }
        #endregion
    }
}
