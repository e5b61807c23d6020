/*
 * Holds one monthly time-recording row for an employee. It carries its own key, the Mandant and
 * employee foreign keys, the Personalnummer, a date and a Lohnart. It also holds decimal amounts
 * for hours, days, a value, a deviating factor and a deviating pay change, plus the
 * Kostenstellennummer and Kostentraeger strings. The constructor calls Clear, and CopyFrom
 * overwrites all thirteen properties in place. When the source is null, CopyFrom clears the row
 * instead.
 */
using System;


namespace privoRo.Lohn.Zeiterfassung
{
    /// <summary>
    /// The base type is written as Global.BindableBase because this file has no using for
    /// privoRo.Global. Inside namespace privoRo.Lohn.Zeiterfassung, the name Global resolves
    /// through the enclosing privoRo namespace.
    /// </summary>
    public class DataLohnZeiterfassungZeileMonat : Global.BindableBase
    {
        #region Felder
        private int lohnZeiterfassungZeileMonatLfdNr;
        private int fkMandantLfdNr;
        private int fkInternetMandantMitarbeiterLfdNr;
        private int personalnummer;
        private DateTime datum;
        private int lohnart;
        /// <summary>
        /// The amounts are decimal, so values such as 7.5 hours or 0.25 days are held exactly
        /// rather than rounded in binary.
        /// </summary>
        private decimal stundenanzahl;
        private decimal tagesanzahl;
        private decimal wert;
        private decimal abweichenderFaktor;
        private decimal abweichendeLohnveraenderung;
        private string kostenstellennummer;
        private string kostentraeger;
        #endregion
        #region Konstruktor
        public DataLohnZeiterfassungZeileMonat()
        {
            Clear();
        }
        #endregion
        #region Methoden
        public void Clear()
        {
            LohnZeiterfassungZeileMonatLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            Personalnummer = 0;
            // A cleared row carries the smallest DateTime value instead of a real date. Code that
            // groups rows by month or compares dates will see that value until Datum is set.
            Datum = DateTime.MinValue;
            Lohnart = 0;
            Stundenanzahl = 0;
            Tagesanzahl = 0;
            Wert = 0;
            // AbweichenderFaktor resets to 0 like every other number, not to 1, so a cleared row
            // carries a factor of 0.
            AbweichenderFaktor = 0;
            AbweichendeLohnveraenderung = 0;
            // The two cost strings start as the empty string rather than null.
            Kostenstellennummer = "";
            Kostentraeger = "";
        }
        /// <summary>
        /// Copies each value into this instance and keeps the object itself. All properties are
        /// ints, decimals, a DateTime or strings, so the copy shares nothing mutable with the
        /// source.
        /// </summary>
        public void CopyFrom(DataLohnZeiterfassungZeileMonat source)
        {
            if (source == null) { Clear(); return; }
            LohnZeiterfassungZeileMonatLfdNr = source.LohnZeiterfassungZeileMonatLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            Personalnummer = source.Personalnummer;
            Datum = source.Datum;
            Lohnart = source.Lohnart;
            Stundenanzahl = source.Stundenanzahl;
            Tagesanzahl = source.Tagesanzahl;
            Wert = source.Wert;
            AbweichenderFaktor = source.AbweichenderFaktor;
            AbweichendeLohnveraenderung = source.AbweichendeLohnveraenderung;
            Kostenstellennummer = source.Kostenstellennummer;
            Kostentraeger = source.Kostentraeger;
        }
        #endregion
        #region Eigenschaften
        public int LohnZeiterfassungZeileMonatLfdNr
        {
            get { return this.lohnZeiterfassungZeileMonatLfdNr; }
            set { this.SetProperty(ref this.lohnZeiterfassungZeileMonatLfdNr, value); }
        }
        public int FkMandantLfdNr
        {
            get { return this.fkMandantLfdNr; }
            set { this.SetProperty(ref this.fkMandantLfdNr, value); }
        }
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return this.fkInternetMandantMitarbeiterLfdNr; }
            set { this.SetProperty(ref this.fkInternetMandantMitarbeiterLfdNr, value); }
        }
        public int Personalnummer
        {
            get { return this.personalnummer; }
            set { this.SetProperty(ref this.personalnummer, value); }
        }
        public DateTime Datum
        {
            get { return this.datum; }
            set { this.SetProperty(ref this.datum, value); }
        }
        public int Lohnart
        {
            get { return this.lohnart; }
            set { this.SetProperty(ref this.lohnart, value); }
        }
        public decimal Stundenanzahl
        {
            get { return this.stundenanzahl; }
            set { this.SetProperty(ref this.stundenanzahl, value); }
        }
        public decimal Tagesanzahl
        {
            get { return this.tagesanzahl; }
            set { this.SetProperty(ref this.tagesanzahl, value); }
        }
        public decimal Wert
        {
            get { return this.wert; }
            set { this.SetProperty(ref this.wert, value); }
        }
        public decimal AbweichenderFaktor
        {
            get { return this.abweichenderFaktor; }
            set { this.SetProperty(ref this.abweichenderFaktor, value); }
        }
        public decimal AbweichendeLohnveraenderung
        {
            get { return this.abweichendeLohnveraenderung; }
            set { this.SetProperty(ref this.abweichendeLohnveraenderung, value); }
        }
        public string Kostenstellennummer
        {
            get { return this.kostenstellennummer; }
            set { this.SetProperty(ref this.kostenstellennummer, value); }
        }
        public string Kostentraeger
        {
            get { return this.kostentraeger; }
            set { this.SetProperty(ref this.kostentraeger, value); }
        }
        #endregion
    }
}
