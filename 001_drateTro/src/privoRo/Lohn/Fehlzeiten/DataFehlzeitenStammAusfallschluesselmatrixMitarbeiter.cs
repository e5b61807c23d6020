/*
 * Holds one matrix-employee record: its own number, four Fk-prefixed numbers named after the
 * matrix, an absence key, a client and an employee, and a validity value from MyGlobalEnums. The
 * constructor runs Clear, CopyFrom copies all six properties by value, and the list overload
 * copies the first entry. Like the matrix class, it derives from BindableBase and has no base part
 * to copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenStammAusfallschluesselmatrixMitarbeiter : BindableBase
    {
        public int FehlzeitenStammAusfallschluesselmatrixMitarbeiterLfdNr { get { return _fehlzeitenStammAusfallschluesselmatrixMitarbeiterLfdNr; } set { SetProperty(ref _fehlzeitenStammAusfallschluesselmatrixMitarbeiterLfdNr, value, "FehlzeitenStammAusfallschluesselmatrixMitarbeiterLfdNr"); } }
        private int _fehlzeitenStammAusfallschluesselmatrixMitarbeiterLfdNr;
        public int FkFehlzeitenStammAusfallschluesselmatrixLfdNr { get { return _fkFehlzeitenStammAusfallschluesselmatrixLfdNr; } set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselmatrixLfdNr, value, "FkFehlzeitenStammAusfallschluesselmatrixLfdNr"); } }
        private int _fkFehlzeitenStammAusfallschluesselmatrixLfdNr;
        public int FkFehlzeitenStammAusfallschluesselLfdNr { get { return _fkFehlzeitenStammAusfallschluesselLfdNr; } set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselLfdNr, value, "FkFehlzeitenStammAusfallschluesselLfdNr"); } }
        private int _fkFehlzeitenStammAusfallschluesselLfdNr;
        public int FkMandantLfdNr { get { return _fkMandantLfdNr; } set { SetProperty(ref _fkMandantLfdNr, value, "FkMandantLfdNr"); } }
        private int _fkMandantLfdNr;
        public int FkInternetMandantLohnMitarbeiterLfdNr { get { return _fkInternetMandantLohnMitarbeiterLfdNr; } set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value, "FkInternetMandantLohnMitarbeiterLfdNr"); } }
        private int _fkInternetMandantLohnMitarbeiterLfdNr;

        /// <summary>
        /// The constructor's Clear sets this to eGueltigkeit.Default, so a new record does not
        /// depend on the field's zero default.
        /// </summary>
        public MyGlobalEnums.eGueltigkeit Gueltigkeit { get { return _gueltigkeit; } set { SetProperty(ref _gueltigkeit, value, "Gueltigkeit"); } }
        private MyGlobalEnums.eGueltigkeit _gueltigkeit;

        public DataFehlzeitenStammAusfallschluesselmatrixMitarbeiter()
        {
            Clear();
        }

        public void Clear()
        {
            FehlzeitenStammAusfallschluesselmatrixMitarbeiterLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselmatrixLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            Gueltigkeit = MyGlobalEnums.eGueltigkeit.Default;
        }

        /// <summary>
        /// A null source resets the record instead of throwing. Otherwise each of the six
        /// properties is assigned from the source, and since they are ints and an enum, no state is
        /// shared afterwards.
        /// </summary>
        public void CopyFrom(DataFehlzeitenStammAusfallschluesselmatrixMitarbeiter source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FehlzeitenStammAusfallschluesselmatrixMitarbeiterLfdNr = source.FehlzeitenStammAusfallschluesselmatrixMitarbeiterLfdNr;
            FkFehlzeitenStammAusfallschluesselmatrixLfdNr = source.FkFehlzeitenStammAusfallschluesselmatrixLfdNr;
            FkFehlzeitenStammAusfallschluesselLfdNr = source.FkFehlzeitenStammAusfallschluesselLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            Gueltigkeit = source.Gueltigkeit;
        }

        /// <summary>
        /// isClearOnEmpty decides what a null or empty list does: true, the default, resets all six
        /// properties, while false returns at once and keeps the current values. For example, on a
        /// record holding FkMandantLfdNr 7, an empty list keeps 7 when the flag is false and sets 0
        /// when it is true. A list of several records copies only the first.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenStammAusfallschluesselmatrixMitarbeiter> liste, bool isClearOnEmpty = true)
        {
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                    Clear();

                return;
            }

            CopyFrom(liste[0]);
        }
    }
}
