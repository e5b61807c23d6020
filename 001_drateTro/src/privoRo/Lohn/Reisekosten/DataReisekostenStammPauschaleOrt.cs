using System.Collections.Generic;
using System.ComponentModel;
using privoRo.Global;
using Newtonsoft.Json;

namespace privoRo.Lohn.Reisekosten
{
    /// <summary>
    /// Per-location daily and overnight rates that belong to one flat-allowance record, which is
    /// referenced through ReisekostenStammPauschaleLfdNr.
    /// </summary>
    public class DataReisekostenStammPauschaleOrt : BindableBase
    {
        private int _reisekostenStammPauschaleOrtLfdNr;
        private int _reisekostenStammPauschaleLfdNr;
        private int _reisekostenStammOrtLfdNr;
        private string _bezeichnungDeutsch = "";
        private decimal _abwesend24;
        private decimal _abwesend08;
        private decimal _uebernachtung;
        private string _iso3166_2 = "";

        public DataReisekostenStammPauschaleOrt()
        {
            // The constructor clears the record, so a new instance has empty strings and zero
            // rates rather than nulls.
            Clear();
        }

        public void Clear()
        {
            ReisekostenStammPauschaleOrtLfdNr = 0;
            ReisekostenStammPauschaleLfdNr = 0;
            ReisekostenStammOrtLfdNr = 0;
            Iso3166_2 = "";
            BezeichnungDeutsch = "";
            Abwesend24 = 0m;
            Abwesend08  = 0m;
            Uebernachtung = 0m;
        }

        /// <summary>
        /// Copies both foreign keys along with the values, so the copy stays attached to the same
        /// allowance record and location; a null source clears.
        /// </summary>
        public void CopyFrom(DataReisekostenStammPauschaleOrt source)
        {
            if (source == null) {
                Clear();
                return;
            }

            ReisekostenStammPauschaleOrtLfdNr = source.ReisekostenStammPauschaleOrtLfdNr;
            ReisekostenStammPauschaleLfdNr = source.ReisekostenStammPauschaleLfdNr;
            ReisekostenStammOrtLfdNr = source.ReisekostenStammOrtLfdNr;
            Iso3166_2 = source.Iso3166_2;
            BezeichnungDeutsch = source.BezeichnungDeutsch;
            Abwesend24 = source.Abwesend24;
            Abwesend08 = source.Abwesend08;
            Uebernachtung = source.Uebernachtung;
        }

        /// <summary>
        /// Only the first entry is used; a null or empty list clears the record, so there are no
        /// leftovers from an earlier location.
        /// </summary>
        public void CopyFrom(List<DataReisekostenStammPauschaleOrt> liste)
        {
            if (liste == null || liste.Count < 1) {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Eindeutige Identifikation des Datensatzes in der Datenbank
        /// IDENTITY(1,1) NOT NULL
        /// </summary>
        public int ReisekostenStammPauschaleOrtLfdNr
        {
            get => _reisekostenStammPauschaleOrtLfdNr;
            set => SetProperty(ref _reisekostenStammPauschaleOrtLfdNr, value);
        }

        /// <summary>
        /// FK zu ReisekostenStammPauschale ist Gültigkeitszeitraum regional
        /// </summary>
        public int ReisekostenStammPauschaleLfdNr
        {
            get => _reisekostenStammPauschaleLfdNr;
            set => SetProperty(ref _reisekostenStammPauschaleLfdNr, value);
        }

        /// <summary>
        /// Interner Primärschlüssel-Alias
        /// Im Datenkörper befindet sich aber auch ein External ID Row/Datensatz Inter Const  UK_DT_REISEKOSTEN_STAMM_PAUSCALE_ORT mit Iso3166-2
        /// </summary>
        public int ReisekostenStammOrtLfdNr
        {
            get => _reisekostenStammOrtLfdNr;
            set => SetProperty(ref _reisekostenStammOrtLfdNr, value);
        }

        /// <summary>
        /// Iso3166-2
        /// CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_PAUSCALE_ORT_Iso3166_2_Ger] DEFAULT('') NOT NULL
        /// Für den Datenexport zuordbares Ziel
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Iso3166_2
        {
            get => _iso3166_2;
            set => SetProperty(ref _iso3166_2, value);
        }
        
        /// <summary>
        /// Ortslexikon_BezeichnungDeutsch
        /// CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_PAUSCHALE_ORT_Bezeichnung] DEFAULT('') NOT NULL
        /// Bezeichnung nach DE
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungDeutsch
        {
            get => _bezeichnungDeutsch;
            set => SetProperty(ref _bezeichnungDeutsch, value);
        }

        /// <summary>
        /// Abwesend24
        ///  CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_PAUSCHALE_ORT_Pauschale] DEFAULT((0)) NOT NULL
        /// Pauschale an diesem Ortszielpunkt für Abwesend24
        /// </summary>
        public decimal Abwesend24
        {
            get => _abwesend24;
            set => SetProperty(ref _abwesend24, value);
        }

        /// <summary>
        /// Abwesend08
        ///  CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_PAUSCHALE_ORT_Pauschale] DEFAULT((0)) NOT NULL
        /// Pauschale an diesem Ortszielpunkt für Abwesend08
        /// </summary>
        public decimal Abwesend08
        {
            get => _abwesend08;
            set => SetProperty(ref _abwesend08, value);
        }

        /// <summary>
        /// Übernachtung
        ///  CONSTRAINT [DF_DT_REISEKOSTEN_STAMM_PAUSCHALE_ORT_Pauschale] DEFAULT((0)) NOT NULL
        /// Pauschale an diesem Ortszielpunkt für Übernachtung
        /// </summary>
        public decimal Uebernachtung
        {
            get => _uebernachtung;
            set => SetProperty(ref _uebernachtung, value);
        }
    }
}
