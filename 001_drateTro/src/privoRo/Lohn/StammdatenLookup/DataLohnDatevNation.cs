/*
 * Holds one nation record as a bindable object, with names in two languages, ISO codes, keys, two
 * decimal ids and two integer flags. Clear sets every string to empty and every number to zero,
 * and the constructor calls it, so a new instance starts out the same as a cleared one. The
 * CopyFrom overloads copy all thirteen properties from another instance or from the first list
 * entry. They fall back to Clear on null or on an empty list.
 */
using System.Collections.Generic;

namespace privoRo.Lohn.StammdatenLookup
{
    public class DataLohnDatevNation : privoRo.Global.BindableBase
    {
        /// <summary>
        /// These field initializers repeat the values Clear writes. The constructor still runs
        /// Clear, so the starting values also pass through the setters.
        /// </summary>
        private int _duevoKzVeraltet = 0;
        private int _nationenschluessel = 0;
        private int _nationsnummer = 0;
        /// <summary>
        /// Objectid and Ownerid are decimal rather than int, unlike the other numeric keys here,
        /// and both are zero after Clear.
        /// </summary>
        private decimal _objectid = 0;
        private decimal _ownerid = 0;
        private int _veraltet = 0;
        private string _iso3166Kz = "";
        private string _iso3166Kz3Stellig = "";
        private string _staatsname = "";
        private string _staatsnameEn = "";
        private string _duevoKz = "";
        private string _angehoerigkeitEn = "";
        private string _angehoerigkeit = "";

        public DataLohnDatevNation()
        {
            Clear();
        }

        public void Clear()
        {
            Angehoerigkeit = "";
            AngehoerigkeitEn = "";
            DuevoKz = "";
            DuevoKzVeraltet = 0;
            Iso3166Kz = "";
            Iso3166Kz3stellig = "";
            Nationenschluessel = 0;
            Nationsnummer = 0;
            Objectid = 0;
            Ownerid = 0;
            Staatsname = "";
            StaatsnameEn = "";
            Veraltet = 0;
        }

        /// <summary>
        /// Copies property by property through the setters, so each value passes through
        /// SetProperty. The strings end up shared between both objects, but since strings are
        /// immutable, neither object can change the other through them.
        /// </summary>
        public void CopyFrom(DataLohnDatevNation source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            Angehoerigkeit = source.Angehoerigkeit;
            AngehoerigkeitEn = source.AngehoerigkeitEn;
            DuevoKz = source.DuevoKz;
            DuevoKzVeraltet = source.DuevoKzVeraltet;
            Iso3166Kz = source.Iso3166Kz;
            Iso3166Kz3stellig = source.Iso3166Kz3stellig;
            Nationenschluessel = source.Nationenschluessel;
            Nationsnummer = source.Nationsnummer;
            Objectid = source.Objectid;
            Ownerid = source.Ownerid;
            Staatsname = source.Staatsname;
            StaatsnameEn = source.StaatsnameEn;
            Veraltet = source.Veraltet;
        }

        /// <summary>
        /// Unlike the list overloads of DataLohnBank and DataLohnBetriebsstaette, a null or empty
        /// list clears this object. A non-empty list copies only liste[0]; for example, two entries
        /// yield the first entry's values.
        /// </summary>
        public void CopyFrom(List<DataLohnDatevNation> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        public int DuevoKzVeraltet
        {
            get { return _duevoKzVeraltet; }
            set { this.SetProperty(ref this._duevoKzVeraltet, value, "DuevoKzVeraltet"); }
        }
        public string Iso3166Kz
        {
            get { return _iso3166Kz; }
            set { this.SetProperty(ref this._iso3166Kz, value, "Iso3166Kz"); }
        }
        /// <summary>
        /// The property is spelled Iso3166Kz3stellig while its field is _iso3166Kz3Stellig. The
        /// string passed to SetProperty matches the property name, not the field name.
        /// </summary>
        public string Iso3166Kz3stellig
        {
            get { return _iso3166Kz3Stellig; }
            set { this.SetProperty(ref this._iso3166Kz3Stellig, value, "Iso3166Kz3stellig"); }
        }
        public int Nationenschluessel
        {
            get { return _nationenschluessel; }
            set { this.SetProperty(ref this._nationenschluessel, value, "Nationenschluessel"); }
        }
        public int Nationsnummer
        {
            get { return _nationsnummer; }
            set { this.SetProperty(ref this._nationsnummer, value, "Nationsnummer"); }
        }
        public decimal Objectid
        {
            get { return _objectid; }
            set { this.SetProperty(ref this._objectid, value, "Objectid"); }
        }
        public decimal Ownerid
        {
            get { return _ownerid; }
            set { this.SetProperty(ref this._ownerid, value, "Ownerid"); }
        }
        public string Staatsname
        {
            get { return _staatsname; }
            set { this.SetProperty(ref this._staatsname, value, "Staatsname"); }
        }
        public string StaatsnameEn
        {
            get { return _staatsnameEn; }
            set { this.SetProperty(ref this._staatsnameEn, value, "StaatsnameEn"); }
        }
        public int Veraltet
        {
            get { return _veraltet; }
            set { this.SetProperty(ref this._veraltet, value, "Veraltet"); }
        }
        public string DuevoKz
        {
            get { return _duevoKz; }
            set { this.SetProperty(ref this._duevoKz, value, "DuevoKz"); }
        }
        public string AngehoerigkeitEn
        {
            get { return _angehoerigkeitEn; }
            set { this.SetProperty(ref this._angehoerigkeitEn, value, "AngehoerigkeitEn"); }
        }
        public string Angehoerigkeit
        {
            get { return _angehoerigkeit; }
            set { this.SetProperty(ref this._angehoerigkeit, value, "Angehoerigkeit"); }
        }
    }
}
