/*
 * Holds the settings for one Urlaubsrueckstellung evaluation, on top of the settings in
 * DataLohnAuswertungEinstellungenBase: several flags, a grouping, a data source, an
 * employee-matching choice and a decimal share. The constructor calls Clear, which resets the base
 * part first and then this class's own defaults. CopyFrom also handles the base part first and
 * then each field here, and its list overload uses only the first element. Every setter goes
 * through SetProperty with the property's name. The static Table properties pair enum values with
 * text keys for selection lists, and the nested enums fix the numbers behind two of those choices.
 */
using privoRo.Global;
using privoRo.Lohn.Auswertungen.Einstellungen;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Auswertungen
{
    public class DataLohnAuswertungEinstellungenUrlaubsrueckstellung : DataLohnAuswertungEinstellungenBase
    {
        /// <summary>
        /// Calling Clear here gives a new instance the same defaults that a null or empty source in
        /// CopyFrom leads to.
        /// </summary>
        public DataLohnAuswertungEinstellungenUrlaubsrueckstellung()
        {
            //Konstruktor
            Clear();
        }

        public override void Clear()
        {
            // base.Clear runs first so the base fields are reset as well; leaving it out would
            // keep old base values after a Clear.
            base.Clear();

            IsUrlaubRatierlichAufstocken = false;
            Gruppierung = eGruppierung.Keine;
            IsResturlaubStattGenommenerUrlaub = false;
            IsKeineNegativeUrlaubsrueckstellung = false;
            IsMitKostenstelle = false;
            IsUrlaubsverfallIgnorieren = false;
            // 0.25 matches the DefaultValue attribute on the property, so a fresh object and one
            // read from JSON without this member start with the same share.
            SozialversicherungsanteilArbeitgeber = 0.25m;
            // Both enum defaults are the members numbered 0, which the fields also hold before
            // Clear has run.
            Datenquelle = eDatenquelle.Excel;
            Mitarbeiterzuordnung = eMitarbeiterzuordnung.Mitarbeiternummer;
        }

        public void CopyFrom(DataLohnAuswertungEinstellungenUrlaubsrueckstellung source)
        {
            // A null source resets this object to the defaults instead of throwing, including the
            // base part, because Clear calls base.Clear.
            if (source == null) { Clear(); return; }

            // The base part is copied before this class's fields, in the same order that Clear
            // resets them.
            base.CopyFrom(source);

            IsUrlaubRatierlichAufstocken = source.IsUrlaubRatierlichAufstocken;
            Gruppierung = source.Gruppierung;
            IsResturlaubStattGenommenerUrlaub = source.IsResturlaubStattGenommenerUrlaub;
            IsKeineNegativeUrlaubsrueckstellung = source.IsKeineNegativeUrlaubsrueckstellung;
            IsMitKostenstelle = source.IsMitKostenstelle;
            IsUrlaubsverfallIgnorieren = source.IsUrlaubsverfallIgnorieren;
            SozialversicherungsanteilArbeitgeber = source.SozialversicherungsanteilArbeitgeber;
            Datenquelle = source.Datenquelle;
            Mitarbeiterzuordnung = source.Mitarbeiterzuordnung;
        }

        public void CopyFrom(List<DataLohnAuswertungEinstellungenUrlaubsrueckstellung> liste)
        {
            // Only the first element is used, so in a list of three settings the other two are
            // ignored; a null or empty list resets to the defaults.
            if (liste == null || liste.Count < 1) { Clear(); return; }

            CopyFrom(liste[0]);
        }


        private bool _isUrlaubRatierlichAufstocken;
        public bool IsUrlaubRatierlichAufstocken
        {
            get { return _isUrlaubRatierlichAufstocken; }
            set { SetProperty(ref _isUrlaubRatierlichAufstocken, value, nameof(IsUrlaubRatierlichAufstocken)); }
        }

        private eGruppierung _gruppierung;
        public eGruppierung Gruppierung
        {
            get { return _gruppierung; }
            set { SetProperty(ref _gruppierung, value, nameof(Gruppierung)); }
        }

        private eDatenquelle _datenquelle;
        public eDatenquelle Datenquelle
        {
            get { return _datenquelle; }
            set { SetProperty(ref _datenquelle, value, nameof(Datenquelle)); }
        }

        private eMitarbeiterzuordnung _mitarbeiterzuordnung;
        public eMitarbeiterzuordnung Mitarbeiterzuordnung
        {
            get { return _mitarbeiterzuordnung; }
            set { SetProperty(ref _mitarbeiterzuordnung, value, nameof(Mitarbeiterzuordnung)); }
        }

        private bool _isResturlaubStattGenommenerUrlaub;
        public bool IsResturlaubStattGenommenerUrlaub
        {
            get { return _isResturlaubStattGenommenerUrlaub; }
            set { SetProperty(ref _isResturlaubStattGenommenerUrlaub, value, nameof(IsResturlaubStattGenommenerUrlaub)); }
        }

        private bool _isKeineNegativeUrlaubsrueckstellung;
        public bool IsKeineNegativeUrlaubsrueckstellung
        {
            get { return _isKeineNegativeUrlaubsrueckstellung; }
            set { SetProperty(ref _isKeineNegativeUrlaubsrueckstellung, value, nameof(IsKeineNegativeUrlaubsrueckstellung)); }
        }

        private bool _isMitKostenstelle;
        public bool IsMitKostenstelle
        {
            get { return _isMitKostenstelle; }
            set { SetProperty(ref _isMitKostenstelle, value, nameof(IsMitKostenstelle)); }
        }

        private bool _isUrlaubsverfallIgnorieren;
        public bool IsUrlaubsverfallIgnorieren
        {
            get { return _isUrlaubsverfallIgnorieren; }
            set { SetProperty(ref _isUrlaubsverfallIgnorieren, value, nameof(IsUrlaubsverfallIgnorieren)); }
        }

        private decimal _sozialversicherungsanteilArbeitgeber;
        /// <summary>
        /// With DefaultValueHandling.Populate, Newtonsoft.Json takes 0.25 from the DefaultValue
        /// attribute when the JSON lacks this member, so such input reads back as 0.25 rather than
        /// decimal zero.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        [DefaultValue(typeof(decimal), "0.25")]
        public decimal SozialversicherungsanteilArbeitgeber
        {
            get { return _sozialversicherungsanteilArbeitgeber; }
            set { SetProperty(ref _sozialversicherungsanteilArbeitgeber, value, nameof(SozialversicherungsanteilArbeitgeber)); }
        }

        /// <summary>
        /// Each read builds a new list, so a caller may sort or change it without affecting anyone
        /// else; the entries cover four eGruppierung values, each with its text key.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eGruppierung>> TableGruppierung
        {
            get
            {
                return new List<DataCombobox<eGruppierung>>() {
                    new DataCombobox<eGruppierung>(){ Wert = eGruppierung.Keine,                        BezeichnungKey = "Combobox-Keine" },
                    new DataCombobox<eGruppierung>(){ Wert = eGruppierung.Abteilungen,                        BezeichnungKey = "Combobox-Abteilungen" },
                    new DataCombobox<eGruppierung>(){ Wert = eGruppierung.FibuGruppen,                        BezeichnungKey = "Combobox-FibuGruppen" },
                    new DataCombobox<eGruppierung>(){ Wert = eGruppierung.Kostenstellen,                        BezeichnungKey = "Combobox-Kostenstellen" }
                };
            }
        }

        /// <summary>
        /// Like TableGruppierung, this returns a new two-entry list on every read, one entry per
        /// eDatenquelle member.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eDatenquelle>> TableDatenquelle
        {
            get
            {
                return new List<DataCombobox<eDatenquelle>>() {
                    new DataCombobox<eDatenquelle>(){ Wert = eDatenquelle.Excel,                        BezeichnungKey = "Combobox-Excel" },
                    new DataCombobox<eDatenquelle>(){ Wert = eDatenquelle.Bridalor,                        BezeichnungKey = "Combobox-BridalorFehlzeitenverwaltung" }
                };
            }
        }

        /// <summary>
        /// Three entries, one per eMitarbeiterzuordnung member and in enum order, built anew on
        /// each read.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eMitarbeiterzuordnung>> TableMitarbeiterzuordnung
        {
            get
            {
                return new List<DataCombobox<eMitarbeiterzuordnung>>() {
                    new DataCombobox<eMitarbeiterzuordnung>(){ Wert = eMitarbeiterzuordnung.Mitarbeiternummer,                        BezeichnungKey = "Combobox-Mitarbeiternummer" },
                    new DataCombobox<eMitarbeiterzuordnung>(){ Wert = eMitarbeiterzuordnung.BetrieblichePersonalnummer,                        BezeichnungKey = "Combobox-BetrieblichePersonalnummer" },
                    new DataCombobox<eMitarbeiterzuordnung>(){ Wert = eMitarbeiterzuordnung.Zeiterfassungsnummer,                        BezeichnungKey = "Combobox-MitarbeiternummerZeiterfassung" }
                };
            }
        }


        /// <summary>
        /// The numbers are given explicitly. Newtonsoft.Json writes enums as numbers unless a
        /// string converter is set, so renumbering would change what stored settings mean when read
        /// back.
        /// </summary>
        public enum eDatenquelle
        {
            Excel = 0,
            Bridalor = 1,
        }

        public enum eMitarbeiterzuordnung
        {
            Mitarbeiternummer = 0,
            BetrieblichePersonalnummer = 1,
            Zeiterfassungsnummer = 2,
        }
    }
}
