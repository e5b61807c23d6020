/*
 * Holds one Lohnart record as a bindable object with a Nummer, German and English names, an IsUsed
 * flag and FaktorschluesselLaNet. Clear and CopyFrom set all five values together.
 * BezeichnungGlobal returns the name that matches Global.MyGlobal.Sprache by way of
 * GetBezeichnungGlobal.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System.Xml.Schema;
using Newtonsoft.Json;

namespace privoRo.Lohn
{
    public class DataLohnLuGLohnart: Global.BindableBase
    {
        private int _nummer;
        private string _bezeichnungEnglisch = "";
        private string _bezeichnungDeutsch = "";
        private bool _isUsed;

        public DataLohnLuGLohnart()
        {
            Clear();
        }
        /// <summary>
        /// Resets all five values, including the auto-property FaktorschluesselLaNet.
        /// </summary>
        public void Clear()
        {
            Nummer = 0;
            BezeichnungDeutsch = "";
            BezeichnungEnglisch = "";
            IsUsed = false;
            FaktorschluesselLaNet = 0;
        }

        /// <summary>
        /// A null source clears this instance instead of throwing.
        /// </summary>
        public void CopyFrom(DataLohnLuGLohnart source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            Nummer = source.Nummer;
            BezeichnungDeutsch = source.BezeichnungDeutsch;
            BezeichnungEnglisch = source.BezeichnungEnglisch;
            IsUsed = source.IsUsed;
            FaktorschluesselLaNet = source.FaktorschluesselLaNet;
        }
        /// <summary>
        /// Only the first element is copied. A null or empty list clears this instance.
        /// </summary>
        public void CopyFrom(List<DataLohnLuGLohnart> liste)
        {
            if (liste == null || liste.Count<1)
            {
                Clear(); return;
            }
            CopyFrom(liste[0]);
        }

        public int Nummer
        {
            get { return _nummer; }
            set { SetProperty(ref _nummer,value); }
        }
        public string BezeichnungDeutsch
        {
            get { return _bezeichnungDeutsch; }
            // Both name setters hand BezeichnungGlobal to SetPropertyEx, because its result is
            // read from them.
            set { SetPropertyEx(ref _bezeichnungDeutsch, value, "BezeichnungGlobal"); }
        }
        public string BezeichnungEnglisch
        {
            get { return _bezeichnungEnglisch; }
            set { SetPropertyEx(ref _bezeichnungEnglisch, value, "BezeichnungGlobal"); }
        }

        public bool IsUsed
        {
            get {return _isUsed; }
            set { SetProperty(ref _isUsed, value); }
        }
        
        /// <summary>
        /// Unlike the other values, this is a plain auto-property, so assigning it makes no
        /// SetProperty call.
        /// </summary>
        public int FaktorschluesselLaNet { get; set; }

        /// <summary>
        /// Worked out from the current language on every read and left out of Newtonsoft JSON
        /// output.
        /// </summary>
        [JsonIgnore]
        public string BezeichnungGlobal
        {
            get { return GetBezeichnungGlobal(Global.MyGlobal.Sprache); }
            set { }
        }

        /// <summary>
        /// deutsch gives BezeichnungDeutsch, while englisch and englischUS both give
        /// BezeichnungEnglisch. A null name comes back as an empty string.
        /// </summary>
        public string GetBezeichnungGlobal(Global.MyGlobal.eSprache sprache)
        {
            switch (sprache)
            {
                case Global.MyGlobal.eSprache.deutsch:
                    return BezeichnungDeutsch ?? "";
                case Global.MyGlobal.eSprache.englisch:
                    return BezeichnungEnglisch ?? "";
                case Global.MyGlobal.eSprache.englischUS:
                    return BezeichnungEnglisch ?? "";
                // Any other language value falls back to the German name.
                default:
                    return BezeichnungDeutsch ?? "";
            }
        }
    }
}
