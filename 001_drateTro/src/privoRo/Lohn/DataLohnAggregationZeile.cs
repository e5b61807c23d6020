/*
 * Holds one row of an aggregation definition for payroll values: a running number, a category
 * number, a further number, a Lohnart with its label, and a Faktor that Clear sets to -1. Every
 * property writes its field through SetProperty of BindableBase. The constructor calls Clear, so a
 * new row starts with zero numbers, an empty label and Faktor -1. The two CopyFrom overloads copy
 * another row field by field and fall back to Clear when there is nothing to copy.
 */
using System;
using System.Text.Json;
using System.Text.Json.Serialization;
using System.Collections.Generic;
using privoRo.Global;


namespace privoRo.Lohn
{
    /// <summary>
    /// Klasse mit Beschreibung der Aggregationen auf Basis der Lohnwertpositionen
    /// </summary>
    public class DataLohnAggregationZeile : BindableBase
    {
        #region members

        /// <summary>
        /// Faktor für die Verrechnung der Werte im Lohnjournal - in Standardebene immer -1
        /// </summary>
        private decimal _faktor;

        private int _lohnart;

        private int _datevLohnAggregationZeileLfdNr;

        private int _fkDatevLohnAggregationKategorieLfdNr;

        private int _fkBridalorLohnartFiktivLfdNr;

        private string _lohnartBezeichnung = "";

        #endregion

        #region constructor/destructor

        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataLohnAggregationZeile() : base()
        {
            // Sets the defaults through the property setters, so Faktor starts at -1 rather than
            // at the decimal default of 0.
            this.Clear();
        }

        #endregion

        #region public methods

        /// <summary>
        /// alle Werte in den Defaultzustand zurücksetzen
        /// </summary>
        public void Clear()
        {
            this.DatevLohnAggregationZeileLfdNr = 0;
            this.DatevLohnAggregationKategorieLfdNr = 0;
            this.FkBridalorLohnartFiktivLfdNr = 0;
            this.Lohnart = 0;
            // -1 is the only non-zero default here, and it matches the DefaultValue attribute on
            // Faktor.
            this.Faktor = -1;
            this.LohnartBezeichnung = "";
        }

        /// <summary>
        /// Übernahme einer Kopie des übergebenen Source-Objektes
        /// </summary>
        /// <param name="source">Original Objekt, welches kopiert werden soll</param>
        public void CopyFrom(DataLohnAggregationZeile source)
        {
            // A null source resets this row instead of throwing, so CopyFrom(null) has the same
            // effect as Clear().
            if (source == null)
            {
                this.Clear();
                return;
            }
            this.DatevLohnAggregationZeileLfdNr = source.DatevLohnAggregationZeileLfdNr;
            this.DatevLohnAggregationKategorieLfdNr = source.DatevLohnAggregationKategorieLfdNr;
            this.FkBridalorLohnartFiktivLfdNr = source.FkBridalorLohnartFiktivLfdNr;
            this.Lohnart = source.Lohnart;
            this.Faktor = source.Faktor;
            this.LohnartBezeichnung = source.LohnartBezeichnung;
        }


        /// <summary>
        /// Übernahme einer Kopie des ersten Elements der Liste
        /// </summary>
        /// <param name="liste">Liste, deren erstes Element kopiert wird</param>
        public void CopyFrom(List<DataLohnAggregationZeile> liste)
        {
            // A null or empty list resets the row. Otherwise only index 0 is copied and later
            // elements are ignored; for example, a list of three rows copies just the first.
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }
            this.CopyFrom(liste[0]);
        }

        #endregion

        #region gettter

        public int DatevLohnAggregationZeileLfdNr
        {
            get { return this._datevLohnAggregationZeileLfdNr; }
            set { this.SetProperty(ref _datevLohnAggregationZeileLfdNr, value); }
        }

        public int DatevLohnAggregationKategorieLfdNr
        {
            // This property is backed by the field _fkDatevLohnAggregationKategorieLfdNr, although
            // the property name has no Fk prefix.
            get { return this._fkDatevLohnAggregationKategorieLfdNr; }
            set { this.SetProperty(ref _fkDatevLohnAggregationKategorieLfdNr, value); }
        }

        public int FkBridalorLohnartFiktivLfdNr
        {
            get { return this._fkBridalorLohnartFiktivLfdNr; }
            set { this.SetProperty(ref _fkBridalorLohnartFiktivLfdNr, value); }
        }

        public int Lohnart
        {
            get { return this._lohnart; }
            set { this.SetProperty(ref _lohnart, value); }
        }

        public string LohnartBezeichnung
        {
            get { return this._lohnartBezeichnung; }
            set { this.SetProperty(ref _lohnartBezeichnung, value); }
        }

        /// <summary>
        /// DefaultValue(-1) together with DefaultValueHandling.Include makes Newtonsoft.Json write
        /// Faktor even when it equals -1, so the value is kept in the JSON.
        /// </summary>
        [System.ComponentModel.DefaultValue(-1)]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public decimal Faktor
        {
            get { return this._faktor; }
            set { this.SetProperty(ref _faktor, value); }
        }

        #endregion
    }
}
