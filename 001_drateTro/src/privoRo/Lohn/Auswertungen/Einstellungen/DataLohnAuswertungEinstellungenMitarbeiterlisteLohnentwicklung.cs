/*
 * Holds the settings of the employee list salary development evaluation: the base settings plus an
 * aggregation interval and two foreign key numbers. Clear resets the base and sets the monthly
 * interval and zero keys. CopyFrom copies the base values first, then the interval and both keys,
 * from one instance or from the first entry of a list. Null or empty input resets through Clear.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    public class DataLohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung : DataLohnAuswertungEinstellungenBase, ILohnAuswertungIntervall
    {
        public DataLohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung()
        {
            this.Clear();
        }

        /// <summary>
        /// Unlike the obsolete Lohnentwicklung settings, Clear here assigns no Auswertung template
        /// itself.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            Auswertungsintervall = MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich;
            FkDatevLohnAggregationLfdNr = 0;
            FkDatevLohnFehlzeitenLfdNr = 0;
        }

        /// <summary>
        /// A null source resets the settings instead of copying.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            base.CopyFrom(source);
            this.Auswertungsintervall = source.Auswertungsintervall;
            this.FkDatevLohnAggregationLfdNr = source.FkDatevLohnAggregationLfdNr;
            this.FkDatevLohnFehlzeitenLfdNr = source.FkDatevLohnFehlzeitenLfdNr;
        }

        /// <summary>
        /// Later list entries are ignored: a list with one or more items copies only item zero.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }

            this.CopyFrom(liste[0]);
        }

        /// <summary>
        /// Returns the same right keys as the obsolete Lohnentwicklung settings.
        /// </summary>
        public override string ZugriffsrechtEinstellungenLesen { get { return "Lohn#Einstellungen#Auswertung#Lohnentwicklung"; } }
        public override string ZugriffsrechtEinstellungenSchreiben { get { return "Lohn#Einstellungen#Auswertung#Lohnentwicklung#Schreiben"; } }

        // Intervall zur Aggregierung
        private MyGlobalEnums.eAuswertungsintervallListen _auswertungsintervall;
        /// <summary>
        /// Written to JSON even when it equals the monthly default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(MyGlobalEnums.eAuswertungsintervallListen.ZeitraumMonatlich)]
        public MyGlobalEnums.eAuswertungsintervallListen Auswertungsintervall
        {
            get => _auswertungsintervall;
            set => SetProperty(ref _auswertungsintervall, value);
        }

        // FK DatevLohnAggregation LfdNr
        private int _fkDatevLohnAggregationLfdNr;
        /// <summary>
        /// Set to 0 by Clear and copied as is by CopyFrom.
        /// </summary>
        public int FkDatevLohnAggregationLfdNr
        {
            get => _fkDatevLohnAggregationLfdNr;
            set => SetProperty(ref _fkDatevLohnAggregationLfdNr, value);
        }

        // FK DatevLohnFehlzeiten LfdNr
        private int _fkDatevLohnFehlzeitenLfdNr;
        public int FkDatevLohnFehlzeitenLfdNr
        {
            get => _fkDatevLohnFehlzeitenLfdNr;
            set => SetProperty(ref _fkDatevLohnFehlzeitenLfdNr, value);
        }
    }
}
