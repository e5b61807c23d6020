/*
 * Holds one Dayforce field description as four strings: a key, a label, a Dayforce type and a
 * universal id. It follows the same pattern as the credentials class: empty defaults, Clear and
 * CopyFrom writing through SetProperty of BindableBase, and every property serialized even when
 * empty.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn.Integrationen.Dayforce
{
    public class DataDayforceFeld : BindableBase
    {
        private string _key         = "";
        private string _label       = "";
        private string _dayforceType = "";
        private string _universalId = "";

        /// <summary>
        /// Starts from the empty state by running Clear through the setters rather than relying
        /// only on the field initializers.
        /// </summary>
        public DataDayforceFeld() { Clear(); }

        public void Clear()
        {
            Key          = "";
            Label        = "";
            DayforceType = "";
            UniversalId  = "";
        }

        /// <summary>
        /// A null source clears all four values, so no values from an earlier copy remain.
        /// </summary>
        public void CopyFrom(DataDayforceFeld source)
        {
            if (source == null) { Clear(); return; }
            Key          = source.Key;
            Label        = source.Label;
            DayforceType = source.DayforceType;
            UniversalId  = source.UniversalId;
        }

        /// <summary>
        /// Copies just liste[0]. Null or empty lists clear the object, and a null first entry does
        /// too through the single-item overload.
        /// </summary>
        public void CopyFrom(List<DataDayforceFeld> liste)
        {
            if (liste == null || liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Key
        {
            get { return _key; }
            set { SetProperty(ref _key, value, "Key"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Label
        {
            get { return _label; }
            set { SetProperty(ref _label, value, "Label"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DayforceType
        {
            get { return _dayforceType; }
            set { SetProperty(ref _dayforceType, value, "DayforceType"); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string UniversalId
        {
            get { return _universalId; }
            set { SetProperty(ref _universalId, value, "UniversalId"); }
        }
    }
}
