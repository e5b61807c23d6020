/*
 * Holds one booking row of a Fibu reconciliation: Datum, employee, Lohnart, Konto and Gegenkonto,
 * Krankenkasse, Kostenstelle and Kostentraeger, two Beleg references, Soll and Haben amounts and a
 * Buchungstext. Each property has a private backing field and a setter that goes through
 * SetProperty of BindableBase. The constructor calls Clear, so a new row starts with empty
 * strings, zero numbers and DateTime.MinValue. The class has no CopyFrom, so duplicating a row
 * means setting each property yourself.
 */
using privoRo.Global;
using System;

namespace privoRo.Lohn.Auswertungen
{
    public class DataLohnAuswertungFibuAbstimmung : BindableBase
    {
        public DataLohnAuswertungFibuAbstimmung()
        {
            //Konstruktor
            Clear();
        }

        /// <summary>
        /// Strings are reset to "" rather than null, so code reading a cleared row can use the text
        /// properties without null checks. Datum goes to DateTime.MinValue because a DateTime
        /// cannot be null.
        /// </summary>
        public void Clear()
        {
            Datum = DateTime.MinValue;
            Mitarbeiternummer = 0;
            Mitarbeitername = "";
            Lohnartnummer = 0;
            Lohnartname = "";
            Kontonummer = 0;
            Gegenkontonummer = 0;
            Gegenkontoname = "";
            Krankenkassennummer = 0;
            Krankenkassenname = "";
            // Kostenstelle and Kostentraeger numbers are strings, unlike the int account and
            // employee numbers, so they are cleared to "" instead of 0 and compare as text.
            Kostenstellennummer = "";
            Kostenstellenname = "";
            Kostentraegernummer = "";
            Kostentraegername = "";
            Beleg1 = "";
            Beleg2 = "";
            // Soll and Haben are kept as two separate decimal amounts rather than one signed
            // value, and both start at zero.
            BetragSoll = decimal.Zero;
            BetragHaben = decimal.Zero;
            Buchungstext = "";
        }

        private DateTime _datum;
        public DateTime Datum
        {
            get { return _datum; }
            set { SetProperty(ref _datum, value, nameof(Datum)); }
        }

        private int _mitarbeiternummer;
        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetProperty(ref _mitarbeiternummer, value, nameof(Mitarbeiternummer)); }
        }

        /// <summary>
        /// The field initializer already sets "", so the property never returns null, even before
        /// Clear has run in the constructor.
        /// </summary>
        private string _mitarbeitername = "";
        public string Mitarbeitername
        {
            get { return _mitarbeitername; }
            set { SetProperty(ref _mitarbeitername, value, nameof(Mitarbeitername)); }
        }

        private int _lohnartnummer;
        public int Lohnartnummer
        {
            get { return _lohnartnummer; }
            set { SetProperty(ref _lohnartnummer, value, nameof(Lohnartnummer)); }
        }

        private string _lohnartname = "";
        public string Lohnartname
        {
            get { return _lohnartname; }
            set { SetProperty(ref _lohnartname, value, nameof(Lohnartname)); }
        }

        private int _kontonummer;
        public int Kontonummer
        {
            get { return _kontonummer; }
            set { SetProperty(ref _kontonummer, value, nameof(Kontonummer)); }
        }

        private int _gegenkontonummer;
        public int Gegenkontonummer
        {
            get { return _gegenkontonummer; }
            set { SetProperty(ref _gegenkontonummer, value, nameof(Gegenkontonummer)); }
        }

        private string _gegenkontoname = "";
        public string Gegenkontoname
        {
            get { return _gegenkontoname; }
            set { SetProperty(ref _gegenkontoname, value, nameof(Gegenkontoname)); }
        }
        private int _krankenkassennummer;
        public int Krankenkassennummer
        {
            get { return _krankenkassennummer; }
            set { SetProperty(ref _krankenkassennummer, value, nameof(Krankenkassennummer)); }
        }

        private string _krankenkassenname = "";
        public string Krankenkassenname
        {
            get { return _krankenkassenname; }
            set { SetProperty(ref _krankenkassenname, value, nameof(Krankenkassenname)); }
        }
        private string _kostenstellennummer = "";
        public string Kostenstellennummer
        {
            get { return _kostenstellennummer; }
            set { SetProperty(ref _kostenstellennummer, value, nameof(Kostenstellennummer)); }
        }

        /// <summary>
        /// The Kostentraeger and Kostenstelle properties are declared in a different order than in
        /// Clear; each is handled by name, so the order has no effect.
        /// </summary>
        private string _kostentraegername = "";
        public string Kostentraegername
        {
            get { return _kostentraegername; }
            set { SetProperty(ref _kostentraegername, value, nameof(Kostentraegername)); }
        }


        private string _kostentraegernummer = "";
        public string Kostentraegernummer
        {
            get { return _kostentraegernummer; }
            set { SetProperty(ref _kostentraegernummer, value, nameof(Kostentraegernummer)); }
        }

        private string _kostenstellenname = "";
        public string Kostenstellenname
        {
            get { return _kostenstellenname; }
            set { SetProperty(ref _kostenstellenname, value, nameof(Kostenstellenname)); }
        }
       
        private string _beleg1 = "";
        public string Beleg1
        {
            get { return _beleg1; }
            set { SetProperty(ref _beleg1, value, nameof(Beleg1)); }
        }

        private string _beleg2 = "";
        public string Beleg2
        {
            get { return _beleg2; }
            set { SetProperty(ref _beleg2, value, nameof(Beleg2)); }
        }

        /// <summary>
        /// decimal keeps money amounts exact: 0.10 plus 0.20 gives exactly 0.30, where double would
        /// not.
        /// </summary>
        private decimal _betragSoll;
        public decimal BetragSoll
        {
            get { return _betragSoll; }
            set { SetProperty(ref _betragSoll, value, nameof(BetragSoll)); }
        }

        private decimal _betragHaben;
        public decimal BetragHaben
        {
            get { return _betragHaben; }
            set { SetProperty(ref _betragHaben, value, nameof(BetragHaben)); }
        }

        private string _buchungstext = "";
        public string Buchungstext
        {
            get { return _buchungstext; }
            set { SetProperty(ref _buchungstext, value, nameof(Buchungstext)); }
        }
    }
}
