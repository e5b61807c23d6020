/*
 * Holds one absence-key matrix record as two numbers: its own number and a client link. The
 * constructor runs Clear, and CopyFrom copies both numbers. Unlike the key classes, it derives
 * from BindableBase without a Bezeichnung part, so nothing is copied from a base.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenStammAusfallschluesselmatrix : BindableBase
    {
        public int FehlzeitenStammAusfallschluesselmatrixLfdNr { get { return _fehlzeitenStammAusfallschluesselmatrixLfdNr; } set { SetProperty(ref _fehlzeitenStammAusfallschluesselmatrixLfdNr, value, "FehlzeitenStammAusfallschluesselmatrixLfdNr"); } }
        private int _fehlzeitenStammAusfallschluesselmatrixLfdNr;
        public int FkMandantLfdNr { get { return _fkMandantLfdNr; } set { SetProperty(ref _fkMandantLfdNr, value, "FkMandantLfdNr"); } }
        private int _fkMandantLfdNr;

        public DataFehlzeitenStammAusfallschluesselmatrix()
        {
            Clear();
        }

        public void Clear()
        {
            FehlzeitenStammAusfallschluesselmatrixLfdNr = 0;
            FkMandantLfdNr = 0;
        }

        public void CopyFrom(DataFehlzeitenStammAusfallschluesselmatrix source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            FehlzeitenStammAusfallschluesselmatrixLfdNr = source.FehlzeitenStammAusfallschluesselmatrixLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
        }

        /// <summary>
        /// With isClearOnEmpty false, a null or empty list leaves the current two numbers
        /// untouched; with the default true, it resets them to 0. Only the first list entry is
        /// copied.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenStammAusfallschluesselmatrix> liste, bool isClearOnEmpty = true)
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
