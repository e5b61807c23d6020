/*
 * Holds one Betriebsstaette record as a bindable object: a running number, a Betriebsnummer and a
 * name. The constructor, Clear and both CopyFrom overloads write only through the property
 * setters, so every change reaches the base class's SetProperty.
 */
using System.Collections.Generic;

namespace privoRo.Lohn.StammdatenLookup
{
    public class DataLohnBetriebsstaette : privoRo.Global.BindableBase
    {
        private int _lfdNr;
        private int _betriebsnummer;
        private string _betriebsstaettename = "";

        public DataLohnBetriebsstaette()
        {
            Clear();
        }

        public void Clear()
        {
            LfdNr = 0;
            Betriebsstaettename = "";
            Betriebsnummer = 0;
        }

        public void CopyFrom(DataLohnBetriebsstaette source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            LfdNr = source.LfdNr;
            Betriebsstaettename = source.Betriebsstaettename;
            Betriebsnummer = source.Betriebsnummer;
        }

        /// <summary>
        /// A null or empty list leaves the object unchanged rather than clearing it. Otherwise only
        /// the first entry is copied; for example, a list of three entries yields the values of
        /// liste[0].
        /// </summary>
        public void CopyFrom(List<DataLohnBetriebsstaette> liste)
        {
            if (liste == null || liste.Count == 0)
                return;

            CopyFrom(liste[0]);
        }
        public int LfdNr
        {
            get { return _lfdNr; }
            set { this.SetProperty(ref this._lfdNr, value, "LfdNr"); }
        }

        public string Betriebsstaettename
        {
            get { return _betriebsstaettename; }
            set { this.SetProperty(ref this._betriebsstaettename, value, "Betriebsstaettename"); }
        }
        /// <summary>
        /// The property name is passed to SetProperty as a hand-written string, so renaming the
        /// property needs the same change in this literal.
        /// </summary>
        public int Betriebsnummer
        {
            get { return _betriebsnummer; }
            set { this.SetProperty(ref this._betriebsnummer, value, "Betriebsnummer"); }
        }
    }
}
