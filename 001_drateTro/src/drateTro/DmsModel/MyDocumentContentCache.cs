/*
 * Keeps one process-wide, in-memory cache of document contents fetched from the DMS and filing web
 * services. Entries can be found by five keys: content GUID, info GUID, info number, content
 * number and filing-file number. The class only adds entries, so a cached content is never
 * refreshed or dropped. GetDocument tries the cache keys in a fixed order and then calls the
 * server, storing the result under the keys it knows; the GetDocumentBy methods do the same for a
 * single key. A missing input or an empty server answer returns a new empty content object, never
 * null, and such results are not cached, so the next call asks the server again.
 */
using System;
using System.Collections.Generic;
using privoRo.Dms;

namespace drateTro.DmsModel
{
    /// <summary>
    /// Cache für DmsDocumentContents.
    /// </summary>
    public class MyDocumentContentCache
    {
        /// <summary>
        /// One cache object may sit under several keys at once, so these dictionaries can hold
        /// references to the same object.
        /// </summary>
        private Dictionary<Guid, DataDocumentCache> CacheDocumentInfo;
        private Dictionary<Guid, DataDocumentCache> CacheDocumentContent;
        private Dictionary<int, DataDocumentCache> CacheDocumentInfoLfdNr;
        private Dictionary<int, DataDocumentCache> CacheDocumentContentLfdNr;
        /// <summary>
        /// Filled only by the filing-file paths of GetDocument and by GetDocumentByAblageFile.
        /// AddDocument does not index this key.
        /// </summary>
        private Dictionary<int, DataDocumentCache> CacheAblageFileLfdNr;

        private static MyDocumentContentCache _instance;

        private MyDocumentContentCache()
        {
            CacheDocumentContent = new Dictionary<Guid, DataDocumentCache>();
            CacheDocumentInfo = new Dictionary<Guid, DataDocumentCache>();
            CacheDocumentContentLfdNr = new Dictionary<int, DataDocumentCache>();
            CacheDocumentInfoLfdNr = new Dictionary<int, DataDocumentCache>();
            CacheAblageFileLfdNr = new Dictionary<int, DataDocumentCache>();
        }

        /// <summary>
        /// Creates the single instance on first access. Every static method below goes through this
        /// property.
        /// </summary>
        public static MyDocumentContentCache Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MyDocumentContentCache();
                }

                return _instance;
            }
        }

        /// <summary>
        /// Füge ein neues DataDocumentCache-Objekt in den Cache ein, wenn es noch nicht vorhanden ist. Es wird kein Server-Aufruf durchgeführt.
        /// </summary>
        public static void AddDocument(DataDocumentCache doc)
        {
            // Each key is handled on its own. Zero or empty keys are skipped, and an existing
            // entry is kept rather than replaced, so the first object stored under a key wins.
            // Example: a document whose info GUID is already cached is still added under its
            // content GUID when that key is new.
            if (doc.DmsDocumentContentId != Guid.Empty && !Instance.CacheDocumentContent.ContainsKey(doc.DmsDocumentContentId))
            {
                Instance.CacheDocumentContent.Add(doc.DmsDocumentContentId, doc);
            }
            if (doc.DmsDocumentInfoId != Guid.Empty && !Instance.CacheDocumentInfo.ContainsKey(doc.DmsDocumentInfoId))
            {
                Instance.CacheDocumentInfo.Add(doc.DmsDocumentInfoId, doc);
            }
            if (doc.DmsDocumentInfoLfdNr != 0 && !Instance.CacheDocumentInfoLfdNr.ContainsKey(doc.DmsDocumentInfoLfdNr))
            {
                Instance.CacheDocumentInfoLfdNr.Add(doc.DmsDocumentInfoLfdNr, doc);
            }
            if (doc.DmsDocumentContentLfdNr != 0 && !Instance.CacheDocumentContentLfdNr.ContainsKey(doc.DmsDocumentContentLfdNr))
            {
                Instance.CacheDocumentContentLfdNr.Add(doc.DmsDocumentContentLfdNr, doc);
            }
        }

        /// <summary>
        /// Mark the document as printed in the DMS database.
        /// </summary>
        /// <param name="doc">The desired document.</param>
        public static void SetPrintFlag(IDmsDocument doc)
        {
            // A null document is ignored and no server call is made.
            if (doc == null)
            {
                return;
            }

            // All four identifiers are sent, so the server can locate the document by whichever
            // one is set.
            DmsRequest request = new DmsRequest();
            request.DmsDocumentContentId = doc.ContentId;
            request.DmsDocumentContentLfdNr = doc.DmsDocumentContentLfdNr;
            request.DmsDocumentInfoId = doc.Id;
            request.DmsDocumentInfoLfdNr = doc.DmsDocumentInfoLfdNr;

            // The result is not checked, and the cache is not touched.
            WebApi.WebApiDms.Execute(DmsRequest.eCommand.SetDmsDocumentPrintFlag, request);
        }

        /// <summary>
        /// With a transfer number above zero and a known info id, the server records the transfer
        /// status; the content it returns is not used.
        /// </summary>
        private static void UpdateBelegtransfer(IDmsDocument doc, bool isUpdateBelegtransfer, int datevFibuBelegtransferLfdNr)
        {
            // Calls the server only when a positive transfer number and a non-empty info GUID are
            // both present. The flag is passed through unchanged, so with a positive number the
            // call is made even when the flag is false.
            if (datevFibuBelegtransferLfdNr > 0 && doc.Id != Guid.Empty)
            {
                // Belegtransfer updaten.
                DmsRequest request = new DmsRequest();
                request.DmsDocumentInfoId = doc.Id;
                request.IsUpdateBelegtransfer = isUpdateBelegtransfer;
                request.DatevFibuBelegtransferLfdNr = datevFibuBelegtransferLfdNr;

                WebApi.WebApiDms.Execute(DmsRequest.eCommand.SelectDmsDocumentContentByInfoId, request);
            }
        }

        /// <summary>
        /// Hole das Dokument von dem Server und lege es ggf. im Cache ab.
        /// </summary>
        /// <param name="isUpdateBelegtransfer">Mit true wird der Belegtransfer-Status aktualisiert.</param>
        public static DataDmsDocumentContent GetDocument(IDmsDocument doc, bool isUpdateBelegtransfer = false, int datevFibuBelegtransferLfdNr = 0)
        {
            if (doc == null)
            {
                return new DataDmsDocumentContent();
            }
            // Lookup order is content GUID, info GUID, info number, content number, filing-file
            // number; the first hit wins. Cache hits by GUID still send the transfer update. Hits
            // by the three number keys return without it.
            if (Instance.CacheDocumentContent.ContainsKey(doc.ContentId))
            {
                UpdateBelegtransfer(doc, isUpdateBelegtransfer, datevFibuBelegtransferLfdNr);

                return Instance.CacheDocumentContent[doc.ContentId].DmsDocumentContent;
            }
            if (Instance.CacheDocumentInfo.ContainsKey(doc.Id))
            {
                UpdateBelegtransfer(doc, isUpdateBelegtransfer, datevFibuBelegtransferLfdNr);

                return Instance.CacheDocumentInfo[doc.Id].DmsDocumentContent;
            }
            // The positive check keeps zero numbers from matching, even though ContainsKey runs
            // first.
            if (Instance.CacheDocumentInfoLfdNr.ContainsKey(doc.DmsDocumentInfoLfdNr) && doc.DmsDocumentInfoLfdNr > 0)
            {
                return Instance.CacheDocumentInfoLfdNr[doc.DmsDocumentInfoLfdNr].DmsDocumentContent;
            }
            if (Instance.CacheDocumentContentLfdNr.ContainsKey(doc.DmsDocumentContentLfdNr) && doc.DmsDocumentContentLfdNr > 0)
            {
                return Instance.CacheDocumentContentLfdNr[doc.DmsDocumentContentLfdNr].DmsDocumentContent;
            }
            if (Instance.CacheAblageFileLfdNr.ContainsKey(doc.AblageFileLfdNr) && doc.AblageFileLfdNr > 0)
            {
                return Instance.CacheAblageFileLfdNr[doc.AblageFileLfdNr].DmsDocumentContent;
            }
            // First server path, by content GUID. The transfer update goes as a separate call
            // before the content fetch. The result is stored under the content GUID and, if known,
            // the info GUID. Both keys missed the cache checks above, so Add cannot meet an
            // existing key.
            if (doc.ContentId != Guid.Empty)
            {
                UpdateBelegtransfer(doc, isUpdateBelegtransfer, datevFibuBelegtransferLfdNr);

                DmsRequest request = new DmsRequest();
                request.DmsDocumentContentId = doc.ContentId;
                DmsResult result = WebApi.WebApiDms.Execute(DmsRequest.eCommand.SelectDmsDocumentContentByContentId, request);
                if (result == null || result.DmsDocumentContent == null)
                {
                    return new DataDmsDocumentContent();
                }

                // Objekt einmalig auf dem Client vorhalten.
                DataDocumentCache doc2 = new DataDocumentCache();
                doc2.DmsDocumentContent = result.DmsDocumentContent;
                doc2.DmsDocumentContentId = doc.ContentId;
                doc2.DmsDocumentInfoId = doc.Id;

                Instance.CacheDocumentContent.Add(doc.ContentId, doc2);
                if (doc.Id != Guid.Empty)
                {
                    Instance.CacheDocumentInfo.Add(doc.Id, doc2);
                }

                return result.DmsDocumentContent;
            }
            // Reached only with an empty content GUID. Here the transfer parameters travel inside
            // the same fetch request instead of a separate UpdateBelegtransfer call.
            if (doc.Id != Guid.Empty)
            {
                DmsRequest request = new DmsRequest();
                request.DmsDocumentInfoId = doc.Id;
                request.IsUpdateBelegtransfer = isUpdateBelegtransfer;
                request.DatevFibuBelegtransferLfdNr = datevFibuBelegtransferLfdNr;

                DmsResult result = WebApi.WebApiDms.Execute(DmsRequest.eCommand.SelectDmsDocumentContentByInfoId, request);
                if (result == null || result.DmsDocumentContent == null)
                {
                    return new DataDmsDocumentContent();
                }

                // Objekt einmalig auf dem Client vorhalten.
                DataDocumentCache doc2 = new DataDocumentCache();
                doc2.DmsDocumentContent = result.DmsDocumentContent;
                doc2.DmsDocumentContentId = doc.ContentId;
                doc2.DmsDocumentInfoId = doc.Id;

                Instance.CacheDocumentInfo.Add(doc.Id, doc2);
                if (doc.ContentId != Guid.Empty)
                {
                    Instance.CacheDocumentContent.Add(doc.ContentId, doc2);
                }

                return result.DmsDocumentContent;
            }
            // Filing-service path by info number, used when both GUIDs are empty. The answer is
            // wrapped in a new content object that carries only Content and Dateiformat, and it is
            // cached only under the info number, which missed the cache check above. No transfer
            // update is sent on this path.
            if (doc.DmsDocumentInfoLfdNr > 0)
            {
                // Rückwärtskompatibilität.
                // Hole über Id ...
                privoRo.Ablage.AblageRequest request = new privoRo.Ablage.AblageRequest();
                request.DmsDocumentInfoLfdNr = doc.DmsDocumentInfoLfdNr;
                privoRo.Ablage.AblageResult result = WebApi.WebApiAblage.Execute(privoRo.Ablage.AblageRequest.eCommand.SelectFile, request);
                if (result == null || result.Content == null)
                {
                    return new DataDmsDocumentContent();
                }
                DataDocumentCache doc2 = new DataDocumentCache();
                doc2.DmsDocumentContent = new DataDmsDocumentContent();
                doc2.DmsDocumentContent.Content = result.Content;
                doc2.DmsDocumentContent.Dateiformat = result.Dateiformat;
                doc2.DmsDocumentInfoLfdNr = request.DmsDocumentInfoLfdNr;

                Instance.CacheDocumentInfoLfdNr.Add(doc2.DmsDocumentInfoLfdNr, doc2);

                return doc2.DmsDocumentContent;

            }
            // Same filing-service path keyed by file number, used when the info number is not
            // positive either.
            if (doc.AblageFileLfdNr > 0)
            {
                // Rückwärtskompatibilität.
                // Hole über Id ...
                privoRo.Ablage.AblageRequest request = new privoRo.Ablage.AblageRequest();
                request.AblageFileLfdNr = doc.AblageFileLfdNr;
                privoRo.Ablage.AblageResult result = WebApi.WebApiAblage.Execute(privoRo.Ablage.AblageRequest.eCommand.SelectFile, request);
                if (result == null || result.Content == null)
                {
                    return new DataDmsDocumentContent();
                }
                DataDocumentCache doc2 = new DataDocumentCache();
                doc2.DmsDocumentContent = new DataDmsDocumentContent();
                doc2.DmsDocumentContent.Content = result.Content;
                doc2.DmsDocumentContent.Dateiformat = result.Dateiformat;
                doc2.AblageFileLfdNr = request.AblageFileLfdNr;

                Instance.CacheAblageFileLfdNr.Add(doc.AblageFileLfdNr, doc2);

                return doc2.DmsDocumentContent;
            }

            // No usable key: every GUID is empty and every number is zero or negative.
            return new DataDmsDocumentContent();
        }

        /// <summary>
        /// Hole das Dokument von dem Server und lege es ggf. im Cache ab.
        /// </summary>
        public static DataDmsDocumentContent GetDocumentByInfoId(int dmsDocumentInfoLfdNr)
        {
            // Unlike GetDocument, this lookup has no positive check, but it falls through to an
            // empty result for zero or negative numbers that are not cached.
            if (Instance.CacheDocumentInfoLfdNr.ContainsKey(dmsDocumentInfoLfdNr))
            {
                return Instance.CacheDocumentInfoLfdNr[dmsDocumentInfoLfdNr].DmsDocumentContent;
            }
            if (dmsDocumentInfoLfdNr > 0)
            {
                // Rückwärtskompatibilität.
                // Hole über Id ...
                privoRo.Ablage.AblageRequest request = new privoRo.Ablage.AblageRequest();
                // The result is cached only under the info number, so a later GetDocument call
                // with just that number finds it.
                request.DmsDocumentInfoLfdNr = dmsDocumentInfoLfdNr;
                privoRo.Ablage.AblageResult result = WebApi.WebApiAblage.Execute(privoRo.Ablage.AblageRequest.eCommand.SelectFile, request);
                if (result == null || result.Content == null)
                {
                    return new DataDmsDocumentContent();
                }
                DataDocumentCache doc = new DataDocumentCache();
                doc.DmsDocumentContent = new DataDmsDocumentContent();
                doc.DmsDocumentContent.Content = result.Content;
                doc.DmsDocumentContent.Dateiformat = result.Dateiformat;
                doc.DmsDocumentInfoLfdNr = request.DmsDocumentInfoLfdNr;

                Instance.CacheDocumentInfoLfdNr.Add(doc.DmsDocumentInfoLfdNr, doc);

                return doc.DmsDocumentContent;
            }

            return new DataDmsDocumentContent();
        }

        /// <summary>
        /// Hole das Dokument von dem Server und lege es ggf. im Cache ab.
        /// </summary>
        public static DataDmsDocumentContent GetDocumentByInfoId(Guid dmsDocumentInfoId)
        {
            // An empty GUID is never stored as a key, so Guid.Empty misses here and returns an
            // empty object.
            if (Instance.CacheDocumentInfo.ContainsKey(dmsDocumentInfoId))
            {
                return Instance.CacheDocumentInfo[dmsDocumentInfoId].DmsDocumentContent;
            }
            if (dmsDocumentInfoId != Guid.Empty)
            {
                DmsRequest request = new DmsRequest();
                request.DmsDocumentInfoId = dmsDocumentInfoId;

                DmsResult result = WebApi.WebApiDms.Execute(DmsRequest.eCommand.SelectDmsDocumentContentByInfoId, request);
                if (result == null || result.DmsDocumentContent == null)
                {
                    return new DataDmsDocumentContent();
                }

                // Objekt einmalig auf dem Client vorhalten.
                DataDocumentCache doc = new DataDocumentCache();
                doc.DmsDocumentContent = result.DmsDocumentContent;
                // The content GUID is taken from the server's answer, because the caller passed
                // only the info GUID.
                doc.DmsDocumentContentId = result.DmsDocumentContent.Id;
                doc.DmsDocumentInfoId = dmsDocumentInfoId;

                Instance.CacheDocumentInfo.Add(dmsDocumentInfoId, doc);
                // The content-GUID entry is added only if it is new. An entry already cached for
                // that content is kept, so the two keys may then point to different objects.
                if (result.DmsDocumentContent.Id != Guid.Empty && !Instance.CacheDocumentContent.ContainsKey(result.DmsDocumentContent.Id))
                {
                    Instance.CacheDocumentContent.Add(result.DmsDocumentContent.Id, doc);
                }

                return result.DmsDocumentContent;
            }

            return new DataDmsDocumentContent();
        }

        /// <summary>
        /// Same pattern as the info-number overload, keyed by filing-file number and stored only in
        /// the filing-file dictionary.
        /// </summary>
        public static DataDmsDocumentContent GetDocumentByAblageFile(int ablageFileLfdNr)
        {
            if (Instance.CacheAblageFileLfdNr.ContainsKey(ablageFileLfdNr))
            {
                return Instance.CacheAblageFileLfdNr[ablageFileLfdNr].DmsDocumentContent;
            }
            if (ablageFileLfdNr > 0)
            {
                // Rückwärtskompatibilität.
                // Hole über Id ...
                privoRo.Ablage.AblageRequest request = new privoRo.Ablage.AblageRequest();
                request.AblageFileLfdNr = ablageFileLfdNr;
                privoRo.Ablage.AblageResult result = WebApi.WebApiAblage.Execute(privoRo.Ablage.AblageRequest.eCommand.SelectFile, request);
                if (result == null || result.Content == null)
                {
                    return new DataDmsDocumentContent();
                }
                DataDocumentCache doc = new DataDocumentCache();
                doc.DmsDocumentContent = new DataDmsDocumentContent();
                doc.DmsDocumentContent.Content = result.Content;
                doc.DmsDocumentContent.Dateiformat = result.Dateiformat;
                doc.AblageFileLfdNr = request.AblageFileLfdNr;

                Instance.CacheAblageFileLfdNr.Add(ablageFileLfdNr, doc);

                return doc.DmsDocumentContent;
            }

            return new DataDmsDocumentContent();
        }
    }
}
