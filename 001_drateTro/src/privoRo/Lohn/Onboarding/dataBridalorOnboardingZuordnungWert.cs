/*
 * The constructor runs Clear, so a new object starts with zero keys, zero numbers and empty
 * strings. CopyFrom overwrites all six properties from another instance, or from the first element
 * of a list, and falls back to Clear on null or an empty list. Each property stores its value
 * through SetProperty of the base class. A property added later has to be handled in both Clear
 * and CopyFrom.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Newtonsoft.Json;


namespace privoRo.Lohn.Onboarding
{
    /// <summary>
    /// Translates one imported value into a payroll value for the field mapping referenced by
    /// FkBridalorOnboardingZuordnungFeldLfdNr. Each side carries both a string form and an int form.
    /// </summary>
    public class DataBridalorOnboardingZuordnungWert : Global.BindableBase
    {
        public DataBridalorOnboardingZuordnungWert()
        {
            Clear();
        }

        /// <summary>
        /// The string and int forms reset separately. A property left out here would keep its value
        /// across a reset.
        /// </summary>
        public void Clear()
        {
            BridalorOnboardingZuordnungWertLfdNr = 0;
            FkBridalorOnboardingZuordnungFeldLfdNr = 0;
            WertImportString = "";
            WertImportInt = 0;
            WertDatevString = "";
            WertDatevInt = 0;
        }


        public void CopyFrom(DataBridalorOnboardingZuordnungWert source)
        {
            if (source == null) { Clear(); return; }

            BridalorOnboardingZuordnungWertLfdNr = source.BridalorOnboardingZuordnungWertLfdNr;
            FkBridalorOnboardingZuordnungFeldLfdNr = source.FkBridalorOnboardingZuordnungFeldLfdNr;
            WertImportString = source.WertImportString;
            WertImportInt = source.WertImportInt;
            WertDatevString = source.WertDatevString;
            WertDatevInt = source.WertDatevInt;
        }


        /// <summary>
        /// Only element 0 is copied. A null list and an empty list both reset the object.
        /// </summary>
        public void CopyFrom(List<DataBridalorOnboardingZuordnungWert> liste)
        {
            if (liste == null) { Clear(); return; }
            if (liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        public int BridalorOnboardingZuordnungWertLfdNr
        {
            get { return _bridalorOnboardingZuordnungWertLfdNr; }
            set { SetProperty<int>(ref _bridalorOnboardingZuordnungWertLfdNr, value); }
        }
        private int _bridalorOnboardingZuordnungWertLfdNr;


        /// <summary>
        /// Holds the key of a DataBridalorOnboardingZuordnungFeld row. Zero after Clear is also
        /// that class's cleared key, so an unset link and a link to a cleared row look the same.
        /// </summary>
        public int FkBridalorOnboardingZuordnungFeldLfdNr
        {
            get { return _fkBridalorOnboardingZuordnungFeldLfdNr; }
            set { SetProperty<int>(ref _fkBridalorOnboardingZuordnungFeldLfdNr, value); }
        }
        private int _fkBridalorOnboardingZuordnungFeldLfdNr;


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string WertImportString
        {
            get { return _wertImportString; }
            set { SetProperty<string>(ref _wertImportString, value); }
        }
        private string _wertImportString = "";

        
        /// <summary>
        /// Kept apart from WertImportString, and setting one never updates the other.
        /// WertImportString "12" can sit beside WertImportInt 0.
        /// </summary>
        public int WertImportInt
        {
            get { return _wertImportInt; }
            set { SetProperty<int>(ref _wertImportInt, value); }
        }
        private int _wertImportInt;


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string WertDatevString
        {
            get { return _wertDatevString; }
            set { SetProperty<string>(ref _wertDatevString, value); }
        }
        private string _wertDatevString = "";


        public int WertDatevInt
        {
            get { return _wertDatevInt; }
            set { SetProperty<int>(ref _wertDatevInt, value); }
        }
        private int _wertDatevInt;

    }

}
