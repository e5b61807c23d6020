using privoRo.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen.Personio
{
    /// <summary>
    /// Beschreibt eine Rechtsperson (eine Firma in Personio)
    /// </summary>
    public class DataPersonioLegalEntity : BindableBase
    {
        private int _personioId;
        private string _personioBeschreibung;

        /// <summary>
        /// Default-Konstruktor. Stellt sicher, daß die Instanz definierte Standardwerte besitzt.
        /// Alternativ kann man die Methode Clear() zum Zurücksetzen aller Felder aufrufen
        /// </summary>
        public DataPersonioLegalEntity()
        {
            // Clear sets PersonioId to 0, which stands for no entity chosen until a real id is
            // copied in.
            Clear();
        } // DataPersonioLegalEntity

        /// <summary>
        /// Setzt sämtliche Felder der Instanz auf definierte Standardwerte zurück
        /// </summary>
        public void Clear()
        {
            PersonioId = 0;
            PersonioBeschreibung = "";
        } // Clear

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        public void CopyFrom(DataPersonioLegalEntity source)
        {
            // A null source falls back to the defaults: id 0 and an empty description.
            if (source == null)
            {
                Clear();
                return;
            } // if

            PersonioId = source.PersonioId;
            PersonioBeschreibung = source.PersonioBeschreibung;
        } // CopyFrom

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        public void CopyFrom(List<DataPersonioLegalEntity> liste)
        {
            // Only the first list entry is copied. A null or empty list gives the defaults.
            if ((liste == null) || (liste.Count < 1))
            {
                Clear();
                return;
            } // if

            CopyFrom(liste[0]);
        } // CopyFrom


        /// <summary>
        /// Without a DefaultValue attribute the id is serialized with its plain int value,
        /// including 0.
        /// </summary>
        public int PersonioId
        {
            get { return _personioId; }
            set { SetProperty(ref _personioId, value, nameof(PersonioId)); }
        } // PersonioId

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string PersonioBeschreibung
        {
            get { return _personioBeschreibung; }
            set { SetProperty(ref _personioBeschreibung, value, nameof(PersonioBeschreibung)); }
        } // PersonioBeschreibung

    } // DataPersonioLegalEntity

} // privoRo.Lohn.Integrationen.Personio
