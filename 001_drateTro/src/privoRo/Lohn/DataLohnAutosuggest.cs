/*
 * Bindable record of one autosuggest term: the Begriff itself, the Feld it belongs to, a user name
 * and two integer keys. The static TableFelderReisekosten supplies selectable Feld values for a
 * combobox. Clear and CopyFrom follow the same reset-or-copy pattern as the other data classes,
 * with eFeld.Alle as the reset value for Feld.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn
{
    public class DataLohnAutosuggest : BindableBase
    {
        #region Felder
        /// <summary>
        /// Alle is 0, the enum's default value, and Clear assigns it as well. Autokennzeichen and
        /// Reisezweck are the concrete fields.
        /// </summary>
        public enum eFeld
        {
            Alle = 0,
            Autokennzeichen = 1,
            Reisezweck = 2,
        }

        /// <summary>
        /// Each read builds a new list with two entries, Autokennzeichen and Reisezweck, and Alle
        /// is not offered. Callers can change the returned list without affecting later reads.
        /// </summary>
        public static List<DataCombobox<eFeld>> TableFelderReisekosten
        {
            get
            {
                return new List<DataCombobox<eFeld>>()
                {
                    new DataCombobox<eFeld>() { Wert = eFeld.Autokennzeichen, BezeichnungKey = "Combobox-Autokennzeichen"},
                    new DataCombobox<eFeld>() { Wert = eFeld.Reisezweck, BezeichnungKey = "Combobox-Reisezweck"},
                };
            }
        }

        #endregion

        #region Felder
        private int _bridalorAutosuggestLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkZugriffLoginLfdNr;
        private string _begriff;
        private string _benutzername;
        private eFeld _feld;
        #endregion
        #region Konstruktor
        public DataLohnAutosuggest()
        {
            Clear();
        }
        #endregion
        #region Methoden
        public void Clear()
        {
            BridalorAutosuggestLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkZugriffLoginLfdNr = 0;
            Benutzername = "";
            Begriff = "";
            Feld = eFeld.Alle;
        }
        public void CopyFrom(DataLohnAutosuggest source)
        {
            // A null source resets all six values instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }
            BridalorAutosuggestLfdNr = source.BridalorAutosuggestLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkZugriffLoginLfdNr = source.FkZugriffLoginLfdNr;
            Benutzername = source.Benutzername;
            Begriff = source.Begriff;
            Feld = source.Feld;
        }
        public void CopyFrom(List<DataLohnAutosuggest> liste)
        {
            // A null or empty list clears. Otherwise only the first entry is copied, so for a list
            // of two suggestions the second is dropped.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion
        #region Propertys

        public int BridalorAutosuggestLfdNr
        {
            get => _bridalorAutosuggestLfdNr;
            set => SetProperty(ref _bridalorAutosuggestLfdNr, value);
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }

        public int FkZugriffLoginLfdNr
        {
            get => _fkZugriffLoginLfdNr;
            set => SetProperty(ref _fkZugriffLoginLfdNr, value);
        }

        public string Begriff
        {
            get => _begriff;
            set => SetProperty(ref _begriff, value);
        }

        public string Benutzername
        {
            get => _benutzername;
            set => SetProperty(ref _benutzername, value);
        }

        /// <summary>
        /// Feld is copied and cleared together with the other properties, so a copied term keeps
        /// the field it was recorded for.
        /// </summary>
        public eFeld Feld
        {
            get => _feld;
            set => SetProperty(ref _feld, value);
        }
        #endregion

    }
}
