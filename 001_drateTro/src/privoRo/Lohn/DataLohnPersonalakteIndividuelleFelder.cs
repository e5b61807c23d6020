/*
 * Holds an employee's custom fields and their values in two dictionaries keyed by Guid, together
 * with the definition type that fills one of them. A field definition carries its own key and a
 * Mandant key, a Bezeichnung, a Code, an Einheit, a Zeile/Spalte position and a list of choices in
 * TableAuswahl. Both types follow one pattern. The constructor sets the defaults, and CopyFrom
 * overwrites the instance in place. When the source is null, CopyFrom clears the instance instead.
 */
using privoRo.Global;
using privoRo.Lohn;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    /// <summary>
    /// Werte and Felder are independent of each other. No code in this class ties a key in one to a
    /// key in the other, or to a field's Id.
    /// </summary>
    public class DataLohnPersonalakteIndividuelleFelder
    {
        #region Konstruktor
        public DataLohnPersonalakteIndividuelleFelder()
        {
            Werte = new Dictionary<Guid, DataLohnMonatsdatenVorerfassungWert>();
            Felder = new Dictionary<Guid, DataLohnPersonalakteIndividuellesFeld>();
        }
        #endregion
        #region Methoden
        /// <summary>
        /// Only empties the two dictionaries and keeps the dictionary objects, so anything holding
        /// Werte or Felder sees the empty state.
        /// </summary>
        public void Clear()
        {
            Werte.Clear();
            Felder.Clear();
        }
        /// <summary>
        /// Copies entries into this object's own dictionaries and does not take over the source
        /// dictionaries. The Felder values are the same field objects as in the source, so a change
        /// made through either container shows up in both. Add cannot meet a duplicate key, because
        /// both dictionaries were just emptied and the source keys are already unique.
        /// </summary>
        public void CopyFrom(DataLohnPersonalakteIndividuelleFelder source)
        {
            if (source == null) { Clear(); return; }
            Werte.Clear();
            Felder.Clear();
            foreach (var i in source.Werte) { Werte.Add(i.Key, i.Value); }
            foreach (var i in source.Felder) { Felder.Add(i.Key, i.Value); }
        }
        #endregion
        #region Eigenschaften (ggf. aus Datenbank)
        public Dictionary<Guid, DataLohnMonatsdatenVorerfassungWert> Werte { get; set; }
        public Dictionary<Guid, DataLohnPersonalakteIndividuellesFeld> Felder { get; set; }
        #endregion
    }
    /// <summary>
    /// Definition of one custom field. Every setter goes through the base class's SetProperty
    /// instead of writing its backing field directly.
    /// </summary>
    public class DataLohnPersonalakteIndividuellesFeld : BindableBase
    {
        #region Felder
        private int lohnPersonalakteIndividuellesFeldLfdNr;
        private int fkMandantLfdNr;
        private Guid id;
        private string bezeichnung;
        private MyGlobalEnums.eEinheit einheit;
        private int zeile;
        private int spalte;
        private string code;
        #endregion
        #region Konstruktor
        public DataLohnPersonalakteIndividuellesFeld()
        {
            // TableAuswahl must exist before Clear runs because Clear empties it; with these two
            // lines swapped the constructor would throw a NullReferenceException.
            TableAuswahl = new List<DataCombobox<int>>();
            Clear();
        }
        #endregion
        #region Methoden
        public void Clear()
        {
            LohnPersonalakteIndividuellesFeldLfdNr = 0;
            FkMandantLfdNr = 0;
            // Each Clear assigns a new Guid, so a newly built or cleared field never shares its Id
            // with an earlier one. CopyFrom(null) also gets a fresh Id because it goes through
            // Clear.
            Id = Guid.NewGuid();
            // Einheit starts as Anzahl, and Zeile and Spalte start at 0.
            Einheit = MyGlobalEnums.eEinheit.Anzahl;
            Bezeichnung = "";
            Code = "";
            Zeile = 0;
            Spalte = 0;
            TableAuswahl.Clear();
        }
        public void CopyFrom(DataLohnPersonalakteIndividuellesFeld source)
        {
            if (source == null) {Clear(); return; }
            LohnPersonalakteIndividuellesFeldLfdNr = source.LohnPersonalakteIndividuellesFeldLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            // The Id is taken from the source, so after a copy both objects carry the same Guid.
            Id = source.Id;
            Einheit = source.Einheit;
            Bezeichnung = source.Bezeichnung;
            Zeile = source.Zeile;
            Spalte = source.Spalte;
            Code = source.Code;
            // Refills the existing list instead of assigning the source list, so this object keeps
            // its own list and anyone holding it sees the copied entries.
            TableAuswahl.Clear();
            TableAuswahl.AddRange(source.TableAuswahl);
        }
        #endregion
        #region Eigenschaften (Datenbank)
        /// <summary>
        /// Die laufende Nummer als Primärschlüssel
        /// </summary>
        public int LohnPersonalakteIndividuellesFeldLfdNr
        {
            get { return this.lohnPersonalakteIndividuellesFeldLfdNr; }
            set { this.SetProperty(ref this.lohnPersonalakteIndividuellesFeldLfdNr, value); }
        }
        /// <summary>
        /// Der Fremdschlüssel zum Mandanten
        /// </summary>
        public int FkMandantLfdNr
        {
            get { return this.fkMandantLfdNr; }
            set { this.SetProperty(ref this.fkMandantLfdNr, value); }
        }
        public Guid Id
        {
            get { return this.id; }
            set { this.SetProperty(ref this.id, value); }
        }
        public string Bezeichnung
        {
            get { return this.bezeichnung; }
            set { this.SetProperty(ref this.bezeichnung, value); }
        }
        public MyGlobalEnums.eEinheit Einheit
        {
            get { return this.einheit; }
            set { this.SetProperty(ref this.einheit, value); }
        }

        public int Zeile
        {
            get { return this.zeile; }
            set { this.SetProperty(ref this.zeile, value); }
        }

        public int Spalte
        {
            get { return this.spalte; }
            set { this.SetProperty(ref this.spalte, value); }
        }
        public string Code
        {
            get { return this.code; }
            set { this.SetProperty(ref this.code, value); }
        }
        #endregion
        #region Eigenschaften (ggf. aus Datenbank)
        public List<DataCombobox<int>> TableAuswahl { get; set; }
        #endregion

    }
}
