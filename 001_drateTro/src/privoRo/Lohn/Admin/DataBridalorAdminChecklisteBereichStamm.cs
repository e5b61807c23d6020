/*
 * Holds one checklist area: an area value, its display label and a tooltip, with change
 * notification from the base setters. Clear restores the defaults. CopyFrom copies from another
 * instance or from the first list entry, and it falls back to Clear when the input is null or
 * empty. TableBereiche builds a lookup list of every area, sorted by label.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Admin
{
    public class DataBridalorAdminChecklisteBereichStamm : Global.BindableBase
    {
        public enum eBereich
        {
            Unbekannt,
            Abruf1VorFreigabe,
            Abruf1NachFreigabe,
            Abruf1NachProbeabrechnung,
            Abruf2VorFreigabe,
            Abruf2NachFreigabe,
            Abruf2NachProbeabrechnung,
            Tickets
        }
        private eBereich _bereich;
        private string _bezeichnung = "";
        private string _tooltip = "";

        #region Initialisierung

        public DataBridalorAdminChecklisteBereichStamm()
        {
            // The fields already start at these defaults, so this Clear call raises no change
            // events.
            Clear();
        }

        /// <summary>
        /// Virtual so that derived types can reset their own fields as well. All values go through
        /// the setters, so bound views are notified.
        /// </summary>
        public virtual void Clear()
        {
            Bereich = eBereich.Unbekannt;
            Bezeichnung = "";
            Tooltip = "";
        }

        public void CopyFrom(DataBridalorAdminChecklisteBereichStamm source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            Bereich = source.Bereich;
            Bezeichnung = source.Bezeichnung;
            Tooltip = source.Tooltip;
        }

        /// <summary>
        /// Only the first entry is copied and the rest are ignored. A null or empty list resets the
        /// object.
        /// </summary>
        public void CopyFrom(List<DataBridalorAdminChecklisteBereichStamm> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        #endregion
        #region Properties

        public eBereich Bereich
        {
            get => _bereich;
            set => SetProperty(ref _bereich, value);
        }

        /// <summary>
        /// Include makes Json.NET write an empty label, even though it equals the declared default
        /// "".
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Bezeichnung
        {
            get => _bezeichnung;
            set => SetProperty(ref _bezeichnung, value);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Tooltip
        {
            get => _tooltip;
            set => SetProperty(ref _tooltip, value);
        }

        #endregion
        #region Initialisierung

        /// <summary>
        /// Sets the tooltip only on the first entry with a matching area. If no entry matches, the
        /// list is left unchanged.
        /// </summary>
        private static void AddTooltip(List<DataBridalorAdminChecklisteBereichStamm> liste, DataBridalorAdminChecklisteBereichStamm.eBereich art, string tooltip)
        {
            DataBridalorAdminChecklisteBereichStamm? gefunden = liste.FirstOrDefault(a => a.Bereich == art);
            if (gefunden != null)
                gefunden.Tooltip = tooltip;
        }

        /// <summary>
        /// A new list is built on every read, so edits to a returned list do not persist. Sorting
        /// by label puts Unbekannt, with its empty label, first. After that, "Abruf 1 nach
        /// Freigabe" comes before "Abruf 1 nach Probeabrechnung" and "Abruf 1 vor Freigabe", which
        /// differs from the enum order. Every tooltip starts empty.
        /// </summary>
        public static List<DataBridalorAdminChecklisteBereichStamm> TableBereiche => new List<DataBridalorAdminChecklisteBereichStamm>
            {
                new () { Bereich = eBereich.Unbekannt, Bezeichnung = "" },
                new () { Bereich = eBereich.Abruf1VorFreigabe, Bezeichnung = "Abruf 1 vor Freigabe" },
                new () { Bereich = eBereich.Abruf1NachFreigabe, Bezeichnung = "Abruf 1 nach Freigabe" },
                new () { Bereich = eBereich.Abruf1NachProbeabrechnung, Bezeichnung = "Abruf 1 nach Probeabrechnung" },
                new () { Bereich = eBereich.Abruf2VorFreigabe, Bezeichnung = "Abruf 2 vor Freigabe" },
                new () { Bereich = eBereich.Abruf2NachFreigabe, Bezeichnung = "Abruf 2 nach Freigabe" },
                new () { Bereich = eBereich.Abruf2NachProbeabrechnung, Bezeichnung = "Abruf 2 nach Probeabrechnung" },
                new () { Bereich = eBereich.Tickets, Bezeichnung = "Tickets" }
            }.OrderBy(a => a.Bezeichnung).ToList();

        #endregion
    }
}
