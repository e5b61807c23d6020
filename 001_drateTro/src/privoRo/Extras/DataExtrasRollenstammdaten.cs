/*
 * Holds the master data of a role: a number, a Bezeichnung and a description, with two labels
 * derived from the number. Changes to Bezeichnung and Nummer announce Kurzname again. Clear and
 * CopyFrom reset or copy field by field, and only the first element of a list is taken.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace privoRo.Extras
{
    public class DataExtrasRollenstammdaten : Global.BindableBase
    {
        private int _nummer;
        private string _bezeichnung = "";
        private string _beschreibung = "";

        public DataExtrasRollenstammdaten()
        {
            Clear();
        }

        public void Clear()
        {
            Nummer = 0;
            Bezeichnung = "";
            Beschreibung = "";
        }

        public void CopyFrom(DataExtrasRollenstammdaten source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            Nummer = source.Nummer;
            Bezeichnung = source.Bezeichnung;
            Beschreibung = source.Beschreibung;
        }

        public void CopyFrom(List<DataExtrasRollenstammdaten> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }


        public int Nummer
        {
            get { return _nummer; }
            set { if (SetProperty(ref _nummer, value)) { OnPropertyChanged(nameof(Kurzname)); } }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { if (SetProperty(ref _bezeichnung, value)) { OnPropertyChanged(nameof(Kurzname)); } }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value); }
        }


        public string Kurzname
        {
            // Builds the same code as Ueberschrift, prefixed by the trimmed Bezeichnung:
            // Bezeichnung "Alpha" with Nummer 7 gives "Alpha (G07)", and Nummer -1 gives "Alpha
            // (GA)".
            get { return Bezeichnung.Trim() + " (G" + (Nummer == -1 ? "A" : Nummer.ToString("00")) + ")"; }
        }
        /// <summary>
        /// Only Kurzname is announced when Nummer changes, not this value. Nummer 7 gives "G07", 12
        /// gives "G12" and -1 gives "GA".
        /// </summary>
        public string Ueberschrift
        {
            get { return "G" + (Nummer == -1 ? "A" : Nummer.ToString("00")); }
        }

    }
}
