/*
 * Holds one bindable list row made of three keys, family and given name, a numeric and a string
 * employee number, and an IsReadOnly flag. Clear resets all eight values to 0, "" or false.
 * CopyFrom copies another row, or the first entry of a list, property by property through the
 * SetProperty-based setters.
 */
using Newtonsoft.Json;
using privoRo.Global;
using System.ComponentModel;

namespace privoRo.Lohn.Gehaltsplanung
{
    public class DataBridalorGehaltsplanungMitarbeiterUebersicht : BindableBase
    {
        /// <summary>
        /// The constructor calls Clear, so a new row already holds zeros, empty strings and
        /// IsReadOnly false. There are no nested objects that need to be created first.
        /// </summary>
        public DataBridalorGehaltsplanungMitarbeiterUebersicht()
        {
            this.Clear();
        }

        public void Clear()
        {
            this.FkBridalorGehaltsplanungLfdNr = 0;
            this.FkMandantLfdNr = 0;
            this.FkInternetMandantLohnMitarbeiterLfdNr = 0;
            this.Familienname = "";
            this.Vorname = "";
            this.Mitarbeiternummer = 0;
            this.BetrieblicheMitarbeiternummer = "";
            this.IsReadOnly = false;
        }

        /// <summary>
        /// A null source resets this row through Clear. Otherwise all eight properties are copied,
        /// including IsReadOnly, so a read-only source yields a read-only copy.
        /// </summary>
        public void CopyFrom(DataBridalorGehaltsplanungMitarbeiterUebersicht source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            this.FkBridalorGehaltsplanungLfdNr = source.FkBridalorGehaltsplanungLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            this.Familienname = source.Familienname;
            this.Vorname = source.Vorname;
            this.Mitarbeiternummer = source.Mitarbeiternummer;
            this.BetrieblicheMitarbeiternummer = source.BetrieblicheMitarbeiternummer;
            this.IsReadOnly = source.IsReadOnly;
        }

        /// <summary>
        /// Only liste[0] is copied. A null list, an empty list or a null first entry ends in Clear.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataBridalorGehaltsplanungMitarbeiterUebersicht> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }

            this.CopyFrom(liste[0]);
        }

        private int _fkBridalorGehaltsplanungLfdNr;
        public int FkBridalorGehaltsplanungLfdNr
        {
            get { return _fkBridalorGehaltsplanungLfdNr; }
            set { this.SetProperty(ref _fkBridalorGehaltsplanungLfdNr, value, nameof(FkBridalorGehaltsplanungLfdNr)); }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { this.SetProperty(ref _fkMandantLfdNr, value, nameof(FkMandantLfdNr)); }
        }

        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { this.SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value, nameof(FkInternetMandantLohnMitarbeiterLfdNr)); }
        }

        /// <summary>
        /// Newtonsoft.Json writes Familienname even when it is the default "", and the same holds
        /// for Vorname and BetrieblicheMitarbeiternummer.
        /// </summary>
        private string _familienname = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Familienname
        {
            get { return _familienname; }
            set { this.SetProperty(ref _familienname, value, nameof(Familienname)); }
        }

        private string _vorname = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string Vorname
        {
            get { return _vorname; }
            set { this.SetProperty(ref _vorname, value, nameof(Vorname)); }
        }

        /// <summary>
        /// Mitarbeiternummer is an int and resets to 0, while BetrieblicheMitarbeiternummer is a
        /// separate string that resets to "". CopyFrom copies the two independently.
        /// </summary>
        private int _mitarbeiternummer;
        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { this.SetProperty(ref _mitarbeiternummer, value, nameof(Mitarbeiternummer)); }
        }

        private string _betrieblicheMitarbeiternummer = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("")]
        public string BetrieblicheMitarbeiternummer
        {
            get { return _betrieblicheMitarbeiternummer; }
            set { this.SetProperty(ref _betrieblicheMitarbeiternummer, value, nameof(BetrieblicheMitarbeiternummer)); }
        }

        /// <summary>
        /// IsReadOnly is a plain flag kept in the row. This class stores, resets and copies it but
        /// does not check it anywhere.
        /// </summary>
        private bool _isReadOnly;
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { this.SetProperty(ref _isReadOnly, value, nameof(IsReadOnly)); }
        }
    }
}
