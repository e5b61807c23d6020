/*
 * Represents one employee row of an absence evaluation: master data, target hours and days, leave
 * figures, and absence amounts kept per absence key. AddAusfall adds hours and days into two
 * dictionaries that share the same keys, and Ausfallstunden and Ausfalltage sum those dictionaries
 * on every read. StrasseHausnummer, PlzOrt and Kurzname are built from other properties on read.
 * The setters of their source properties raise change notification for them whenever SetProperty
 * reports a change. The constructor fills every string with "" and creates both dictionaries,
 * which the Trim calls and AddAusfall rely on.
 */
using privoRo.Global;
using privoRo.Lohn;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Interop;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn
{
    public class DataLohnAbwesendheitZeile : BindableBase, ITableLohnGruppierung
    {
        #region VARIABLEN

        /// <summary>
        /// The backing fields have no initializers. The constructor assigns each of them through
        /// its property, so the strings are never null on a new instance.
        /// </summary>
        private decimal sollStunden;
        private decimal sollTage;
        private int mitarbeiternummer;
        private string familienname;
        private string vorname;
        private string geburtsname;
        private string geburtsort;
        private string strassePostfach;
        private string hausnummer;
        private string postleitzahl;
        private string ort;
        private string betrieblichePersonalnummer;
        private DateTime geburtsdatum;
        private string individuelleGruppenbezeichnung1;
        private string individuelleGruppenbezeichnung2;
        private int individuelleGruppennummer1;
        private int individuelleGruppennummer2;
        private string abteilungsnummer;
        private int mitarbeitergruppennnummer;
        private bool isAktiv;
        private DateTime eintritt;
        private DateTime austritt;
        private decimal alter;
        private decimal betriebszugehoerigkeit;
        private string mitarbeitergruppe;
        private string abteilung;
        private decimal urlaubsanspruchLaufendesJahr;
        private decimal urlaubsanspruchVorjahr;
        private decimal urlaubstageGenommenMonat;
        private decimal urlaubstageGenommenJahr;
        private decimal urlaubstageRest;

        #endregion VARIABLEN
        /// <summary>
        /// Sets every property through its setter instead of writing the fields directly. The empty
        /// strings matter because the computed address and name properties call Trim on them, and a
        /// null part would make that call throw.
        /// </summary>
        public DataLohnAbwesendheitZeile()
        {
            // Instanziierung der Eigenschaften mit Default-Werten & Leer-Strings
            this.Abteilung = "";
            this.Abteilungsnummer = "";
            this.Alter = 0m;
            this.Austritt = default(System.DateTime);
            this.BetrieblichePersonalnummer = "";
            this.Betriebszugehoerigkeit = 0m;
            this.Eintritt = default(System.DateTime);
            this.Familienname = "";
            this.Geburtsdatum = default(System.DateTime);
            this.Geburtsname = "";
            this.Geburtsort = "";
            this.Hausnummer = "";
            this.IndividuelleGruppenbezeichnung1 = "";
            this.IndividuelleGruppenbezeichnung2 = "";
            this.IndividuelleGruppennummer1 = 0;
            this.IndividuelleGruppennummer2 = 0;
            this.IsAktiv = false;
            this.Mitarbeitergruppe = "";
            this.Mitarbeitergruppennnummer = 0;
            this.Mitarbeiternummer = 0;
            this.Ort = "";
            this.Postleitzahl = "";
            this.SollStunden = 0m;
            this.SollTage = 0m;
            this.StrassePostfach = "";
            this.UrlaubsanspruchLaufendesJahr = 0m;
            this.UrlaubsanspruchVorjahr = 0m;
            this.UrlaubstageGenommenJahr = 0m;
            this.UrlaubstageGenommenMonat = 0m;
            this.UrlaubstageRest = 0m;
            this.Vorname = "";
            // Both dictionaries are created empty, so AddAusfall and the two sums work on a new
            // row. With no entries, the sums return 0.
            DictAusfallstunden = new Dictionary<string, decimal>();
            DictAusfalltage = new Dictionary<string, decimal>();
        }
        /// <summary>
        /// Adds absence hours and days under one key, creating a zero entry first for a key not
        /// seen before. For example, calling it twice with key "K", 8 hours and 1 day leaves 16
        /// hours and 2 days under "K". Keys compare with the default ordinal string comparer, so
        /// "k" and "K" are separate entries, and a null key makes ContainsKey throw
        /// ArgumentNullException.
        /// </summary>
        public void AddAusfall(string ausfallschluessel, decimal stunden, decimal tage)
        {
            // Einträge evtl. anlegen
            if (!DictAusfalltage.ContainsKey(ausfallschluessel))
                DictAusfalltage.Add(ausfallschluessel, 0);
            // Each dictionary is checked on its own, so a key already present in only one of them
            // still gets an entry in the other before the addition.
            if (!DictAusfallstunden.ContainsKey(ausfallschluessel))
                DictAusfallstunden.Add(ausfallschluessel, 0);

            // Addition
            DictAusfalltage[ausfallschluessel] += tage;
            // Days and hours for the same call always land under the same key, which keeps the two
            // dictionaries in step as long as they are filled only through this method.
            DictAusfallstunden[ausfallschluessel] += stunden;
        }
        #region Eigenschaften
        /// <summary>
        /// Gesamtzahl der Ausfalltage dieser Zeile
        /// </summary>
        public decimal Ausfalltage
        {
            get
            {
                // Recomputed on each read from all values. For example, entries of 1.5 and 2 days
                // give 3.5. AddAusfall raises no notification for this total.
                decimal sum = 0;
                foreach (decimal item in DictAusfalltage.Values)
                    sum += item;
                return sum;
            }
        }
        /// <summary>
        /// Gesamtzahl der Ausfallstunden dieser Zeile
        /// </summary>
        public decimal Ausfallstunden
        {
            get
            {
                // Sums the hours per key in the same way as Ausfalltage. An empty dictionary gives
                // 0.
                decimal sum = 0;
                foreach (decimal item in DictAusfallstunden.Values)
                    sum += item;
                return sum;
            }
        }
        /// <summary>
        /// Aggregierte String-Eigenschaft
        /// </summary>
        [JsonIgnore]
        public string StrasseHausnummer
        {
            get
            {
                // Trims both parts and joins them with one space. For example, " Hauptstr " and
                // "5" give "Hauptstr 5", and two empty parts give a single space.
                return this.StrassePostfach.Trim() + " " + this.Hausnummer.Trim();
            }
            // The setter discards its value, so the result always comes from StrassePostfach and
            // Hausnummer. JsonIgnore keeps this derived text out of serialized output.
            set { }
        }
        /// <summary>
        /// Aggregierte String-Eigenschaft
        /// </summary>
        [JsonIgnore]
        public string PlzOrt
        {
            get
            {
                // Trims postcode and place and joins them with one space, in the same way as
                // StrasseHausnummer. An empty postcode leaves a leading space before the place.
                return this.Postleitzahl.Trim() + " " + this.Ort.Trim();
            }
            // Accepts and discards assigned values, so PlzOrt cannot be set apart from
            // Postleitzahl and Ort.
            set { }
        }
        /// <summary>
        /// Aggregierte String-Eigenschaft
        /// </summary>
        [JsonIgnore]
        public string Kurzname
        {
            get
            {
                // The comma and first name are added only when Vorname has visible characters. For
                // example, "Abc " with "De" gives "Abc, De", while "Abc" with a blank or null
                // Vorname gives just "Abc". IsNullOrWhiteSpace runs before any Trim on Vorname, so
                // a null first name is handled without error.
                return this.Familienname.Trim() + (String.IsNullOrWhiteSpace(this.Vorname) ? "" : ", " + this.Vorname.Trim());
            }
            set { }
        }
        /// <summary>
        /// Sollstunden
        /// </summary>
        public decimal SollStunden
        {
            get { return this.sollStunden; }
            set { SetProperty(ref sollStunden, value); }
        }
        /// <summary>
        /// Solltage
        /// </summary>
        public decimal SollTage
        {
            get { return this.sollTage; }
            set { SetProperty(ref sollTage, value); }
        }
        /// <summary>
        /// Mitarbeiternummer
        /// </summary>
        public int Mitarbeiternummer
        {
            get { return this.mitarbeiternummer; }
            set { SetProperty(ref mitarbeiternummer, value); }
        }
        /// <summary>
        /// Nachname
        /// </summary>
        public string Familienname
        {
            get { return this.familienname; }
            set
            {
                // SetProperty returns whether the value was stored as a change, and only then is
                // Kurzname announced. Kurzname has no field of its own, so without this
                // notification a binding to it would keep showing the old name.
                if (SetProperty(ref familienname, value))
                    OnPropertyChanged(nameof(Kurzname));
            }
        }
        /// <summary>
        /// Vorname
        /// </summary>
        public string Vorname
        {
            get { return this.vorname; }
            set
            {
                // Kurzname also depends on the first name, so a changed Vorname announces it in
                // the same way as Familienname.
                if (SetProperty(ref vorname, value))
                    OnPropertyChanged(nameof(Kurzname));
            }
        }
        /// <summary>
        /// Geburtsname
        /// </summary>
        public string Geburtsname
        {
            get { return this.geburtsname; }
            set { SetProperty(ref geburtsname, value); }
        }
        /// <summary>
        /// Geburtsort
        /// </summary>
        public string Geburtsort
        {
            get { return this.geburtsort; }
            set { SetProperty(ref geburtsort, value); }
        }
        /// <summary>
        /// Straße
        /// </summary>
        public string StrassePostfach
        {
            get { return this.strassePostfach; }
            set
            {
                // A changed street also announces StrasseHausnummer, the computed text built from
                // this value and Hausnummer.
                if (SetProperty(ref strassePostfach, value))
                    OnPropertyChanged(nameof(StrasseHausnummer));
            }
        }
        /// <summary>
        /// Hausnummer
        /// </summary>
        public string Hausnummer
        {
            get { return this.hausnummer; }
            set
            {
                // The house number is the second part of StrasseHausnummer, so a real change
                // announces that property too.
                if (SetProperty(ref hausnummer, value))
                    OnPropertyChanged(nameof(StrasseHausnummer));
            }
        }
        /// <summary>
        /// Postleitzahl
        /// </summary>
        public string Postleitzahl
        {
            get { return this.postleitzahl; }
            set
            {
                // A changed postcode announces PlzOrt, which is built from this value and Ort.
                if (SetProperty(ref postleitzahl, value))
                    OnPropertyChanged(nameof(PlzOrt));
            }
        }
        /// <summary>
        /// Ort
        /// </summary>
        public string Ort
        {
            get { return this.ort; }
            set
            {
                // The place is the second part of PlzOrt, so it is announced after each real
                // change.
                if (SetProperty(ref ort, value))
                    OnPropertyChanged(nameof(PlzOrt));
            }
        }
        /// <summary>
        /// Betriebliche Personalnummer
        /// </summary>
        public string BetrieblichePersonalnummer
        {
            get { return this.betrieblichePersonalnummer; }
            set { SetProperty(ref betrieblichePersonalnummer, value); }
        }
        /// <summary>
        /// Geburtsdatum
        /// </summary>
        public DateTime Geburtsdatum
        {
            get { return this.geburtsdatum; }
            set { SetProperty(ref geburtsdatum, value); }
        }
        /// <summary>
        /// Individuelle Gruppenbezeichnung1
        /// </summary>
        public string IndividuelleGruppenbezeichnung1
        {
            get { return this.individuelleGruppenbezeichnung1; }
            set { SetProperty(ref individuelleGruppenbezeichnung1, value); }
        }
        /// <summary>
        /// Individuelle Gruppenbezeichnung2
        /// </summary>
        public string IndividuelleGruppenbezeichnung2
        {
            get { return this.individuelleGruppenbezeichnung2; }
            set { SetProperty(ref individuelleGruppenbezeichnung2, value); }
        }
        /// <summary>
        /// Individuelle Gruppennnummer1
        /// </summary>
        public int IndividuelleGruppennummer1
        {
            get { return this.individuelleGruppennummer1; }
            set { SetProperty(ref individuelleGruppennummer1, value); }
        }
        /// <summary>
        /// Individuelle Gruppennnummer2
        /// </summary>
        public int IndividuelleGruppennummer2
        {
            get { return this.individuelleGruppennummer2; }
            set { SetProperty(ref individuelleGruppennummer2, value); }
        }
        /// <summary>
        /// Mandantenabteilungsnummer
        /// </summary>
        public string Abteilungsnummer
        {
            get { return this.abteilungsnummer; }
            set { SetProperty(ref abteilungsnummer , value); }
        }
        /// <summary>
        /// MandantenGruppennummer
        /// </summary>
        public int Mitarbeitergruppennnummer
        {
            get { return this.mitarbeitergruppennnummer; }
            set { SetProperty(ref mitarbeitergruppennnummer , value); }
        }
        /// <summary>
        /// Aktiv
        /// </summary>
        public bool IsAktiv
        {
            get { return this.isAktiv; }
            set { SetProperty(ref isAktiv, value); }
        }
        /// <summary>
        /// Eintritt
        /// </summary>
        public DateTime Eintritt
        {
            // Eintritt and Austritt start at default(DateTime), which is DateTime.MinValue, until
            // a value is assigned.
            get { return this.eintritt; }
            set { SetProperty(ref eintritt , value); }
        }
        /// <summary>
        /// Austritt
        /// </summary>
        public DateTime Austritt
        {
            get { return this.austritt; }
            set { SetProperty(ref austritt , value); }
        }
        /// <summary>
        /// Alter
        /// </summary>
        public decimal Alter
        {
            // Alter and Betriebszugehoerigkeit are plain decimals stored as assigned. Nothing in
            // this class computes them from Geburtsdatum or Eintritt.
            get { return this.alter; }
            set { SetProperty(ref alter , value); }
        }
        /// <summary>
        /// Betriebszugehoerigkeit
        /// </summary>
        public decimal Betriebszugehoerigkeit
        {
            get { return this.betriebszugehoerigkeit; }
            set { SetProperty(ref betriebszugehoerigkeit , value); }
        }
        /// <summary>
        /// Mitarbeitergruppe
        /// </summary>
        public string Mitarbeitergruppe
        {
            get { return this.mitarbeitergruppe; }
            set { SetProperty(ref mitarbeitergruppe , value); }
        }
        /// <summary>
        /// Abteilung
        /// </summary>
        public string Abteilung
        {
            get { return this.abteilung; }
            set { SetProperty(ref abteilung , value); }
        }
        /// <summary>
        /// Urlaubsanspruch des laufenden Jahres
        /// </summary>
        public decimal UrlaubsanspruchLaufendesJahr
        {
            get { return this.urlaubsanspruchLaufendesJahr; }
            set { SetProperty(ref urlaubsanspruchLaufendesJahr , value); }
        }
        /// <summary>
        /// Urlaubsanspruch des Vorjahres
        /// </summary>
        public decimal UrlaubsanspruchVorjahr
        {
            get { return this.urlaubsanspruchVorjahr; }
            set { SetProperty(ref urlaubsanspruchVorjahr , value); }
        }
        /// <summary>
        /// Genommene Urlaubstage im Monat
        /// </summary>
        public decimal UrlaubstageGenommenMonat
        {
            get { return this.urlaubstageGenommenMonat; }
            set { SetProperty(ref urlaubstageGenommenMonat , value); }
        }
        /// <summary>
        /// Genommene Urlaubstage im Jahr
        /// </summary>
        public decimal UrlaubstageGenommenJahr
        {
            get { return this.urlaubstageGenommenJahr; }
            set { SetProperty(ref urlaubstageGenommenJahr , value); }
        }
        /// <summary>
        /// Resturlaubstage
        /// </summary>
        public decimal UrlaubstageRest
        {
            // Stored as given, like the other leave figures. Nothing here derives it from the
            // entitlement and days-taken values, so keeping them consistent is up to the code that
            // fills the row.
            get { return this.urlaubstageRest; }
            set { SetProperty(ref urlaubstageRest , value); }
        }
        /// <summary>
        /// Dictionary aller Ausfallstunden anhand der Ausfallschlüssel
        /// </summary>
        public Dictionary<string, decimal> DictAusfallstunden { get; set; }
        /// <summary>
        /// Dictionary aller Ausfalltage anhand der Ausfallschlüssel
        /// </summary>
        public Dictionary<string, decimal> DictAusfalltage { get; set; }
        #endregion Eigenschaften
    }
}
