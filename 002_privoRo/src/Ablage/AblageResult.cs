/*
 * Carries the outcome of an Ablage command: a status code, a session flag, optional file bytes
 * with a hash, and whichever data objects or query lists the command fills.
 */
using System.Collections.Generic;

using privoRo;
using privoRo.Ablage;

namespace privoRo.Ablage
{
    public class AblageResult
    {
        public AblageResult()
        {
            AblageFile = null;
            AblageFolder = null;
            AblageQueue = null;
            Status = eStatus.Unbekannt;
            Dateiformat = DataAblageFile.eDateiformat.Unbekannt;
            Hash256 = null;
            Content = null;
            IsInvalidSessionId = false;
            // The three query lists start null, not empty, so a reader must tell a list that was
            // never filled apart from an empty one.
            AblageQueryBereiche = null;
            AblageQueryFiles = null;
            AblageQueryFolder = null;
        }


        //properties
        public DataAblageQueue AblageQueue { get; set; }
        public DataAblageFile AblageFile { get; set; }
        public DataAblageFolder AblageFolder { get; set; }
        public List<DataAblageQueryBereich> AblageQueryBereiche { get; set; }
        public List<DataAblageQueryFile> AblageQueryFiles { get; set; }
        public List<DataAblageQueryFolder> AblageQueryFolder { get; set; }
        public bool IsInvalidSessionId { get; set; }
        public byte[] Hash256 { get; set; }
        public byte[] Content { get; set; }
        public DataAblageFile.eDateiformat Dateiformat { get; set; }
        public eStatus Status { get; set; }


        // data types
        public enum eStatus
        {
            Unbekannt = 0,
            Ok = 1,
            FehlerBeimSpeichern = 2,
            KeinZugriff = 3,
            FehlerDoppelterOrdner = 4,
            FehlerOrdnerNichtGefunden = 5,
            FehlerOrdnerNichtLeer = 6,
        }
    }
}
