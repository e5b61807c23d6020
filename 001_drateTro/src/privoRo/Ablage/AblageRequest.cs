/*
 * Carries the parameters of one filing request. Command selects the operation, and the other
 * properties hold whatever ids, content, folder or file data, period and language that operation
 * reads. The constructor puts every property into a known empty state. A caller then fills in only
 * what its command needs, and every other field keeps a recognisable unset value such as 0, an
 * empty string, null or an Unbekannt member.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Ablage
{
    public class AblageRequest
    {
        /// <summary>
        /// NoCommand is pinned to 0, which the constructor uses for no operation. Every later
        /// member is numbered implicitly from 1 in declaration order, so inserting or reordering
        /// members shifts the numbers of all members that follow.
        /// </summary>
        public enum eCommand
        {
            NoCommand = 0,
            UploadKrankenscheinMobile,
            UploadPdfFibuBeleg,
            ClosePdfUploadQueue,
            SelectBereiche,
            SelectBereichFolder,
            SelectFolderFiles,
            SelectFile,
            DeleteFile,
            UploadFileNoQueue,
            AddFolder,
            UpdateFolder,
            DeleteFolder,
            SelectPosteingang,
            SelectFolder,
            UpdateFileProperties
        }

        public int MandantLfdNr { get; set; }
        public int MitarbeiterMandantLfdNr { get; set; }
        public int AblagePosteingangLfdNr { get; set; }
        public int AblageFolderLfdNr { get; set; }
        public int AblageFileLfdNr { get; set; }
        public int DmsDocumentInfoLfdNr { get; set; }

        public DateTime DatumDokument { get; set; }

        public int Monat { get; set; }
        public int Jahr { get; set; }

        public int DataAblageQueueLfdNr { get; set; }

        public byte[] Content { get; set; }
        public DataAblageFile AblageFile { get; set; }
        public DataAblageFolder AblageFolder { get; set; }

        public DataAblageQueryFile AblageQueryFile { get; set; }


        public List<string> Barcodes { get; set; }

        public string Bezeichnung { get; set; }
        public string Notizfeld { get; set; }

        public Guid SessionId { get; set; }

        public MyGlobal.eSprache Sprache { get; set; }

        public eCommand Command { get; set; }

        public DataAblageFolder.eFolderBereich Bereich { get; set; }

        public MyGlobalEnums.eDateiformat Dateiformat { get; set; }
        public MyGlobalEnums.eSpecialFunction SpecialFunction { get; set; }

        /// <summary>
        /// Zero ids, DateTime.MinValue and Guid.Empty stand for not set. Barcodes starts as an
        /// empty list rather than null so callers can add to it directly. Content and the three
        /// data objects stay null until a command supplies them.
        /// </summary>
        public AblageRequest()
        {
            MandantLfdNr = 0;
            MitarbeiterMandantLfdNr = 0;
            AblagePosteingangLfdNr = 0;
            AblageFolderLfdNr = 0;
            AblageFileLfdNr = 0;
            DmsDocumentInfoLfdNr = 0;
            DatumDokument = DateTime.MinValue;
            SessionId = Guid.Empty;
            DataAblageQueueLfdNr = 0;
            Content = null;
            Barcodes = new List<string>();
            Command = eCommand.NoCommand;
            Bereich = DataAblageFolder.eFolderBereich.Unbekannt;
            Monat = 0;
            Jahr = 0;
            Bezeichnung = "";
            Notizfeld = "";
            Dateiformat = MyGlobalEnums.eDateiformat.Unbekannt;
            SpecialFunction = MyGlobalEnums.eSpecialFunction.Unbekannt;

            AblageFile = null;
            AblageFolder = null;
            AblageQueryFile = null;
            Sprache = MyGlobal.eSprache.deutsch;

        }
    }

}
