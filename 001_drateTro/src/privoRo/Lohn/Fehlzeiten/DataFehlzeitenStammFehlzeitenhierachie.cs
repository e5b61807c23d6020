/*
 * Describes one entry of the Fehlzeiten hierarchy: a running number, a ZIndex rank, a text key and
 * a special function of Keine, Krank or Unfall. A static table builds the fixed set of 24 entries
 * through the parameterized constructor. Clear and CopyFrom reset or copy every property,
 * including the part held by the BindableBaseBezeichnung base class. Setters go through the base
 * class's SetProperty, and the ZIndex constants name rank values that the table itself reuses.
 */
using Newtonsoft.Json;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Fehlzeiten
{
    /// <summary>
    /// gets or sets the DataFehlzeitenFehlzeitenhierachie
    /// </summary>
    public class DataFehlzeitenStammFehlzeitenhierachie : BindableBaseBezeichnung
    {
        /// <summary>
        /// Running number of the entry; in the built-in table each value from 0 to 23 occurs
        /// exactly once, so it can serve as a lookup key there.
        /// </summary>
        private int _fehlzeitenStammFehlzeitenhierachieLfdNr;

        /// <summary>
        /// lfd nr of DataFehlzeitenStammFehlzeitenhierachie
        /// </summary>
        public int FehlzeitenStammFehlzeitenhierachieLfdNr
        {
            get { return _fehlzeitenStammFehlzeitenhierachieLfdNr; }
            set { this.SetProperty(ref _fehlzeitenStammFehlzeitenhierachieLfdNr, value); }
        }

        /// <summary>
        /// Rank of the entry; the table's values are all distinct and run from 0 for the blank
        /// entry up to 950.
        /// </summary>
        private int _zIndex;

        /// <summary>
        /// zIndex of DataFehlzeitenStammFehlzeitenhierachie
        /// </summary>
        public int ZIndex
        {
            get { return _zIndex; }
            set { this.SetProperty(ref _zIndex, value); }
        }

        /// <summary>
        /// Holds a text key, not display text; the table uses keys of the form Combobox-ZIndex...,
        /// and the blank entry keeps an empty string. The initializer makes it empty rather than
        /// null even before Clear runs.
        /// </summary>
        private string _bezeichnungKey = "";

        /// <summary>
        /// bezeichnungKey of DataFehlzeitenStammFehlzeitenhierachie
        /// </summary>
        public string BezeichnungKey
        {
            get { return _bezeichnungKey; }
            set { this.SetProperty(ref _bezeichnungKey, value); }
        }

        /// <summary>
        /// Keine is 0, so a new field of this type already reads as Keine. In the table only
        /// running number 9 carries Krank and only 13 carries Unfall.
        /// </summary>
        public enum eSonderfunktion
        {
            Keine = 0,
            Krank = 1,
            Unfall = 2
        }

        private eSonderfunktion _sonderfunktion;

        /// <summary>
        /// sonderfunktion of DataFehlzeitenStammFehlzeitenhierachie
        /// </summary>
        public eSonderfunktion Sonderfunktion
        {
            get { return _sonderfunktion; }
            set { this.SetProperty(ref _sonderfunktion, value); }
        }

        public const int ZIndexBeschaeftigungsverbotStundenweise = 140;
        /// <summary>
        /// Reused as the ZIndex of table entry 8, so changing this value also moves that entry.
        /// </summary>
        public const int ZIndexBeschaeftigungsverbotIndividuell = 400;
        /// <summary>
        /// Reused as the ZIndex of table entry 22, so changing this value also moves that entry.
        /// </summary>
        public const int ZIndexBeschaeftigungsverbotGenerell = 810;

        /// <summary>
        /// At 999 this lies above every ZIndex in the table, whose highest value is 950.
        /// </summary>
        public const int ZIndexVorrangAlleFehlzeiten = 999;

        /// <summary>
        /// The expression body builds a fresh list on every read, so changes to the returned list
        /// or its items are lost on the next read. The list is sorted by neither ZIndex nor running
        /// number: entry 21 at 800 follows entry 18 at 950, so callers that need rank order must
        /// sort it themselves. JsonIgnore keeps the property out of Newtonsoft serialization.
        /// </summary>
        [JsonIgnore]
        public static List<DataFehlzeitenStammFehlzeitenhierachie> TableFehlzeitenHierachie => new List<DataFehlzeitenStammFehlzeitenhierachie>()
        {
            new DataFehlzeitenStammFehlzeitenhierachie(0, 0, "", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),
            new DataFehlzeitenStammFehlzeitenhierachie(1, 100, "Combobox-ZIndexArbeit", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),
            new DataFehlzeitenStammFehlzeitenhierachie(2, 110, "Combobox-ZIndexStudium", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),

            new DataFehlzeitenStammFehlzeitenhierachie(4, 150, "Combobox-ZIndexKindKrank", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),

            new DataFehlzeitenStammFehlzeitenhierachie(5, 200, "Combobox-ZIndexQuarantaene", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),
            new DataFehlzeitenStammFehlzeitenhierachie(3, 250, "Combobox-ZIndexFeiertag", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),
            new DataFehlzeitenStammFehlzeitenhierachie(20, 275, "Combobox-ZIndexKrankOhneBescheinigung", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),

            new DataFehlzeitenStammFehlzeitenhierachie(6, 300, "Combobox-ZIndexUrlaub", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),
            new DataFehlzeitenStammFehlzeitenhierachie(7, 310, "Combobox-ZIndexSonderurlaub", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),
            new DataFehlzeitenStammFehlzeitenhierachie(19, 320, "Combobox-ZIndexBildungsurlaub", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),

            new DataFehlzeitenStammFehlzeitenhierachie(8, DataFehlzeitenStammFehlzeitenhierachie.ZIndexBeschaeftigungsverbotIndividuell, "Combobox-ZIndexBeschaeftigungsverbotIndividuell", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),

            new DataFehlzeitenStammFehlzeitenhierachie(9, 500, "Combobox-ZIndexKrank", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Krank),
            new DataFehlzeitenStammFehlzeitenhierachie(10, 520, "Combobox-ZIndexReha", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),
            new DataFehlzeitenStammFehlzeitenhierachie(11, 540, "Combobox-ZIndexKrankFeiertag", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),
            new DataFehlzeitenStammFehlzeitenhierachie(12, 560, "Combobox-ZIndexKrankKurzarbeit", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),
            new DataFehlzeitenStammFehlzeitenhierachie(13, 600, "Combobox-ZIndexUnfall", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Unfall),
            new DataFehlzeitenStammFehlzeitenhierachie(14, 830, "Combobox-ZIndexKrankengeldende", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),

            new DataFehlzeitenStammFehlzeitenhierachie(15, 840, "Combobox-ZIndexBeschaeftigungsverbotGenerell", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),
            new DataFehlzeitenStammFehlzeitenhierachie(16, 850, "Combobox-ZIndexMutterschutz", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),

            new DataFehlzeitenStammFehlzeitenhierachie(17, 900, "Combobox-ZIndexUnbezahlterUrlaub", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),
            new DataFehlzeitenStammFehlzeitenhierachie(18, 950, "Combobox-ZIndexElternzeit", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),

            new DataFehlzeitenStammFehlzeitenhierachie(21, 800, "Combobox-ZIndexKrankengeld", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),
            new DataFehlzeitenStammFehlzeitenhierachie(22, DataFehlzeitenStammFehlzeitenhierachie.ZIndexBeschaeftigungsverbotGenerell, "Combobox-ZIndexVerletztengeld", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine),
            new DataFehlzeitenStammFehlzeitenhierachie(23, 820, "Combobox-ZIndexUebergangsgeld", DataFehlzeitenStammFehlzeitenhierachie.eSonderfunktion.Keine)
        };
        

        /// <summary>
        /// creates a DataFehlzeitenStammFehlzeitenhierachie
        /// </summary>
        public DataFehlzeitenStammFehlzeitenhierachie()
        {
            // Runs Clear so a new instance starts like a cleared one, with BezeichnungKey empty
            // and Sonderfunktion Keine.
            Clear();
        }

        public DataFehlzeitenStammFehlzeitenhierachie(int pKey, int zIndex, string bezeichnungKey, eSonderfunktion sonderfunktion = eSonderfunktion.Keine)
        {
            // Clear runs first because the four parameters set only this class's properties, and
            // the base class part still has to be reset. For example, (9, 500, key, Krank) yields
            // running number 9, rank 500 and Sonderfunktion Krank.
            Clear();
            FehlzeitenStammFehlzeitenhierachieLfdNr = pKey;
            ZIndex = zIndex;
            BezeichnungKey = bezeichnungKey;
            Sonderfunktion = sonderfunktion;
        }


        /// <summary>
        /// clears DataFehlzeitenStammFehlzeitenhierachie
        /// </summary>
        public void Clear()
        {
            // Resets the base class part before this class's own four properties.
            ClearBezeichnung();
            FehlzeitenStammFehlzeitenhierachieLfdNr = 0;
            ZIndex = 0;
            BezeichnungKey = "";
            Sonderfunktion = eSonderfunktion.Keine;
        }

        /// <summary>
        /// copyFrom DataFehlzeitenStammFehlzeitenhierachie
        /// </summary>
        public void CopyFrom(DataFehlzeitenStammFehlzeitenhierachie source)
        {
            // A null source resets the instance instead of throwing.
            if (source == null)
            {
                Clear();
            }
            else
            {
                // Copies the base class part first, then this class's four properties.
                base.CopyFrom(source);
                FehlzeitenStammFehlzeitenhierachieLfdNr = source.FehlzeitenStammFehlzeitenhierachieLfdNr;
                ZIndex = source.ZIndex;
                BezeichnungKey = source.BezeichnungKey;
                Sonderfunktion = source.Sonderfunktion;
            }
        }
    }
}
