/*
 * Holds five int keys for one container: its own running number and four foreign-key numbers.
 * Clear zeroes all five, CopyFrom copies them from one source or from the first list entry, and
 * each setter goes through BindableBase.SetProperty; Clear is virtual so a subclass can extend the
 * reset.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Monatsdaten
{
    public class DataLohnMonatsdatenVorerfassungContainer : Global.BindableBase
    {
        public DataLohnMonatsdatenVorerfassungContainer()
        {
            // Clear is virtual, so for a subclass this call already runs the subclass override; C#
            // runs the subclass field initializers before this constructor body, so that override
            // sees initialized fields.
            Clear();
        }

        /// <summary>
        /// Overrides must call base.Clear so these five keys are reset along with their own fields.
        /// </summary>
        public virtual void Clear()
        {
            this.LohnMonatsdatenVorerfassungContainerLfdNr = 0;
            this.FkLohnMonatsdatenVorerfassungMappeLfdNr = 0;
            this.FkMandantLfdNr = 0;
            this.FkInternetMandantLohnMitarbeiterLfdNr = 0;
            this.FkLohnMonatsdatenVorerfassungMainLfdNr = 0;
        }
        public void CopyFrom(DataLohnMonatsdatenVorerfassungContainer source)
        {
            // A null source calls the virtual Clear, so a subclass object is fully reset, while a
            // non-null source copies only these five keys.
            if (source == null)
            {
                Clear();
                return;
            }
            this.LohnMonatsdatenVorerfassungContainerLfdNr = source.LohnMonatsdatenVorerfassungContainerLfdNr;
            this.FkLohnMonatsdatenVorerfassungMappeLfdNr = source.FkLohnMonatsdatenVorerfassungMappeLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            this.FkLohnMonatsdatenVorerfassungMainLfdNr = source.FkLohnMonatsdatenVorerfassungMainLfdNr;
        }
        /// <summary>
        /// Only liste[0] is copied; a null or empty list resets through Clear.
        /// </summary>
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungContainer> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        #region Properties

        private int _fkInternetMandantLohnMitarbeiterLfdNr = 0;
        private int _fkMandantLfdNr = 0;
        private int _lohnMonatsdatenVorerfassungContainerLfdNr = 0;
        private int _fkLohnMonatsdatenVorerfassungMappeLfdNr = 0;
        private int _fkLohnMonatsdatenVorerfassungMainLfdNr = 0;

        public int LohnMonatsdatenVorerfassungContainerLfdNr
        {
            get { return _lohnMonatsdatenVorerfassungContainerLfdNr; }
            set { SetProperty(ref _lohnMonatsdatenVorerfassungContainerLfdNr, value); }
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

        #endregion
    }
}
