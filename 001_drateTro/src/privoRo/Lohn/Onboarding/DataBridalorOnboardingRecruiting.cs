/*
 * Holds one recruiting record of eleven bindable properties: an int Id, a DateTime Eintritt and
 * nine strings. The constructor runs Clear, so each new or deserialized instance starts with Id 0,
 * empty strings and DateTime.MinValue, and Json.NET overwrites only what the input contains.
 * CopyFrom copies every property from another record or from the first list element, and clears
 * when there is nothing to copy. The nine strings carry JsonProperty with
 * DefaultValueHandling.Include, so they are written even when empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Security.Cryptography;
using Newtonsoft.Json;
using privoRo.Global;
using System.ComponentModel;

namespace privoRo.Lohn.Onboarding
{
    public class DataBridalorOnboardingRecruiting : BindableBase
    {
        public DataBridalorOnboardingRecruiting()
        {
            Clear();
        }

        public void Clear()
        {
            Id = 0;
            Kurzname = "";
            Vorname = "";
            Name = "";
            EmailAdresse = "";
            Handynummer = "";
            // DateTime cannot be null, so Clear uses DateTime.MinValue, the smallest value. A
            // cleared record is recognised by comparing Eintritt with DateTime.MinValue, and code
            // that shows or computes with Eintritt has to allow for that value.
            Eintritt = DateTime.MinValue;
            Postleitzahl = "";
            Ort = "";
            BetrieblichePersonalnummer = "";
            XrefId = "";

        }

        /// <summary>
        /// Copies all eleven properties. Each is a string, int or DateTime, so the target shares no
        /// mutable state with source. A null source clears the target.
        /// </summary>
        public void CopyFrom(DataBridalorOnboardingRecruiting source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            Id = source.Id;
            Kurzname = source.Kurzname;
            Vorname = source.Vorname;
            Name = source.Name;
            EmailAdresse = source.EmailAdresse;
            Handynummer = source.Handynummer;
            Eintritt = source.Eintritt;
            Postleitzahl = source.Postleitzahl;
            Ort = source.Ort;
            BetrieblichePersonalnummer = source.BetrieblichePersonalnummer;
            XrefId = source.XrefId;
        }

        /// <summary>
        /// Uses only the first entry: for a list of two records, the first is copied and the second
        /// ignored, and null or an empty list clears the target.
        /// </summary>
        public void CopyFrom(List<DataBridalorOnboardingRecruiting> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

		/// <summary>
		/// Id and Eintritt have no JsonProperty attribute, so unlike the strings they follow the
		/// serializer's default-value setting and may be left out when they hold 0 or
		/// DateTime.MinValue.
		/// </summary>
		private int _id;
        public int Id
        {
            get
            {
                return _id;
            }
            set
            {
                SetProperty(ref _id, value);
            }
        }

		private string _name = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                SetProperty(ref _name, value);
            }
        }

		private string _vorname = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Vorname
        {
            get
            {
                return _vorname;
            }
            set
            {
                SetProperty(ref _vorname, value);
            }
        }

		private string _kurzname = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Kurzname
        {
            get
            {
                return _kurzname;
            }
            set
            {
                SetProperty(ref _kurzname, value);
            }
        }

		private string _emailAdresse = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string EmailAdresse
        {
            get
            {
                return _emailAdresse;
            }
            set
            {
                SetProperty(ref _emailAdresse, value);
            }
        }

		private string _handynummer = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Handynummer
        {
            get
            {
                return _handynummer;
            }
            set
            {
                SetProperty(ref _handynummer, value);
            }
        }

		private DateTime _eintritt;
        public DateTime Eintritt
        {
            get
            {
                return _eintritt;
            }
            set
            {
                SetProperty(ref _eintritt, value);
            }
        }

		/// <summary>
		/// Kept as a string, so a value such as "01234" keeps its leading zero, which an int would
		/// drop.
		/// </summary>
		private string _postleitzahl = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Postleitzahl
        {
            get
            {
                return _postleitzahl;
            }
            set
            {
                SetProperty(ref _postleitzahl, value);
            }
        }

		private string _ort = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Ort
        {
            get
            {
                return _ort;
            }
            set
            {
                SetProperty(ref _ort, value);
            }
        }

		private string _betrieblichePersonalnummer = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BetrieblichePersonalnummer
        {
            get
            {
                return _betrieblichePersonalnummer;
            }
            set
            {
                SetProperty(ref _betrieblichePersonalnummer, value);
            }
        }

		/// <summary>
		/// Plain text. Nothing in this class checks it for uniqueness or format, and Clear sets it
		/// to empty like the other strings.
		/// </summary>
		private string _xrefId = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string XrefId
        {
            get
            {
                return _xrefId;
            }
            set
            {
                SetProperty(ref _xrefId, value);
            }
        }
    }
}
