using privoRo.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen.Personio
{
    /// <summary>
    /// Beschreibt ein Feld in Personio
    /// </summary>
    public class DataPersonioFeld : BindableBase
    {
        private string _key;
        private string _label;
        private string _personioType;
        private string _universalId;

        /// <summary>
        /// Default-Konstruktor. Stellt sicher, daß die Instanz definierte Standardwerte besitzt.
        /// Alternativ kann man die Methode Clear() zum Zurücksetzen aller Felder aufrufen
        /// </summary>
        public DataPersonioFeld()
        {
            // Sets all four strings to "" through the setters, so no property is null after
            // construction.
            Clear();
        } // DataPersonioFeld

        /// <summary>
        /// Setzt sämtliche Felder der Instanz auf definierte Standardwerte zurück
        /// </summary>
        public void Clear()
        {
            Key = "";
            Label = "";
            PersonioType = "";
            UniversalId = "";
        } // Clear

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        public void CopyFrom(DataPersonioFeld source)
        {
            // A null source clears every field instead of keeping the old values.
            if (source == null)
            {
                Clear();
                return;
            } // if

            Key = source.Key;
            Label = source.Label;
            PersonioType = source.PersonioType;
            UniversalId = source.UniversalId;
        } // CopyFrom

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        /// <param name="liste">Liste der Instanzen, die kopiert werden sollen</param>
        public void CopyFrom(List<DataPersonioFeld> liste)
        {
            // A null or empty list clears. Only liste[0] is used, even when the list holds more
            // than one entry.
            if ((liste == null) || (liste.Count < 1))
            {
                Clear();
                return;
            } // if

            CopyFrom(liste[0]);
        } // CopyFrom


        /// <summary>
        /// With DefaultValueHandling.Include an empty key is still written to JSON, so a reader
        /// always finds the member.
        /// </summary>
        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Key
        {
            get { return _key; }
            set { SetProperty(ref _key, value, nameof(Key)); }
        } // Key

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Label
        {
            get { return _label; }
            set { SetProperty(ref _label, value, nameof(Label)); }
        } // Label

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string PersonioType
        {
            get { return _personioType; }
            set { SetProperty(ref _personioType, value, nameof(PersonioType)); }
        } // PersonioType

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string UniversalId
        {
            get { return _universalId; }
            set { SetProperty(ref _universalId, value, nameof(UniversalId)); }
        } // UniversalId

    } // DataPersonioFeld

} // privoRo.Lohn.Integrationen.Personio
