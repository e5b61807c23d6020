/*
 * Holds the input values for a short-time work calculation as a bindable object: gross wage before
 * and after, a gross top-up amount, a health insurance add-on rate, child and church tax flags,
 * child allowances, a state and a tax class. Clear sets the starting values, some of them
 * non-zero, and the constructor runs it. The single-object CopyFrom copies all nine values. A null
 * source, or a null or empty list in the list overload, leads to Clear instead. Bundesland and
 * Steuerklasse carry DefaultValue attributes that match what Clear sets.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn
{
    public class DataLohnKurzarbeitEingabe : BindableBase
    {
        #region Constructors
        public DataLohnKurzarbeitEingabe()
        {
            Clear();
        }

        /// <summary>
        /// Not every value goes to zero here: the health insurance add-on, Bundesland and
        /// Steuerklasse get fixed start values, so a reset object is a filled-in input, not an
        /// empty one.
        /// </summary>
        public void Clear() 
        {
            BruttolohnVorher = 0;
            BruttolohnNachher = 0;
            AufstockungsbetragBrutto = 0;
            // The M suffix makes 1.1 a decimal literal, matching the decimal property type.
            ZusatzbeitragKrankenversicherung = 1.1M;
            IsKinder = false;
            IsKirchensteuer = false;
            Kinderfreibetraege = 0.0M;
            // This string is the same one given in the DefaultValue attribute on Bundesland, and
            // the field has no initializer, so the value comes only from here.
            Bundesland = "Nordrhein-Westfalen";
            Steuerklasse = 1;
        }

        /// <summary>
        /// Copies all nine values; a null source gives the same state as a new object.
        /// </summary>
        public void CopyFrom(DataLohnKurzarbeitEingabe source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BruttolohnVorher = source.BruttolohnVorher;
            BruttolohnNachher = source.BruttolohnNachher;
            AufstockungsbetragBrutto = source.AufstockungsbetragBrutto;
            ZusatzbeitragKrankenversicherung = source.ZusatzbeitragKrankenversicherung;
            IsKinder = source.IsKinder;
            IsKirchensteuer = source.IsKirchensteuer;
            Kinderfreibetraege = source.Kinderfreibetraege;
            Bundesland = source.Bundesland;
            Steuerklasse = source.Steuerklasse;
        }

        /// <summary>
        /// Only liste[0] is copied; for a null or empty list the object is reset to the Clear
        /// values.
        /// </summary>
        public void CopyFrom(List<DataLohnKurzarbeitEingabe> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        #region Properties
        decimal _bruttolohnVorher;
        public decimal BruttolohnVorher
        {
            get { return _bruttolohnVorher; }
            set { SetProperty(ref _bruttolohnVorher, value); }
        }
        decimal _bruttolohnNachher;
        public decimal BruttolohnNachher
        {
            get { return _bruttolohnNachher; }
            set { SetProperty(ref _bruttolohnNachher, value); }
        }
        decimal _aufstockungsbetragBrutto;
        public decimal AufstockungsbetragBrutto
        {
            get { return _aufstockungsbetragBrutto; }
            set { SetProperty(ref _aufstockungsbetragBrutto, value); }
        }
        decimal _zusatzbeitragKrankenversicherung;
        public decimal ZusatzbeitragKrankenversicherung
        {
            get { return _zusatzbeitragKrankenversicherung; }
            set { SetProperty(ref _zusatzbeitragKrankenversicherung, value); }
        }
        bool _isKinder;
        public bool IsKinder
        {
            get { return _isKinder; }
            set { SetProperty(ref _isKinder, value); }
        }
        bool _isKirchensteuer;
        public bool IsKirchensteuer
        {
            get { return _isKirchensteuer; }
            set { SetProperty(ref _isKirchensteuer, value); }
        }
        decimal _kinderfreibetraege;
        public decimal Kinderfreibetraege
        {
            get { return _kinderfreibetraege; }
            set { SetProperty(ref _kinderfreibetraege, value); }
        }

        string _bundesland;
        /// <summary>
        /// With Include, Newtonsoft.Json writes Bundesland even when it equals the default
        /// "Nordrhein-Westfalen", so the state is always in the JSON.
        /// </summary>
        [DefaultValue("Nordrhein-Westfalen"), JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Bundesland
        {
            get { return _bundesland; }
            set { SetProperty(ref _bundesland, value); }
        }

        int _steuerklasse;
        /// <summary>
        /// Unlike Bundesland, this property has no JsonProperty, so the serializer's own
        /// default-value setting decides whether a value of 1 is written.
        /// </summary>
        [DefaultValue(1)]
        public int Steuerklasse
        {
            get { return _steuerklasse; }
            set { SetProperty(ref _steuerklasse, value); }
        }
        #endregion
    }
}
