/*
 * Holds one day's figures for one employee id as a bindable record: hour and day totals, two
 * Ausfallschluessel texts with their own hours and days, three IsVerpflegung flags with
 * BetragVerpflegung, a Kostenstelle text and the IsFestgeschrieben flag. The constructor calls
 * Clear, which sets every number to 0, every flag to false, every text to string.Empty and Datum
 * to DateTime.MinValue. CopyFrom overwrites all of these from another instance, or clears on null.
 * A client subclass extends both methods with its own display fields.
 */
using privoRo.Global;
using System;

namespace privoRo.Lohn.Zeiterfassung
{
    /// <summary>
    /// IIsFestgeschrieben is met by the IsFestgeschrieben property, and nothing in this class
    /// blocks writes to other properties when it is true.
    /// </summary>
    public class DataZeiterfassungKalenderMitarbeiterTag : BindableBase, IIsFestgeschrieben
    {
        #region Konstruktoren

        /// <summary>
        /// Calling Clear here means the string properties start as string.Empty rather than null,
        /// and a subclass constructor body runs after this reset.
        /// </summary>
        public DataZeiterfassungKalenderMitarbeiterTag()
        {
            Clear();
        }

        /// <summary>
        /// Resets all 29 properties and must stay in step with CopyFrom, since a property left out
        /// of one of them keeps stale data on reset or is not carried over on copy.
        /// </summary>
        public void Clear()
        {
            ZeiterfassungKalenderMitarbeiterTagLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkFehlzeitenStammFehlzeitenartLfdNr = 0;
            FkReisekostenStammKostLfdNr = 0;
            // DateTime.MinValue is the date of a cleared record.
            Datum = DateTime.MinValue;
            IsFestgeschrieben = false;
            // Text properties are reset to string.Empty rather than null, so after Clear they can
            // be read without a null check.
            Kostenstelle = string.Empty;
            StundenArbeitszeit = (decimal)0;
            TageArbeitszeit = (decimal)0;
            StundenUeberstunden = (decimal)0;
            BetragVerpflegung = (decimal)0;
            IsVerpflegung1 = false;
            IsVerpflegung2 = false;
            IsVerpflegung3 = false;
            StundenSchlechtwetter = (decimal)0;
            StundenKurzarbeit = (decimal)0;
            StundenFeiertag = (decimal)0;
            StundenKurzarbeitFeiertag = (decimal)0;
            StundenArbeitszeitkonto = (decimal)0;
            StundenUrlaub = (decimal)0;
            Ausfallschluessel1 = string.Empty;
            StundenAusfallschluessel1 = (decimal)0;
            TageAusfallschluessel1 = (decimal)0;
            Ausfallschluessel2 = string.Empty;
            StundenAusfallschluessel2 = (decimal)0;
            TageAusfallschluessel2 = (decimal)0;
            StundenKrankheit = (decimal)0;
            AnzahlFahrzeit = (decimal)0;
        }

        /// <summary>
        /// Assigns every property from source in the same order as Clear, and a null source resets
        /// this instance, so a day with StundenArbeitszeit 8 and IsFestgeschrieben true becomes 0
        /// and false.
        /// </summary>
        public void CopyFrom(DataZeiterfassungKalenderMitarbeiterTag source)
        {
            if (source == null)
            {
                // This method and Clear are non-virtual, so when the client subclass calls
                // base.CopyFrom with null, only the base properties are reset here.
                Clear();
                return;
            }

            ZeiterfassungKalenderMitarbeiterTagLfdNr = source.ZeiterfassungKalenderMitarbeiterTagLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkFehlzeitenStammFehlzeitenartLfdNr = source.FkFehlzeitenStammFehlzeitenartLfdNr;
            FkReisekostenStammKostLfdNr = source.FkReisekostenStammKostLfdNr;
            Datum = source.Datum;
            // The IsFestgeschrieben flag is copied like any other value, so copying from a day
            // where it is true sets it to true here too.
            IsFestgeschrieben = source.IsFestgeschrieben;
            Kostenstelle = source.Kostenstelle;
            StundenArbeitszeit = source.StundenArbeitszeit;
            TageArbeitszeit = source.TageArbeitszeit;
            StundenUeberstunden = source.StundenUeberstunden;
            // BetragVerpflegung and the three IsVerpflegung flags are copied independently, and
            // nothing here derives the amount from the flags.
            BetragVerpflegung = source.BetragVerpflegung;
            IsVerpflegung1 = source.IsVerpflegung1;
            IsVerpflegung2 = source.IsVerpflegung2;
            IsVerpflegung3 = source.IsVerpflegung3;
            StundenSchlechtwetter = source.StundenSchlechtwetter;
            StundenKurzarbeit = source.StundenKurzarbeit;
            StundenFeiertag = source.StundenFeiertag;
            StundenKurzarbeitFeiertag = source.StundenKurzarbeitFeiertag;
            StundenArbeitszeitkonto = source.StundenArbeitszeitkonto;
            StundenUrlaub = source.StundenUrlaub;
            Ausfallschluessel1 = source.Ausfallschluessel1;
            StundenAusfallschluessel1 = source.StundenAusfallschluessel1;
            TageAusfallschluessel1 = source.TageAusfallschluessel1;
            Ausfallschluessel2 = source.Ausfallschluessel2;
            StundenAusfallschluessel2 = source.StundenAusfallschluessel2;
            TageAusfallschluessel2 = source.TageAusfallschluessel2;
            StundenKrankheit = source.StundenKrankheit;
            AnzahlFahrzeit = source.AnzahlFahrzeit;
        }

        #endregion Konstruktoren

        #region Eigenschaften

        private int _zeiterfassungKalenderMitarbeiterTagLfdNr;
        public int ZeiterfassungKalenderMitarbeiterTagLfdNr
        {
            get { return _zeiterfassungKalenderMitarbeiterTagLfdNr; }
            set { SetProperty(ref _zeiterfassungKalenderMitarbeiterTagLfdNr, value); }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        /// <summary>
        /// The Fk ids are plain ints set to 0 by Clear, and nothing in this class checks them.
        /// </summary>
        private int _fkFehlzeitenStammFehlzeitenartLfdNr;
        public int FkFehlzeitenStammFehlzeitenartLfdNr
        {
            get { return _fkFehlzeitenStammFehlzeitenartLfdNr; }
            set { SetProperty(ref _fkFehlzeitenStammFehlzeitenartLfdNr, value); }
        }

        private int _fkReisekostenStammKostLfdNr;
        public int FkReisekostenStammKostLfdNr
        {
            get { return _fkReisekostenStammKostLfdNr; }
            set { SetProperty(ref _fkReisekostenStammKostLfdNr, value); }
        }

        /// <summary>
        /// The full DateTime value is stored, including any time part, because the setter does not
        /// strip it to a date.
        /// </summary>
        private DateTime _datum;
        public DateTime Datum
        {
            get => _datum;
            set => SetProperty(ref _datum, value);
        }

        private bool _isFestgeschrieben;
        public bool IsFestgeschrieben
        {
            get { return _isFestgeschrieben; }
            set { SetProperty(ref _isFestgeschrieben, value); }
        }

        /// <summary>
        /// Declared without an initialiser, and the constructor's Clear call sets it to
        /// string.Empty.
        /// </summary>
        private string _kostenstelle;
        public string Kostenstelle
        {
            get { return _kostenstelle; }
            set { SetProperty(ref _kostenstelle, value); }
        }

        /// <summary>
        /// Hours and days are kept as decimals, so fractions such as 7.5 hours or 0.5 days are held
        /// exactly.
        /// </summary>
        private decimal _stundenArbeitszeit;
        public decimal StundenArbeitszeit
        {
            get { return _stundenArbeitszeit; }
            set { SetProperty(ref _stundenArbeitszeit, value); }
        }
        /// <summary>
        /// TageArbeitszeit is independent of StundenArbeitszeit, and neither is computed from the
        /// other in this class.
        /// </summary>
        private decimal _tageArbeitszeit;
        public decimal TageArbeitszeit
        {
            get { return _tageArbeitszeit; }
            set { SetProperty(ref _tageArbeitszeit, value); }
        }

        private decimal _stundenUeberstunden;
        public decimal StundenUeberstunden
        {
            get { return _stundenUeberstunden; }
            set { SetProperty(ref _stundenUeberstunden, value); }
        }

        private decimal _betragVerpflegung;
        public decimal BetragVerpflegung
        {
            get { return _betragVerpflegung; }
            set { SetProperty(ref _betragVerpflegung, value); }
        }

        /// <summary>
        /// Three separate flags that Clear sets to false and CopyFrom copies one by one.
        /// </summary>
        private bool _isVerpflegung1;
        public bool IsVerpflegung1
        {
            get { return _isVerpflegung1; }
            set { SetProperty(ref _isVerpflegung1, value); }
        }

        private bool _isVerpflegung2;
        public bool IsVerpflegung2
        {
            get { return _isVerpflegung2; }
            set { SetProperty(ref _isVerpflegung2, value); }
        }

        private bool _isVerpflegung3;
        public bool IsVerpflegung3
        {
            get { return _isVerpflegung3; }
            set { SetProperty(ref _isVerpflegung3, value); }
        }

        private decimal _stundenSchlechtwetter;
        public decimal StundenSchlechtwetter
        {
            get { return _stundenSchlechtwetter; }
            set { SetProperty(ref _stundenSchlechtwetter, value); }
        }

        private decimal _stundenKurzarbeit;
        public decimal StundenKurzarbeit
        {
            get { return _stundenKurzarbeit; }
            set { SetProperty(ref _stundenKurzarbeit, value); }
        }

        /// <summary>
        /// Declared before StundenFeiertag, while Clear and CopyFrom handle StundenFeiertag first;
        /// the order has no effect because each property is set on its own.
        /// </summary>
        private decimal _stundenKurzarbeitFeiertag;
        public decimal StundenKurzarbeitFeiertag
        {
            get { return _stundenKurzarbeitFeiertag; }
            set { SetProperty(ref _stundenKurzarbeitFeiertag, value); }
        }

        private decimal _stundenFeiertag;
        public decimal StundenFeiertag
        {
            get { return _stundenFeiertag; }
            set { SetProperty(ref _stundenFeiertag, value); }
        }

        private decimal _stundenArbeitszeitkonto;
        public decimal StundenArbeitszeitkonto
        {
            get { return _stundenArbeitszeitkonto; }
            set { SetProperty(ref _stundenArbeitszeitkonto, value); }
        }

        private decimal _stundenUrlaub;
        public decimal StundenUrlaub
        {
            get { return _stundenUrlaub; }
            set { SetProperty(ref _stundenUrlaub, value); }
        }

        /// <summary>
        /// Each Ausfallschluessel text is paired with its own hours and days values, and the two
        /// sets are cleared and copied separately with nothing linking the text to the amounts.
        /// </summary>
        private string _ausfallschluessel1;
        public string Ausfallschluessel1
        {
            get { return _ausfallschluessel1; }
            set { SetProperty(ref _ausfallschluessel1, value); }
        }

        private decimal _stundenAusfallschluessel1;
        public decimal StundenAusfallschluessel1
        {
            get { return _stundenAusfallschluessel1; }
            set { SetProperty(ref _stundenAusfallschluessel1, value); }
        }


        /// <summary>
        /// Days value that goes with Ausfallschluessel1 and is reset to 0 with it.
        /// </summary>
        private decimal _tageAusfallschluessel1;
        public decimal TageAusfallschluessel1
        {
            get { return _tageAusfallschluessel1; }
            set { SetProperty(ref _tageAusfallschluessel1, value); }
        }


        /// <summary>
        /// Second key with the same layout as the first.
        /// </summary>
        private string _ausfallschluessel2;
        public string Ausfallschluessel2
        {
            get { return _ausfallschluessel2; }
            set { SetProperty(ref _ausfallschluessel2, value); }
        }

        private decimal _stundenAusfallschluessel2;
        public decimal StundenAusfallschluessel2
        {
            get { return _stundenAusfallschluessel2; }
            set { SetProperty(ref _stundenAusfallschluessel2, value); }
        }


        private decimal _tageAusfallschluessel2;
        public decimal TageAusfallschluessel2
        {
            get { return _tageAusfallschluessel2; }
            set { SetProperty(ref _tageAusfallschluessel2, value); }
        }


        private decimal _stundenKrankheit;
        public decimal StundenKrankheit
        {
            get { return _stundenKrankheit; }
            set { SetProperty(ref _stundenKrankheit, value); }
        }

        /// <summary>
        /// AnzahlFahrzeit is a decimal like the hour values and is reset to 0 by Clear.
        /// </summary>
        private decimal _anzahlFahrzeit;
        public decimal AnzahlFahrzeit
        {
            get { return _anzahlFahrzeit; }
            set { SetProperty(ref _anzahlFahrzeit, value); }
        }

        #endregion Eigenschaften
    }
}
