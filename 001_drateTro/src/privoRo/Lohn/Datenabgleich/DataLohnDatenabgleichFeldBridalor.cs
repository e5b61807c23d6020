/*
 * Describes one field used in the data comparison as a bindable record: a field name, a field
 * designation, the data type of its values and a special function. Clear sets both strings empty,
 * Datentyp to Unbekannt and Sonderfunktion to Keine, and the constructor relies on it for the
 * start state. CopyFrom transfers all four properties. It resets through Clear on a null source, a
 * null list or an empty list, and otherwise uses only the first list element. TableDatentyp builds
 * the choice list for the data type, and the two nested enums define the values that Datentyp and
 * Sonderfunktion can take.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Datenabgleich
{
    /// <summary>
    /// Klasse DataLohndatenabgleichFeldBridalor
    /// </summary>
    public class DataLohnDatenabgleichFeldBridalor : BindableBase
    {
        /// <summary>
        /// Both enum fields are 0 before Clear runs, which are the Unbekannt and Keine members that
        /// Clear sets anyway.
        /// </summary>
        private eDatentyp _datentyp;

        private eSonderfunktion _sonderfunktion;

        /// <summary>
        /// Both strings start empty and carry DefaultValueHandling.Include on their properties, so
        /// Json.NET writes them even when empty.
        /// </summary>
        private string _feldbezeichnung = "";
        private string _feldname = "";
     
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataLohnDatenabgleichFeldBridalor()
        {
            // Clear supplies the start values, so a new instance equals a cleared one.
            Clear();
        }//Konstruktor()

        /// <summary>
        /// Struktur leeren, Werte initialisieren
        /// </summary>
        public void Clear()
        {
            // After this, the field has no name, no designation, an unknown data type and no
            // special function.
            Feldname = "";
            Feldbezeichnung = "";
            Datentyp = eDatentyp.Unbekannt;
            Sonderfunktion = eSonderfunktion.Keine;
        }//Clear()

        /// <summary>
        /// Kopieren
        /// </summary>
        /// <param name="source">Ressource</param>
        public void CopyFrom(DataLohnDatenabgleichFeldBridalor source)
        {
            // A null source resets the record to the Clear state instead of leaving earlier
            // values.
            if (source == null)
            {
                Clear();
                return;
            }   //if

            // All four properties are copied; nothing else is held by this class.
            Feldname = source.Feldname;
            Feldbezeichnung = source.Feldbezeichnung;
            Datentyp = source.Datentyp;
            Sonderfunktion = source.Sonderfunktion;
        }//CopyFrom()

        /// <summary>
        /// Kopieren
        /// </summary>
        /// <param name="liste">Ressource</param>
        public void CopyFrom(List<DataLohnDatenabgleichFeldBridalor> liste)
        {
            // Only liste[0] is copied: for a list of two fields the second is ignored, and a null
            // or empty list resets the record.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }//CopyFrom()

        /// <summary>
        /// Feldname
        /// </summary>
        [JsonProperty(
            DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Feldname
        {
            get
            {
                return _feldname;
            }

            set
            {
                this.SetProperty(ref _feldname, value);
            }
        }

        /// <summary>
        /// Feldbezeichnung
        /// </summary>
        [JsonProperty(
            DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Feldbezeichnung
        {
            get
            {
                return _feldbezeichnung;
            }

            set
            {
                this.SetProperty(ref _feldbezeichnung, value);
            }
        }

        /// <summary>
        /// Enumeration eDatentyp
        /// </summary>
        public eDatentyp Datentyp
        {
            get
            {
                return _datentyp;
            }

            set
            {
                this.SetProperty(ref _datentyp, value);
            }
        }

        /// <summary>
        /// Enumeration eSonderfunktion
        /// </summary>
        public eSonderfunktion Sonderfunktion
        {
            get
            {
                return _sonderfunktion;
            }

            set
            {
                this.SetProperty(ref _sonderfunktion, value);
            }
        }

        /// <summary>
        /// Datentypen
        /// </summary>
        public static List<DataCombobox<eDatentyp>> TableDatentyp
        {
            get
            {
                // A new list is built on every read. It lists Unbekannt first and then the other
                // types by name (Boolean, Datum, Dezimalzahl, Integer, Zeichenkette). That is not
                // enum order: the values run 0, 5, 4, 3, 1, 2 down the list. Callers that match
                // entries by position instead of by Wert would therefore pick the wrong type.
                return new List<DataCombobox<eDatentyp>>()
                {
                    new DataCombobox<eDatentyp>()
                    {
                        // Unbekannt uses the key Combobox-Empty, unlike the software table in
                        // DataLohnDatenabgleichDatenquelle, which uses Combobox-Unbekannt for its
                        // unknown entry.
                        Wert = eDatentyp.Unbekannt,
                        BezeichnungKey = "Combobox-Empty"
                    },
                    new DataCombobox<eDatentyp>()
                    {
                        Wert = eDatentyp.Boolean,
                        BezeichnungKey = "Combobox-Boolean"
                    },
                    new DataCombobox<eDatentyp>()
                    {
                        Wert = eDatentyp.Datum,
                        BezeichnungKey = "Combobox-Datum"
                    },
                    new DataCombobox<eDatentyp>()
                    {
                        Wert = eDatentyp.Dezimalzahl,
                        BezeichnungKey = "Combobox-Dezimalzahl"
                    },
                    new DataCombobox<eDatentyp>()
                    {
                        Wert = eDatentyp.Integer,
                        BezeichnungKey = "Combobox-Integer"
                    },
                    new DataCombobox<eDatentyp>()
                    {
                        Wert = eDatentyp.Zeichenkette,
                        BezeichnungKey = "Combobox-Zeichenkette"
                    }
                };
            }
        }

        /// <summary>
        /// Enumeration Datentyp
        /// </summary>
        public enum eDatentyp
        {
            /// <summary>
            ///Unbekannt
            /// </summary>
            Unbekannt = 0,

            /// <summary>
            /// Integer
            /// </summary>
            Integer = 1,

            /// <summary>
            /// Zeichenkette
            /// </summary>
            Zeichenkette = 2,

            /// <summary>
            /// Dezimalzahl
            /// </summary>
            Dezimalzahl = 3,

            /// <summary>
            /// Datum
            /// </summary>
            Datum = 4,

            /// <summary>
            /// Boolean
            /// </summary>
            Boolean = 5
        }

        /// <summary>
        /// Enumeration Sonderfunktion
        /// </summary>
        public enum eSonderfunktion
        {
            /// <summary>
            /// Keine
            /// </summary>
            Keine = 0,

            /// <summary>
            /// Abteilung
            /// </summary>
            Abteilung = 1,

            /// <summary>
            /// Familienstand
            /// </summary>
            Familienstand = 2,

            /// <summary>
            /// Geburtsland
            /// </summary>
            Geburtsland = 3,

            /// <summary>
            /// Geschlecht
            /// </summary>
            Geschlecht = 4,

            /// <summary>
            /// Konfession
            /// </summary>
            Konfession = 5,

            /// <summary>
            /// Kostenstelle
            /// </summary>
            Kostenstelle = 6,

            /// <summary>
            /// Krankenkasse
            /// </summary>
            Krankenkasse = 7,

            /// <summary>
            /// Leistungsgruppe
            /// </summary>
            Leistungsgruppe = 8,

            /// <summary>
            /// Mitarbeiter-Gruppe
            /// </summary>
            Mitarbeitergruppe = 9,

            /// <summary>
            /// Wohnland
            /// </summary>
            Wohnland = 10,

            /// <summary>
            /// Staatsangehörigkeit
            /// </summary>
            Staatsangehoerigkeit = 11,

            /// <summary>
            /// Standardentlohnung
            /// </summary>
            Standardentlohnung = 12,

            /// <summary>
            /// Tätigkeitsschlüssel
            /// </summary>
            Taetigkeitsschluessel = 13,

            /// <summary>
            /// Vorsatzwort
            /// </summary>
            Vorsatzwort = 14
        }
    }//DataLohnDatenabgleichFeldBridalor
}//namespace privoRo.Lohn.Datenabgleich
