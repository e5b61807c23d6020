/*
 * Holds one cost-centre share of a distribution: name, number, percentage and a hide flag, each
 * stored through SetProperty. The constructor runs Clear, and both CopyFrom overloads fall back to
 * Clear when there is nothing to copy. The two string properties stay in JSON output even when
 * they are empty.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn
{
    public class DataKostenstellenVerteilung : BindableBase
    {
        #region Variablen
        private string _kostenstellenname = "";
        private string _kostenstellennummer = "";
        private decimal _prozentVerteilung;
        private bool _isAusblenden;
        #endregion Variablen

        public DataKostenstellenVerteilung()
        {
            // Clear writes the same values the field initializers already hold, so a new instance
            // starts with empty strings, zero and false.
            Clear();
        }

        public void Clear()
        {
            Kostenstellenname = string.Empty;
            Kostenstellennummer = string.Empty;
            ProzentVerteilung = decimal.Zero;
            IsAusblenden = false;
        }

        public void CopyFrom(DataKostenstellenVerteilung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            Kostenstellenname = source.Kostenstellenname;
            Kostenstellennummer = source.Kostenstellennummer;
            ProzentVerteilung = source.ProzentVerteilung;
            IsAusblenden = source.IsAusblenden;
        }
        /// <summary>
        /// Copies only the first entry of the list. For a list of three shares, the values of
        /// liste[0] are taken and the other two are ignored. A null or empty list clears this
        /// instance.
        /// </summary>
        public void CopyFrom(List<DataKostenstellenVerteilung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);

        }

        #region Properties

        /// <summary>
        /// DefaultValueHandling.Include makes Json.NET write this property even when it equals its
        /// declared default of an empty string, overriding a serializer setting that would
        /// otherwise drop default values.
        /// </summary>
        [DefaultValue(""), JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Kostenstellenname
        {
            get { return _kostenstellenname; }
            set { SetProperty(ref _kostenstellenname, value); }
        }

        [DefaultValue(""), JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Kostenstellennummer
        {
            get { return _kostenstellennummer; }
            set { SetProperty(ref _kostenstellennummer, value); }
        }
        /// <summary>
        /// A plain decimal with no range check, so any value, including a negative one or one above
        /// 100, is stored as given.
        /// </summary>
        public decimal ProzentVerteilung
        {
            get { return _prozentVerteilung; }
            set { SetProperty(ref _prozentVerteilung, value); }
        }

        public bool IsAusblenden
        {
            get { return _isAusblenden; }
            set { SetProperty(ref _isAusblenden, value); }
        }

        #endregion Properties
    }
}
