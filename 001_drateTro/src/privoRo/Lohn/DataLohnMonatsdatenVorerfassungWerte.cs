/*
 * Groups the value entries of one pre-entry record in a dictionary keyed by Guid, next to the key
 * numbers of that record. The constructor creates the dictionary before calling Clear, because
 * Clear empties it and would fail on a null dictionary.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn
{
    public class DataLohnMonatsdatenVorerfassungWerte : BindableBase
    {
        #region Member
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkMandantLfdNr;
        private int _lohnMonatsdatenVorerfassungMitarbeiterLfdNr;
        private int _fkLohnMonatsdatenVorerfassungMappeLfdNr;
        private int _fkLohnMonatsdatenVorerfassungMainLfdNr;
        #endregion

        #region Konstruktors
        public DataLohnMonatsdatenVorerfassungWerte()
        {
            Werte = new Dictionary<Guid, DataLohnMonatsdatenVorerfassungWert>();
            Clear();
        }
        #endregion

        #region Methoden
        public void Clear()
        {
            FkLohnMonatsdatenVorerfassungMappeLfdNr = 0;
            FkLohnMonatsdatenVorerfassungMainLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;

            // Removes the entries but keeps the same dictionary instance.
            // LohnMonatsdatenVorerfassungMitarbeiterLfdNr is not reset above and keeps its value.
            Werte.Clear();
        }
        #endregion

        #region Properties
        public int LohnMonatsdatenVorerfassungMitarbeiterLfdNr
        {
            get { return _lohnMonatsdatenVorerfassungMitarbeiterLfdNr; }
            set { SetProperty(ref _lohnMonatsdatenVorerfassungMitarbeiterLfdNr, value); }
        }

        public int FkLohnMonatsdatenVorerfassungMappeLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungMappeLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungMappeLfdNr, value); }
        }

        public int FkLohnMonatsdatenVorerfassungMainLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungMainLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungMainLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        /// <summary>
        /// This is publicly settable, so callers may swap in another dictionary, and a null one
        /// makes Clear throw NullReferenceException. Calling Add with a Guid that is already
        /// present throws ArgumentException.
        /// </summary>
        public Dictionary<Guid, DataLohnMonatsdatenVorerfassungWert> Werte { get; set; }

        #endregion
    }


}
