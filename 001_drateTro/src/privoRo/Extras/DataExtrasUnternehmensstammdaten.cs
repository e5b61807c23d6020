/*
 * Holds one set of company master data as twenty bindable properties, two integers and eighteen
 * strings, with each setter going through the inherited SetProperty. Clear resets every property
 * to 0 or an empty string, and the constructor calls it, so a new instance and a cleared one are
 * the same. The CopyFrom overloads fill the instance from another instance or from the first entry
 * of a list. When there is nothing to copy they fall back to Clear; otherwise they end in the
 * private Copy, which assigns each property in turn.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Extras
{
    /// <summary>
    /// Every string property carries JsonProperty with DefaultValueHandling.Include, so Newtonsoft
    /// writes it even when it holds the empty default, and a serializer set to ignore defaults does
    /// not drop it. The two integer properties have no such attribute and follow whatever setting
    /// the serializer uses.
    /// </summary>
    public class DataExtrasUnternehmensstammdaten : BindableBase
    {
        /// <summary>
        /// Runs Clear so a new instance starts in the same state a later reset gives; the field
        /// initializers below already produce the same empty strings and zeros.
        /// </summary>
        public DataExtrasUnternehmensstammdaten()
        {
            Clear();
        }

        /// <summary>
        /// Backing fields for the twenty properties, in the order Copy assigns them; the string
        /// fields start as empty strings, so a fresh instance returns no null unless a caller
        /// assigns one.
        /// </summary>
        private int _mandantennummer;
        private string _name = "";
        private string _vorname = "";
        private string _strasse = "";
        private string _ort = "";
        private string _handelsregister = "";
        private string _steuerIdentifikationsnummer = "";
        private string _steuernummer1 = "";
        private string _steuernummer2 = "";
        private string _umsatzsteueridentifikationsnummer = "";
        private string _eoriNummer = "";
        private string _betriebsnummerSozialversicherung = "";
        private string _mitgliedsnummerBerufsgenossenschaft = "";
        /// <summary>
        /// An integer, while the similar BetriebsnummerSozialversicherung above is a string; it is
        /// reset to 0, not to an empty string.
        /// </summary>
        private int _betriebsnummerBerufsgenossenschaft;
        private string _bezeichnungBerufsgenossenschaft = "";
        private string _emailBelege = "";
        private string _sachbearbeiter1 = "";
        private string _sachbearbeiter2 = "";
        private string _mitarbeiterFinanzbuchhaltung = "";
        private string _mitarbeiterLohnbuchhaltung = "";

        #region Methods
        /// <summary>
        /// Aufräumen
        /// </summary>
        public void Clear()
        {
            // Assigns through the properties rather than the fields, so every reset passes through
            // SetProperty. A property added to the class also needs a line here and in Copy, or
            // Clear and the copies would keep its old value.
            Mandantennummer = 0;
            Name = "";
            Vorname = "";
            Strasse = "";
            Ort = "";
            Handelsregister = "";
            SteuerIdentifikationsnummer = "";
            Steuernummer1 = "";
            Steuernummer2 = "";
            Umsatzsteueridentifikationsnummer = "";
            EoriNummer = "";
            BetriebsnummerSozialversicherung = "";
            MitgliedsnummerBerufsgenossenschaft = "";
            BetriebsnummerBerufsgenossenschaft = 0;
            BezeichnungBerufsgenossenschaft = "";
            EmailBelege = "";
            Sachbearbeiter1 = "";
            Sachbearbeiter2 = "";
            MitarbeiterFinanzbuchhaltung = "";
            MitarbeiterLohnbuchhaltung = "";
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="source"></param>
        public void CopyFrom(DataExtrasUnternehmensstammdaten source)
        {
            // A null source counts as no data: the instance is cleared rather than left holding
            // its previous values.
            if (source == null)
            {
                Clear();
                // Returning here keeps Copy from reading properties of the null source.
                return;
            }

            // Copy takes the target as a parameter, but this is its only caller and it passes this
            // instance.
            Copy(this, source);
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="liste"></param>
        public void CopyFrom(List<DataExtrasUnternehmensstammdaten> liste)
        {
            // Only the first element is ever read: for a list of three entries, entries two and
            // three are ignored. A null or empty list clears the instance instead.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // Goes through the single-object overload, so a null first element also ends in Clear.
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Copy
        /// </summary>
        /// <param name="target"></param>
        /// <param name="source"></param>
        private void Copy(DataExtrasUnternehmensstammdaten target, DataExtrasUnternehmensstammdaten source)
        {
            // Assigns all twenty properties one by one through their setters; strings are
            // immutable, so sharing the references keeps target and source independent after the
            // copy.
            target.Mandantennummer = source.Mandantennummer;
            target.Name = source.Name;
            target.Vorname = source.Vorname;
            target.Strasse = source.Strasse;
            target.Ort = source.Ort;
            target.Handelsregister = source.Handelsregister;
            target.SteuerIdentifikationsnummer = source.SteuerIdentifikationsnummer;
            target.Steuernummer1 = source.Steuernummer1;
            target.Steuernummer2 = source.Steuernummer2;
            target.Umsatzsteueridentifikationsnummer = source.Umsatzsteueridentifikationsnummer;
            target.EoriNummer = source.EoriNummer;
            target.BetriebsnummerSozialversicherung = source.BetriebsnummerSozialversicherung;
            target.MitgliedsnummerBerufsgenossenschaft = source.MitgliedsnummerBerufsgenossenschaft;
            target.BetriebsnummerBerufsgenossenschaft = source.BetriebsnummerBerufsgenossenschaft;
            target.BezeichnungBerufsgenossenschaft = source.BezeichnungBerufsgenossenschaft;
            target.EmailBelege = source.EmailBelege;
            target.Sachbearbeiter1 = source.Sachbearbeiter1;
            target.Sachbearbeiter2 = source.Sachbearbeiter2;
            target.MitarbeiterFinanzbuchhaltung = source.MitarbeiterFinanzbuchhaltung;
            target.MitarbeiterLohnbuchhaltung = source.MitarbeiterLohnbuchhaltung;
        }

        #endregion

        #region Properties
        /// <summary>
        /// Mandantennummer
        /// </summary>
        public int Mandantennummer
        {
            // Mandantennummer carries no JsonProperty attribute, so whether a value of 0 appears
            // in JSON depends on the serializer's own DefaultValueHandling setting, unlike the
            // string properties.
            get { return _mandantennummer; }
            set { SetProperty(ref _mandantennummer, value); }
        }

        /// <summary>
        /// Name
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Name
        {
            // The DefaultValue attribute above only declares the empty string as the default;
            // because DefaultValueHandling is Include, an empty Name is still written to JSON
            // rather than left out.
            get { return _name; }
            set { SetProperty(ref _name, value); }
        }

        /// <summary>
        /// Vorname
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Vorname
        {
            get { return _vorname; }
            set { SetProperty(ref _vorname, value); }
        }

        /// <summary>
        /// Ort
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Ort
        {
            get { return _ort; }
            set { SetProperty(ref _ort, value); }
        }

        /// <summary>
        /// BezeichnungBerufsgenossenschaft
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungBerufsgenossenschaft
        {
            get { return _bezeichnungBerufsgenossenschaft; }
            set { SetProperty(ref _bezeichnungBerufsgenossenschaft, value); }
        }

        /// <summary>
        /// Handelsregister
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Handelsregister
        {
            get { return _handelsregister; }
            set { SetProperty(ref _handelsregister, value); }
        }

        /// <summary>
        /// SteuerIdentifikationsnummer
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SteuerIdentifikationsnummer
        {
            get { return _steuerIdentifikationsnummer; }
            set { SetProperty(ref _steuerIdentifikationsnummer, value); }
        }

        /// <summary>
        /// Steuernummer1
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Steuernummer1
        {
            get { return _steuernummer1; }
            set { SetProperty(ref _steuernummer1, value); }
        }

        /// <summary>
        /// Steuernummer2
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Steuernummer2
        {
            get { return _steuernummer2; }
            set { SetProperty(ref _steuernummer2, value); }
        }

        /// <summary>
        /// Strasse
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Strasse
        {
            get { return _strasse; }
            set { SetProperty(ref _strasse, value); }
        }

        /// <summary>
        /// Umsatzsteueridentifikationsnummer
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Umsatzsteueridentifikationsnummer
        {
            get { return _umsatzsteueridentifikationsnummer; }
            set { SetProperty(ref _umsatzsteueridentifikationsnummer, value); }
        }

        /// <summary>
        /// EoriNummer
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string EoriNummer
        {
            get { return _eoriNummer; }
            set { SetProperty(ref _eoriNummer, value); }
        }

        /// <summary>
        /// BetriebsnummerSozialversicherung
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BetriebsnummerSozialversicherung
        {
            get { return _betriebsnummerSozialversicherung; }
            set { SetProperty(ref _betriebsnummerSozialversicherung, value); }
        }

        /// <summary>
        /// MitgliedsnummerBerufsgenossenschaft
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MitgliedsnummerBerufsgenossenschaft
        {
            get { return _mitgliedsnummerBerufsgenossenschaft; }
            set { SetProperty(ref _mitgliedsnummerBerufsgenossenschaft, value); }
        }

        /// <summary>
        /// BetriebsnummerBerufsgenossenschaft
        /// </summary>
        public int BetriebsnummerBerufsgenossenschaft
        {
            // Like Mandantennummer, this integer lacks the JsonProperty override, so a serializer
            // set to ignore defaults would leave out a value of 0 here.
            get { return _betriebsnummerBerufsgenossenschaft; }
            set { SetProperty(ref _betriebsnummerBerufsgenossenschaft, value); }
        }

        /// <summary>
        /// EmailBelege
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string EmailBelege
        {
            get { return _emailBelege; }
            set { SetProperty(ref _emailBelege, value); }
        }

        /// <summary>
        /// Sachbearbeiter1
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Sachbearbeiter1
        {
            get { return _sachbearbeiter1; }
            set { SetProperty(ref _sachbearbeiter1, value); }
        }

        /// <summary>
        /// Sachbearbeiter2
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Sachbearbeiter2
        {
            get { return _sachbearbeiter2; }
            set { SetProperty(ref _sachbearbeiter2, value); }
        }

        /// <summary>
        /// MitarbeiterFinanzbuchhaltung
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MitarbeiterFinanzbuchhaltung
        {
            get { return _mitarbeiterFinanzbuchhaltung; }
            set { SetProperty(ref _mitarbeiterFinanzbuchhaltung, value); }
        }

        /// <summary>
        /// MitarbeiterLohnbuchhaltung
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string MitarbeiterLohnbuchhaltung
        {
            get { return _mitarbeiterLohnbuchhaltung; }
            // Last of the twenty properties; like every other one, it is reset in Clear and
            // assigned in Copy.
            set { SetProperty(ref _mitarbeiterLohnbuchhaltung, value); }
        }
        #endregion
    }
}
