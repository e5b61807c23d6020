/*
 * Carries an employee's master data for time recording. It holds key numbers, personnel numbers,
 * the name used in time recording, an exit date, and generic slots of ten decimals, ten booleans
 * and five dates. Unlike the other records here, it has no base class and uses plain
 * auto-properties, so its setters make no SetProperty call. There is no Clear or CopyFrom; the
 * constructor sets the starting values directly.
 */
using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace privoRo.Lohn.ZeiterfassungGateway
{
    public class DataZeiterfassungMitarbeiterStamm
	{
        /// <summary>
        /// Sets every property except FkMandantLfdNr, which keeps the int default of 0. All numbers
        /// therefore begin at 0, dates at DateTime.MinValue, and strings as empty strings instead
        /// of null.
        /// </summary>
        public DataZeiterfassungMitarbeiterStamm()
        {
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            PersonalnummerDatev = 0;
            BetrieblichePersonalnummerDatev = "";
            PersonalnummerZeiterfassung = "";
            FkFehlzeitenStammAusfallschluesselGruppeLfdNr = 0;
            MitarbeiternameZeiterfassung = "";
            Austritt = DateTime.MinValue;
            WertDecimal01 = 0;
            WertDecimal02 = 0;
            WertDecimal03 = 0;
            WertDecimal04 = 0;
            WertDecimal05 = 0;
            WertDecimal06 = 0;
            WertDecimal07 = 0;
            WertDecimal08 = 0;
            WertDecimal09 = 0;
            WertDecimal10 = 0;
            WertBool01 = false;
            WertBool02 = false;
            WertBool03 = false;
            WertBool04 = false;
            WertBool05 = false;
            WertBool06 = false;
            WertBool07 = false;
            WertBool08 = false;
            WertBool09 = false;
            WertBool10 = false;
            WertDateTime01 = DateTime.MinValue;
            WertDateTime02 = DateTime.MinValue;
            WertDateTime03 = DateTime.MinValue;
            WertDateTime04 = DateTime.MinValue;
            WertDateTime05 = DateTime.MinValue;
        }

        public int FkInternetMandantLohnMitarbeiterLfdNr { get; set; }
        /// <summary>
        /// PersonalnummerDatev is an int, while BetrieblichePersonalnummerDatev and
        /// PersonalnummerZeiterfassung are strings. Only the first can be compared as a number.
        /// </summary>
        public int PersonalnummerDatev { get; set; }
        public string BetrieblichePersonalnummerDatev { get; set; }
        public string PersonalnummerZeiterfassung { get; set; }
        public int FkFehlzeitenStammAusfallschluesselGruppeLfdNr { get; set; }

        public int FkMandantLfdNr { get; set; }
        public string MitarbeiternameZeiterfassung { get; set; }
        public DateTime Austritt { get; set; }

        /// <summary>
        /// The numbered Wert slots carry no meaning in this class. Their use is set by the code
        /// that fills and reads them.
        /// </summary>
        public decimal WertDecimal01 { get; set; }
        public decimal WertDecimal02 { get; set; }
        public decimal WertDecimal03 { get; set; }
        public decimal WertDecimal04 { get; set; }
        public decimal WertDecimal05 { get; set; }
        public decimal WertDecimal06 { get; set; }
        public decimal WertDecimal07 { get; set; }
        public decimal WertDecimal08 { get; set; }
        public decimal WertDecimal09 { get; set; }
        public decimal WertDecimal10 { get; set; }

        public bool WertBool01 { get; set; }
        public bool WertBool02 { get; set; }
        public bool WertBool03 { get; set; }
        public bool WertBool04 { get; set; }
        public bool WertBool05 { get; set; }
        public bool WertBool06 { get; set; }
        public bool WertBool07 { get; set; }
        public bool WertBool08 { get; set; }
        public bool WertBool09 { get; set; }
        public bool WertBool10 { get; set; }

        public DateTime WertDateTime01 { get; set; }
        public DateTime WertDateTime02 { get; set; }
        public DateTime WertDateTime03 { get; set; }
        public DateTime WertDateTime04 { get; set; }
        public DateTime WertDateTime05 { get; set; }
	}
}
