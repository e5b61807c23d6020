/*
 * Bindable row for one Fehlzeit line: its own key, two foreign keys, the Fehlzeit Schluessel,
 * Abkuerzung and Bezeichnung texts, and an IsSelected flag. Unlike the Fehlzeiten and category
 * classes, it writes no _snapshot and has no base-class Bezeichnung. Clear and CopyFrom cover all
 * seven values.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public partial class DataLohnFehlzeitenZeile : BindableBase
    {
        #region Felder
        private int _datevLohnFehlzeitenZeileLfdNr;
        private int _fkDatevLohnFehlzeitenKategorieLfdNr;
        private int _fkFehlzeitenStammAusfallschluesselLfdNr;
        /// <summary>
        /// IsSelected is treated as data like the rest: Clear sets it to false, and CopyFrom
        /// carries the selection over from the source.
        /// </summary>
        private bool _isSelected;
        /// <summary>
        /// The initializers and Clear both give empty strings, so the three texts are never null
        /// after construction unless set to null later.
        /// </summary>
        private string _fehlzeitSchluessel = "";
        private string _fehlzeitBezeichnung = "";
        private string _fehlzeitAbkuerzung = "";
        #endregion
        #region Konstruktor
        public DataLohnFehlzeitenZeile()
        {
            Clear();
        }
        #endregion
        #region Methoden
        public void Clear()
        {
            DatevLohnFehlzeitenZeileLfdNr = 0;
            FkDatevLohnFehlzeitenKategorieLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselLfdNr = 0;
            FehlzeitSchluessel = "";
            FehlzeitAbkuerzung = "";
            FehlzeitBezeichnung = "";
            IsSelected = false;
        }

        public void CopyFrom(DataLohnFehlzeitenZeile source)
        {
            // A null source clears all seven values, including the selection.
            if (source == null)
            {
                Clear();
                return;
            }
            DatevLohnFehlzeitenZeileLfdNr = source.DatevLohnFehlzeitenZeileLfdNr;
            FkDatevLohnFehlzeitenKategorieLfdNr = source.FkDatevLohnFehlzeitenKategorieLfdNr;
            FkFehlzeitenStammAusfallschluesselLfdNr = source.FkFehlzeitenStammAusfallschluesselLfdNr;
            FehlzeitSchluessel = source.FehlzeitSchluessel;
            FehlzeitAbkuerzung = source.FehlzeitAbkuerzung;
            FehlzeitBezeichnung = source.FehlzeitBezeichnung;
            // Because IsSelected is copied, a copied row appears selected whenever its source was.
            IsSelected = source.IsSelected;
        }

        public void CopyFrom(List<DataLohnFehlzeitenZeile> liste)
        {
            // For a list of several rows only liste[0] is copied; a null or empty list clears.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        #endregion
        #region Propertys
        public int DatevLohnFehlzeitenZeileLfdNr
        {
            get => _datevLohnFehlzeitenZeileLfdNr;
            set => SetProperty(ref _datevLohnFehlzeitenZeileLfdNr, value);
        }
        public int FkDatevLohnFehlzeitenKategorieLfdNr
        {
            get => _fkDatevLohnFehlzeitenKategorieLfdNr;
            set => SetProperty(ref _fkDatevLohnFehlzeitenKategorieLfdNr, value);
        }
        /// <summary>
        /// This setter behaves like the others; only the accessor syntax uses braces.
        /// </summary>
        public int FkFehlzeitenStammAusfallschluesselLfdNr
        {
            get { return _fkFehlzeitenStammAusfallschluesselLfdNr; }
            set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselLfdNr, value); }
        }
        public string FehlzeitSchluessel
        {
            get => _fehlzeitSchluessel;
            set => SetProperty(ref _fehlzeitSchluessel, value);
        }
        public string FehlzeitAbkuerzung
        {
            get => _fehlzeitAbkuerzung;
            set => SetProperty(ref _fehlzeitAbkuerzung, value);
        }
        public string FehlzeitBezeichnung
        {
            get => _fehlzeitBezeichnung;
            set => SetProperty(ref _fehlzeitBezeichnung, value);
        }
        /// <summary>
        /// The selection is assigned through SetProperty like every other property here, so a
        /// change of selection takes the same path as a data change.
        /// </summary>
        public bool IsSelected
        {
            get => _isSelected;
            set => SetProperty(ref _isSelected, value);
        }
        #endregion
    }
}
