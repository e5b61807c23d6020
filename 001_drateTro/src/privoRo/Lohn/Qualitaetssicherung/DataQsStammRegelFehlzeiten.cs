/*
 * Holds one absence rule for quality assurance as a bindable object: a reference number, an
 * absence key for each of two systems, a description and four hint settings. The hint settings use
 * the eArtHinweis enum nested in DataQsStammRegelBesonderheiten and all start as Ignorieren. The
 * constructor runs Clear, and CopyFrom copies either another rule or the first entry of a list,
 * each through the property setters.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Qualitaetssicherung
    {
    /// <summary>
    /// Eine einzelne Fehlzeitenregel für die Qualitätssicherung.
    /// </summary>
    public class DataQsStammRegelFehlzeiten : BindableBase
        {
        #region Private Felder

        /// <summary>
        /// 0 is the reset value, so a rule with 0 here points at no absence type.
        /// </summary>
        private int                                _fkFehlzeitenStammFehlzeitenartLfdNr = 0;
        private string                             _ausfallschluesselDatev              = "";
        private string                             _ausfallschluesselBridalor           = "";
        private string                             _bezeichnungBridalor                 = "";
        /// <summary>
        /// All four hint fields start as Ignorieren, which Clear sets again, so a new rule produces
        /// no hints until a setting is changed.
        /// </summary>
        private DataQsStammRegelBesonderheiten.eArtHinweis _hinweisZukunft              = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren;
        private DataQsStammRegelBesonderheiten.eArtHinweis _hinweisAktuell              = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren;
        private DataQsStammRegelBesonderheiten.eArtHinweis _hinweisVormonat             = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren;
        private DataQsStammRegelBesonderheiten.eArtHinweis _hinweisVergangenheit        = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren;

        #endregion

        #region Konstruktor

        public DataQsStammRegelFehlzeiten()
            {
            // Clear assigns through the properties, so construction passes through the same
            // setters as later edits.
            Clear();
            }

        /// <summary>Bindefähige Felder auf der Form zurücksetzen.</summary>
        public void Clear()
            {
            // The assignment order differs from the field order, which is harmless because each
            // line sets an independent property.
            FkFehlzeitenStammFehlzeitenartLfdNr = 0;
            AusfallschluesselBridalor           = "";
            AusfallschluesselDatev              = "";
            BezeichnungBridalor                 = "";
            HinweisAktuell                      = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren;
            HinweisVormonat                     = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren;
            HinweisVergangenheit                = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren;
            HinweisZukunft                      = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren;
            }

        /// <summary>Kopiert alle Datenfelder aus <paramref name="source"/>.</summary>
        public void CopyFrom(DataQsStammRegelFehlzeiten source)
            {
            // A null source resets every field, so copying from a missing rule never keeps stale
            // keys or hint settings.
            if (source == null)
                {
                Clear();
                return;
                }

            // Copies all eight data fields; a field added to the class also needs a line here and
            // in Clear, or it will be lost on copy.
            FkFehlzeitenStammFehlzeitenartLfdNr = source.FkFehlzeitenStammFehlzeitenartLfdNr;
            AusfallschluesselBridalor           = source.AusfallschluesselBridalor;
            AusfallschluesselDatev              = source.AusfallschluesselDatev;
            BezeichnungBridalor                 = source.BezeichnungBridalor;
            HinweisAktuell                      = source.HinweisAktuell;
            HinweisVormonat                     = source.HinweisVormonat;
            HinweisVergangenheit                = source.HinweisVergangenheit;
            HinweisZukunft                      = source.HinweisZukunft;
            }

        /// <summary>Kopiert aus einer Liste (erster Eintrag).</summary>
        public void CopyFrom(List<DataQsStammRegelFehlzeiten> liste, bool isClearOnEmpty = true)
            {
            // Null and empty lists both count as "no rule"; with isClearOnEmpty false the current
            // values stay as they are.
            if (liste == null || liste.Count < 1)
                {
                if (isClearOnEmpty)
                    Clear();
                return;
                }
            // Only the first entry is taken; for a list of two rules the second is ignored.
            CopyFrom(liste[0]);
            }

        #endregion

        #region Properties

        public int FkFehlzeitenStammFehlzeitenartLfdNr
            {
            get { return _fkFehlzeitenStammFehlzeitenartLfdNr; }
            set { SetProperty(ref _fkFehlzeitenStammFehlzeitenartLfdNr, value); }
            }

        /// <summary>
        /// Include makes Newtonsoft write the key even when it is "", so the JSON always carries
        /// both key properties and the description.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string AusfallschluesselDatev
            {
            get { return _ausfallschluesselDatev; }
            set { SetProperty(ref _ausfallschluesselDatev, value); }
            }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string AusfallschluesselBridalor
            {
            get { return _ausfallschluesselBridalor; }
            set { SetProperty(ref _ausfallschluesselBridalor, value); }
            }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungBridalor
            {
            get { return _bezeichnungBridalor; }
            set { SetProperty(ref _bezeichnungBridalor, value); }
            }

        /// <summary>
        /// The enum properties have no JsonProperty attribute, so how they are written depends on
        /// the serializer's global settings.
        /// </summary>
        public DataQsStammRegelBesonderheiten.eArtHinweis HinweisZukunft
            {
            get { return _hinweisZukunft; }
            set { SetProperty(ref _hinweisZukunft, value); }
            }

        public DataQsStammRegelBesonderheiten.eArtHinweis HinweisAktuell
            {
            get { return _hinweisAktuell; }
            set { SetProperty(ref _hinweisAktuell, value); }
            }

        public DataQsStammRegelBesonderheiten.eArtHinweis HinweisVormonat
            {
            get { return _hinweisVormonat; }
            set { SetProperty(ref _hinweisVormonat, value); }
            }

        public DataQsStammRegelBesonderheiten.eArtHinweis HinweisVergangenheit
            {
            get { return _hinweisVergangenheit; }
            set { SetProperty(ref _hinweisVergangenheit, value); }
            }

        #endregion
        }
    }
