/*
 * Holds three strings, Id, Name and Category, as bindable properties. The constructor runs Clear
 * to set them to "", CopyFrom copies all three or clears on null, and the list overload copies
 * only the first element.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn.Integrationen.Personio
{
    public class DataPersonioCompensationType : BindableBase
    {
        private string _id;
        private string _name;

        /// <summary>
        /// Category has the same name as the PersonioCategory string of
        /// DataBridalorIntegrationPersonioCompensation.
        /// </summary>
        private string _category;


        public DataPersonioCompensationType()
        {
            Clear();
        }

        public void Clear()
        {
            Id = "";
            Name = "";
            Category = "";
        }

        public void CopyFrom(DataPersonioCompensationType source)
        {
            // A null source clears the object instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }

            Id = source.Id;
            Name = source.Name;
            Category = source.Category;
        }

        /// <summary>
        /// Only liste[0] is read. A null or empty list leaves this object cleared.
        /// </summary>
        public void CopyFrom(List<DataPersonioCompensationType> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Include keeps an empty Id in the JSON output even though "" is its declared default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Id
        {
            get { return _id; }
            set
            {
                SetProperty(ref _id, value);
            }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Name
        {
            get { return _name; }
            set
            {
                SetProperty(ref _name, value);
            }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Category
        {
            get { return _category; }
            set
            {
                SetProperty(ref _category, value);
            }
        }
    }
}
