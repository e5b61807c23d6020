/*
 * Holds the header of a Vorlauf: an adviser number, a client number and a period string, each
 * bindable through BindableBase. The CsvHelper Index attributes fix their CSV column positions at
 * 0, 1 and 2. Clear runs from the constructor, and both CopyFrom overloads fall back to it on null
 * or empty input.
 */
using CsvHelper.Configuration.Attributes;
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Monatsdaten
{
    public class DataLohnMonatsdatenVorerfassungVorlaufHeader : BindableBase
    {
        private int _beraternummer = 0;
        private int _mandantennummer = 0;
        private string _zeitraum = "";

        public DataLohnMonatsdatenVorerfassungVorlaufHeader()
        {
            Clear();
        }

        public void Clear()
        {
            Beraternummer = 0;
            Mandantennummer = 0;
            Zeitraum = "";
        }

        public void CopyFrom(DataLohnMonatsdatenVorerfassungVorlaufHeader source)
        {
            if (source == null)
            {
                Clear(); return;
            }

            Beraternummer = source.Beraternummer;
            Mandantennummer = source.Mandantennummer;
            Zeitraum = source.Zeitraum;
        }

        /// <summary>
        /// Copies only the first list entry; the rest are ignored.
        /// </summary>
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungVorlaufHeader> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear(); return;
            }

            CopyFrom(liste[0]);
        }

        [Index(0)]
        public int Beraternummer
        {
            get { return _beraternummer; }
            set { SetProperty(ref _beraternummer, value); }
        }

        [Index(1)]
        public int Mandantennummer
        {
            get { return _mandantennummer; }
            set { SetProperty(ref _mandantennummer, value); }
        }

        /// <summary>
        /// Zeitraum is the third CSV column and is written to JSON even when it holds the empty
        /// default.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(""), Index(2)]
        public string Zeitraum
        {
            get { return _zeitraum; }
            set { SetProperty(ref _zeitraum, value); }
        }
    }
}
