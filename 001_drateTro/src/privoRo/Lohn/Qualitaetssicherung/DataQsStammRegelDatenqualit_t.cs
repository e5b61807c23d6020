/*
 * Holds one field-check rule for data quality as a bindable object: the property and display name
 * it targets, a tooltip, a day count, a set of boolean flags and an error flag. The constructor
 * runs Clear, and CopyFrom copies either another rule or the first entry of a list. Every property
 * setter goes through the base class's SetProperty or SetPropertyEx helper, so Clear and CopyFrom
 * change values by the same path as binding does.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Qualitaetssicherung
    {
    /// <summary>
    /// Eine einzelne Feldprüfregel für die Datenqualität.
    /// </summary>
    public class DataQsStammRegelDatenqualität : BindableBase
        {
        #region Private Felder

        /// <summary>
        /// The initializers already hold the values that Clear writes again in the constructor, so
        /// both must be kept in step when a default changes.
        /// </summary>
        private string _feldPropertyName            = "";
        private string _feldName                    = "";
        private string _feldTooltip                 = "";
        private int    _mussfeldAbTage              = 0;
        private bool   _isAllePersongenschlussel     = false;
        private bool   _isPgs101                     = false;
        private bool   _isPgs102                     = false;
        private bool   _isPgs109                     = false;
        private bool   _isPgs110                     = false;
        private bool   _isPgs119                     = false;
        private bool   _isPgs120                     = false;
        private bool   _isFehler                     = false;

        #endregion

        #region Konstruktor

        public DataQsStammRegelDatenqualität()
            {
            // Clear assigns through the properties, not the fields, so even construction passes
            // through the setters.
            Clear();
            }

        /// <summary>Bindefähige Felder auf der Form zurücksetzen.</summary>
        public void Clear()
            {
            // Resets every data field to its initializer value, which leaves the object equal to a
            // freshly constructed one.
            FeldPropertyName            = "";
            FeldName                    = "";
            FeldTooltip                 = "";
            MussfeldAbTage              = 0;
            IsAllePersongenschlussel    = false;
            IsPgs101                    = false;
            IsPgs102                    = false;
            IsPgs109                    = false;
            IsPgs110                    = false;
            IsPgs119                    = false;
            IsPgs120                    = false;
            IsFehler                    = false;
            }

        /// <summary>Kopiert alle Datenfelder aus <paramref name="source"/>.</summary>
        public void CopyFrom(DataQsStammRegelDatenqualität source)
            {
            // A null source is treated as "no rule" and resets the target, so copying from null
            // never leaves old values behind.
            if (source == null)
                {
                Clear();
                return;
                }

            // Copies all twelve data fields one by one; a new field needs a line here, in Clear
            // and in the field list, or copies will silently drop it.
            FeldPropertyName            = source.FeldPropertyName;
            FeldName                    = source.FeldName;
            FeldTooltip                 = source.FeldTooltip;
            MussfeldAbTage              = source.MussfeldAbTage;
            IsAllePersongenschlussel    = source.IsAllePersongenschlussel;
            IsPgs101                    = source.IsPgs101;
            IsPgs102                    = source.IsPgs102;
            IsPgs109                    = source.IsPgs109;
            IsPgs110                    = source.IsPgs110;
            IsPgs119                    = source.IsPgs119;
            IsPgs120                    = source.IsPgs120;
            IsFehler                    = source.IsFehler;
            }

        /// <summary>Kopiert aus einer Liste (erster Eintrag).</summary>
        public void CopyFrom(List<DataQsStammRegelDatenqualität> liste, bool isClearOnEmpty = true)
            {
            // A null list and an empty list are handled alike, since both have no first entry to
            // copy.
            if (liste == null || liste.Count < 1)
                {
                // With isClearOnEmpty false the current values are kept, so a caller can keep an
                // existing rule when a lookup returns nothing.
                if (isClearOnEmpty)
                    Clear();
                return;
                }
            // Only the first entry is used; for a list of three rules the other two are ignored.
            CopyFrom(liste[0]);
            }

        #endregion

        #region Properties

        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft write and read the value even when it
        /// equals the declared default "", so an empty name still appears in the JSON.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FeldPropertyName
            {
            get { return _feldPropertyName; }
            set { SetProperty(ref _feldPropertyName, value); }
            }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FeldName
            {
            get { return _feldName; }
            // Unlike the other setters this uses SetPropertyEx and hands it the name of
            // FeldTooltip plus two nulls; nameof keeps that argument correct if FeldTooltip is
            // renamed.
            set { SetPropertyEx(ref _feldName, value, nameof(FeldTooltip), null, null); }
            }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string FeldTooltip
            {
            get { return _feldTooltip; }
            set { SetProperty(ref _feldTooltip, value); }
            }

        /// <summary>
        /// Carries no JsonProperty attribute, so unlike the three strings it follows the
        /// serializer's global default-value setting; the same holds for all int and bool
        /// properties here.
        /// </summary>
        public int MussfeldAbTage
            {
            get { return _mussfeldAbTage; }
            set { SetProperty(ref _mussfeldAbTage, value); }
            }

        public bool IsAllePersongenschlussel
            {
            get { return _isAllePersongenschlussel; }
            set { SetProperty(ref _isAllePersongenschlussel, value); }
            }

        public bool IsPgs101
            {
            get { return _isPgs101; }
            set { SetProperty(ref _isPgs101, value); }
            }

        public bool IsPgs102
            {
            get { return _isPgs102; }
            set { SetProperty(ref _isPgs102, value); }
            }

        public bool IsPgs109
            {
            get { return _isPgs109; }
            set { SetProperty(ref _isPgs109, value); }
            }

        public bool IsPgs110
            {
            get { return _isPgs110; }
            set { SetProperty(ref _isPgs110, value); }
            }

        public bool IsPgs119
            {
            get { return _isPgs119; }
            set { SetProperty(ref _isPgs119, value); }
            }

        public bool IsPgs120
            {
            get { return _isPgs120; }
            set { SetProperty(ref _isPgs120, value); }
            }

        public bool IsFehler
            {
            get { return _isFehler; }
            set { SetProperty(ref _isFehler, value); }
            }

        #endregion
        }
    }
