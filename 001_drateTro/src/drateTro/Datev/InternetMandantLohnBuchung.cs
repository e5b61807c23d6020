/*
 * Holds one payroll booking line and renders it through Inhalt as one semicolon-separated record
 * in a fixed field order. IsEmpty reports whether any booking value is set. Amounts are formatted
 * with a fixed German culture, so decimals always use a comma whatever the machine's culture. A
 * fresh instance has IsEmpty true, and its Inhalt is "0" followed by ten semicolons, because
 * Personalnummer is always printed and every other field is blank.
 */
using System;
using System.Globalization;

namespace drateTro.Datev
{
    /// <summary>
    /// Objekt für eine Datev-Lohn- oder Gehaltsbuchung.
    /// </summary>
    public class InternetMandantLohnBuchung
    {
        /// <summary>
        /// Pins number formatting to de-DE, so 12.5 formatted with "0.00" becomes "12,50" rather
        /// than "12.50".
        /// </summary>
        private CultureInfo cultureZahlen = new CultureInfo("de-de");

        public InternetMandantLohnBuchung()
        {
            // With these defaults a new line counts as empty and prints blank fields. Callers fill
            // only the values they need.
            this.InternetMandantLohnBuchungLfdNr = 0;
            this.FkInternetMandantLohnVorlaufLfdNr = 0;
            this.FkMandantLfdNr = 0;
            this.FkInternetMandantMitarbeiterLfdNr = 0;
            this.Personalnummer = 0;
            this.Kalendertag = 0;
            this.Ausfallschluessel = "";
            this.Lohnart = 0;
            this.Stundenanzahl = 0;
            this.Tagesanzahl = 0;
            this.Wert = 0;
            this.AbweichenderFaktor = 0;
            this.AbweichendeLohnveraenderung = 0;
            this.Kostenstellennummer = "";
            this.Kostentraeger = "";
        }

        /// <summary>
        /// Datensatz Lfd Nr.
        /// </summary>
        public int InternetMandantLohnBuchungLfdNr { get; set; }

        /// <summary>
        /// HG-Lfd.Nr.
        /// </summary>
        public int FkInternetMandantLohnVorlaufLfdNr { get; set; }

        /// <summary>
        /// HG-Lfd.Nr.
        /// </summary>
        public int FkMandantLfdNr { get; set; }

        /// <summary>
        /// HG-Lfd.Nr.
        /// </summary>
        public int FkInternetMandantMitarbeiterLfdNr { get; set; }

        /// <summary>
        /// 1-9999999
        /// </summary>
        public int Personalnummer { get; set; }

        /// <summary>
        /// 1-31
        /// </summary>
        public int Kalendertag { get; set; }

        /// <summary>
        /// 0-NNNNN
        /// </summary>
        public string Ausfallschluessel { get; set; }

        /// <summary>
        /// 0-9999
        /// </summary>
        public int Lohnart { get; set; }

        /// <summary>
        /// 0-259201
        /// </summary>
        public decimal Stundenanzahl { get; set; }

        /// <summary>
        /// 0-9999999
        /// </summary>
        public decimal Tagesanzahl { get; set; }

        /// <summary>
        /// 0-9999999
        /// </summary>
        public decimal Wert { get; set; }

        /// <summary>
        /// 0,00-3,00
        /// </summary>
        public decimal AbweichenderFaktor { get; set; }

        /// <summary>
        /// -NNNNN-NNNNN
        /// </summary>
        public decimal AbweichendeLohnveraenderung { get; set; }

        /// <summary>
        /// 0-999999999999
        /// </summary>
        public string Kostenstellennummer { get; set; }

        /// <summary>
        /// 0-999999999999
        /// </summary>
        public string Kostentraeger { get; set; }

        /// <summary>
        /// Kept out of JSON serialization because it is derived. It looks only at the booking
        /// values: Personalnummer, the foreign keys and both cost strings are ignored, so a line
        /// carrying only a cost centre still counts as empty.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsEmpty
        {
            get
            {
                return (Kalendertag == 0 && String.IsNullOrWhiteSpace(Ausfallschluessel) && 
                        Lohnart == 0 && Stundenanzahl == 0 && Tagesanzahl == 0 && Wert == 0 &&
                        AbweichenderFaktor == 0 && AbweichendeLohnveraenderung == 0);
            }
        }

        /// <summary>
        /// Inhalt für eine Datev Lohn- oder Gehaltsbuchung.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string Inhalt
        {
            get
            {
                // Zero values become empty fields rather than "0". Math.Abs lets negative amounts
                // print too, so -3.5 becomes "-3,50". Strings are inserted unchanged and not
                // escaped. Example: Personalnummer 42, Kalendertag 3, Lohnart 100, Stundenanzahl
                // 7.5 and nothing else gives "42;3;;100;7,50;;;;;;". The last field has no
                // trailing separator.
                return
                    "" +
                    Personalnummer.ToString("0") + ";" +
                    (Kalendertag > 0 ? Kalendertag.ToString("0") + ";" : ";") +
                    Ausfallschluessel + ";" +
                    (Lohnart > 0 ? Lohnart.ToString("0") + ";" : ";") +
                    (Math.Abs(Stundenanzahl) > 0.0M ? Stundenanzahl.ToString("0.00", this.cultureZahlen) + ";" : ";") +
                    (Math.Abs(Tagesanzahl) > 0.0M ? Tagesanzahl.ToString("0.00", this.cultureZahlen) + ";" : ";") +
                    (Math.Abs(Wert) > 0.0M ? Wert.ToString("0.00", this.cultureZahlen) + ";" : ";") +
                    (Math.Abs(AbweichenderFaktor) > 0.0M ? AbweichenderFaktor.ToString("0.00", this.cultureZahlen) + ";" : ";") +
                    (Math.Abs(AbweichendeLohnveraenderung) > 0.0M ? AbweichendeLohnveraenderung.ToString("0.00", this.cultureZahlen) + ";" : ";") +
                    Kostenstellennummer + ";" +
                    Kostentraeger;
            }
        }
    }
}
