/*
 * Holds one short ticket entry for bindable display: a running number, a value string, a field
 * status and two lock flags. The constructor runs Clear, so a new instance starts at 0, an empty
 * string, Unbekannt, false and false. CopyFrom copies each stored field from another instance or
 * from the first item of a list, and clears instead when given null or an empty list. Setters go
 * through BindableBase. The three status-related setters also name the computed icon and read-only
 * properties, which are left out of JSON.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Monatsdaten
{
    public class DataLohnMonatsdatenVorerfassungTicketShort : BindableBase, IMonatsdatenBearbeitungshinweis
    {
        private int _bridalorTicketLfdNr = 0;
        private string _wertString = "";
        private bool _isFestgeschrieben = false;
        private bool _isZugriffReadOnly = false;
        private MyGlobalEnums.eFeldStatus _feldStatus = MyGlobalEnums.eFeldStatus.Unbekannt;
        public DataLohnMonatsdatenVorerfassungTicketShort()
        {
            Clear();
        }

        public void Clear()
        {
            BridalorTicketLfdNr = 0;
            WertString = string.Empty;
            FeldStatus = MyGlobalEnums.eFeldStatus.Unbekannt;
            IsFestgeschrieben = false;
            IsZugriffReadOnly = false;
        }

        public void CopyFrom(DataLohnMonatsdatenVorerfassungTicketShort source)
        {
            if (source == null)
            {
                Clear(); return;
            }

            BridalorTicketLfdNr = source.BridalorTicketLfdNr;
            WertString = source.WertString;
            FeldStatus = source.FeldStatus;
            IsFestgeschrieben = source.IsFestgeschrieben;
            IsZugriffReadOnly = source.IsZugriffReadOnly;
        }

        /// <summary>
        /// Only liste[0] is copied and any further entries are ignored; a null or empty list resets
        /// this instance just like a null source does.
        /// </summary>
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungTicketShort> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear(); return;
            }

            CopyFrom(liste[0]);
        }

        public int BridalorTicketLfdNr
        {
            get { return _bridalorTicketLfdNr; }
            set { SetProperty(ref _bridalorTicketLfdNr, value); }
        }

        /// <summary>
        /// Include makes the serializer write WertString even when it equals its declared default
        /// of an empty string.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string WertString
        {
            get { return _wertString; }
            set { SetProperty(ref _wertString, value); }
        }

        public MyGlobalEnums.eFeldStatus FeldStatus
        {
            get { return _feldStatus; }
            // ImageNameFeldStatus is derived from this value, which is why its name is handed to
            // SetPropertyEx with the new status; the two flag setters below pass the same three
            // names.
            set { SetPropertyEx(ref _feldStatus, value, "IsReadOnly", "ImageNameFeldStatus", "ImageDelete"); }
        }

        public bool IsFestgeschrieben
        {
            get { return _isFestgeschrieben; }
            set { SetPropertyEx(ref _isFestgeschrieben, value, "IsReadOnly", "ImageNameFeldStatus", "ImageDelete"); }
        }

        public bool IsZugriffReadOnly
        {
            get { return _isZugriffReadOnly; }
            set { SetPropertyEx(ref _isZugriffReadOnly, value, "IsReadOnly", "ImageNameFeldStatus", "ImageDelete"); }
        }

        /// <summary>
        /// No backing field: this always reports false.
        /// </summary>
        public bool IsSonderrechteErforderlich
        {
            get { return false; }
        }

        [JsonIgnore]
        public bool IsReadOnly => true;

        [JsonIgnore]
        public string ImageNameFeldStatus
        {
            get
            {
                // Example: Freigegeben gives "bullet_ball_green16" and NichtFreigegeben gives
                // "bullet_ball_red16", while Unbekannt and any unlisted value both end up as
                // "blank16".
                switch (FeldStatus)
                {
                    case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                        return "error16";
                    case MyGlobalEnums.eFeldStatus.Freigegeben:
                        return "bullet_ball_green16";
                    case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                        return "bullet_ball_red16";
                    case MyGlobalEnums.eFeldStatus.Unbekannt:
                        return "blank16";
                    case MyGlobalEnums.eFeldStatus.Verarbeitet:
                        return "check16";
                    case MyGlobalEnums.eFeldStatus.InBearbeitungKanzlei:
                        return "hourglass16";
                    default:
                        return "blank16";
                }
            }
        }

        [JsonIgnore]
        public string ImageDelete
        {
            get
            {
                if (IsReadOnly) return "";
                return "delete16";
            }
        }

        [JsonIgnore]
        public string ImageNameSonderrecht
        {
            get { return "blank16"; }
        }
    }
}
