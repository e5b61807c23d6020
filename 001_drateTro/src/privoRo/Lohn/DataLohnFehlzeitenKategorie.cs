/*
 * Bindable Fehlzeiten category record with its own key, a key named after the Fehlzeiten record,
 * and a Nummer, on top of the base-class Bezeichnung data. CopyFrom copies these and then stores a
 * JSON serialization of the object in _snapshot. Clear resets the values but not _snapshot.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public partial class DataLohnFehlzeitenKategorie : BindableBaseBezeichnung, IDataStammdaten<DataLohnFehlzeitenKategorie>
    {
        #region Felder
        private int _datevLohnFehlzeitenKategorieLfdNr;
        private int _fkDatevLohnFehlzeitenLfdNr;
        private int _nummer;
        #endregion
        #region Konstruktor
        public DataLohnFehlzeitenKategorie()
        {
            Clear();
        }
        #endregion
        #region Methoden
        public void Clear()
        {
            // ClearBezeichnung resets the inherited part. The three numbers below are reset
            // separately.
            ClearBezeichnung();
            DatevLohnFehlzeitenKategorieLfdNr = 0;
            FkDatevLohnFehlzeitenLfdNr = 0;
            Nummer = 0;
        }
        public void CopyFrom(DataLohnFehlzeitenKategorie source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            // The base part is copied first, then the category fields, so the snapshot below sees
            // both.
            base.CopyFrom(source);
            DatevLohnFehlzeitenKategorieLfdNr = source.DatevLohnFehlzeitenKategorieLfdNr;
            FkDatevLohnFehlzeitenLfdNr = source.FkDatevLohnFehlzeitenLfdNr;
            Nummer = source.Nummer;
            // This is written after every assignment, so the snapshot matches the copied state. A
            // null source returns early and leaves the previous snapshot in place.
            _snapshot = Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }
        public void CopyFrom(List<DataLohnFehlzeitenKategorie> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion
        #region Propertys

        public int DatevLohnFehlzeitenKategorieLfdNr
        {
            get => _datevLohnFehlzeitenKategorieLfdNr;
            set => SetProperty(ref _datevLohnFehlzeitenKategorieLfdNr, value);
        }
        public int FkDatevLohnFehlzeitenLfdNr
        {
            get => _fkDatevLohnFehlzeitenLfdNr;
            set => SetProperty(ref _fkDatevLohnFehlzeitenLfdNr, value);
        }

        public int Nummer
        {
            get => _nummer;
            set => SetProperty(ref _nummer, value);
        }
        #endregion
    }
}
