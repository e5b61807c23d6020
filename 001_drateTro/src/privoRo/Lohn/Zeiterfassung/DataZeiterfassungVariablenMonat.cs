/*
 * Holds one record of Zeiterfassung variables: DataZeiterfassungVariablenBase plus its own LfdNr,
 * a FkInternetMandantLohnMitarbeiterLfdNr key, a Referenzdatum and an IsFestgeschrieben flag. The
 * class is declared as IIsFestgeschrieben. Clear and CopyFrom each run the base version first and
 * then the four own fields. The list overload of CopyFrom hands its first entry to the
 * single-record overload.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Zeiterfassung
{
    public class DataZeiterfassungVariablenMonat : DataZeiterfassungVariablenBase, IIsFestgeschrieben
    {
        private int _zeiterfassungVariablenMonatLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private DateTime _referenzdatum = default;
        private bool _isFestgeschrieben;

        public DataZeiterfassungVariablenMonat()
        {
            // A new object starts in the reset state: both numbers 0, Referenzdatum
            // DateTime.MinValue, IsFestgeschrieben false.
            Clear();
        }

        public override void Clear()
        {
            base.Clear();

            ZeiterfassungVariablenMonatLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            // DateTime.MinValue is the same value as the default used in the field initializer.
            Referenzdatum = DateTime.MinValue;
            IsFestgeschrieben = false;
        }

        public void CopyFrom(DataZeiterfassungVariablenMonat source)
        {
            if (source == null)
            {
                // A null source resets every field, so IsFestgeschrieben becomes false as well.
                Clear();
                return;
            }

            base.CopyFrom(source);

            ZeiterfassungVariablenMonatLfdNr = source.ZeiterfassungVariablenMonatLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            Referenzdatum = source.Referenzdatum;
            // The flag is copied along with the data, so a copy keeps its source's
            // IsFestgeschrieben state.
            IsFestgeschrieben = source.IsFestgeschrieben;
        }

        public void CopyFrom(List<DataZeiterfassungVariablenMonat> liste, bool isClearOnEmpty = true)
        {
            // A null or empty list resets the object when isClearOnEmpty is true, the default.
            // With false, it returns without changes.
            if (liste == null || liste.Count < 1)
                if (isClearOnEmpty)
                {
                    Clear();
                    return;
                }
                else
                    return;

            // Only liste[0] is copied. Any further entries have no effect.
            CopyFrom(liste[0]);
        }

        public int ZeiterfassungVariablenMonatLfdNr
        {
            get => _zeiterfassungVariablenMonatLfdNr;
            set => SetProperty(ref _zeiterfassungVariablenMonatLfdNr, value);
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get => _fkInternetMandantLohnMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value);
        }

        /// <summary>
        /// Tag, zu dem diese Variablen gespeichert sind.
        /// </summary>
        public DateTime Referenzdatum
        {
            get => _referenzdatum;
            set => SetProperty(ref _referenzdatum, value);
        }

        public bool IsFestgeschrieben
        {
            get => _isFestgeschrieben;
            set => SetProperty(ref _isFestgeschrieben, value);
        }
    }
}
