/*
 * Keeps the settings of the older salary development evaluation, now marked obsolete in favour of
 * the employee list variant. Clear resets the base settings, fixes the evaluation template to
 * Lohnentwicklung and zeroes both foreign keys. CopyFrom copies the base settings and then both
 * keys, from one instance or from the first entry of a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace privoRo.Lohn.Auswertungen.Einstellungen
{
    [Obsolete("DataLohnAuswertungEinstellungenLohnentwicklung is deprecated, please use DataLohnAuswertungEinstellungenMitarbeiterlisteLohnentwicklung instead.")]
    public class DataLohnAuswertungEinstellungenLohnentwicklung : DataLohnAuswertungEinstellungenBase
    {
        public DataLohnAuswertungEinstellungenLohnentwicklung()
        {
            this.Clear();
        }

        /// <summary>
        /// base.Clear runs first, so the template and keys set after it are the values that remain.
        /// </summary>
        public override void Clear()
        {
            base.Clear();
            Auswertung = MyGlobalEnums.eAuswertungTemplate.Lohnentwicklung;
            FkLohnAggregationLfdNr = 0;
            FkDatevLohnFehlzeitenLfdNr = 0;
        }

        public void CopyFrom(DataLohnAuswertungEinstellungenLohnentwicklung source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            // Base values are copied before the two keys defined here; a null source resets
            // instead.
            base.CopyFrom(source);
            this.FkLohnAggregationLfdNr = source.FkLohnAggregationLfdNr;
            this.FkDatevLohnFehlzeitenLfdNr = source.FkDatevLohnFehlzeitenLfdNr;
        }

        public void CopyFrom(List<DataLohnAuswertungEinstellungenLohnentwicklung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }

            this.CopyFrom(liste[0]);
        }

        /// <summary>
        /// Both this class and the employee list salary development settings return the same read
        /// and write right keys.
        /// </summary>
        public override string ZugriffsrechtEinstellungenLesen { get { return "Lohn#Einstellungen#Auswertung#Lohnentwicklung"; } }
        public override string ZugriffsrechtEinstellungenSchreiben { get { return "Lohn#Einstellungen#Auswertung#Lohnentwicklung#Schreiben"; } }

        // FK DatevLohnAggregation LfdNr
        private int _fkLohnAggregationLfdNr;
        public int FkLohnAggregationLfdNr
        {
            get => _fkLohnAggregationLfdNr;
            set => SetProperty(ref _fkLohnAggregationLfdNr, value);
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
