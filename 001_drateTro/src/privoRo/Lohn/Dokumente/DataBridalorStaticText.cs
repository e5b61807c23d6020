using privoRo.Global;
using System;
using System.Collections.Generic;
using Newtonsoft.Json.Converters;
using Newtonsoft.Json;
using System.Linq;

namespace privoRo.Lohn.Dokumente
{
    /// <summary>
    /// Klasse BridalorStaticText
    /// </summary>
    public class DataBridalorStaticText : BindableBase
    {
        private eArtText _artText;
        private int _bridalorStaticTextLfdNr;
        private int _version;
        private string _htmlText;

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataBridalorStaticText()
        {
            // Clear sets the defaults, so a new text starts as Unbekannt with version 0 and an
            // empty HTML text.
            Clear();
        }//Konstruktor()

        /// <summary>
        /// Struktur leeren, Werte initialisieren
        /// </summary>
        public void Clear()
        {
            BridalorStaticTextLfdNr = 0;
            // Unbekannt has the value 0 and acts as the "not set" state.
            ArtText = eArtText.Unbekannt;
            Version = 0;
            HtmlText = "";
        }//Clear()

        /// <summary>
        /// Kopieren
        /// </summary>
        /// <param name="source">Ressource</param>
        public void CopyFrom(DataBridalorStaticText source)
        {
            // A null source resets the text to its defaults instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }   //if

            BridalorStaticTextLfdNr = source.BridalorStaticTextLfdNr;
            ArtText = source.ArtText;
            Version = source.Version;
            HtmlText = source.HtmlText;
        }//CopyFrom()

        /// <summary>
        /// Kopieren
        /// </summary>
        /// <param name="liste">Ressource</param>
        public void CopyFrom(List<DataBridalorStaticText> liste)
        {
            // Only the first list element is copied, so a list of several versions yields just
            // whichever one comes first.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }//CopyFrom()

        /// <summary>
        /// Laufende Nummer
        /// </summary>
        public int BridalorStaticTextLfdNr
        {
            get
            {
                return this._bridalorStaticTextLfdNr;
            }
            set
            {
                this.SetProperty(ref _bridalorStaticTextLfdNr, value);
            }
        }

        /// <summary>
        /// Art des Textes
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eArtText ArtText
        {
            get
            {
                return this._artText;
            }
            set
            {
                SetProperty(ref _artText, value);
            }
        }

        /// <summary>
        /// Version
        /// </summary>
        public int Version
        {
            get
            {
                return this._version;
            }
            set
            {
                // Version is an int with no range check; Clear sets it to 0.
                SetProperty(ref _version, value);
            }
        }


        /// <summary>
        /// HTML-Text
        /// </summary>
        public string HtmlText
        {
            get
            {
                return this._htmlText;
            }
            set
            {
                SetProperty(ref _htmlText, value);
            }
        }
        
        /// <summary>
        /// Enumeration Art Text
        /// </summary>
        public enum eArtText
        {
            /// <summary>
            /// Unbekannt
            /// </summary>
            Unbekannt = 0,

            /// <summary>
            /// Datenschutzerklärung für die App
            /// </summary>
            DatenschutzerklaerungApp = 1,

            /// <summary>
            /// Datenschutzerklärung für die Webapplikation
            /// </summary>
            DatenschutzerklaerungWeb = 2
        }//eArtText
    } //DataBridalorStaticText 
}//namespace privoRo.Lohn.Dokumente
