/*
 * Holds the settings of one data source for the payroll data comparison as a bindable object, on
 * top of the designation data inherited from BindableBaseBezeichnung. The settings are its running
 * number, the number of its client group, the software it comes from, a format for personnel
 * numbers and two flags for the Personio document export. The constructor calls Clear, so a new
 * instance starts with zero numbers, Software Unbekannt, an empty format and both flags true.
 * CopyFrom copies the inherited part first and then each own property. A null source or an empty
 * list resets the instance through Clear instead. TableSoftware supplies the choices for the
 * software value.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Datenabgleich
{
    /// <summary>
    /// Datenquelle zum Datenabgleich
    /// </summary>
    public class DataLohnDatenabgleichDatenquelle : BindableBaseBezeichnung
    {
        /// <summary>
        /// Both Personio flags start as true, both through Clear and through the DefaultValue(true)
        /// attributes on their properties, so a new and a cleared instance agree.
        /// </summary>
        private bool _isPersonioDokumentenexportName;

        private bool _isPersonioDokumentenexportVorname;

        private eSoftware _software;

        private int _fkBridalorMandantGruppeLfdNr;
        private int _bridalorDatenabgleichDatenquelleLfdNr;

        /// <summary>
        /// The string properties here carry DefaultValueHandling.Include, so Json.NET writes them
        /// even when they hold their declared default, whatever the serializer settings say.
        /// </summary>
        private string _formatierungPersonalnummer = "";
        /// <summary>
        /// Konstruktor
        /// </summary>
        public DataLohnDatenabgleichDatenquelle()
        {
            // Clear gives every property its start value, so a new instance and a cleared one are
            // in the same state.
            Clear();
        }//Konstruktor()

        /// <summary>
        /// Struktur leeren, Werte initialisieren
        /// </summary>
        public void Clear()
        {
            // The inherited designation part is reset first, so a reused instance keeps no
            // designation from its previous content.
            ClearBezeichnung();

            BridalorDatenabgleichDatenquelleLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            // Unbekannt is value 0, the same value the enum field holds before any assignment.
            Software = eSoftware.Unbekannt;
            FormatierungPersonalnummer = "";
            IsPersonioDokumentenexportName = true;
            IsPersonioDokumentenexportVorname = true;
        }//Clear()

        /// <summary>
        /// Kopieren
        /// </summary>
        /// <param name="source">Ressource</param>
        public void CopyFrom(DataLohnDatenabgleichDatenquelle source)
        {
            // A null source does not leave the old values in place: the instance falls back to the
            // Clear defaults.
            if (source == null)
            {
                Clear();
                return;
            }   //if

            // The base class copies the designation part; only the own properties are assigned
            // below.
            base.CopyFrom(source);

            BridalorDatenabgleichDatenquelleLfdNr = source.BridalorDatenabgleichDatenquelleLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Software = source.Software;
            FormatierungPersonalnummer = source.FormatierungPersonalnummer;
            IsPersonioDokumentenexportName = source.IsPersonioDokumentenexportName;
            IsPersonioDokumentenexportVorname = source.IsPersonioDokumentenexportVorname;
        }//CopyFrom()

        /// <summary>
        /// Kopieren
        /// </summary>
        /// <param name="liste">Ressource</param>
        public void CopyFrom(List<DataLohnDatenabgleichDatenquelle> liste)
        {
            // Only the first element is used: for a list of three sources, liste[0] is copied and
            // the other two are ignored, while a null or empty list resets through Clear.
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
        public int BridalorDatenabgleichDatenquelleLfdNr 
        { 
            get 
            {
                return _bridalorDatenabgleichDatenquelleLfdNr;
            } 

            set 
            {
                this.SetProperty(ref _bridalorDatenabgleichDatenquelleLfdNr, value);
            } 
        }

        /// <summary>
        /// Laufende Nummer BridalorMandantGruppeLfdNr
        /// </summary>
        public int FkBridalorMandantGruppeLfdNr 
        { 
            get 
            {
                return _fkBridalorMandantGruppeLfdNr;
            } 

            set 
            {
                this.SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
            } 
        }


        /// <summary>
        /// Formatierung der Personalnummer
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string FormatierungPersonalnummer
        {
            get
            {
                return _formatierungPersonalnummer;
            }

            set
            {
                this.SetProperty(ref _formatierungPersonalnummer, value);
            }
        }

        /// <summary>
        /// Enumeration eSoftware
        /// </summary>
        public eSoftware Software
        {
            get
            {
                return _software;
            }

            set
            {
                this.SetProperty(ref _software, value);
            }
        }

        /// <summary>
        /// Dokumentenexport Personio (Name)
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue(true)]
        public bool IsPersonioDokumentenexportName
        {
            get
            {
                return _isPersonioDokumentenexportName;
            }

            set
            {
                this.SetProperty(ref _isPersonioDokumentenexportName, value);
            }
        }

        /// <summary>
        /// Dokumentenexport Personio (Vorname)
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue(true)]
        public bool IsPersonioDokumentenexportVorname
        {
            get
            {
                return _isPersonioDokumentenexportVorname;
            }

            set
            {
                this.SetProperty(ref _isPersonioDokumentenexportVorname, value);
            }
        }

        /// <summary>
        /// Enumeration Software
        /// </summary>
        public enum eSoftware
        {
            /// <summary>
            /// Unbekannt
            /// </summary>
            Unbekannt = 0,

            /// <summary>
            /// Sonstiges
            /// </summary>
            Sonstiges = 1,

            /// <summary>
            /// Software-Anbieter Personio
            /// </summary>
            Personio = 2
        }

        /// <summary>
        /// Liste der auswählbaren Software-Anbieter
        /// </summary> 
        [JsonIgnore]
        public static List<DataCombobox<eSoftware>> TableSoftware
        {
            get
            {
                // A new list is built on every read, so a caller may change the returned list
                // without affecting later readers. It has one entry per enum member, in value
                // order 0, 1, 2, each with its own key string.
                return new List<DataCombobox<eSoftware>>()
                {
                    new DataCombobox<eSoftware>()
                    {
                        Wert = eSoftware.Unbekannt,
                        BezeichnungKey = "Combobox-Unbekannt"
                    },

                    new DataCombobox<eSoftware>()
                    {
                        Wert = eSoftware.Sonstiges,
                        BezeichnungKey = "Combobox-Sonstiges"
                    },

                    new DataCombobox<eSoftware>()
                    {
                        Wert = eSoftware.Personio,
                        BezeichnungKey = "Combobox-Personio"
                    }
                };
            }
        }
    }//DataLohnDatenabgleichDatenquelle
}//namespace privoRo.Lohn.Datenabgleich
