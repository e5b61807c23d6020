/*
 * Holds four strings, Id, Name, Category and Unit, as bindable properties. The constructor clears
 * them to empty strings, CopyFrom copies all four or clears on null, and the list overload takes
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
    public class DataPersonioAbsenceType : BindableBase
    {
        private string _id;
        private string _name;

        /// <summary>
        /// Category and Unit have the same names as the PersonioCategory and PersonioUnit strings
        /// of DataBridalorIntegrationPersonioAbsence.
        /// </summary>
        private string _category;
        private string _unit;


        public DataPersonioAbsenceType()
        {
            Clear();
        }

        /// <summary>
        /// Unlike the mapping records, every value here is a string, so the cleared state holds no
        /// numbers.
        /// </summary>
        public void Clear()
        {
            Id = "";
            Name = "";
            Category = "";
            Unit = "";
        }

        public void CopyFrom(DataPersonioAbsenceType source)
        {
            // A null source leaves all four strings empty instead of throwing.
            if (source == null)
            {
                Clear();
                return;
            }

            Id = source.Id;
            Name = source.Name;
            Category = source.Category;
            Unit = source.Unit;
        }

        /// <summary>
        /// Example: for a list of five types, only liste[0] is copied. An empty or null list clears
        /// this object.
        /// </summary>
        public void CopyFrom(List<DataPersonioAbsenceType> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        /// <summary>
        /// With DefaultValueHandling.Include, Newtonsoft.Json writes each of the four strings even
        /// when it is "".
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

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Unit
        {
            get { return _unit; }
            set
            {
                SetProperty(ref _unit, value);
            }
        }
    }
}
