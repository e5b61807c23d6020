/*
 * Holds one time span of a time-recording evaluation: a day, begin and end times and a decimal
 * working time. It is reset through Clear and copied with CopyFrom.
 */
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Xml.Serialization;
using privoRo.Global;

namespace privoRo.Lohn.ZeiterfassungGateway
{
    public class DataZeiterfassungAuswertungZeitraum : BindableBase
	{
        private DateTime _tag;
        private DateTime _beginnZeit;
        private DateTime _endeZeit;
        private decimal _arbeitszeit;

        public DataZeiterfassungAuswertungZeitraum() => Clear();

        /// <summary>
        /// All three DateTime values reset to DateTime.MinValue and Arbeitszeit resets to 0. The
        /// working time is stored as given; it is not derived from BeginnZeit and EndeZeit.
        /// </summary>
        public void Clear()
        {
            Tag = DateTime.MinValue;
            BeginnZeit = DateTime.MinValue;
            EndeZeit = DateTime.MinValue;
            this.Arbeitszeit = (decimal)0;
        }

        public void CopyFrom(DataZeiterfassungAuswertungZeitraum source)
        {
            if(source == null)
            {
                Clear();
                return;
            }
            Tag = source.Tag;
            BeginnZeit = source.BeginnZeit;
            EndeZeit = source.EndeZeit;
            this.Arbeitszeit = source.Arbeitszeit;
        }

        /// <summary>
        /// A null or empty list clears this instance. Otherwise only the first span is copied and
        /// later entries are ignored.
        /// </summary>
        public void CopyFrom(List<DataZeiterfassungAuswertungZeitraum> liste)
        {
            if(liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public DateTime Tag { get => _tag; set => SetProperty(ref _tag, value); }
        public DateTime BeginnZeit { get => _beginnZeit; set => SetProperty(ref _beginnZeit, value); }
        public DateTime EndeZeit { get => _endeZeit; set => SetProperty(ref _endeZeit, value); }
        public decimal Arbeitszeit { get => _arbeitszeit; set => SetProperty(ref _arbeitszeit, value); }
	}
}
