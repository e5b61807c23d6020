/*
 * Describes how one field from an external data source maps onto an internal field. It holds its
 * own key, three foreign keys (the Bridalor Mandant group, the data source and a mapping table),
 * the Excel column, the external and internal field names, a label and a converter choice. The
 * converter is an eKonverter value. TableKonverter pairs each of its five members with a German
 * and an English label for selection lists. As in the other records here, the constructor calls
 * Clear for defaults, and CopyFrom overwrites every property in place. When the source is null,
 * CopyFrom clears the record instead.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn.Datenabgleich
{
    /// <summary>
    /// All setters route through the base class's SetProperty, so Clear and CopyFrom change values
    /// the same way as any other assignment.
    /// </summary>
    public class DataLohnDatenabgleichFeldExtern : BindableBase
    {
        #region Felder
        private int bridalorDatenabgleichFeldExternLfdNr;
        private int fkBridalorMandantGruppeLfdNr;
        private int fkBridalorDatenabgleichDatenquelleLfdNr;
        private int fkBridalorDatenabgleichUeberleitungTabelleLfdNr;
        private string spalteExcelFeld;
        private string feldnameExtern;
        private string feldnameBridalor;
        private string feldbezeichnung;
        private eKonverter konverter;
        #endregion
        #region Konstruktor
        public DataLohnDatenabgleichFeldExtern()
        {
            Clear();
        }
        #endregion
        #region Methoden
        public void Clear()
        {
            // After Clear every key is 0, every string is the empty string rather than null, and
            // Konverter is Keiner.
            BridalorDatenabgleichFeldExternLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkBridalorDatenabgleichDatenquelleLfdNr = 0;
            FkBridalorDatenabgleichUeberleitungTabelleLfdNr = 0;
            SpalteExcelFeld = "";
            FeldnameExtern = "";
            FeldnameBridalor = "";
            Feldbezeichnung = "";
            Konverter = eKonverter.Keiner;
        }
        /// <summary>
        /// Copies all nine properties one by one into this instance. References to this object stay
        /// valid and only its values change. All values are ints, strings or an enum, so the copy
        /// shares nothing mutable with the source.
        /// </summary>
        public void CopyFrom(DataLohnDatenabgleichFeldExtern source)
        {
            if (source == null) { Clear(); return; }
            BridalorDatenabgleichFeldExternLfdNr = source.BridalorDatenabgleichFeldExternLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkBridalorDatenabgleichDatenquelleLfdNr = source.FkBridalorDatenabgleichDatenquelleLfdNr;
            FkBridalorDatenabgleichUeberleitungTabelleLfdNr = source.FkBridalorDatenabgleichUeberleitungTabelleLfdNr;
            SpalteExcelFeld = source.SpalteExcelFeld;
            FeldnameExtern = source.FeldnameExtern;
            FeldnameBridalor = source.FeldnameBridalor;
            Feldbezeichnung = source.Feldbezeichnung;
            Konverter = source.Konverter;
        }
        #endregion
        #region Eigenschaften
        /// <summary>
        /// Die laufende Nummer als Primärschlüssel
        /// </summary>
        public int BridalorDatenabgleichFeldExternLfdNr
        {
            get { return this.bridalorDatenabgleichFeldExternLfdNr; }
            set { this.SetProperty(ref this.bridalorDatenabgleichFeldExternLfdNr, value); }
        }
        /// <summary>
        /// Der Fremdschlüssel zum Mandanten
        /// </summary>
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return this.fkBridalorMandantGruppeLfdNr; }
            set { this.SetProperty(ref this.fkBridalorMandantGruppeLfdNr, value); }
        }
        /// <summary>
        /// Der Fremdschlüssel zur Datenquelle
        /// </summary>
        public int FkBridalorDatenabgleichDatenquelleLfdNr
        {
            get { return this.fkBridalorDatenabgleichDatenquelleLfdNr; }
            set { this.SetProperty(ref this.fkBridalorDatenabgleichDatenquelleLfdNr, value); }
        }
        /// <summary>
        /// Der Fremdschlüssel zur datenbank Überleitungstabelle
        /// </summary>
        public int FkBridalorDatenabgleichUeberleitungTabelleLfdNr
        {
            get { return this.fkBridalorDatenabgleichUeberleitungTabelleLfdNr; }
            set { this.SetProperty(ref this.fkBridalorDatenabgleichUeberleitungTabelleLfdNr, value); }
        }
        /// <summary>
        /// Die Spalte des Excelfeldes 
        /// </summary>
        public string SpalteExcelFeld
        {
            get { return this.spalteExcelFeld; }
            set { this.SetProperty(ref this.spalteExcelFeld, value); }
        }
        /// <summary>
        /// Der Name in der extern. Software
        /// </summary>
        public string FeldnameExtern
        {
            get { return this.feldnameExtern; }
            set { this.SetProperty(ref this.feldnameExtern, value); }
        }
        /// <summary>
        /// könnte zus. eine Spalte sein 
        /// wenn ein Excelfeld eine Ueberleitungstabelle für Bridalor hat, muss es gleich dem internen Bridalornamen sein
        /// </summary>
        public string FeldnameBridalor
        {
            get { return this.feldnameBridalor; }
            set { this.SetProperty(ref this.feldnameBridalor, value); }
        }
        public string Feldbezeichnung
        {
            get { return this.feldbezeichnung; }
            set { this.SetProperty(ref this.feldbezeichnung, value); }
        }
        /// <summary>
        /// Die Auswahl für die Parameter des Konverters
        /// </summary>
        public eKonverter Konverter
        {
            get { return this.konverter; }
            set { this.SetProperty(ref this.konverter, value); }
        }
        #endregion
        #region Auswahltabellen
        /// <summary>
        /// Die Auswahltexte für die Konverter
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eKonverter>> TableKonverter
        {
            // Builds a new list on every call, so each caller gets its own copy. Changes to it do
            // not carry over to the next read, and reading it inside a loop allocates each time.
            // The JsonIgnore attribute keeps it out of Json.NET serialization.
            get
            {
                // There is one entry per eKonverter member, in declaration order. A member added
                // to the enum needs a matching entry here, or it will be missing from every list
                // built from this table. The labels pair StrasseHausnummer1 with the street part
                // and StrasseHausnummer2 with the house-number part. No conversion is carried out
                // in this class.
                return new List<DataCombobox<eKonverter>>()
                {
                    new DataCombobox<eKonverter>() { Wert = eKonverter.Keiner, BezeichnungDeutsch = "keiner", BezeichnungEnglisch = "none" },
                    new DataCombobox<eKonverter>() { Wert = eKonverter.LookupTable, BezeichnungDeutsch = "Nachschlagetabelle", BezeichnungEnglisch = "Lookup table" },
                    new DataCombobox<eKonverter>() { Wert = eKonverter.StrasseHausnummer1, BezeichnungDeutsch = "Straße/Hausnummer => Straße", BezeichnungEnglisch = "Street/house number => street" },
                    new DataCombobox<eKonverter>() { Wert = eKonverter.StrasseHausnummer2, BezeichnungDeutsch = "Straße/Hausnummer => Hausnummer", BezeichnungEnglisch = "Street/house number => house number" },
                    new DataCombobox<eKonverter>() { Wert = eKonverter.UmlauteEntfernen, BezeichnungDeutsch = "Umnlaute entfernen", BezeichnungEnglisch = "Remove accents" }
                };
            }
        }
        #endregion
        #region Enumerationen
        /// <summary>
        /// The members take the implicit values 0 to 4 in declaration order, so Keiner also equals
        /// default(eKonverter). Inserting a member anywhere but the end shifts the number of every
        /// member after it.
        /// </summary>
        public enum eKonverter { Keiner, LookupTable, StrasseHausnummer1, StrasseHausnummer2, UmlauteEntfernen }
        #endregion
   
    }
}
