/*
 * Holds one Stapel record as bindable properties: indicator, Bereich number and name, a Periode
 * range, the WJ month and its end date, plus a Stapel label and number. Each setter hands its
 * value to BindableBase.SetProperty so that bound views get change notifications. Nothing in the
 * class derives one field from another or checks one field against another.
 */
using System;
using privoRo.Global;

namespace privoRo.DatevReweData
{
    public class DataIrwStapel : BindableBase
    {
        #region Fields       
        
        /// <summary>
        /// Held as an int, while Stapelnummer below is a string, so the two cannot be used in place
        /// of each other without converting.
        /// </summary>
        private int stapelindikator;
        
        private int bereichsnummer;
        
        /// <summary>
        /// PeriodeVon and PeriodeBis are stored independently, and no check here keeps PeriodeVon
        /// at or before PeriodeBis.
        /// </summary>
        private DateTime periodeVon;
        
        private DateTime periodeBis;
        
        private int wjMonat;
        
        private DateTime wjMonatsende;
        
        private string stapelbezeichnung;
        
        private string stapelnummer;
        
        private string bereichsname;
        
        #endregion


        #region Properties

        public int Stapelindikator
        {
            get { return this.stapelindikator; }
            set { this.SetProperty(ref this.stapelindikator, value); }
        }

        public int Bereichsnummer
        {
            get { return this.bereichsnummer; }
            set { this.SetProperty(ref this.bereichsnummer, value); }
        }

        public DateTime PeriodeVon
        {
            get { return this.periodeVon; }
            set { this.SetProperty(ref this.periodeVon, value); }
        }

        public DateTime PeriodeBis
        {
            get { return this.periodeBis; }
            set { this.SetProperty(ref this.periodeBis, value); }
        }

        public int WjMonat
        {
            get { return this.wjMonat; }
            set { this.SetProperty(ref this.wjMonat, value); }
        }

        public DateTime WjMonatsende
        {
            get { return this.wjMonatsende; }
            set { this.SetProperty(ref this.wjMonatsende, value); }
        }
        
        public string Stapelbezeichnung
        {
            get { return this.stapelbezeichnung; }
            set { this.SetProperty(ref this.stapelbezeichnung, value); }
        }

        public string Stapelnummer
        {
            get { return this.stapelnummer; }
            set { this.SetProperty(ref this.stapelnummer, value); }
        }

        public string Bereichsname
        {
            get { return this.bereichsname; }
            set { this.SetProperty(ref this.bereichsname, value); }
        }

        #endregion

        #region Constructors

        /// <summary>
        /// Defaults every number to 0, every text to an empty string and every date to
        /// DateTime.MinValue. A fresh record therefore has no null strings, and any date that was
        /// never assigned reads as DateTime.MinValue.
        /// </summary>
        public DataIrwStapel()
            : base()
        {
            Stapelindikator = 0;
            Bereichsnummer = 0;
            Bereichsname = "";
            PeriodeVon = DateTime.MinValue;
            PeriodeBis = DateTime.MinValue;
            WjMonat = 0;
            WjMonatsende = DateTime.MinValue;
            Stapelbezeichnung = "";
            Stapelnummer = "";
        }

        #endregion
    }
}
