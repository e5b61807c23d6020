/*
 * Holds one project record with a numeric key, a Mandant reference, a validity range from
 * GueltigVon to GueltigBis, and the texts Nummer, Bezeichnung and Projektgruppe, each written
 * through the BindableBase helpers. The constructor runs Clear, so a new instance already has the
 * wide default validity range, and both CopyFrom overloads fall back to Clear on null or empty
 * input. Kurzname combines Bezeichnung and Nummer for display, and the setters of both name it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Reisekosten
{
    public class DataReisekostenStammProjekt : BindableBase
    {
        private int _reisekostenStammProjektLfdNr;          
        private int _fkMandantLfdNr;                        
        private DateTime _gueltigVon;   
        private DateTime _gueltigBis;
        private string _nummer = "";
        private string _bezeichnung = "";
        private string _projektgruppe = "";

        public DataReisekostenStammProjekt()
        {
            Clear();
        }

        public void Clear()
        {
            ReisekostenStammProjektLfdNr = 0;
            FkMandantLfdNr = 0;
            // These two values are the same ones given in the DefaultValue attributes on
            // GueltigVon and GueltigBis, so a cleared instance and one deserialised without those
            // properties agree.
            GueltigVon = new DateTime(2000,01,01);
            GueltigBis = new DateTime(2099, 12, 31);
            Nummer = "";
            Bezeichnung = "";
            Projektgruppe = "";
        }

        public void CopyFrom(DataReisekostenStammProjekt source)
        {
            if (source == null) {
                Clear();
                return;
            }

            ReisekostenStammProjektLfdNr = source.ReisekostenStammProjektLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            GueltigVon = source.GueltigVon;
            GueltigBis = source.GueltigBis;
            Nummer = source.Nummer;
            Bezeichnung = source.Bezeichnung;
            Projektgruppe = source.Projektgruppe;
        }

        /// <summary>
        /// Copies only liste[0]; a null or empty list clears the instance instead.
        /// </summary>
        public void CopyFrom(List<DataReisekostenStammProjekt> liste)
        {
            if (liste == null || liste.Count < 1) {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// IDENTITY(1,1) NOT NULL
        /// </summary>
        public int ReisekostenStammProjektLfdNr
        {
            get => _reisekostenStammProjektLfdNr;
            set => SetProperty(ref _reisekostenStammProjektLfdNr, value);
        }

        /// <summary>
        /// Mandant
        /// </summary>
        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        /// <summary>
        /// Gültigkeitszeitraum lt. V3K-Stammdatei.dbo.DT_REISEKOSTEN_STAMM_PROJEKT.GueltigVon
        /// und *GueltigBis
        /// Sofern keine Angaben im Stamm vorhanden sind, wird der 01.01.2000 bzw. der 31.12.2099 verwendet
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(typeof(DateTime), "2000-01-01")]
        public DateTime GueltigVon
        {
            get => _gueltigVon;
            set => SetProperty(ref _gueltigVon, value);
        }

        /// <summary>
        /// DefaultValue with typeof(DateTime) converts the string through the DateTime type
        /// converter; with DefaultValueHandling.Include the value is written to JSON even when it
        /// equals that default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(typeof(DateTime), "2099-12-31")]
        public DateTime GueltigBis
        {
            get => _gueltigBis;
            set => SetProperty(ref _gueltigBis, value);
        }

        /// <summary>
        /// CONST INDEX [DF_DT_REISEKOSTEN_STAMM_PROJEKT_Nummer]
        /// DEFAULT ('') NOT NULL
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Nummer
        {
            get => _nummer;
            // Nummer and Bezeichnung pass nameof(Kurzname) because Kurzname is computed from both;
            // Projektgruppe is not part of Kurzname and uses plain SetProperty.
            set => SetPropertyEx(ref _nummer, value, nameof(Kurzname));
        }

        /// <summary>
        /// DEFAULT ('') NOT NULL
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Bezeichnung
        {
            get => _bezeichnung;
            set => SetPropertyEx(ref _bezeichnung, value, nameof(Kurzname));
        }

        /// <summary>
        /// CONST INDEX [DF_DT_REISEKOSTEN_STAMM_PROJEKT_Projektgruppe]
        /// DEFAULT ('') NOT NULL
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Projektgruppe
        {
            get => _projektgruppe;
            set => SetProperty(ref _projektgruppe, value);
        }

        [JsonIgnore]
        public string Kurzname
        {
            get
            {
                // Empty whenever Bezeichnung is null, empty or only whitespace, whatever Nummer
                // holds. Otherwise both are trimmed: Bezeichnung " Messe " and Nummer "P-7 " give
                // "Messe (P-7)", and an empty Nummer gives "Messe ()". A null Nummer with a
                // non-blank Bezeichnung throws on Trim.
                return string.IsNullOrWhiteSpace(Bezeichnung) ? "" : Bezeichnung.Trim() + " (" + Nummer.Trim() + ")";
            }
               
        }
    }
}
