/*
 * Carries the outcome of one filing request back to the caller. Status reports success or the kind
 * of failure, and IsInvalidSessionId flags a rejected session. The other properties hold whatever
 * queue entry, file, folder, query lists, content, hash and file format the operation produced.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Ablage
{
    public class AblageResult
    {
        public enum eStatus
        {
            Unbekannt = 0,
            Ok = 1,
            FehlerBeimSpeichern = 2,
            KeinZugriff = 3,
            FehlerDoppelterOrdner = 4,
            FehlerOrdnerNichtGefunden = 5,
            FehlerOrdnerNichtLeer = 6

        }
        public DataAblageQueue AblageQueue { get; set; }
        public DataAblageFile AblageFile { get; set; }
        public DataAblageFolder AblageFolder { get; set; }


        public List<DataAblageQueryBereich> AblageQueryBereiche { get; set; }
        public List<DataAblageQueryFile> AblageQueryFiles { get; set; }
        public List<DataAblageQueryFolder> AblageQueryFolder { get; set; }

        public bool IsInvalidSessionId { get; set; }
        public byte[] Hash256 { get; set; }
        public byte[] Content { get; set; }

        public MyGlobalEnums.eDateiformat Dateiformat { get; set; }

        public eStatus Status { get; set; }


        /// <summary>
        /// Status starts at Unbekannt (0), and every object, array and list starts null, the three
        /// query lists included. A consumer must therefore check for null before reading any result
        /// that a given operation may not have set.
        /// </summary>
        public AblageResult()
        {
            AblageFile = null;
            AblageFolder = null;
            AblageQueue = null;
            Status = eStatus.Unbekannt;
            Dateiformat = MyGlobalEnums.eDateiformat.Unbekannt;
            Hash256 = null;
            Content = null;
            IsInvalidSessionId = false;
            AblageQueryBereiche = null;
            AblageQueryFiles = null;
            AblageQueryFolder = null;

        }
    }
}
