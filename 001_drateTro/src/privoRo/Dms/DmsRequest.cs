using System;
using System.Collections.Generic;
using privoRo.Global;
using privoRo.Dms;

namespace privoRo.Dms
{
    /// <summary>
	/// Request für die Verarbeitung digital archivierter Dokumente
	/// </summary>
    public class DmsRequest
    {
        /// <summary>
        /// Kommando vom Client an den Server
        /// </summary>
        public enum eCommand
        {
            /// <summary>
            /// NoCommand is 0, the enum default, so a request whose Command was never set carries
            /// no command. Keep the explicit numbers stable, since client and server must agree on
            /// them.
            /// </summary>
            NoCommand = 0,
            SelectDmsDocumentContentByContentId = 1,
            /// <summary>
            /// Ein einzelnes Dokument als gedruckt (für  DATEV Belegtransfer) markieren
            /// </summary>
            SetDmsDocumentPrintFlag = 2,
            SelectDatevBelegtransfer = 3,
            /// <summary>
            /// Ein Dokument mit einer bestimmten InfoId holen
            /// </summary>
            SelectDmsDocumentContentByInfoId = 4,
            SelectDmsBelegeVerwalten = 5,
            /// <summary>
            /// Ein bestehendes Document updaten
            /// </summary>
            UpdateFibuBelegPeriode = 6,
            FilterDocumentsKreditorenKostenstellen,
            LohnarchivDokumenteFuerMitarbeiterFreigeben,
            LohnarchivDokumenteFuerMitarbeiterSperren,
            SelectFolderLohnarchiv,
            SelectFolderPersonalakte,
            SelectKreditorenByKostenstelle,
            SelectKreditorenKostenstellen,
            SelectPostartenPersonalakte,

        }

        #region Parameter

        /// <summary>
        /// nur als Parameter für IdArray= Längenangabe und Haupttyp für die Selektionsfunktionen 
        /// gesetzt
        /// </summary>
        public List<System.Guid> PostartId { get; set; }
        /// <summary>
        ///  HauptType für die Abfragen von Belegen Info+ContentId    
        /// </summary>
        public System.Guid DmsDocumentContentId { get; set; }
        /// <summary>
        /// HauptType für die Abfragen von Belegen Info+ContentId
        /// </summary>
        public System.Guid DmsDocumentInfoId { get; set; }
        public int MandantLfdNr { get; set; }
        public int DatevFibuBelegtransferLfdNr { get; set; }
        public int Kontonummer { get; set; }
        public int BereichLfdNr { get; set; }
        public int DmsDocumentInfoLfdNr { get; set; }
        public int DmsDocumentContentLfdNr { get; set; }
        public int Jahr { get; set; }
        public bool IsLohnGruppenfilterActive { get; set; }
        public bool IsAlleVersionenAnzeigen { get; set; }
        public bool IsAlleMitarbeiter { get; set; }
        /// <summary>
        /// Starts as null. Setting IsLohnGruppenfilterActive does not create the list.
        /// </summary>
        public List<string> LohnGruppen { get; set; }

        /// <summary>
        /// Bereich, für den Daten im Internet ausgewählt werden
        /// </summary>
        public MyDmsEnums.eBereich Bereich { get; set; }

        /// <summary>
        /// Filterung nach Kostenstelle
        /// </summary>
        public string Kostenstelle { get; set; }

        /// <summary>
        /// Von Periode der zu holende Belege
        /// </summary>
        public DateTime PeriodeVon { get; set; }

        /// <summary>
        /// Bis Periode der zu holende Belege
        /// </summary>
        public DateTime PeriodeBis { get; set; }

        public bool IsAlleKostenstellen { get; set; }
        /// <summary>
        /// Für UpdateFibuBelegPeriode
        /// </summary>
        public bool IsUpdateBelegtransfer { get; set; }

        /// <summary>
        /// Flag, ob für die aktuell erstellte Dokumenttypen keine E-Mail Benachrichtigung erstellt werden soll
        /// </summary>
        public bool IsKeineBenachrichtigung { get; set; }

        /// <summary>
        /// Welches  Typen von Belegen möchte man ansehen.
        /// </summary>
        public MyGlobalEnums.eSpecialFunction FibuBelegart { get; set; }
        public string Notizfeld { get; set; }
        /// <summary>
        /// die Mitarbeiter, die vom Mandanten angelegt wurden
        /// </summary>
        public List<int> InternetMandantMitarbeiterLfdNr { get; set; }

        /// <summary>
        /// Auszuführendes Command
        /// </summary>
        public eCommand Command { get; set; }

        #endregion

        #region Diverse

        /// <summary>
        /// Enthält die aktuelle Sprache des App und wird genutzt, um Fehler- und Warnmeldungen sprachabhängig zurückzugeben.
        /// </summary>
        public MyGlobal.eSprache Sprache { get; set; }

        /// <summary>
        /// SessionId des Users.
        /// </summary>
        public Guid SessionId { get; set; }

        #endregion

        #region Constructors

        /// <summary>
        /// Every list (PostartId, LohnGruppen, InternetMandantMitarbeiterLfdNr) starts as null, not
        /// empty, so readers must check for null. Every string starts as "" and every number as 0.
        /// </summary>
        public DmsRequest()
        {
            MandantLfdNr = 0;
            Sprache = MyGlobal.eSprache.deutsch;
            Command = eCommand.NoCommand;
            SessionId = System.Guid.Empty;
            Kostenstelle = "";
            Kontonummer = 0;
            BereichLfdNr = 0;
            Bereich = MyDmsEnums.eBereich.unbekannt;
            // The document type does not default to a neutral value but to
            // FibuBelegRechnungseingang, so any other receipt type must be set explicitly.
            FibuBelegart = MyGlobalEnums.eSpecialFunction.FibuBelegRechnungseingang;
            Notizfeld = "";
            IsAlleKostenstellen = false; //für individuelle Kostenstellenauswahl
            IsUpdateBelegtransfer = false;
            Jahr = 0;
            IsLohnGruppenfilterActive = false;
            // This is the only flag that starts as true.
            IsAlleVersionenAnzeigen = true;
            IsAlleMitarbeiter = false;
            IsKeineBenachrichtigung = false;
            LohnGruppen = null;
            DatevFibuBelegtransferLfdNr = 0;
            // Both period bounds start at DateTime.MinValue, so an unset range reads as MinValue
            // to MinValue, never as an open range.
            PeriodeVon = DateTime.MinValue;
            PeriodeBis = DateTime.MinValue;
            DmsDocumentContentId = System.Guid.Empty;
            DmsDocumentInfoId = System.Guid.Empty;
            DmsDocumentInfoLfdNr = 0;
            DmsDocumentContentLfdNr = 0;
            PostartId = null;
            InternetMandantMitarbeiterLfdNr = null;
        }

        #endregion


    }
}
