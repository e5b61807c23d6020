/*
 * Holds one employee entry for a selection list: given name, family name, employee number and a
 * LfdNr id, each stored through BindableBase's SetProperty. Clear resets the entry, and the
 * constructor starts from that state. The CopyFrom overloads take another entry or the first
 * element of a list, and they clear the entry when there is nothing to copy. Mitarbeitername
 * builds the display name on every read.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Reisekosten
{
    public class DataReisekostenMitarbeiterliste : BindableBase
    {
        #region Constructor

        /// <summary>
        /// Ensures both name strings start as "" rather than null, because Mitarbeitername calls
        /// Trim on them.
        /// </summary>
        public DataReisekostenMitarbeiterliste()
        {
            Clear();
        }

        #endregion
        #region Properties

        public void Clear()
        {
            Vorname = "";
            Familienname = "";
            Mitarbeiternummer = 0;
            InternetMandantLohnMitarbeiterLfdNr = 0;
        }

        /// <summary>
        /// Copies all four values. A null source resets the entry through Clear.
        /// </summary>
        public void CopyFrom(DataReisekostenMitarbeiterliste source)
        {
            if (source == null)
            {
                Clear();
            }
            else
            {
                Vorname = source.Vorname;
                Familienname = source.Familienname;
                Mitarbeiternummer = source.Mitarbeiternummer;
                InternetMandantLohnMitarbeiterLfdNr = source.InternetMandantLohnMitarbeiterLfdNr;
            }
        }

        /// <summary>
        /// Only the first element is copied. A null or empty list clears the entry.
        /// </summary>
        public void CopyFrom(List<DataReisekostenMitarbeiterliste> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
            }
            else
            {
                CopyFrom(liste[0]);
            }
        }

        /// <summary>
        /// The result is "family name, given name", with each part trimmed, so family name "A" and
        /// given name "B" give "A, B". When both names are empty, the result is ", ". JsonIgnore
        /// keeps it out of the JSON because it is derived from the two name fields.
        /// </summary>
        [JsonIgnore]
        public string Mitarbeitername
        {
            get { return Familienname.Trim() + ", " + Vorname.Trim(); }
        }

        private string _vorname = "";
        /// <summary>
        /// Include makes Newtonsoft.Json write the name even when it is the default "".
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Vorname
        {
            get { return _vorname; }
            set { SetProperty(ref _vorname, value, "Vorname"); }
        }

        private string _familienname = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Familienname
        {
            get { return _familienname; }
            set { SetProperty(ref _familienname, value, "Familienname"); }
        }

        private int _mitarbeiternummer;
        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetProperty(ref _mitarbeiternummer, value, "Mitarbeiternummer"); }
        }

        private int _internetMandantLohnMitarbeiterLfdNr;
        public int InternetMandantLohnMitarbeiterLfdNr
        {
            get { return _internetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _internetMandantLohnMitarbeiterLfdNr, value, "InternetMandantLohnMitarbeiterLfdNr"); }
        }

        #endregion
    }
}
