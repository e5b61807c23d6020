/*
 * Holds the short form of a quality rule for overview lists as a bindable object: the rule number,
 * a group reference, a description and an index. The constructor runs Clear, and CopyFrom copies
 * another short rule or the first entry of a list; Ueberschrift builds a column heading from the
 * index.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Qualitaetssicherung
    {
    /// <summary>
    /// Kurzform einer Qualitätssicherungsregel für die Übersichtslisten.
    /// </summary>
    public class DataQsStammRegelShort : BindableBase
        {
        #region Private Felder

        private int    _qsStammRegelLfdNr             = 0;
        private int    _fkBridalorMandantGruppeLfdNr  = 0;
        private string _bezeichnung                   = "";
        /// <summary>
        /// Index feeds Ueberschrift, so a change here changes the heading too.
        /// </summary>
        private int    _index                         = 0;

        #endregion

        #region Konstruktor

        public DataQsStammRegelShort()
            {
            Clear();
            }

        /// <summary>Bindefähige Felder auf der Form zurücksetzen.</summary>
        public void Clear()
            {
            QsStammRegelLfdNr            = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Bezeichnung                  = "";
            Index                        = 0;
            }

        /// <summary>Kopiert alle Datenfelder aus <paramref name="source"/>.</summary>
        public void CopyFrom(DataQsStammRegelShort source)
            {
            // A null source resets all four fields, including Index, so the heading falls back to
            // "R00".
            if (source == null)
                {
                Clear();
                return;
                }

            QsStammRegelLfdNr            = source.QsStammRegelLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Bezeichnung                  = source.Bezeichnung;
            Index                        = source.Index;
            }

        /// <summary>Kopiert aus einer Liste (erster Eintrag).</summary>
        public void CopyFrom(List<DataQsStammRegelShort> liste, bool isClearOnEmpty = true)
            {
            // Null and empty lists both mean no rule; with isClearOnEmpty false the current
            // values, and so the heading, stay as they are.
            if (liste == null || liste.Count < 1)
                {
                if (isClearOnEmpty)
                    Clear();
                return;
                }
            // Only the first entry is copied; later entries are ignored.
            CopyFrom(liste[0]);
            }

        #endregion

        #region Properties

        public int QsStammRegelLfdNr
            {
            get { return _qsStammRegelLfdNr; }
            set { SetProperty(ref _qsStammRegelLfdNr, value); }
            }

        public int FkBridalorMandantGruppeLfdNr
            {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
            }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Bezeichnung
            {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value); }
            }

        public int Index
            {
            get { return _index; }
            set { SetProperty(ref _index, value); }
            }

        /// <summary>
        /// Formats Index with at least two digits after an "R": 3 gives "R03", 12 gives "R12", 123
        /// gives "R123" and -5 gives "R-05". It has no JsonIgnore, so Newtonsoft writes it out, but
        /// without a setter it is not read back.
        /// </summary>
        public string Ueberschrift => $"R{Index:00}";

        #endregion
        }
    }
