/*
 * Holds one stage of a funnel evaluation: a Reihenfolge position, a Bezeichnung, a decimal Anzahl
 * and two lists of child keys, one of ints and one of Guids. Clear and CopyFrom empty and refill
 * these lists in place rather than replacing them.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn.Auswertungen
{
    public class DataLohnAuswertungFunnel : BindableBase
    {
        public DataLohnAuswertungFunnel()
        {
            // Both lists must exist before Clear runs, because Clear calls Clear on them and would
            // throw on null.
            ForeignKeysChildren = new List<int>();
            ForeignIdsChildren = new List<System.Guid>();
            Clear();
        }

        public void Clear()
        {
            Reihenfolge = 0;
            Bezeichnung = "";
            Anzahl = decimal.Zero;

            ForeignIdsChildren.Clear();
            ForeignKeysChildren.Clear();
        }

        public void CopyFrom(DataLohnAuswertungFunnel source)
        {
            if (source == null) { Clear(); return; }

            Reihenfolge = source.Reihenfolge;
            Bezeichnung = source.Bezeichnung;
            Anzahl = source.Anzahl;

            // The source's entries are copied into this object's own lists, so later changes to
            // the source lists do not show up here.
            ForeignIdsChildren.Clear();
            ForeignIdsChildren.AddRange(source.ForeignIdsChildren);
            ForeignKeysChildren.Clear();
            ForeignKeysChildren.AddRange(source.ForeignKeysChildren);
        }

        public void CopyFrom(List<DataLohnAuswertungFunnel> liste)
        {
            // Only the first element is used; a null or empty list resets this object.
            if (liste == null || liste.Count < 1) { Clear(); return; }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// These are plain auto-properties, not routed through SetProperty. Any list assigned here
        /// must not be null, or Clear and CopyFrom throw.
        /// </summary>
        public List<int> ForeignKeysChildren { get; set; }
        public List<System.Guid> ForeignIdsChildren { get; set; }

        private int _reihenfolge;
        public int Reihenfolge
        {
            get { return _reihenfolge; }
            set { SetProperty(ref _reihenfolge, value, nameof(Reihenfolge)); }
        }

        private string _bezeichnung = "";
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value, nameof(Bezeichnung)); }
        }

        private decimal _anzahl;
        public decimal Anzahl
        {
            get { return _anzahl; }
            set { SetProperty(ref _anzahl, value, nameof(Anzahl)); }
        }
    }
}
