/*
 * Holds one license record as bindable properties: a running number plus a name and a description.
 * Clear sets every field to 0 or an empty string. Both CopyFrom overloads fall back to Clear when
 * there is nothing to copy, so old values never survive a copy that had no source.
 */
using privoRo.Global;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace privoRo.Extras
{
    public class DataExtrasLizenz : BindableBase
    {
        private string _bezeichnung = "";
        private string _beschreibung = "";
        private int _bridalorLizenzLfdNr;

        public DataExtrasLizenz()
        {
            Clear();
        }

        public void Clear()
        {
            BridalorLizenzLfdNr = 0;
            Bezeichnung = "";
            Beschreibung = "";
        }

        public void CopyFrom(DataExtrasLizenz source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorLizenzLfdNr = source.BridalorLizenzLfdNr;
            Bezeichnung = source.Bezeichnung;
            Beschreibung = source.Beschreibung;
        }

        /// <summary>
        /// Only the first element is copied and any further entries are ignored; a null or empty
        /// list clears this instance.
        /// </summary>
        public void CopyFrom(List<DataExtrasLizenz> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }


        public int BridalorLizenzLfdNr
        {
            get { return _bridalorLizenzLfdNr; }
            set { SetProperty(ref _bridalorLizenzLfdNr, value); }
        }

        /// <summary>
        /// With Populate, Json.NET assigns the declared empty default when the key is absent from
        /// the JSON, so the string stays non-null after deserialization.
        /// </summary>
        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value); }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value); }
        }

    }
}
