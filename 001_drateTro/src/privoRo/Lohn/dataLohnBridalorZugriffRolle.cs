/*
 * Holds one role record as a bindable object with three int keys, a Nummer, a Name, a Beschreibung
 * and a derived label. Each setter passes its change to a SetProperty helper of
 * Global.BindableBase. Clear and CopyFrom set all six stored values together. Kurzname is built on
 * each read from Nummer and Name.
 */
using System.Collections.Generic;
using Newtonsoft.Json;

namespace privoRo.Lohn
{
    public class DataLohnBridalorZugriffRolle : Global.BindableBase
    {
        private int _bridalorZugriffRolleLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkMandantLfdNr;
        private int _nummer;
        private string _name = "";
        private string _beschreibung = "";

        public DataLohnBridalorZugriffRolle()
        {
            Clear();
        }

        /// <summary>
        /// Resets every stored value to 0 or an empty string. Because Nummer is then 0, Kurzname
        /// reads as an empty string.
        /// </summary>
        public void Clear()
        {
            BridalorZugriffRolleLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkMandantLfdNr = 0;
            Nummer = 0;
            Name = "";
            Beschreibung = "";
        }

        /// <summary>
        /// A null source clears this instance instead of throwing.
        /// </summary>
        public void CopyFrom(DataLohnBridalorZugriffRolle source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            BridalorZugriffRolleLfdNr = source.BridalorZugriffRolleLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            Nummer = source.Nummer;
            Name = source.Name;
            Beschreibung = source.Beschreibung;
        }

        /// <summary>
        /// Only the first element is copied and later ones are ignored. A null or empty list clears
        /// this instance.
        /// </summary>
        public void CopyFrom(List<DataLohnBridalorZugriffRolle> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear(); return;
            }
            CopyFrom(liste[0]);
        }

        public int BridalorZugriffRolleLfdNr
        {
            get { return _bridalorZugriffRolleLfdNr; }
            set { SetProperty(ref _bridalorZugriffRolleLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        public int Nummer
        {
            get { return _nummer; }
            // Kurzname is handed to SetPropertyEx here and in Name because its text is built from
            // these two values.
            set { SetPropertyEx(ref _nummer, value, "Kurzname"); }
        }

        public string Name
        {
            get { return _name; }
            set { SetPropertyEx(ref _name, value, "Kurzname"); }
        }

        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value); }
        }

        /// <summary>
        /// Computed on read and left out of Newtonsoft JSON output.
        /// </summary>
        [JsonIgnore]
        public string Kurzname
        {
            get
            {
                // Nummer 0 gives an empty label even when Name is set. Otherwise Nummer 5 with
                // Name " Admin " gives "Admin (G05)", and Nummer 123 gives "(G123)" because the
                // format only pads up to two digits.
                if (Nummer != 0)
                {
                    return Name.Trim() + " (G" + Nummer.ToString("00") + ")";
                }
                return "";
            }
        }
    }
}
