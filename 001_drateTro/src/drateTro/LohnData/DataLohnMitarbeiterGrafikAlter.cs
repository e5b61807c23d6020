/*
 * Holds one employee's data for a chart: identity and grouping fields, birth and entry dates, age,
 * length of service, a level value and a slot for a chart segment object. Every property writes
 * its backing field through the base class's SetProperty. The constructor sets strings to empty,
 * numbers to zero and dates to DateTime.MinValue.
 */
using privoRo.Global;
using privoRo.Lohn.Auswertungen;
using System;

namespace drateTro.LohnData
{
    public class DataLohnMitarbeiterGrafikAlter : BindableBase
    {
        /// <summary>
        /// Betriebszugehoerigkeit is not assigned here and stays at the decimal default of 0.
        /// </summary>
        public DataLohnMitarbeiterGrafikAlter()
        {
            Mitarbeiternummer = 0;
            Familienname = "";
            Vorname = "";
            BetrieblichePersonalnummer = "";
            Mitarbeitergruppe = "";
            Abteilung = "";
            Stufe = 0.0m;

            // This is typed as object, so any chart item can be attached, and it starts empty.
            PieSegment = null;

            Geburtsdatum = DateTime.MinValue;
            Eintritt = DateTime.MinValue;
            Alter = 0.0m;
        }

        private decimal _alter;
        /// <summary>
        /// Age is a decimal, so fractional values are possible. It starts at 0 and is not derived
        /// from Geburtsdatum in this class.
        /// </summary>
        public decimal Alter
        {
            get { return _alter; }
            set { SetProperty(ref this._alter, value); }
        }
        private decimal _betriebszugehoerigkeit;
        public decimal Betriebszugehoerigkeit
        {
            get { return _betriebszugehoerigkeit; }
            set { this.SetProperty(ref this._betriebszugehoerigkeit, value); }
        }
        private DateTime _eintritt;
        public DateTime Eintritt
        {
            get { return _eintritt; }
            set { SetProperty(ref this._eintritt, value); }
        }
        private DateTime _geburtsdatum;
        public DateTime Geburtsdatum
        {
            get { return _geburtsdatum; }
            set { SetProperty(ref this._geburtsdatum, value); }
        }
        private int _mitarbeiternummer;
        public int Mitarbeiternummer
        {
            get { return _mitarbeiternummer; }
            set { SetProperty(ref this._mitarbeiternummer, value); }
        }

        private string _familienname;
        public string Familienname
        {
            get { return _familienname; }
            set { SetProperty(ref this._familienname, value); }
        }
        private string _vorname;
        public string Vorname
        {
            get { return _vorname; }
            set { SetProperty(ref this._vorname, value); }
        }

        private string _betrieblichePersonalnummer;
        public string BetrieblichePersonalnummer
        {
            get { return _betrieblichePersonalnummer; }
            set { SetProperty(ref this._betrieblichePersonalnummer, value); }
        }

        private string _mitarbeitergruppe;
        public string Mitarbeitergruppe
        {
            get { return _mitarbeitergruppe; }
            set { SetProperty(ref this._mitarbeitergruppe, value); }
        }
        private string _abteilung;
        public string Abteilung
        {
            get { return _abteilung; }
            set { SetProperty(ref this._abteilung, value); }
        }

        /// <summary>
        /// The level is stored as a decimal and starts at 0.0m, so fractional levels can be held.
        /// </summary>
        private decimal _stufe;
        public decimal Stufe
        {
            get { return _stufe; }
            set { SetProperty(ref this._stufe, value); }
        }

        private object _pieSegment;
        public object PieSegment
        {
            get { return _pieSegment; }
            set { SetProperty(ref this._pieSegment, value); }
        }
    }
}
