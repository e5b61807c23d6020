/*
 * Holds a status reply made of a timestamp, a program-abort flag, a message text and its format.
 * Every property raises a change notification through SetProperty. Clear sets the defaults.
 * CopyFrom takes all four values from another instance or, when given null, falls back to Clear.
 */
using Newtonsoft.Json;
using System;

namespace privoRo.Global
{
    public class DataServerStatusRueckmeldung : BindableBase
    {

        public enum eDatenformat
        {
            KeinFehler = 0,
            Text = 1,
        }

        private string _meldungText;
        private eDatenformat _datenformat;
        private bool _isProgrammabbruch;
        private DateTime _datumZeit;

        public DataServerStatusRueckmeldung()
        {
            this.Clear();
        }

        public void Clear()
        {
            // DateTime.MinValue is the reset value for the timestamp, and the text starts empty
            // rather than null.
            this.DatumZeit = DateTime.MinValue;
            this.IsProgrammabbruch = false;
            this.MeldungText = "";
            this.Datenformat = eDatenformat.KeinFehler;
        }

        public void CopyFrom(DataServerStatusRueckmeldung source)
        {
            // A null source resets the reply instead of throwing, so callers can pass an absent
            // reply straight in.
            if (source == null)
            {
                this.Clear();
                return;
            }

            this.DatumZeit = source.DatumZeit;
            this.IsProgrammabbruch = source.IsProgrammabbruch;
            this.MeldungText = source.MeldungText;
            this.Datenformat = source.Datenformat;
        }

        public DateTime DatumZeit
        {
            get { return this._datumZeit; }
            set { SetProperty(ref this._datumZeit, value); }
        }


        public bool IsProgrammabbruch
        {
            get { return this._isProgrammabbruch; }
            set { SetProperty(ref this._isProgrammabbruch, value); }
        }

        public string MeldungText
        {
            get { return this._meldungText; }
            set { SetProperty(ref this._meldungText, value); }
        }

        public eDatenformat Datenformat
        {
            get { return this._datenformat; }
            set { SetProperty(ref this._datenformat, value); }
        }

    }

}
