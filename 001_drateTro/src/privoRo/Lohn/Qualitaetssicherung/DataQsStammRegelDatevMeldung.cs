/*
 * Holds one DATEV report-group entry of a quality rule as a bindable object: a reference number, a
 * description and a flag to ignore the report. The constructor runs Clear, and CopyFrom copies
 * either another entry or the first entry of a list, all through the property setters.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Qualitaetssicherung
    {
    /// <summary>
    /// Ein einzelner DATEV-Meldungsgruppen-Eintrag in einer Qualitätssicherungsregel.
    /// </summary>
    public class DataQsStammRegelDatevMeldung : BindableBase
        {
        #region Private Felder

        /// <summary>
        /// A value of 0 is what Clear sets, so an entry with 0 here has no group number set.
        /// </summary>
        private int    _fkQsStammDatevMeldungsgruppeLfdNr = 0;
        private string _bezeichnung                       = "";
        private bool   _isMeldungIgnorieren               = false;

        #endregion

        #region Konstruktor

        public DataQsStammRegelDatevMeldung()
            {
            Clear();
            }

        /// <summary>Bindefähige Felder auf der Form zurücksetzen.</summary>
        public void Clear()
            {
            FkQsStammDatevMeldungsgruppeLfdNr    = 0;
            Bezeichnung                          = "";
            IsMeldungIgnorieren                  = false;
            }

        /// <summary>Kopiert alle Datenfelder aus <paramref name="source"/>.</summary>
        public void CopyFrom(DataQsStammRegelDatevMeldung source)
            {
            // A null source resets this entry instead of leaving earlier values in place.
            if (source == null)
                {
                Clear();
                return;
                }


            // All three data fields are copied; a new field must also be added here and in Clear.
            FkQsStammDatevMeldungsgruppeLfdNr    = source.FkQsStammDatevMeldungsgruppeLfdNr;
            Bezeichnung                          = source.Bezeichnung;
            IsMeldungIgnorieren                  = source.IsMeldungIgnorieren;
            }

        /// <summary>Kopiert aus einer Liste (erster Eintrag).</summary>
        public void CopyFrom(List<DataQsStammRegelDatevMeldung> liste, bool isClearOnEmpty = true)
            {
            // Null and empty lists are treated alike; whether the entry is reset then depends on
            // isClearOnEmpty.
            if (liste == null || liste.Count < 1)
                {
                if (isClearOnEmpty)
                    Clear();
                return;
                }
            // Only the first list entry is copied, any further entries are ignored.
            CopyFrom(liste[0]);
            }

        #endregion

        #region Properties

        public int FkQsStammDatevMeldungsgruppeLfdNr
            {
            get { return _fkQsStammDatevMeldungsgruppeLfdNr; }
            set { SetProperty(ref _fkQsStammDatevMeldungsgruppeLfdNr, value); }
            }

        /// <summary>
        /// Include makes Newtonsoft write the description even when it is the default "", while the
        /// int and bool properties follow the serializer's global setting.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Bezeichnung
            {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value); }
            }

        public bool IsMeldungIgnorieren
            {
            get { return _isMeldungIgnorieren; }
            set { SetProperty(ref _isMeldungIgnorieren, value); }
            }

        #endregion
        }
    }
