/*
 * Collects one employee's absence figures, summed per absence key, together with the employee's
 * identifying and grouping attributes. AddAusfall adds hours and days into two dictionaries keyed
 * by absence key. Ausfalltage and Ausfallstunden then add up all keys of those dictionaries each
 * time they are read. The scalar properties store their values through SetProperty from
 * BindableBase. AddAusfall only changes dictionary contents and calls no SetProperty, so it raises
 * no change notification for the two sums.
 */
using System.Collections.Generic;

namespace privoRo.Lohn
{
    /// <summary>
    /// Diese Klasse repräsentiert die Ausfallschlüssel der MA.
    /// Objekte, die von BindableBase ableiten, können obServervable, also einer ListView zugewiesen werden
    /// </summary>
    public class DataLohnLuGMitarbeiterAusfallschluessel : Global.BindableBase, ITableLohnGruppierung
    {
        // Für INotifyPropertyChanged müssen lokale Variablen verwendet werden (vorhandene Werte fürs Serialisieren etc)

        private decimal sollStunden;
        private decimal sollTage;
        private int mitarbeiternummer;
        private string familienname;
        private string vorname;
        private string betrieblichePersonalnummer;
        private int mitarbeitergruppennnummer;
        private string mitarbeitergruppe;
        private string abteilungsnummer;
        private string abteilung;
        private string individuelleGruppenbezeichnung1;
        private string individuelleGruppenbezeichnung2;
        private int individuelleGruppennummer1;
        private int individuelleGruppennummer2;

        /// <summary>
        /// Konstruktor. Legt leere Objekte an. Die entsprechenden Eigenschaften können verwendet werden, ohne auf Exceptions achten zu müssen.
        /// Setzt die Eigenschaften auf Defaultwerte
        /// </summary>
        public DataLohnLuGMitarbeiterAusfallschluessel()
        {
            // Strings start empty and numbers at zero, so bound views and string operations never
            // see null right after construction.
            Mitarbeiternummer = 0;
            Familienname = "";
            Vorname = "";
            BetrieblichePersonalnummer = "";
            Mitarbeitergruppennnummer = 0;
            Mitarbeitergruppe = "";
            Abteilungsnummer = "";
            Abteilung = "";
            IndividuelleGruppenbezeichnung1 = "";
            IndividuelleGruppenbezeichnung2 = "";
            IndividuelleGruppennummer1 = 0;
            IndividuelleGruppennummer2 = 0;
            SollStunden = 0;
            SollTage = 0;
            // AddAusfall and both sum properties use these dictionaries directly. Because their
            // setters are public, assigning null later makes those members throw.
            DictAusfallstunden = new Dictionary<string, decimal>();
            DictAusfalltage = new Dictionary<string, decimal>();
        }
        /// <summary>
        /// Adds to running totals rather than replacing them, so repeated calls with the same key
        /// add up. For example, AddAusfall("K", 8, 1) twice leaves 16 hours and 2 days under "K". A
        /// null key throws from Dictionary, and keys are compared case-sensitively by the default
        /// string comparer.
        /// </summary>
        public void AddAusfall(string ausfallschluessel, decimal stunden, decimal tage)
        {
            // Each dictionary is seeded on its own, so the += below finds an entry even when one
            // dictionary was replaced from outside with a different set of keys.
            if (!DictAusfalltage.ContainsKey(ausfallschluessel))
            {
                DictAusfalltage.Add(ausfallschluessel, 0);
            }
            if (!DictAusfallstunden.ContainsKey(ausfallschluessel))
            {
                DictAusfallstunden.Add(ausfallschluessel, 0);
            }

            // Negative arguments lower the stored total, because the value is added unchecked.
            DictAusfalltage[ausfallschluessel] += tage;
            DictAusfallstunden[ausfallschluessel] += stunden;
        }
        /// <summary>
        /// Recomputed on every read and never cached, so it follows later AddAusfall calls. An
        /// empty dictionary gives 0, and days {"A":1, "B":0.5} give 1.5.
        /// </summary>
        public decimal Ausfalltage
        {
            get
            {
                decimal retval = 0;
                foreach (decimal v in DictAusfalltage.Values)
                {
                    retval += v;
                }
                return retval;
            }
        }
        /// <summary>
        /// Works the same way as Ausfalltage, but over the hours dictionary. For example, hours
        /// {"A":8, "B":4} give 12.
        /// </summary>
        public decimal Ausfallstunden
        {
            get
            {
                decimal retval = 0;
                foreach (decimal v in DictAusfallstunden.Values)
                {
                    retval += v;
                }
                return retval;
            }
        }
        /// <summary>
        /// Target hours are stored separately from the absence sums, and nothing in this class
        /// relates the two.
        /// </summary>
        public decimal SollStunden
        {
            get { return sollStunden; }
            set { SetProperty(ref sollStunden, value); }
        }
        public decimal SollTage
        {
            get { return sollTage; }
            set { SetProperty(ref sollTage, value); }
        }
        public int Mitarbeiternummer
        {
            get { return mitarbeiternummer; }
            set { SetProperty(ref mitarbeiternummer, value); }
        }
        public string Familienname
        {
            get { return familienname; }
            set { SetProperty(ref familienname, value); }
        }
        public string Vorname
        {
            get { return vorname; }
            set { SetProperty(ref vorname, value); }
        }
        public string BetrieblichePersonalnummer
        {
            get { return betrieblichePersonalnummer; }
            set { SetProperty(ref betrieblichePersonalnummer, value); }
        }
        public int Mitarbeitergruppennnummer
        {
            get { return mitarbeitergruppennnummer; }
            set { SetProperty(ref mitarbeitergruppennnummer, value); }
        }
        public string Mitarbeitergruppe
        {
            get { return mitarbeitergruppe; }
            set { SetProperty(ref mitarbeitergruppe, value); }
        }
        public string Abteilungsnummer
        {
            get { return abteilungsnummer; }
            set { SetProperty(ref abteilungsnummer, value); }
        }
        public string Abteilung
        {
            get { return abteilung; }
            set { SetProperty(ref abteilung, value); }
        }

        public string IndividuelleGruppenbezeichnung1
        {
            get { return individuelleGruppenbezeichnung1; }
            set { SetProperty(ref individuelleGruppenbezeichnung1, value); }
        }
        public string IndividuelleGruppenbezeichnung2
        {
            get { return individuelleGruppenbezeichnung2; }
            set { SetProperty(ref individuelleGruppenbezeichnung2, value); }
        }
        public int IndividuelleGruppennummer1
        {
            get { return individuelleGruppennummer1; }
            set { SetProperty(ref individuelleGruppennummer1, value); }
        }
        public int IndividuelleGruppennummer2
        {
            get { return individuelleGruppennummer2; }
            set { SetProperty(ref individuelleGruppennummer2, value); }
        }
        /// <summary>
        /// Per-key values can be read here, for example DictAusfallstunden["K"]. Replacing or
        /// editing these dictionaries raises no property change.
        /// </summary>
        public Dictionary<string, decimal> DictAusfallstunden { get; set; }
        public Dictionary<string, decimal> DictAusfalltage { get; set; }
    }
}
