/*
 * Holds a small bindable record: two key numbers, two text fields and a position (Index), each
 * written through the base class's SetProperty. The constructor and Clear reset all values to zero
 * or empty text. The two CopyFrom overloads fill an instance from another instance or from the
 * head of a list.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenStammAusfallschluesselShort : BindableBase
    {
        #region #### METHODS ####
        public DataFehlzeitenStammAusfallschluesselShort()
        {
            // Resetting through the properties gives the same values as the field initializers, so
            // a new instance starts at 0 and empty strings.
            Clear();
        }

        public void Clear()
        {
            FehlzeitenStammAusfallschluesselLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            Bezeichnung = "";
            Ueberschrift = "";
            Index = 0;
        }

        public void CopyFrom(DataFehlzeitenStammAusfallschluesselShort source)
        {
            // A null source counts as a reset, not an error, so the target never keeps stale
            // values after a copy from nothing.
            if (source == null)
            {
                Clear();
                return;
            }

            FehlzeitenStammAusfallschluesselLfdNr = source.FehlzeitenStammAusfallschluesselLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Bezeichnung = source.Bezeichnung;
            Ueberschrift = source.Ueberschrift;
            Index = source.Index;
        }

        public void CopyFrom(List<DataFehlzeitenStammAusfallschluesselShort> liste, bool isClearOnEmpty = true)
        {
            // Null and empty lists are treated alike. With the default isClearOnEmpty true the
            // instance is reset; with false it keeps its current values.
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                {
                    Clear();
                }
                return;
            }

            // Only the first entry is used: for a list of three items, item 0 is copied and items
            // 1 and 2 are ignored.
            CopyFrom(liste[0]);
        }
        #endregion
        #region #### PROPERTIES ####
        private int _fehlzeitenStammAusfallschluesselLfdNr = 0;
        public int FehlzeitenStammAusfallschluesselLfdNr
        {
            get => _fehlzeitenStammAusfallschluesselLfdNr;
            set => SetProperty(ref _fehlzeitenStammAusfallschluesselLfdNr, value);
        }

        private int _fkBridalorMandantGruppeLfdNr = 0;
        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        private string _bezeichnung = "";
        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write Bezeichnung even when it equals
        /// the declared default of an empty string.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), System.ComponentModel.DefaultValue("")]
        public string Bezeichnung
        {
            get => _bezeichnung;
            set => SetProperty(ref _bezeichnung, value);
        }

        private int _index = 0;
        public int Index
        {
            get => _index;
            set => SetProperty(ref _index, value);
        }

        private string _ueberschrift = "";
        public string Ueberschrift
        {
            get => _ueberschrift;
            set => SetProperty(ref _ueberschrift, value);
        }
        #endregion
    }
}
