/*
 * Holds one bank record as a bindable object: an integer Bankleitzahl, a name and a BIC, each set
 * through the base class's SetProperty. The constructor resets the values through Clear. The two
 * CopyFrom overloads fill the object either from another instance or from the first entry of a
 * list.
 */
using System.Collections.Generic;

namespace privoRo.Lohn.StammdatenLookup
{
    public class DataLohnBank : privoRo.Global.BindableBase
    {
        private int _bankleitzahl;
        private string _bankname = "";
        private string _bic = "";

        public DataLohnBank()
        {
            Clear();
        }

        public void Clear()
        {
            Bankleitzahl = 0;
            Bankname = "";
            Bic = "";
        }

        public void CopyFrom(DataLohnBank source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            Bankleitzahl = source.Bankleitzahl;
            Bankname = source.Bankname;
            Bic = source.Bic;
        }

        /// <summary>
        /// Copies only liste[0] and ignores any further entries. A null or empty list returns early
        /// and leaves the current values as they are, whereas the single-object overload clears on
        /// null.
        /// </summary>
        public void CopyFrom(List<DataLohnBank> liste)
        {
            if (liste == null || liste.Count == 0)
                return;

            CopyFrom(liste[0]);
        }
        public int Bankleitzahl
        {
            get { return _bankleitzahl; }
            set { this.SetProperty(ref this._bankleitzahl, value, "Bankleitzahl"); }
        }

        public string Bankname
        {
            get { return _bankname; }
            set { this.SetProperty(ref this._bankname, value, "Bankname"); }
        }

        public string Bic
        {
            get { return _bic; }
            set { this.SetProperty(ref this._bic, value, "Bic"); }
        }
    }
}
