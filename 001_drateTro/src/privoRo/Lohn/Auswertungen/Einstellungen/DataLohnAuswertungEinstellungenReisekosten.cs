/*
 * Holds the travel expense evaluation settings: the base settings plus an aggregation interval.
 * Clear resets the base, then sets the monthly interval and the Reisekosten template. CopyFrom
 * copies the base values, then the interval and the template, from one instance or from the first
 * entry of a list, and resets on null or empty input.
 */
using privoRo.Global;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataLohnAuswertungEinstellungenReisekosten : DataLohnAuswertungEinstellungenBase, ILohnAuswertungIntervall
    {
        public DataLohnAuswertungEinstellungenReisekosten()
        {
            this.Clear();
        }

        public override void Clear()
        {
            base.Clear();
            Auswertungsintervall = MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich;
            Auswertung = MyGlobalEnums.eAuswertungTemplate.Reisekosten;
        }

        public void CopyFrom(DataLohnAuswertungEinstellungenReisekosten source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            // Auswertung is copied explicitly after the base copy, so this instance takes the
            // source's template even if it differs from Reisekosten.
            base.CopyFrom(source);
            this.Auswertungsintervall = source.Auswertungsintervall;
            this.Auswertung = source.Auswertung;
        }

        public void CopyFrom(List<DataLohnAuswertungEinstellungenReisekosten> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }

            this.CopyFrom(liste[0]);
        }

        // Intervall zur Aggregierung
        private MyGlobalEnums.eAuswertungsintervallListen _auswertungsintervall;
        /// <summary>
        /// Written to JSON even when it is the monthly default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich)]
        public MyGlobalEnums.eAuswertungsintervallListen Auswertungsintervall
        {
            get => _auswertungsintervall;
            set => SetProperty(ref _auswertungsintervall, value);
        }

        /// <summary>
        /// Read and write right keys; the write key adds #Schreiben to the read key.
        /// </summary>
        public override string ZugriffsrechtEinstellungenLesen { get { return "Lohn#Einstellungen#Auswertung#Reisekosten"; } }
        public override string ZugriffsrechtEinstellungenSchreiben { get { return "Lohn#Einstellungen#Auswertung#Reisekosten#Schreiben"; } }
    }
}
