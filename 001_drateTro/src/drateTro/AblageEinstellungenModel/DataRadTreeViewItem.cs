/*
 * Describes one entry of the archive settings menu tree: its own menu key, the key of its parent
 * entry, the modules that grant read access, and a translated header. The static Menupunkte
 * property builds the full set of entries and returns them keyed by menu key. AsTreeViewItem turns
 * an entry into a Telerik tree node whose Tag carries the key, so a selection handler can map a
 * clicked node back to its entry.
 */
using privoRo.Global;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using static drateTro.AblageEinstellungenModel.DataRadTreeViewItem;

namespace drateTro.AblageEinstellungenModel
{
    public class DataRadTreeViewItem
    {
        public enum eMenupunkt
        {
            Keiner,
            Allgemein,
            Vorlagen,
            VorlagenInteressen,
        }

        public eMenupunkt Menupunkt;
        /// <summary>
        /// Keiner marks a top-level entry; any other value names the entry this one is nested
        /// under.
        /// </summary>
        public eMenupunkt MenupunktParent;
        /// <summary>
        /// Holding any one of these modules is enough to see the entry, since CreateMenuItems
        /// checks for at least one match against the current mandant's modules.
        /// </summary>
        public List<MyGlobal.eModul> ZugriffLesend;
        public string Header;

        public DataRadTreeViewItem()
        {
            Menupunkt = eMenupunkt.Keiner;
            MenupunktParent = eMenupunkt.Keiner;
            ZugriffLesend = new List<MyGlobal.eModul>();

            Header = "";
        }

        public DataRadTreeViewItem(eMenupunkt menupunkt, eMenupunkt menupunktParent, List<MyGlobal.eModul> zugriffLesend, string headerKey)
        {
            Menupunkt = menupunkt;
            MenupunktParent = menupunktParent;
            ZugriffLesend = zugriffLesend;
            // Header stores the translated text, not the key; the parameterless constructor leaves
            // it empty.
            Header = drateTro.Global.MyGlobal.GetTranslation(headerKey);
        }

        #region für die Insrtanz

        /// <summary>
        /// Every read builds new entries, new access lists and new translations, so two reads
        /// return distinct instances.
        /// </summary>
        public static Dictionary<eMenupunkt, DataRadTreeViewItem> Menupunkte
        {
            get
            {
                //Kanzleidaten dürfen nur Admins ändern
                List<MyGlobal.eModul> zugriffskanzleidatenAdmin = new List<MyGlobal.eModul>()
                {
                    MyGlobal.eModul.AblageKanzleidatenAdmin,
                };

                // Either the admin module or the general archive module grants access to entries
                // that use this list.
                List<MyGlobal.eModul> zugriffAlles = new List<MyGlobal.eModul>()
                {
                    MyGlobal.eModul.AblageKanzleidatenAdmin,
                    MyGlobal.eModul.AblageZugriffAlles,
                };

                #region Initialisierungslist

                var menupunkte = new List<DataRadTreeViewItem>();

                menupunkte.Add(
                    new DataRadTreeViewItem(
                        eMenupunkt.Allgemein,
                        eMenupunkt.Keiner,
                        zugriffAlles,
                        "GlobalHeader-Allgemein"));

                menupunkte.Add(
                    new DataRadTreeViewItem(
                        eMenupunkt.Vorlagen,
                        eMenupunkt.Keiner,
                        zugriffskanzleidatenAdmin,
                        "GlobalHeader-Vorlagen"));

                // CreateMenuItems looks up a parent through this dictionary's indexer, so a parent
                // key such as Vorlagen must have its own entry in the list, or that lookup throws
                // KeyNotFoundException.
                menupunkte.Add(
                    new DataRadTreeViewItem(
                        eMenupunkt.VorlagenInteressen,
                        eMenupunkt.Vorlagen,
                        zugriffskanzleidatenAdmin,
                        "GlobalHeader-Interessen"));

                #endregion

                var result = new Dictionary<eMenupunkt, DataRadTreeViewItem>();

                foreach(var item in menupunkte)
                {
                    // Dictionary.Add throws ArgumentException if two entries share a Menupunkt, so
                    // each key may appear only once in the list above.
                    result.Add(item.Menupunkt, item);
                }

                return result;
            }
        }

        #endregion

        public Telerik.Windows.Controls.RadTreeViewItem AsTreeViewItem
        {
            get
            {
                Telerik.Windows.Controls.RadTreeViewItem item = new Telerik.Windows.Controls.RadTreeViewItem();
                // ModelAblageEinstellungenMain.SelectionChanged reads this Tag to decide which
                // child page to open.
                item.Tag = this.Menupunkt;
                item.Header = this.Header;

                return item;
            }
        }
    }
}
