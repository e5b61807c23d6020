/*
 * Holds the saved settings of four payroll evaluations, each a subclass of
 * DataLohnAuswertungEinstellungenBase that extends its base's Clear and CopyFrom. Clear resets
 * each class's own fields to its starting defaults. Classes with lists create them in the
 * constructor before calling Clear, because Clear empties them. CopyFrom takes a single source or
 * a list, treats null or an empty list as a reset, and copies nested category entries one by one.
 * Several properties carry Newtonsoft.Json attributes so their values are written to JSON even
 * when they equal the declared default.
 */
using System.Collections.Generic;
using privoRo.Global;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Newtonsoft.Json;
using System.ComponentModel;



namespace privoRo.Lohn.Auswertungen
{
    public class DataLohnAuswertungEinstellungenFibuAbstimmung : DataLohnAuswertungEinstellungenBase
    {
        private bool _isBeleg2Anzeigen;

        /// <summary>
        /// Both lists must exist before Clear runs, because this Clear empties them without
        /// checking for null.
        /// </summary>
        public DataLohnAuswertungEinstellungenFibuAbstimmung() { LohnartenEinzelaufstellung = new List<int>(); FibukontenEinzelaufstellung = new List<int>(); Clear(); }
        public override void Clear()
        {
            base.Clear();
            IsBeleg2Anzeigen = false;
            LohnartenEinzelaufstellung.Clear();
            FibukontenEinzelaufstellung.Clear();
        }
        /// <summary>
        /// A null source resets the object to its Clear values instead of leaving the old ones in
        /// place.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungEinstellungenFibuAbstimmung? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            IsBeleg2Anzeigen = source.IsBeleg2Anzeigen;
            // The lists are emptied and refilled rather than replaced, so this object keeps its
            // own list instances. Later changes to the source's lists don't reach it, since the
            // ints are copied by value.
            LohnartenEinzelaufstellung.Clear();
            FibukontenEinzelaufstellung.Clear();
            LohnartenEinzelaufstellung.AddRange(source.LohnartenEinzelaufstellung);
            FibukontenEinzelaufstellung.AddRange(source.FibukontenEinzelaufstellung);
        }
        /// <summary>
        /// Only liste[0] is copied and any further elements are ignored; a null or empty list
        /// resets to the Clear defaults.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenFibuAbstimmung>? liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        public bool IsBeleg2Anzeigen { get => _isBeleg2Anzeigen; set => SetProperty(ref _isBeleg2Anzeigen, value); }

        public List<int> LohnartenEinzelaufstellung { get; set; }
        public List<int> FibukontenEinzelaufstellung { get; set; }
    }

    public class DataLohnAuswertungEinstellungenGrafikLohnentwicklung : DataLohnAuswertungEinstellungenBase
    {
        /// <summary>
        /// One category of the chart settings: a category reference, its name and five colour
        /// strings, each copied and reset as a unit.
        /// </summary>
        public class DataKategorie : BindableBase
        {
            private int _fkLohnAggregationKategorieLfdNr;
            private string _bezeichnungKategorie = "";
            /// <summary>
            /// The same string as in Clear and in the DefaultValue attributes, so a new entry and a
            /// cleared one have identical colours; change all three places together.
            /// </summary>
            private string _farbe1 = "#00000000";
            private string _farbe2 = "#00000000";
            private string _farbe3 = "#00000000";
            private string _farbe4 = "#00000000";
            private string _farbe5 = "#00000000";

            /// <summary>
            /// Clear assigns the same values the field initializers already hold, so the object
            /// starts out the same either way.
            /// </summary>
            public DataKategorie()
            {
                Clear();
            }
            public void Clear()
            {
                FkLohnAggregationKategorieLfdNr = 0;
                BezeichnungKategorie = "";
                Farbe1 = "#00000000";
                Farbe2 = "#00000000";
                Farbe3 = "#00000000";
                Farbe4 = "#00000000";
                Farbe5 = "#00000000";
            }
            /// <summary>
            /// A null source resets the entry to its Clear values.
            /// </summary>
            public void CopyFrom(DataKategorie? source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }
                FkLohnAggregationKategorieLfdNr = source.FkLohnAggregationKategorieLfdNr;
                BezeichnungKategorie = source.BezeichnungKategorie;
                Farbe1 = source.Farbe1;
                Farbe2 = source.Farbe2;
                Farbe3 = source.Farbe3;
                Farbe4 = source.Farbe4;
                Farbe5 = source.Farbe5;
            }
            public int FkLohnAggregationKategorieLfdNr { get => _fkLohnAggregationKategorieLfdNr; set => SetProperty(ref _fkLohnAggregationKategorieLfdNr, value); }
            public string BezeichnungKategorie { get => _bezeichnungKategorie; set => SetProperty(ref _bezeichnungKategorie, value); }
            /// <summary>
            /// DefaultValueHandling.Include makes Newtonsoft.Json write the colour even when it
            /// equals the DefaultValue string, overriding any serializer-wide setting that skips
            /// defaults for this property.
            /// </summary>
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("#00000000")] public string Farbe1 { get => _farbe1; set => SetProperty(ref _farbe1, value); }
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("#00000000")] public string Farbe2 { get => _farbe2; set => SetProperty(ref _farbe2, value); }
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("#00000000")] public string Farbe3 { get => _farbe3; set => SetProperty(ref _farbe3, value); }
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("#00000000")] public string Farbe4 { get => _farbe4; set => SetProperty(ref _farbe4, value); }
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue("#00000000")] public string Farbe5 { get => _farbe5; set => SetProperty(ref _farbe5, value); }
        }

        private int _anzahlJahre;
        private int _lohnAggregationLfdNr;

        /// <summary>
        /// Kategorien is created before Clear, although Clear would also create it if it were null.
        /// </summary>
        public DataLohnAuswertungEinstellungenGrafikLohnentwicklung() { Kategorien = new List<DataKategorie>(); Clear(); }
        public override void Clear()
        {
            base.Clear();
            AnzahlJahre = 0;
            LohnAggregationLfdNr = 0;
            // Guards against a null Kategorien, for example after the public setter was given
            // null, so the Clear call below can't fail.
            if (Kategorien == null)
            {
                Kategorien = new List<DataKategorie>();
            }
            Kategorien.Clear();
        }
        public void CopyFrom(DataLohnAuswertungEinstellungenGrafikLohnentwicklung? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            AnzahlJahre = source.AnzahlJahre;
            LohnAggregationLfdNr = source.LohnAggregationLfdNr;
            Kategorien.Clear();
            // Copies each DataKategorie, so both settings objects have their own category
            // instances.
            foreach (var kategorie in source.Kategorien)
            {
                var kopie = new DataKategorie();
                kopie.CopyFrom(kategorie);
                Kategorien.Add(kopie);
            }
        }
        /// <summary>
        /// A null or empty list clears everything; otherwise only the first element counts, through
        /// the single-source CopyFrom with its element-wise category copy.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenGrafikLohnentwicklung>? liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        public int AnzahlJahre { get => _anzahlJahre; set => SetProperty(ref _anzahlJahre, value); }
        public int LohnAggregationLfdNr { get => _lohnAggregationLfdNr; set => SetProperty(ref _lohnAggregationLfdNr, value); }
        public List<DataKategorie> Kategorien { get; set; }
    }

    public class DataLohnAuswertungEinstellungenLohnabweichung : DataLohnAuswertungEinstellungenBase
    {
        /// <summary>
        /// One per-category entry of the deviation settings; AbweichungProzent is a decimal and 0
        /// after Clear.
        /// </summary>
        public class DataKategorieAbweichung : BindableBase
        {
            private int _fkLohnAggregationKategorieLfdNr;
            private decimal _abweichungProzent;
            private string _bezeichnungKategorie = "";

            public DataKategorieAbweichung()
            {
                Clear();
            }
            public void Clear()
            {
                FkLohnAggregationKategorieLfdNr = 0;
                BezeichnungKategorie = "";
                AbweichungProzent = 0m;
            }
            public void CopyFrom(DataKategorieAbweichung? source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }
                FkLohnAggregationKategorieLfdNr = source.FkLohnAggregationKategorieLfdNr;
                BezeichnungKategorie = source.BezeichnungKategorie;
                AbweichungProzent = source.AbweichungProzent;
            }
            public int FkLohnAggregationKategorieLfdNr { get => _fkLohnAggregationKategorieLfdNr; set => SetProperty(ref _fkLohnAggregationKategorieLfdNr, value); }
            public decimal AbweichungProzent { get => _abweichungProzent; set => SetProperty(ref _abweichungProzent, value); }
            public string BezeichnungKategorie { get => _bezeichnungKategorie; set => SetProperty(ref _bezeichnungKategorie, value); }
        }

        private int _anzahlMonate;
        private int _abstandVormonatMonate;
        private int _lohnAggregationLfdNr;
        private bool _isAnzeigeMitarbeiternummerDatev;
        private bool _isAbrechnungsmonatStattZuordnungsmonat;
        private bool _isAnzeigeMitarbeiternummerBetrieb;
        private bool _isAbteilungAnzeigen;

        /// <summary>
        /// Kategorien exists before Clear runs, and Clear keeps its own null check as well.
        /// </summary>
        public DataLohnAuswertungEinstellungenLohnabweichung() { Kategorien = new List<DataKategorieAbweichung>(); Clear(); }
        public override void Clear()
        {
            base.Clear();
            // The defaults 1, 1 and true set here match the DefaultValue attributes on
            // AnzahlMonate, AbstandVormonatMonate and IsAnzeigeMitarbeiternummerDatev; keep them
            // equal when changing either side.
            AnzahlMonate = 1;
            AbstandVormonatMonate = 1;
            LohnAggregationLfdNr = 0;
            IsAnzeigeMitarbeiternummerBetrieb = false;
            // The only flag of this class that defaults to true; the other three flags start
            // false.
            IsAnzeigeMitarbeiternummerDatev = true;
            IsAbrechnungsmonatStattZuordnungsmonat = false;
            IsAbteilungAnzeigen = false;
            if (Kategorien == null)
            {
                Kategorien = new List<DataKategorieAbweichung>();
            }
            Kategorien.Clear();
        }
        public void CopyFrom(DataLohnAuswertungEinstellungenLohnabweichung? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            AnzahlMonate = source.AnzahlMonate;
            AbstandVormonatMonate = source.AbstandVormonatMonate;
            LohnAggregationLfdNr = source.LohnAggregationLfdNr;
            IsAnzeigeMitarbeiternummerBetrieb = source.IsAnzeigeMitarbeiternummerBetrieb;
            IsAnzeigeMitarbeiternummerDatev = source.IsAnzeigeMitarbeiternummerDatev;
            IsAbrechnungsmonatStattZuordnungsmonat = source.IsAbrechnungsmonatStattZuordnungsmonat;
            IsAbteilungAnzeigen = source.IsAbteilungAnzeigen;
            Kategorien.Clear();
            // Copies each DataKategorieAbweichung, so both objects have their own instances.
            foreach (var kategorie in source.Kategorien)
            {
                var kopie = new DataKategorieAbweichung();
                kopie.CopyFrom(kategorie);
                Kategorien.Add(kopie);
            }
        }
        /// <summary>
        /// With Include, these values appear in the JSON even when they equal the declared default
        /// 1, so a saved file always shows them explicitly.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(1)] public int AnzahlMonate { get => _anzahlMonate; set => SetProperty(ref _anzahlMonate, value); }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(1)] public int AbstandVormonatMonate { get => _abstandVormonatMonate; set => SetProperty(ref _abstandVormonatMonate, value); }
        public int LohnAggregationLfdNr { get => _lohnAggregationLfdNr; set => SetProperty(ref _lohnAggregationLfdNr, value); }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include), DefaultValue(true)] public bool IsAnzeigeMitarbeiternummerDatev { get => _isAnzeigeMitarbeiternummerDatev; set => SetProperty(ref _isAnzeigeMitarbeiternummerDatev, value); }
        public bool IsAnzeigeMitarbeiternummerBetrieb { get => _isAnzeigeMitarbeiternummerBetrieb; set => SetProperty(ref _isAnzeigeMitarbeiternummerBetrieb, value); }
        public bool IsAbrechnungsmonatStattZuordnungsmonat { get => _isAbrechnungsmonatStattZuordnungsmonat; set => SetProperty(ref _isAbrechnungsmonatStattZuordnungsmonat, value); }
        public bool IsAbteilungAnzeigen { get => _isAbteilungAnzeigen; set => SetProperty(ref _isAbteilungAnzeigen, value); }
        /// <summary>
        /// Behaves like the list overloads of the other classes: null or an empty list resets, and
        /// otherwise only liste[0] is copied.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenLohnabweichung>? liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        public List<DataKategorieAbweichung> Kategorien { get; set; }
    }
    public class DataLohnAuswertungEinstellungenLohnentwicklungPivot : DataLohnAuswertungEinstellungenBase
    {
        /// <summary>
        /// BetraegeAbsolut is the first member with value 0, so it is both the enum's default value
        /// and the value Clear sets.
        /// </summary>
        public enum eDarstellungsart
        {
            BetraegeAbsolut,
            VeraenderungBetrag,
            VeraenderungProzent,
        }

        private int _anzahlJahre;
        private int _lohnAggregationLfdNr;
        private int _lohnAggregationKategorieLfdNr;
        private eDarstellungsart _darstellungsart;

        /// <summary>
        /// This class has no lists, so the constructor only needs to call Clear.
        /// </summary>
        public DataLohnAuswertungEinstellungenLohnentwicklungPivot() { Clear(); }
        public override void Clear()
        {
            base.Clear();
            AnzahlJahre = 0;
            LohnAggregationLfdNr = 0;
            LohnAggregationKategorieLfdNr = 0;
            Darstellungsart = eDarstellungsart.BetraegeAbsolut;
        }
        /// <summary>
        /// Copies only scalar values, so no nested objects are shared between the two settings
        /// objects.
        /// </summary>
        public void CopyFrom(DataLohnAuswertungEinstellungenLohnentwicklungPivot? source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            base.CopyFrom(source);
            AnzahlJahre = source.AnzahlJahre;
            LohnAggregationLfdNr = source.LohnAggregationLfdNr;
            LohnAggregationKategorieLfdNr = source.LohnAggregationKategorieLfdNr;
            Darstellungsart = source.Darstellungsart;
        }
        /// <summary>
        /// A null or empty list resets through Clear; otherwise only the first element is copied.
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungEinstellungenLohnentwicklungPivot>? liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int AnzahlJahre { get => _anzahlJahre; set => SetProperty(ref _anzahlJahre, value); }
        public int LohnAggregationLfdNr { get => _lohnAggregationLfdNr; set => SetProperty(ref _lohnAggregationLfdNr, value); }
        public int LohnAggregationKategorieLfdNr { get => _lohnAggregationKategorieLfdNr; set => SetProperty(ref _lohnAggregationKategorieLfdNr, value); }
        /// <summary>
        /// Darstellungsart is BetraegeAbsolut after Clear.
        /// </summary>
        public eDarstellungsart Darstellungsart { get => _darstellungsart; set => SetProperty(ref _darstellungsart, value); }
    }
}
