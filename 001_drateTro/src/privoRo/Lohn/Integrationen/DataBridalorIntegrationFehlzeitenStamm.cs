/*
 * Holds one row with two int keys, FkFehlzeitenStammAusfallschluesselGruppeLfdNr and
 * FkFehlzeitenStammAusfallschluesselLfdNr, and three strings: BezeichnungAusfallschluesselgruppe,
 * BezeichnungFehlzeit and Ausfallschluessel. It derives from Global.BindableBase rather than
 * BindableBaseBezeichnung, so it has no own LfdNr and no inherited Bezeichnung part. Clear zeroes
 * the keys and empties the strings. CopyFrom takes another instance or the first list entry, and
 * falls back to Clear on null or empty input.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Integrationen
{
    public class DataBridalorIntegrationFehlzeitenStamm : Global.BindableBase
    {
        public DataBridalorIntegrationFehlzeitenStamm()
        {
            Clear();
        }

        /// <summary>
        /// The Gruppe key is reset before the single key, the reverse of their declaration order.
        /// The order does not matter, because no property depends on another.
        /// </summary>
        public void Clear()
        {
            FkFehlzeitenStammAusfallschluesselGruppeLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselLfdNr = 0;

            BezeichnungAusfallschluesselgruppe = "";
            BezeichnungFehlzeit = "";
            Ausfallschluessel = "";
        }

        /// <summary>
        /// Keys are copied before strings. Each value is copied independently, so reordering these
        /// lines changes only the order in which the setters run.
        /// </summary>
        public void CopyFrom(DataBridalorIntegrationFehlzeitenStamm source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FkFehlzeitenStammAusfallschluesselGruppeLfdNr = source.FkFehlzeitenStammAusfallschluesselGruppeLfdNr;
            FkFehlzeitenStammAusfallschluesselLfdNr = source.FkFehlzeitenStammAusfallschluesselLfdNr;

            BezeichnungAusfallschluesselgruppe = source.BezeichnungAusfallschluesselgruppe;
            BezeichnungFehlzeit = source.BezeichnungFehlzeit;
            Ausfallschluessel = source.Ausfallschluessel;
        }

        /// <summary>
        /// Only liste[0] is used. A list whose first entry is null also ends in Clear, through the
        /// single-record overload.
        /// </summary>
        public void CopyFrom(List<DataBridalorIntegrationFehlzeitenStamm> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        /// <summary>
        /// The two Fk properties hold bare ints, and nothing here ties the three strings to them. A
        /// caller that changes a key must also set the strings if they are meant to match.
        /// </summary>
        private int _fkFehlzeitenStammAusfallschluesselLfdNr;
        public int FkFehlzeitenStammAusfallschluesselLfdNr
        {
            get { return _fkFehlzeitenStammAusfallschluesselLfdNr; }
            set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselLfdNr, value, "FkFehlzeitenStammAusfallschluesselLfdNr"); }
        }

        private int _fkFehlzeitenStammAusfallschluesselGruppeLfdNr;
        public int FkFehlzeitenStammAusfallschluesselGruppeLfdNr
        {
            get { return _fkFehlzeitenStammAusfallschluesselGruppeLfdNr; }
            set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselGruppeLfdNr, value, "FkFehlzeitenStammAusfallschluesselGruppeLfdNr"); }
        }

        /// <summary>
        /// DefaultValueHandling.Include keeps each of the three strings in Newtonsoft.Json output
        /// even when empty, so the serialized row always contains all three properties.
        /// </summary>
        private string _bezeichnungAusfallschluesselgruppe = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungAusfallschluesselgruppe
        {
            get { return _bezeichnungAusfallschluesselgruppe; }
            set { SetProperty(ref _bezeichnungAusfallschluesselgruppe, value, "BezeichnungAusfallschluesselgruppe"); }
        }

        private string _bezeichnungFehlzeit = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungFehlzeit
        {
            get { return _bezeichnungFehlzeit; }
            set { SetProperty(ref _bezeichnungFehlzeit, value, "BezeichnungFehlzeit"); }
        }

        private string _ausfallschluessel = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Ausfallschluessel
        {
            get { return _ausfallschluessel; }
            set { SetProperty(ref _ausfallschluessel, value, "Ausfallschluessel"); }
        }
    }
}
