using privoRo.Global;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen.Personio
{
    /// <summary>
    /// Beschreibt ein einzelnes Arbeitsverhältnis eines Mitarbeiters beim Export-Ergebnis aus der Personio (http-)Schnittstelle
    /// </summary>
    public class DataPersonioEmployment : BindableBase
    {
        private string _id;
        private string _status;
        private string _employmentType;
        private DateTime _employmentStartDate;

        /// <summary>
        /// Default-Konstruktor. Stellt sicher, daß die Instanz definierte Standardwerte besitzt.
        /// Alternativ kann man die Methode Clear() zum zurücksetzen aller Felder aufrufen
        /// </summary>
        public DataPersonioEmployment()
        {
            // Runs every reset through the property setters, so a new instance never holds a null
            // string and binding sees the same defaults that Clear gives.
            Clear();
        } // DataPersonioEmployment

        /// <summary>
        /// Setzt sämtliche Felder der Instanz auf definierte Standardwerte zurück
        /// </summary>
        public void Clear()
        {
            Id = "";
            Status = "";
            // DateTime.MinValue marks an unset start date. The property has no DefaultValue
            // attribute, so this value is serialized like any other date.
            EmploymentStartDate = DateTime.MinValue;
            EmploymentType = "";
        } // Clear

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        public void CopyFrom(DataPersonioEmployment source)
        {
            // A null source resets this instance instead of throwing, so callers can pass a lookup
            // result that may be missing.
            if (source == null)
            {
                Clear();
                return;
            } // if

            Id = source.Id;
            Status = source.Status;
            EmploymentStartDate = source.EmploymentStartDate;
            EmploymentType = source.EmploymentType;
        } // CopyFrom

        /// <summary>
        /// Kopiert den Inhalt einer anderen Instanz in die eigene Instanz 
        /// </summary>
        /// <param name="liste">Liste der Instanzen, die kopiert werden sollen</param>
        public void CopyFrom(List<DataPersonioEmployment> liste)
        {
            // An empty or null list also resets. Only the first element is copied and any further
            // entries are ignored.
            if ((liste == null) || (liste.Count < 1))
            {
                Clear();
                return;
            } // if

            CopyFrom(liste[0]);
        } // CopyFrom


        /// <summary>
        /// Include keeps empty strings in the JSON output, so a round trip writes "" back and never
        /// leaves the member out.
        /// </summary>
        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Id
        {
            get { return _id; }
            set { SetProperty(ref _id, value, nameof(Id)); }
        } // Id

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string Status
        {
            get { return _status; }
            set { SetProperty(ref _status, value, nameof(Status)); }
        } // Status

        [DefaultValue(""), Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string EmploymentType
        {
            get { return _employmentType; }
            set { SetProperty(ref _employmentType, value, nameof(EmploymentType)); }
        } // EmploymentType

        public DateTime EmploymentStartDate
        {
            get { return _employmentStartDate; }
            set { SetProperty(ref _employmentStartDate, value, nameof(EmploymentStartDate)); }
        } // EmploymentStartDate

    } // DataPersonioEmployment

} // privoRo.Lohn.Integrationen.Personio
