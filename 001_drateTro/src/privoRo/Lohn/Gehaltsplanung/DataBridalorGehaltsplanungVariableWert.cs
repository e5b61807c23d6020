/*
 * Stores one value of a planning variable, linked by integer keys to a StammVariable record, a
 * Gehaltsplanung record, a Mandant and an employee. The value has separate slots for text, date,
 * decimal, integer and yes/no data, plus ArtWert to name the kind. None of the shown code picks a
 * slot by ArtWert; every slot is kept. The constructor calls Clear, CopyFrom copies all keys and
 * slots, and the list overload takes the first element or clears.
 */
using privoRo.Global;
using System;

namespace privoRo.Lohn.Gehaltsplanung
{
    public class DataBridalorGehaltsplanungVariableWert : BindableBase
    {
        private int _bridalorGehaltsplanungVariableWertLfdNr;
        public int BridalorGehaltsplanungVariableWertLfdNr
        {
            get { return _bridalorGehaltsplanungVariableWertLfdNr; }
            set
            {
                SetProperty(ref _bridalorGehaltsplanungVariableWertLfdNr, value);
            }
        }
        private int _fkBridalorGehaltsplanungStammVariableLfdNr;
        public int FkBridalorGehaltsplanungStammVariableLfdNr
        {
            get { return _fkBridalorGehaltsplanungStammVariableLfdNr; }
            set
            {
                SetProperty(ref _fkBridalorGehaltsplanungStammVariableLfdNr, value);
            }
        }
        private int _fkBridalorGehaltsplanungLfdNr;
        public int FkBridalorGehaltsplanungLfdNr
        {
            get { return _fkBridalorGehaltsplanungLfdNr; }
            set
            {
                SetProperty(ref _fkBridalorGehaltsplanungLfdNr, value);
            }
        }
        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value);
            }
        }
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set
            {
                SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value);
            }
        }

        /// <summary>
        /// ArtWert is stored next to the slots and does not restrict which slot may be set; each
        /// slot's setter accepts a value whatever ArtWert holds.
        /// </summary>
        private eArtWert _artWert;
        public eArtWert ArtWert
        {
            get { return _artWert; }
            set
            {
                SetProperty(ref _artWert, value);
            }
        }

        private string _wertString = "";
        /// <summary>
        /// DefaultValueHandling.Include keeps WertString in the Newtonsoft.Json output even when it
        /// is empty.
        /// </summary>
        [System.ComponentModel.DefaultValue("")]
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include)]
        public string WertString
        {
            get { return _wertString; }
            set
            {
                SetProperty(ref _wertString, value);
            }
        }
        private DateTime _wertDateTime;
        public DateTime WertDateTime
        {
            get { return _wertDateTime; }
            set
            {
                this.SetProperty(ref _wertDateTime, value);
            }
        }
        private decimal _wertDecimal;
        public decimal WertDecimal
        {
            get { return _wertDecimal; }
            set
            {
                this.SetProperty(ref _wertDecimal, value);
            }
        }

        private int _wertInt;
        public int WertInt
        {
            get { return _wertInt; }
            set
            {
                SetProperty(ref _wertInt, value);
            }
        }
        private bool _wertBool;
        public bool WertBool
        {
            get { return _wertBool; }
            set
            {
                SetProperty(ref _wertBool, value);
            }
        }
        /// <summary>
        /// Explicit numbers 0 to 5 fix each kind's numeric value; Unbekannt (0) is what Clear and
        /// an unset field produce.
        /// </summary>
        public enum eArtWert
        {
            Unbekannt = 0,
            Zeichenkette = 1,
            Datum = 2,
            Ganzzahl = 3,
            Dezimalzahl = 4,
            JaNein = 5
        }

        public DataBridalorGehaltsplanungVariableWert()
        {
            Clear();
        }

        /// <summary>
        /// Every slot is reset, not only the one that ArtWert names. WertDateTime becomes
        /// DateTime.MinValue, WertDecimal becomes Decimal.Zero, WertInt becomes 0, WertBool becomes
        /// false and WertString becomes empty. A cleared value therefore has kind Unbekannt and no
        /// leftover data in any slot.
        /// </summary>
        public void Clear()
        {
            BridalorGehaltsplanungVariableWertLfdNr = 0;
            FkBridalorGehaltsplanungStammVariableLfdNr = 0;
            FkBridalorGehaltsplanungLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            ArtWert = eArtWert.Unbekannt;
            WertString = "";
            WertDateTime = DateTime.MinValue;
            WertDecimal = Decimal.Zero;
            WertInt = 0;
            WertBool = false;
        }

        /// <summary>
        /// Copies the kind and all five slots unchanged, so a value of kind Datum also carries over
        /// whatever sits in WertString or WertInt. A null source clears this instance instead.
        /// </summary>
        public void CopyFrom(DataBridalorGehaltsplanungVariableWert source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorGehaltsplanungVariableWertLfdNr = source.BridalorGehaltsplanungVariableWertLfdNr;
            FkBridalorGehaltsplanungStammVariableLfdNr = source.FkBridalorGehaltsplanungStammVariableLfdNr;
            FkBridalorGehaltsplanungLfdNr = source.FkBridalorGehaltsplanungLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;

            ArtWert = source.ArtWert;
            WertString = source.WertString;
            WertDateTime = source.WertDateTime;
            WertDecimal = source.WertDecimal;
            WertInt = source.WertInt;
            WertBool = source.WertBool;
        }

        /// <summary>
        /// Takes liste[0] only. A null or empty list clears this instance; for example, an empty
        /// list leaves ArtWert at Unbekannt and WertDateTime at DateTime.MinValue.
        /// </summary>
        public void CopyFrom(System.Collections.Generic.List<DataBridalorGehaltsplanungVariableWert> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }
    }
}
