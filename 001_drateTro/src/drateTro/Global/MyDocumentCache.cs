/*
 * Process-wide cache of document contents keyed by document Id, filled from the Lohn web API on a
 * miss. Two maps are kept: the content bytes, and an info object whose Dateiformat and Zugriff are
 * copied onto the caller's document on a cache hit. All access goes through one static instance.
 * GetDocument locks on that instance, while ClearDocument and SetPrintFlag do not. Entries stay
 * until ClearDocument removes the content.
 */
using drateTro.WebApi;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.Linq;

namespace drateTro.Global {
    public class MyDocumentCache {
        #region Constructor
        public MyDocumentCache() {
            _cacheContent = new Dictionary<Guid, byte[]>();
            _cacheInfo = new Dictionary<Guid, DataDmsDocumentBase>();

        }
        #endregion

        #region Properities


        public static MyDocumentCache Instance {
            get { return _instance; }
        }

        #endregion

        #region functions
        /// <summary>
        /// Null input returns null. On a miss the fetched content is stored even when it is null,
        /// so a failed fetch keeps returning null until ClearDocument removes it.
        /// </summary>
        public static byte[] GetDocument(DataDmsDocumentBase dmsDocumentBase) {
            if(dmsDocumentBase == null) {
                return null;
            }
            lock(_instance) {

                if(Instance._cacheContent.ContainsKey(dmsDocumentBase.Id)) {
                    //Info übertragen:
                    if(_instance._cacheInfo.ContainsKey(dmsDocumentBase.Id)) {
                        var tmp = _instance._cacheInfo[dmsDocumentBase.Id];
                        dmsDocumentBase.Dateiformat = tmp.Dateiformat;
                        dmsDocumentBase.Zugriff = tmp.Zugriff;
                    }
                    return _instance._cacheContent[dmsDocumentBase.Id];
                }
                //Abholen:
                var request = new LohnRequest();
                request.QueryParamGuid = dmsDocumentBase.Id;

                var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.ReadDocumentContent, request);
                _instance._cacheContent.Add(dmsDocumentBase.Id, result?.Content);
                //Info übertragen:
                if(result?.DmsDocumentBase != null) {
                    // Removing first is needed because ClearDocument drops only the content, so an
                    // info entry for this Id can still exist, and Add would throw on the duplicate
                    // key.
                    _instance._cacheInfo.Remove(dmsDocumentBase.Id);
                    dmsDocumentBase.Dateiformat = result.DmsDocumentBase.Dateiformat;
                    dmsDocumentBase.Zugriff = result.DmsDocumentBase.Zugriff;
                    // The caller's object itself is stored, so later changes to it show up in the
                    // cache.
                    _instance._cacheInfo.Add(dmsDocumentBase.Id, dmsDocumentBase);
                }
                return result?.Content;
            }
        }

        /// <summary>
        /// Expects a non-null document. Only the content is removed; the info entry stays until the
        /// next fetch replaces it.
        /// </summary>
        public static void ClearDocument(DataDmsDocumentBase dmsDocumentBase) {

            if(Instance._cacheContent.ContainsKey(dmsDocumentBase.Id)) {
                Instance._cacheContent.Remove(dmsDocumentBase.Id);
            }


        }

        /// <summary>
        /// Not cached. The first document the server returns is copied back into the caller's
        /// object, which picks up its updated print flag.
        /// </summary>
        public static void SetPrintFlag(DataDmsDocumentLohn dmsDocumentLohn) {
            if(dmsDocumentLohn == null) {
                return;
            }

            //Abholen:
            var request = new LohnRequest();
            request.QueryParamGuid = dmsDocumentLohn.Id;

            var result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.SetDocumentPrintFlag, request);
            var list = result?.DmsDocuments;
            if(list != null && list.Count() > 0) {
                dmsDocumentLohn.CopyFrom(list.FirstOrDefault());
            }
        }
        #endregion

        #region Variables
        private Dictionary<Guid, byte[]> _cacheContent;
        private Dictionary<Guid, DataDmsDocumentBase> _cacheInfo;
        private static MyDocumentCache _instance = new MyDocumentCache();
        #endregion
    }
}
