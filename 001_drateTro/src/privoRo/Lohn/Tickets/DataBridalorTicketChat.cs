/*
 * Models one chat entry of a ticket in two shapes. DataBridalorTicketChatMessage carries its own
 * number, ticket, client group, message and attachment keys, text, author name, timestamp and
 * entry kind, and it defines the eArtEintrag enum that the second class reuses.
 * DataBridalorTicketChatMessageClient has the same core values without the attachment key, adds
 * display payload (a DMS document, two form objects, an image and a read-only flag), and
 * serializes the entry kind by name with Text as default. Both run Clear from the constructor,
 * clear on null or empty CopyFrom input, and copy only a list's first element.
 */
using System;
using System.ComponentModel;
using privoRo.Global;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace privoRo.Lohn.Tickets
{
    public class DataBridalorTicketChatMessage : BindableBase
    {

        public DataBridalorTicketChatMessage()
        {
            // Runs Clear, so a new entry starts with empty strings, DatumZeit at DateTime.MinValue
            // and the kind Unbekannt.
            Clear();
        }

        #region Methoden
        /// <summary>
        /// Clear resets ArtEintrag to Unbekannt, unlike the client class and
        /// DataBridalorTicketForm, which reset to Text; code that tests for Unbekannt only sees it
        /// here.
        /// </summary>
        public void Clear()
        {
            BridalorTicketChatMessageLfdNr = 0;
            FkBridalorTicketLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkInternetMandantLohnMitarbeiterMessageLfdNr = 0;
            FkAblageFileLfdNr = 0;
            // Strings are reset to empty rather than null, matching the field initializers;
            // CopyFrom can still bring in null if the source property holds one.
            Message = "";
            BezeichnungMitarbeiter = "";
            // DateTime.MinValue equals default(DateTime), so a cleared entry and an untouched
            // field compare equal.
            DatumZeit = DateTime.MinValue;
            ArtEintrag = eArtEintrag.Unbekannt;
        }
        public void CopyFrom(DataBridalorTicketChatMessage source)
        {
            // A null source clears the target instead of throwing, so no values from a previous
            // entry remain.
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorTicketChatMessageLfdNr = source.BridalorTicketChatMessageLfdNr;
            FkBridalorTicketLfdNr = source.FkBridalorTicketLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkInternetMandantLohnMitarbeiterMessageLfdNr = source.FkInternetMandantLohnMitarbeiterMessageLfdNr;
            // The attachment key exists only in this class; DataBridalorTicketChatMessageClient
            // has no member to copy it into.
            FkAblageFileLfdNr = source.FkAblageFileLfdNr;
            Message = source.Message;
            BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
            DatumZeit = source.DatumZeit;
            ArtEintrag = source.ArtEintrag;
        }
        public void CopyFrom(List<DataBridalorTicketChatMessage> liste)
        {
            // Only liste[0] is copied: a list of five messages yields the first one, and null or
            // an empty list gives a cleared entry.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        #region Daten des Datasets
        private int _fkBridalorTicketLfdNr;
        private int _bridalorTicketChatMessageLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkAblageFileLfdNr;
        private int _fkInternetMandantLohnMitarbeiterMessageLfdNr;
        private string _message = "";
        private string _bezeichnungMitarbeiter = "";
        private DateTime _datumZeit;
        /// <summary>
        /// Until Clear runs, this field holds 0, which is eArtEintrag.Unbekannt.
        /// </summary>
        private eArtEintrag _artEintrag;

        /// <summary>
        /// LFD-Nummer LOHN_BITS-Ticket-Chat-Message (für INSERT/UPDATE-Parameter)
        /// </summary>
        public int BridalorTicketChatMessageLfdNr
        {
            get { return _bridalorTicketChatMessageLfdNr; }
            // Each setter passes its property name as a string literal to SetProperty, and
            // renaming a property does not update that string.
            set { SetProperty(ref _bridalorTicketChatMessageLfdNr, value, "BridalorTicketChatMessageLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer LOHN_BITS-Ticket
        /// </summary>
        public int FkBridalorTicketLfdNr
        {
            get { return _fkBridalorTicketLfdNr; }
            set { SetProperty(ref _fkBridalorTicketLfdNr, value, "FkBridalorTicketLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer LOHN_BITS-Mandant-Gruppe
        /// </summary>
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer des Eintrages als Fremdschlüssel auf
        /// INTERNET_MANDANT_LOHN_MITARBEITER_MESSAGE-LFD-Nummer
        /// </summary>
        public int FkInternetMandantLohnMitarbeiterMessageLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterMessageLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterMessageLfdNr, value, "FkInternetMandantLohnMitarbeiterMessageLfdNr"); }
        }


        /// <summary>
        /// LFD-Nummer des Eintrages als Fremdschlüssel auf
        /// ABLAGE_FILE-LFD-Nummer
        /// </summary>
        public int FkAblageFileLfdNr
        {
            get { return _fkAblageFileLfdNr; }
            set { SetProperty(ref _fkAblageFileLfdNr, value, "FkAblageFileLfdNr"); }
        }

        /// <summary>
        /// Nachricht
        /// </summary>
        public string Message
        {
            get { return _message; }
            // The text is stored as given; no trimming or length limit applies in this class.
            set { SetProperty(ref _message, value, "Message"); }
        }

        /// <summary>
        /// Name des Kanzleimitarbeiters im Chatverlauf
        /// </summary>
        public string BezeichnungMitarbeiter
        {
            get { return _bezeichnungMitarbeiter; }
            set { SetProperty(ref _bezeichnungMitarbeiter, value, "BezeichnungMitarbeiter"); }
        }


        /// <summary>
        /// Datum/Zeit-Stempel
        /// </summary>
        public DateTime DatumZeit
        {
            get { return _datumZeit; }
            // The timestamp is stored as given, with no time-zone conversion in this class, and it
            // is DateTime.MinValue after Clear.
            set { SetProperty(ref _datumZeit, value, "DatumZeit"); }
        }

        /// <summary>
        /// Eintragsart (Nachricht oder Dokument)
        /// </summary>
        public eArtEintrag ArtEintrag
        {
            get { return _artEintrag; }
            set { SetProperty(ref _artEintrag, value, "ArtEintrag"); }
        }

        /// <summary>
        /// The numbers are explicit, so reordering the members keeps each value. Unbekannt is 0 and
        /// therefore the default of any field of this type. Other classes refer to it as
        /// DataBridalorTicketChatMessage.eArtEintrag or through a using static directive.
        /// </summary>
        public enum eArtEintrag
        {
            Unbekannt = 0,
            Text = 1,
            Dokument = 2,
            FormularArbeitsbescheinigung = 3,
            FormularQualitaetssicherung = 4,
            NeuerDialog = 5
        }

        #endregion
    }

    public class DataBridalorTicketChatMessageClient : BindableBase
    {
        // Konstruktor
        public DataBridalorTicketChatMessageClient()
        {
            // Runs Clear, so a new client entry starts with ArtEintrag set to Text, not Unbekannt.
            Clear();
        }

        #region Methoden
        public void Clear()
        {
            // Unlike DataBridalorTicketChatMessage.Clear, this also resets the display payload:
            // the document, both forms and the image become null, and IsReadOnly becomes false.
            BridalorTicketChatMessageLfdNr = 0;
            FkBridalorTicketLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkInternetMandantLohnMitarbeiterMessageLfdNr = 0;
            Message = "";
            BezeichnungMitarbeiter = "";
            DatumZeit = DateTime.MinValue;
            // Text matches the DefaultValue attribute on ArtEintrag, so a freshly built entry and
            // one deserialized from JSON without that property end with the same kind.
            ArtEintrag = DataBridalorTicketChatMessage.eArtEintrag.Text;
            DmsDocumentLohn = null;
            FormArbeitsbescheinigung = null;
            FormQualitaetssicherung = null;
            // BmpImage is reset here, but CopyFrom does not copy it, so after CopyFrom the target
            // keeps whatever image it held.
            BmpImage = null;
            IsReadOnly = false;
        }
        public void CopyFrom(DataBridalorTicketChatMessageClient source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The core values are copied in the same order as in
            // DataBridalorTicketChatMessage.CopyFrom, minus the attachment key.
            BridalorTicketChatMessageLfdNr = source.BridalorTicketChatMessageLfdNr;
            FkBridalorTicketLfdNr = source.FkBridalorTicketLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkInternetMandantLohnMitarbeiterMessageLfdNr = source.FkInternetMandantLohnMitarbeiterMessageLfdNr;
            Message = source.Message;
            BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
            DatumZeit = source.DatumZeit;
            ArtEintrag = source.ArtEintrag;
            // The form and document objects are assigned from the source as they are; CopyFrom
            // creates no new instances of them.
            FormArbeitsbescheinigung = source.FormArbeitsbescheinigung;
            FormQualitaetssicherung = source.FormQualitaetssicherung;
            DmsDocumentLohn = source.DmsDocumentLohn;
            // IsReadOnly is copied, so a copy of a read-only entry is read-only too.
            IsReadOnly = source.IsReadOnly;
        }
        public void CopyFrom(List<DataBridalorTicketChatMessageClient> liste)
        {
            // Same first-element rule as the other class: null or empty clears, otherwise liste[0]
            // is copied.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        #endregion

        #region Daten des Datasets
        private int _fkBridalorTicketLfdNr;
        private int _bridalorTicketChatMessageLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkInternetMandantLohnMitarbeiterMessageLfdNr;
        private string _message = "";
        private string _bezeichnungMitarbeiter = "";
        private DateTime _datumZeit;
        /// <summary>
        /// Uses the enum of DataBridalorTicketChatMessage, so both classes share one set of entry
        /// kinds.
        /// </summary>
        private DataBridalorTicketChatMessage.eArtEintrag _artEintrag;

        private DataDmsDocumentLohnAblageFile _dmsDocumentLohn;
        private bool _isReadOnly;

        /// <summary>
        /// LFD-Nummer LOHN_BITS-Ticket-Chat-Message (für DELETE, ansonsten lokaler Wert)
        /// </summary>
        public int BridalorTicketChatMessageLfdNr
        {
            get { return _bridalorTicketChatMessageLfdNr; }
            set { SetProperty(ref _bridalorTicketChatMessageLfdNr, value, "BridalorTicketChatMessageLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer LOHN_BITS-Ticket
        /// </summary>
        public int FkBridalorTicketLfdNr
        {
            get { return _fkBridalorTicketLfdNr; }
            set { SetProperty(ref _fkBridalorTicketLfdNr, value, "FkBridalorTicketLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer LOHN_BITS-Mandant-Gruppe
        /// </summary>
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer des Eintrages als Fremdschlüssel auf
        /// INTERNET_MANDANT_LOHN_MITARBEITER_MESSAGE-LFD-Nummer
        /// </summary>
        public int FkInternetMandantLohnMitarbeiterMessageLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterMessageLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterMessageLfdNr, value, "FkInternetMandantLohnMitarbeiterMessageLfdNr"); }
        }

        /// <summary>
        /// Nachricht
        /// </summary>
        public string Message
        {
            get { return _message; }
            set { SetProperty(ref _message, value, "Message"); }
        }

        /// <summary>
        /// Name des Kanzleimitarbeiters im Chatverlauf
        /// </summary>
        public string BezeichnungMitarbeiter
        {
            get { return _bezeichnungMitarbeiter; }
            set { SetProperty(ref _bezeichnungMitarbeiter, value, "BezeichnungMitarbeiter"); }
        }

        /// <summary>
        /// Datum/Zeit-Stempel
        /// </summary>
        public DateTime DatumZeit
        {
            get { return _datumZeit; }
            set { SetProperty(ref _datumZeit, value, "DatumZeit"); }
        }

        /// <summary>
        /// Eintragsart (Nachricht oder Dokument)
        /// Default Wert DataBridalorTicketChatMessage.eArtEintrag.Text
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(DataBridalorTicketChatMessage.eArtEintrag.Text)]
        public DataBridalorTicketChatMessage.eArtEintrag ArtEintrag
        {
            // StringEnumConverter makes Json.NET write and read this value as the member name,
            // e.g. Dokument instead of 2. Populate makes it assign the DefaultValue Text when the
            // incoming JSON has no ArtEintrag property.
            get { return _artEintrag; }
            set { SetProperty(ref _artEintrag, value, "ArtEintrag"); }
        }

        /// <summary>
        /// Bild (Nur fürs synchronisieren)
        /// </summary>
        [JsonIgnore]
        public byte[] BmpImage { get; set; }

        /// <summary>
        /// DmsDocumentLohn (Nur für Anzeige)
        /// </summary>
        public DataDmsDocumentLohnAblageFile DmsDocumentLohn
        {
            // This property goes through SetProperty like the scalar values. The neighbouring
            // BmpImage, FormArbeitsbescheinigung and FormQualitaetssicherung are plain
            // auto-properties that bypass SetProperty.
            get { return _dmsDocumentLohn; }
            set { SetProperty(ref _dmsDocumentLohn, value, "DmsDocumentLohn"); }
        }

        /// <summary>
        /// Formular Arbeitsbescheinigung (Kind-DataSet) (Nur für Anzeige)
        /// </summary>
        public DataBridalorTicketFormArbeitsbescheinigung FormArbeitsbescheinigung { get; set; }

        /// <summary>
        /// Formular Qualitätssicherung (Kind-Dataset) (Nur für Anzeige)
        /// </summary>
        public DataBridalorTicketFormQualitaetssicherung FormQualitaetssicherung { get; set; }

        /// <summary>
        /// Schreibgeschützt, keine bearbeiten moeglich
        /// </summary>
        public bool IsReadOnly
        {
            // The flag is only stored; no setter in this class consults it, so the other
            // properties stay writable when it is true. It is false after Clear and copied by
            // CopyFrom.
            get { return _isReadOnly; }
            set { SetProperty(ref _isReadOnly, value, "IsReadOnly"); }
        }
        #endregion
    }

}
