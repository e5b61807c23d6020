/*
 * Bindable record of a Fehlzeiten entry with its own key, a mandant group key, a mandant key and a
 * Nummer, on top of the Bezeichnung data of its base class. CopyFrom copies all of these and then
 * serializes the whole object into _snapshot, so a copy also records its loaded state. Clear
 * resets the values but leaves _snapshot as it was.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public partial class DataLohnFehlzeiten : BindableBaseBezeichnung, IDataStammdaten<DataLohnFehlzeiten>
    {
        #region Felder
        private int _datevLohnFehlzeitenLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _nummer;
        #endregion
        #region Konstruktor
        public DataLohnFehlzeiten()
        {
            Clear();
        }
        #endregion
        #region Methoden
        public void Clear()
        {
            ClearBezeichnung();
            DatevLohnFehlzeitenLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            // FkMandantLfdNr is reset here and copied in CopyFrom alongside the other keys.
            FkMandantLfdNr = 0;
            Nummer = 0;
        }
        public void CopyFrom(DataLohnFehlzeiten source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            DatevLohnFehlzeitenLfdNr = source.DatevLohnFehlzeitenLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            Nummer = source.Nummer;
            FkMandantLfdNr = source.FkMandantLfdNr;
            // Serialization runs last, so the snapshot holds the fully copied values. Moving it up
            // would record a partly copied object.
            _snapshot = JsonConvert.SerializeObject(this);
        }
        public void CopyFrom(List<DataLohnFehlzeiten> liste)
        {
            // Only liste[0] is copied; a null or empty list clears.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion
        #region Propertys
        public int DatevLohnFehlzeitenLfdNr
        {
            get => _datevLohnFehlzeitenLfdNr;
            set => SetProperty(ref _datevLohnFehlzeitenLfdNr, value);
        }
        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        public int Nummer
        {
            get => _nummer;
            set => SetProperty(ref _nummer, value);
        }
        #endregion
    }
}
