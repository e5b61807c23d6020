/*
 * Holds one booking in a bindable object: the dates DatumKommen and DatumGehen, a key and a text
 * for Fehlzeit, and decimal values for Pause and Anwesenheit. The constructor calls Clear, which
 * sets the dates to DateTime.MinValue, the numbers to 0 and the text to empty. The CopyFrom
 * overloads copy all six properties from another instance or from the first element of a list.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Integrationen.Gfos
{
    public class DataGfosTagesbuchung : Global.BindableBase
    {
        #region constructor
        public DataGfosTagesbuchung()
        {
            Clear();
        }

        public void Clear()
        {
            DatumGehen = DateTime.MinValue;
            DatumKommen = DateTime.MinValue;
            FkBridalorIntegrationGfosStammFehlzeitLfdNr = 0;
            Pause = 0;
            Anwesenheit = 0;
            Fehlzeit = "";
        }

        /// <summary>
        /// A null source clears everything.
        /// </summary>
        public void CopyFrom(DataGfosTagesbuchung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            DatumGehen = source.DatumGehen;
            DatumKommen = source.DatumKommen;
            FkBridalorIntegrationGfosStammFehlzeitLfdNr = source.FkBridalorIntegrationGfosStammFehlzeitLfdNr;
            Pause = source.Pause;
            Anwesenheit = source.Anwesenheit;
            Fehlzeit = source.Fehlzeit;
        }

        /// <summary>
        /// Only the first element is copied. A null or empty list clears this booking, and so does
        /// a null first element, through the single-object overload.
        /// </summary>
        public void CopyFrom(List<DataGfosTagesbuchung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        DateTime _datumGehen;
        public DateTime DatumGehen
        {
            get => _datumGehen;
            set => SetProperty(ref _datumGehen, value);
        }

        DateTime _datumKommen;
        public DateTime DatumKommen
        {
            get => _datumKommen;
            set => SetProperty(ref _datumKommen, value);
        }

        int _fkBridalorIntegrationGfosStammFehlzeitLfdNr;
        public int FkBridalorIntegrationGfosStammFehlzeitLfdNr
        {
            get => _fkBridalorIntegrationGfosStammFehlzeitLfdNr;
            set => SetProperty(ref _fkBridalorIntegrationGfosStammFehlzeitLfdNr, value);
        }

        string _fehlzeit = "";
        /// <summary>
        /// Include writes Fehlzeit even when it is an empty string.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Fehlzeit
        {
            get => _fehlzeit;
            set => SetProperty(ref _fehlzeit, value);
        }

        /// <summary>
        /// Pause and Anwesenheit carry no JSON attributes, so whether a value of 0 is written
        /// depends on the serializer settings in use.
        /// </summary>
        decimal _pause;
        public decimal Pause
        {
            get => _pause;
            set => SetProperty(ref _pause, value);
        }
        decimal _anwesenheit;
        public decimal Anwesenheit
        {
            get => _anwesenheit;
            set => SetProperty(ref _anwesenheit, value);
        }

    }
}
