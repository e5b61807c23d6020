/*
 * Bundles every input a caller can send for one Ablage command: the command code, record numbers,
 * a session id, optional file bytes and data objects, barcodes, labels and a language. The
 * constructor gives each field a neutral value, so any field a caller leaves alone reads as 0,
 * empty, null or the zero-valued enum member.
 */
using System;
using System.Collections.Generic;

using privoRo.Ablage;
using privoRo.Global;

namespace privoRo.Ablage
{
    public class AblageRequest
    {
        public AblageRequest()
        {
            MandantLfdNr = 0;
            MitarbeiterMandantLfdNr = 0;
            AblagePosteingangLfdNr = 0;
            AblageFolderLfdNr = 0;
            AblageFileLfdNr = 0;
            DmsDocumentInfoLfdNr = 0;
            SessionId = Guid.Empty;
            DataAblageQueueLfdNr = 0;
            Content = null;
            // Barcodes is the only collection the constructor creates, as an empty list, so items
            // can be added at once. Content and the three data-object references start null and
            // need a check before use.
            Barcodes = new List<string>();
            Command = eCommand.NoCommand;
            Bereich = DataAblageFolder.eFolderBereich.Unbekannt;
            Monat = 0;
            Jahr = 0;
            Bezeichnung = "";
            Notizfeld = "";
            Dateiformat = DataAblageFile.eDateiformat.Unbekannt;
            SpecialFunction = DataAblageFile.eSpecialFunction.Unbekannt;
            AblageFile = null;
            AblageFolder = null;
            AblageQueryFile = null;
            // Sprache here belongs to the request and is separate from the static MyGlobal.Sprache
            // that other classes read.
            Sprache = MyGlobal.eSprache.deutsch;
        }


        // properties
        public int MandantLfdNr { get; set; }
        public int MitarbeiterMandantLfdNr { get; set; }
        public int AblagePosteingangLfdNr { get; set; }
        public int AblageFolderLfdNr { get; set; }
        public int AblageFileLfdNr { get; set; }
        public int DmsDocumentInfoLfdNr { get; set; }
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
        public DataAblageFile.eDateiformat Dateiformat { get; set; }
        public DataAblageFile.eSpecialFunction SpecialFunction { get; set; }


        // enums
        public enum eCommand
        {
            NoCommand = 0,
            UploadKrankenscheinMobile = 1,
            UploadPdfFibuBeleg = 2,
            ClosePdfUploadQueue = 3,
            SelectBereiche = 4,
            SelectBereichFolder = 5,
            SelectFolderFiles = 6,
            SelectFile = 7,
            DeleteFile = 8,
            UploadFileNoQueue = 9,
            AddFolder = 10,
            UpdateFolder = 11,
            DeleteFolder = 12,
            SelectPosteingang = 13,
            SelectFolder = 14,
            UpdateFileProperties = 15,
        }
    }
}
