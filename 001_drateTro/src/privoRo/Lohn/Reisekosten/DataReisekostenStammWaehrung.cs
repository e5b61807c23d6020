/*
 * Holds one currency entry with an abbreviation, a symbol, German and English names, the flags
 * IsEuro and IsDatenpflege, and an eDatenquelle value. Clear and the two CopyFrom overloads follow
 * one pattern: null or empty input resets the object, and a list yields its first entry.
 * GetBezeichnungGlobal picks one of the two names by language. TableDatenquellen supplies the
 * three Datenquelle values paired with text keys for a combobox.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Reisekosten
{
    public class DataReisekostenStammWaehrung : BindableBase
    {
        #region Constructor

        public DataReisekostenStammWaehrung()
        {
            Clear();
        }

        /// <summary>
        /// Resets the key to 0, both flags to false, all four strings to empty and Datenquelle to
        /// Keine.
        /// </summary>
        public void Clear()
        {
            WechselkursWaehrungLfdNr = 0;
            IsEuro = false;
            IsDatenpflege = false;
            Abkuerzung = "";
            Bezeichnung = "";
            BezeichnungEnglisch = "";
            Symbol = "";
            Datenquelle = eDatenquelle.Keine;
        }

        /// <summary>
        /// Copies all eight properties one by one; a null source resets the object through Clear.
        /// </summary>
        public void CopyFrom(DataReisekostenStammWaehrung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            WechselkursWaehrungLfdNr = source.WechselkursWaehrungLfdNr;
            IsEuro = source.IsEuro;
            IsDatenpflege = source.IsDatenpflege;
            Abkuerzung = source.Abkuerzung;
            Bezeichnung = source.Bezeichnung;
            BezeichnungEnglisch = source.BezeichnungEnglisch;
            Symbol = source.Symbol;
            Datenquelle = source.Datenquelle;
        }
        /// <summary>
        /// Only liste[0] is used, so later entries have no effect. With null or empty input the
        /// object is cleared.
        /// </summary>
        public void CopyFrom(List<DataReisekostenStammWaehrung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
        #endregion


        #region Eigenschaften

        private int _wechselkursWaehrungLfdNr;
        public int WechselkursWaehrungLfdNr
        {
            get { return _wechselkursWaehrungLfdNr; }
            set { SetProperty(ref _wechselkursWaehrungLfdNr, value); }
        }

        private string _abkuerzung = "";
        /// <summary>
        /// Include forces the value into the JSON output even when it is the empty-string default
        /// declared by DefaultValue, so readers always find the property present. The other three
        /// string properties use the same attributes.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Abkuerzung
        {
            get { return _abkuerzung; }
            set { SetProperty(ref _abkuerzung, value); }
        }

        private string _symbol = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Symbol
        {
            get { return _symbol; }
            set { SetProperty(ref _symbol, value); }
        }

        private string _bezeichnung = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { SetProperty(ref _bezeichnung, value); }
        }

        private string _bezeichnungEnglisch = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string BezeichnungEnglisch
        {
            get { return _bezeichnungEnglisch; }
            set { SetProperty(ref _bezeichnungEnglisch, value); }
        }
        /// <summary>
        /// Maps the language to a name field. deutsch gives Bezeichnung, englisch and englischUS
        /// both give BezeichnungEnglisch, and any other eSprache value falls back to Bezeichnung.
        /// If BezeichnungEnglisch is empty, the English cases return the empty string rather than
        /// the German name.
        /// </summary>
        public string GetBezeichnungGlobal(MyGlobal.eSprache sprache)
        {
            switch (sprache)
            {
                case MyGlobal.eSprache.deutsch:
                    return Bezeichnung;
                case MyGlobal.eSprache.englisch:
                    return BezeichnungEnglisch;
                case MyGlobal.eSprache.englischUS:
                    return BezeichnungEnglisch;
                default:
                    return Bezeichnung;
            }
        }

        private bool _isEuro;
        public bool IsEuro
        {
            get { return _isEuro; }
            set { SetProperty(ref _isEuro, value); }
        }

        /// <summary>
        /// Keine is value 0 and is what Clear assigns.
        /// </summary>
        public enum eDatenquelle
        {
            Keine,
            EuropeanCentralBank,
            ExchangeRates
        }
        /// <summary>
        /// Each get builds a new list of three entries in enum order. A caller may therefore modify
        /// the returned list without affecting what later calls receive.
        /// </summary>
        public static List<DataCombobox<eDatenquelle>> TableDatenquellen
        {
            get
            {
                return new List<DataCombobox<eDatenquelle>>()
                {
                    new DataCombobox<eDatenquelle>() { Wert = eDatenquelle.Keine, BezeichnungKey = "Combobox-Keine" },
                    new DataCombobox<eDatenquelle>() { Wert = eDatenquelle.EuropeanCentralBank, BezeichnungKey = "Combobox-EuropeanCentralBank" },
                    new DataCombobox<eDatenquelle>() { Wert = eDatenquelle.ExchangeRates, BezeichnungKey = "Combobox-ExchangeRates"}
                };
            }
        }
        private eDatenquelle _datenquelle;
        public eDatenquelle Datenquelle
        {
            get { return _datenquelle; }
            set { SetProperty(ref _datenquelle, value); }
        }

        private bool _isDatenpflege;
        public bool IsDatenpflege
        {
            get { return _isDatenpflege; }
            set { SetProperty(ref _isDatenpflege, value); }
        }

        #endregion
    }
}
