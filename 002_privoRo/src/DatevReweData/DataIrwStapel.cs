/*
 * Holds one record of period, number and name values as a bindable object. Each property keeps its
 * value in a private backing field and writes it through SetProperty inherited from BindableBase.
 * The constructor fills every property with zero, an empty string or DateTime.MinValue.
 */
using privoRo.Global;
using System;

namespace privoRo.DatevReweData
{
    public class DataIrwStapel: BindableBase
    {
        private int stapelindikator;
        private int bereichsnummer;
        private DateTime periodeVon;
        private DateTime periodeBis;
        private int wjMonat;
        private DateTime wjMonatsende;
        private string stapelbezeichnung;
        private string stapelnummer;

        private string bereichsname;


        /// <summary>
        /// Assigns through the properties rather than the backing fields, so each starting value
        /// passes through SetProperty just as a later change would, and the strings start empty
        /// rather than null.
        /// </summary>
        public DataIrwStapel()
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

        /// <summary>
        /// Each setter passes its backing field by ref so SetProperty can write the new value into
        /// that field.
        /// </summary>
        public int Stapelindikator { get => stapelindikator; set => SetProperty(ref stapelindikator, value); }
        public int Bereichsnummer { get => bereichsnummer; set => SetProperty(ref bereichsnummer, value); }
        public DateTime PeriodeVon { get => periodeVon; set => SetProperty(ref periodeVon, value); }
        public DateTime PeriodeBis { get => periodeBis; set => SetProperty(ref periodeBis, value); }
        public int WjMonat { get => wjMonat; set => SetProperty(ref wjMonat, value); }
        public DateTime WjMonatsende { get => wjMonatsende; set => SetProperty(ref wjMonatsende, value); }
        public string Stapelbezeichnung { get => stapelbezeichnung; set => SetProperty(ref stapelbezeichnung, value); }
        public string Stapelnummer { get => stapelnummer; set => SetProperty(ref stapelnummer, value); }
        public string Bereichsname { get => bereichsname; set => SetProperty(ref bereichsname, value); }
    }
}
