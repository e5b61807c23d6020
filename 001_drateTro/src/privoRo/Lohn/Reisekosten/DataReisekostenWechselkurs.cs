/*
 * Holds one exchange rate: a currency string, a decimal rate, a reference date, an origin text,
 * its own key, a Mandant key and an IsDatenpflege flag. Clear sets the rate to 1 rather than 0 and
 * the date to DateTime.MinValue. CopyFrom copies all seven fields or resets on null, and the list
 * overload uses only the first entry.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Reisekosten
{
    public class DataReisekostenWechselkurs : BindableBase
    {
        #region Constructor

        public DataReisekostenWechselkurs()
        {
            Clear();
        }

        /// <summary>
        /// Wechselkurs becomes 1, the same value the DefaultValue attribute on the property
        /// declares, so a cleared object and a deserialized default agree.
        /// </summary>
        public void Clear()
        {
            WechselkursLfdNr = 0;
            FkMandantLfdNr = 0;
            Waehrung = "";
            Wechselkurs = Decimal.One;
            Stichtag = DateTime.MinValue;
            Herkunft = "";
            IsDatenpflege = false;
        }

        /// <summary>
        /// Copies every field including WechselkursLfdNr, so the target also takes on the source's
        /// key.
        /// </summary>
        public void CopyFrom(DataReisekostenWechselkurs source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            WechselkursLfdNr = source.WechselkursLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            Waehrung = source.Waehrung;
            Wechselkurs = source.Wechselkurs;
            Stichtag = source.Stichtag;
            Herkunft = source.Herkunft;
            IsDatenpflege = source.IsDatenpflege;
        }
        /// <summary>
        /// Copies the first entry only; null or an empty list resets the object through Clear.
        /// </summary>
        public void CopyFrom(List<DataReisekostenWechselkurs> liste)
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

        private int _wechselkursLfdNr;
        public int WechselkursLfdNr
        {
            get { return _wechselkursLfdNr; }
            set { SetProperty(ref _wechselkursLfdNr, value); }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        private string _waehrung = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Waehrung
        {
            get { return _waehrung; }
            set { SetProperty(ref _waehrung, value); }
        }

        private string _herkunft = "";
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Herkunft
        {
            get { return _herkunft; }
            set { SetProperty(ref _herkunft, value); }
        }

        private decimal _wechselkurs;
        /// <summary>
        /// With Include, Json.NET writes the rate even when it equals the declared default of 1, so
        /// a rate of 1 appears in the output instead of being omitted.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue(typeof(decimal), "1")]
        public decimal Wechselkurs
        {
            get { return _wechselkurs; }
            set { SetProperty(ref _wechselkurs, value); }
        }

        private DateTime _stichtag;
        public DateTime Stichtag
        {
            get { return _stichtag; }
            set { SetProperty(ref _stichtag, value); }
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
