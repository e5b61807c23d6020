/*
 * Holds one note for a single employee as a bindable record made of integer keys, three enum
 * categories, two dates and several text fields. Each property setter passes its backing field to
 * the inherited SetProperty. The constructor and Clear put every field into the same reset state,
 * and the two CopyFrom overloads overwrite all of them from another instance or from the first
 * entry of a list. Newtonsoft.Json attributes shape the JSON: all three enums are written by name,
 * Abrechnungsart and four of the strings are written even at their default, and three properties
 * are left out.
 */
namespace privoRo.Lohn.Qualitaetssicherung
{
    public class DataQsMandantMitarbeiterHinweis : privoRo.Global.BindableBase
    {
        private int _qsMandantMitarbeiterHinweisLfdNr;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        /// <summary>
        /// This field backs the IsHinweisVorhanden property even though its name differs.
        /// </summary>
        private bool _isHinweisNochVorhanden;
        private bool _isUpdateErforderlich;
        private System.DateTime _zeitraum;
        private System.DateTime _erledigtBis;
        private privoRo.Global.MyGlobalEnums.eAbrechnungsart _abrechnungsart;
        private privoRo.Global.MyGlobalEnums.ePlausibilitaetWarnung _plausibilitaetWarnung;
        private DataQsStammRegelBesonderheiten.eArtHinweis _artHinweis;
        /// <summary>
        /// String fields start as "" so they are not null even before Clear runs, and Clear assigns
        /// "" to them again.
        /// </summary>
        private string _bearbeitungshinweis = "";
        private string _fehlernummerDatev = "";
        private string _kommentar = "";
        private string _kommentarEinzeilig = "";
        private string _datenfeld = "";

        public DataQsMandantMitarbeiterHinweis()
        {
            // Calling Clear here gives a new instance the same state as a reset one. A
            // deserializer that uses this constructor also starts from these values, so
            // JSON-ignored properties keep false or "" after reading.
            Clear();
        }

        public void Clear()
        {
            QsMandantMitarbeiterHinweisLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;

            Abrechnungsart = privoRo.Global.MyGlobalEnums.eAbrechnungsart.Alle;
            PlausibilitaetWarnung = privoRo.Global.MyGlobalEnums.ePlausibilitaetWarnung.Unbekannt;
            ArtHinweis = DataQsStammRegelBesonderheiten.eArtHinweis.Ignorieren;

            // new DateTime() is DateTime.MinValue, so an unset Zeitraum or ErledigtBis can be
            // recognised by comparing against that value.
            Zeitraum = new System.DateTime();
            ErledigtBis = new System.DateTime();

            Bearbeitungshinweis = "";
            Kommentar = "";
            KommentarEinzeilig = "";
            Datenfeld = "";

            FehlernummerDatev = "";

            // The two flags are reset as well. Within this class only Clear and CopyFrom assign
            // them, because JSON does not carry them.
            IsHinweisVorhanden = false;
            IsUpdateErforderlich = false;
        }

        public void CopyFrom(DataQsMandantMitarbeiterHinweis source)
        {
            // A null source resets this instance instead of throwing, so CopyFrom(null) leaves the
            // same state as Clear().
            if (source == null)
            {
                this.Clear();
                return;
            }

            // Values are assigned through the properties rather than the fields, so each one
            // passes through SetProperty exactly as an outside assignment would. DateTime is a
            // value type and strings are immutable, so the two instances share nothing that can
            // change.
            QsMandantMitarbeiterHinweisLfdNr = source.QsMandantMitarbeiterHinweisLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;

            Abrechnungsart = source.Abrechnungsart;
            PlausibilitaetWarnung = source.PlausibilitaetWarnung;
            ArtHinweis = source.ArtHinweis;

            Zeitraum = source.Zeitraum;
            ErledigtBis = source.ErledigtBis;

            Bearbeitungshinweis = source.Bearbeitungshinweis;
            Kommentar = source.Kommentar;
            KommentarEinzeilig = source.KommentarEinzeilig;
            Datenfeld = source.Datenfeld;

            FehlernummerDatev = source.FehlernummerDatev;

            // Unlike a JSON round trip, CopyFrom carries both flags across, so the copy keeps
            // IsHinweisVorhanden and IsUpdateErforderlich from its source.
            IsHinweisVorhanden = source.IsHinweisVorhanden;
            IsUpdateErforderlich = source.IsUpdateErforderlich;
        }

        public void CopyFrom(System.Collections.Generic.List<DataQsMandantMitarbeiterHinweis> liste, bool isClearOnEmpty = true)
        {
            // A null list and an empty list are treated alike. With isClearOnEmpty false the
            // instance keeps its current values; otherwise it is reset.
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                {
                    this.Clear();
                }
            }
            else
            {
                // Only the first element is used. For a list of three notes this instance takes
                // the values of liste[0], and the other two are ignored.
                CopyFrom(liste[0]);
            }
        }

        public int QsMandantMitarbeiterHinweisLfdNr
        {
            get { return _qsMandantMitarbeiterHinweisLfdNr; }
            set { SetProperty(ref _qsMandantMitarbeiterHinweisLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        public System.DateTime Zeitraum
        {
            get { return _zeitraum; }
            set { SetProperty(ref _zeitraum, value); }
        }

        public System.DateTime ErledigtBis
        {
            get { return _erledigtBis; }
            set { SetProperty(ref _erledigtBis, value); }
        }

        /// <summary>
        /// StringEnumConverter writes ArtHinweis by member name rather than number, and reads it
        /// back from that name.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public DataQsStammRegelBesonderheiten.eArtHinweis ArtHinweis
        {
            get { return _artHinweis; }
            set { SetProperty(ref _artHinweis, value); }
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write Abrechnungsart even when it
        /// equals the DefaultValue Alle, so the field appears in the JSON at that value too.
        /// </summary>
        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue(privoRo.Global.MyGlobalEnums.eAbrechnungsart.Alle)]
        public privoRo.Global.MyGlobalEnums.eAbrechnungsart Abrechnungsart
        {
            get { return _abrechnungsart; }
            set { SetProperty(ref _abrechnungsart, value); }
        }

        [Newtonsoft.Json.JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        public privoRo.Global.MyGlobalEnums.ePlausibilitaetWarnung PlausibilitaetWarnung
        {
            get { return _plausibilitaetWarnung; }
            set { SetProperty(ref _plausibilitaetWarnung, value); }
        }

        /// <summary>
        /// JsonIgnore keeps this flag out of serialization and deserialization alike.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsHinweisVorhanden
        {
            get { return _isHinweisNochVorhanden; }
            set { SetProperty(ref _isHinweisNochVorhanden, value); }
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsUpdateErforderlich
        {
            get { return _isUpdateErforderlich; }
            set { SetProperty(ref _isUpdateErforderlich, value); }
        }

        /// <summary>
        /// Strings marked this way are written to JSON even when they hold "", the value named in
        /// DefaultValue.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Bearbeitungshinweis
        {
            get { return _bearbeitungshinweis; }
            set { SetProperty(ref _bearbeitungshinweis, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Kommentar
        {
            get { return _kommentar; }
            set { SetProperty(ref _kommentar, value); }
        }

        /// <summary>
        /// KommentarEinzeilig is not serialized, so after deserialization it holds the "" set by
        /// Clear in the constructor until code assigns it.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string KommentarEinzeilig
        {
            get { return _kommentarEinzeilig; }
            set { SetProperty(ref _kommentarEinzeilig, value); }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string Datenfeld
        {
            get { return _datenfeld; }
            set { SetProperty(ref _datenfeld, value); }
        }



        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string FehlernummerDatev
        {
            get { return _fehlernummerDatev; }
            set { SetProperty(ref _fehlernummerDatev, value); }
        }

    }
}
