/*
 * Holds one group of absence keys: its own number, a client-group link, four links whose names
 * contain Eau, and the list of keys that belong to the group. The constructor creates the list
 * before calling Clear, and Clear then empties that list rather than replacing it. CopyFrom copies
 * the scalar fields by value but fills the list with the same key objects the source holds, so
 * groups copied from one another share their keys. The list overload copies only the first group.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenStammAusfallschluesselgruppe : BindableBaseBezeichnung
    {
        public DataFehlzeitenStammAusfallschluesselgruppe()
        {
            // This assignment must come before Clear, because Clear calls
            // Ausfallschluessel.Clear() and would otherwise hit a null list.
            Ausfallschluessel = new List<DataFehlzeitenStammAusfallschluessel>();
            Clear();
        }

        public void Clear()
        {
            ClearBezeichnung();
            FehlzeitenStammAusfallschluesselgruppeLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselEauArztLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr = 0;
            // Empties the existing list in place, so any code holding a reference to this list
            // sees it become empty too.
            Ausfallschluessel.Clear();
        }

        public void CopyFrom(DataFehlzeitenStammAusfallschluesselgruppe source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);
            FehlzeitenStammAusfallschluesselgruppeLfdNr = source.FehlzeitenStammAusfallschluesselgruppeLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkFehlzeitenStammAusfallschluesselEauArztLfdNr = source.FkFehlzeitenStammAusfallschluesselEauArztLfdNr;
            FkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr = source.FkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr;
            FkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr = source.FkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr;
            FkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr = source.FkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr;
            // The list is emptied and refilled rather than swapped, so this group keeps the same
            // list object. AddRange adds references, so if the source holds keys A and B, this
            // group then holds those same A and B objects, and a change to A's Schluessel shows up
            // in both groups.
            Ausfallschluessel.Clear();
            Ausfallschluessel.AddRange(source.Ausfallschluessel);
        }

        /// <summary>
        /// Uses only the first group in the list. A null or empty list resets this group, which
        /// includes emptying its key list.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenStammAusfallschluesselgruppe> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int FehlzeitenStammAusfallschluesselgruppeLfdNr { get { return _fehlzeitenStammAusfallschluesselgruppeLfdNr; } set { SetProperty(ref _fehlzeitenStammAusfallschluesselgruppeLfdNr, value, "FehlzeitenStammAusfallschluesselgruppeLfdNr"); } }
        private int _fehlzeitenStammAusfallschluesselgruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr { get { return _fkBridalorMandantGruppeLfdNr; } set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); } }
        private int _fkBridalorMandantGruppeLfdNr;
        public int FkFehlzeitenStammAusfallschluesselEauArztLfdNr { get { return _fkFehlzeitenStammAusfallschluesselEauArztLfdNr; } set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselEauArztLfdNr, value, "FkFehlzeitenStammAusfallschluesselEauArztLfdNr"); } }
        private int _fkFehlzeitenStammAusfallschluesselEauArztLfdNr;
        public int FkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr { get { return _fkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr; } set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr, value, "FkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr"); } }
        private int _fkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr;
        public int FkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr { get { return _fkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr; } set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr, value, "FkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr"); } }
        private int _fkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr;
        public int FkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr { get { return _fkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr; } set { SetProperty(ref _fkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr, value, "FkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr"); } }
        private int _fkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr;
        /// <summary>
        /// Auto-property with a public setter. Clear and CopyFrom work on whatever list it holds at
        /// that moment instead of creating a new one.
        /// </summary>
        public List<DataFehlzeitenStammAusfallschluessel> Ausfallschluessel { set; get; }
    }
}
