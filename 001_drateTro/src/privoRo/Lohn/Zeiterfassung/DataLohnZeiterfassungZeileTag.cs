/*
 * Holds one daily time-recording row for an employee. It carries its own key, foreign keys to the
 * Mandant, the employee and a Fehlzeitenart, the Personalnummer, a date, and decimal hour and day
 * counts. The constructor calls Clear, and CopyFrom overwrites all eight properties in place. When
 * the source is null, CopyFrom clears the row instead. Unlike the monthly row, it has no Lohnart,
 * value, factor or cost fields, and it links to a Fehlzeitenart instead.
 */
using privoRo.Global;
using System;

namespace privoRo.Lohn.Zeiterfassung
{
    public class DataLohnZeiterfassungZeileTag : BindableBase
    {
        #region Felder
        private int lohnZeiterfassungZeileTagLfdNr;
        private int fkMandantLfdNr;
        private int fkInternetMandantMitarbeiterLfdNr;
        private int fkFehlzeitenStammFehlzeitenartLfdNr;
        private int personalnummer;
        private decimal stundenanzahl;
        private decimal tagesanzahl;
        private DateTime datum;
        #endregion
        #region Konstruktor
        public DataLohnZeiterfassungZeileTag()
        {
            Clear();
        }
        #endregion
        #region Methoden
        /// <summary>
        /// Sets every key and count to 0 and Datum to DateTime.MinValue. No Guid or counter is
        /// involved, so two cleared rows are equal value for value.
        /// </summary>
        public void Clear()
        {
            LohnZeiterfassungZeileTagLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkFehlzeitenStammFehlzeitenartLfdNr = 0;
            Personalnummer = 0;
            Datum = DateTime.MinValue;
            Stundenanzahl = 0;
            Tagesanzahl = 0;
        }
        /// <summary>
        /// Every property is an int, a decimal or a DateTime, so the copy shares nothing mutable
        /// with the source. Later changes to either row do not affect the other.
        /// </summary>
        public void CopyFrom(DataLohnZeiterfassungZeileTag source)
        {
            if (source == null) { Clear(); return; }
            LohnZeiterfassungZeileTagLfdNr = source.LohnZeiterfassungZeileTagLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkFehlzeitenStammFehlzeitenartLfdNr = source.FkFehlzeitenStammFehlzeitenartLfdNr;
            Personalnummer = source.Personalnummer;
            Datum = source.Datum;
            Stundenanzahl = source.Stundenanzahl;
            Tagesanzahl = source.Tagesanzahl;
        }
        #endregion
        #region Eigenschaften
        public int LohnZeiterfassungZeileTagLfdNr
        {
            get { return this.lohnZeiterfassungZeileTagLfdNr; }
            set { this.SetProperty(ref this.lohnZeiterfassungZeileTagLfdNr, value); }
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
        public int FkFehlzeitenStammFehlzeitenartLfdNr
        {
            get { return this.fkFehlzeitenStammFehlzeitenartLfdNr; }
            set { this.SetProperty(ref this.fkFehlzeitenStammFehlzeitenartLfdNr, value); }
        }
        public int Personalnummer
        {
            get { return this.personalnummer; }
            set { this.SetProperty(ref this.personalnummer, value); }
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
        public DateTime Datum
        {
            get { return this.datum; }
            set { this.SetProperty(ref this.datum, value); }
        }
        #endregion
    }
}
