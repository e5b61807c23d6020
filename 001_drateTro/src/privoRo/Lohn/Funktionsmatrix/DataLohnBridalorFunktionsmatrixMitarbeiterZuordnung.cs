/*
 * Holds one assignment row that links a Mandant employee to a function-matrix team and group
 * column by their integer keys, plus the row's own running key. Every field is an int that starts
 * at 0. The constructor calls Clear to set them, CopyFrom copies all five from another instance,
 * and the list overload copies the first element or clears.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn.Funktionsmatrix
{
    public class DataLohnBridalorFunktionsmatrixMitarbeiterZuordnung : BindableBase
    {
        private int _bridalorFunktionsmatrixMitarbeiterZuordnungLfdNr;
        public int BridalorFunktionsmatrixMitarbeiterZuordnungLfdNr
        {
            get { return _bridalorFunktionsmatrixMitarbeiterZuordnungLfdNr; }
            set
            {
                SetProperty(ref _bridalorFunktionsmatrixMitarbeiterZuordnungLfdNr, value);
            }
        }
        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value);
            }
        }

        private int _fkInternetMandantMitarbeiterLfdNr;
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set
            {
                SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
            }
        }
        private int _fkBridalorFunktionsmatrixGruppeSpalteLfdNr;
        public int FkBridalorFunktionsmatrixGruppeSpalteLfdNr
        {
            get { return _fkBridalorFunktionsmatrixGruppeSpalteLfdNr; }
            set
            {
                SetProperty(ref _fkBridalorFunktionsmatrixGruppeSpalteLfdNr, value);
            }
        }
        private int _fkBridalorFunktionsmatrixTeamLfdNr;
        public int FkBridalorFunktionsmatrixTeamLfdNr
        {
            get { return _fkBridalorFunktionsmatrixTeamLfdNr; }
            set
            {
                SetProperty(ref _fkBridalorFunktionsmatrixTeamLfdNr, value);
            }
        }

        public DataLohnBridalorFunktionsmatrixMitarbeiterZuordnung()
        {
            Clear();
        }

        /// <summary>
        /// Resets all five keys to 0; the constructor relies on this, so a new instance and a
        /// cleared one hold the same values.
        /// </summary>
        public void Clear()
        {
            BridalorFunktionsmatrixMitarbeiterZuordnungLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkBridalorFunktionsmatrixTeamLfdNr = 0;
            FkBridalorFunktionsmatrixGruppeSpalteLfdNr = 0;
            FkMandantLfdNr = 0;
        }
        /// <summary>
        /// A null source falls back to Clear, so after any call every key holds either the source's
        /// value or 0. The order of the assignments does not matter, because no setter here reads
        /// another field.
        /// </summary>
        public void CopyFrom(DataLohnBridalorFunktionsmatrixMitarbeiterZuordnung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorFunktionsmatrixMitarbeiterZuordnungLfdNr = source.BridalorFunktionsmatrixMitarbeiterZuordnungLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkBridalorFunktionsmatrixTeamLfdNr = source.FkBridalorFunktionsmatrixTeamLfdNr;
            FkBridalorFunktionsmatrixGruppeSpalteLfdNr = source.FkBridalorFunktionsmatrixGruppeSpalteLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
        }

        /// <summary>
        /// Takes the first element only. For example, with two entries whose own keys are 7 and 9,
        /// this instance ends up with the values of the entry keyed 7. Null or empty lists clear.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataLohnBridalorFunktionsmatrixMitarbeiterZuordnung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
    }
}
