/*
 * Bindable record of one nation entry with names in two languages, Angehoerigkeit texts, codes
 * named after ISO 3166, several numeric keys and two integer Veraltet values. The constructor
 * calls Clear, which sets all thirteen properties to empty strings or zero. CopyFrom takes every
 * one of them from a single instance or from the first entry of a list. It clears instead when
 * given null or an empty list.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    public class DataLohnDatevNation : BindableBase
    {
        #region Felder
        /// <summary>
        /// DuevoKzVeraltet and _veraltet are ints, not bools, so any integer value is kept as
        /// given.
        /// </summary>
        private int _duevoKzVeraltet;
        private string _iso3166Kz;
        private string _iso3166Kz3Stellig;
        private int _nationenschluessel;
        private int _nationsnummer;
        /// <summary>
        /// Objectid and Ownerid are held as decimal rather than int, so values beyond the int range
        /// or with fractional digits survive a copy unchanged.
        /// </summary>
        private decimal _objectid;
        private decimal _ownerid;
        private string _staatsname;
        private string _staatsnameEn;
        private int _veraltet;
        private string _duevoKz;
        private string _angehoerigkeitEn;
        private string _angehoerigkeit;

        #endregion
        #region Konstruktor
        /// <summary>
        /// Clear runs here, so no string property starts out as null.
        /// </summary>
        public DataLohnDatevNation()
        {
            Clear();
        }
        #endregion
        #region Methoden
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
        /// A null source resets everything. Otherwise each of the thirteen properties is assigned
        /// through its setter, in the same order as in Clear.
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

        public void CopyFrom(List<DataLohnDatevNation> liste)
        {
            // Only liste[0] is copied. With a list of two nations the second is ignored, and null
            // or empty clears.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        #endregion
        #region Propertys
        public int DuevoKzVeraltet
        {
            get { return _duevoKzVeraltet; }
            set { SetProperty(ref _duevoKzVeraltet, value); }
        }
        public string Iso3166Kz
        {
            get { return _iso3166Kz; }
            set { SetProperty(ref _iso3166Kz, value); }
        }
        /// <summary>
        /// This property is backed by _iso3166Kz3Stellig. Clear and CopyFrom use the property, not
        /// the field.
        /// </summary>
        public string Iso3166Kz3stellig
        {
            get { return _iso3166Kz3Stellig; }
            set { SetProperty(ref _iso3166Kz3Stellig, value); }
        }
        public int Nationenschluessel
        {
            get { return _nationenschluessel; }
            set { SetProperty(ref _nationenschluessel, value); }
        }
        public int Nationsnummer
        {
            get { return _nationsnummer; }
            set { SetProperty(ref _nationsnummer, value); }
        }
        public decimal Objectid
        {
            get { return _objectid; }
            set { SetProperty(ref _objectid, value); }
        }
        public decimal Ownerid
        {
            get { return _ownerid; }
            set { SetProperty(ref _ownerid, value); }
        }
        public string Staatsname
        {
            get { return _staatsname; }
            set { SetProperty(ref _staatsname, value); }
        }
        public string StaatsnameEn
        {
            get { return _staatsnameEn; }
            set { SetProperty(ref _staatsnameEn, value); }
        }
        public int Veraltet
        {
            get { return _veraltet; }
            set { SetProperty(ref _veraltet, value); }
        }
        /// <summary>
        /// These last three properties use expression-bodied accessors but go through SetProperty
        /// exactly like the properties above.
        /// </summary>
        public string DuevoKz
        {
            get => _duevoKz;
            set => SetProperty(ref _duevoKz, value);
        }
        public string AngehoerigkeitEn
        {
            get => _angehoerigkeitEn;
            set => SetProperty(ref _angehoerigkeitEn, value);
        }
        public string Angehoerigkeit
        {
            get => _angehoerigkeit;
            set => SetProperty(ref _angehoerigkeit, value);
        }
        #endregion
    }
}
