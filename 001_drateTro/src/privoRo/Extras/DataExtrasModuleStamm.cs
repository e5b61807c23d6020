/*
 * Pairs a MyGlobal.eModul value with a description and a selection flag, forming one bindable row
 * for module selection. Clear sets eModul.Kein, an empty description and no selection. CopyFrom
 * transfers all three values, IsSelected included, and resets instead when the source is null or
 * the list is null or empty.
 */
using privoRo.Global;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace privoRo.Extras
{
    public class DataExtrasModuleStamm : Global.BindableBase
    {
        private MyGlobal.eModul _modul;
        private bool _isSelected;
        private string _beschreibung = "";

        public DataExtrasModuleStamm()
        {
            Clear();
        }

        public void Clear()
        {
            Modul = MyGlobal.eModul.Kein;
            Beschreibung = "";
            IsSelected = false;
        }

        public void CopyFrom(DataExtrasModuleStamm source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            Modul = source.Modul;
            Beschreibung = source.Beschreibung;
            IsSelected = source.IsSelected;
        }

        /// <summary>
        /// Only the first element of the list is used.
        /// </summary>
        public void CopyFrom(List<DataExtrasModuleStamm> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }


        public MyGlobal.eModul Modul
        {
            get { return _modul; }
            set { SetProperty(ref _modul, value); }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value); }
        }

        /// <summary>
        /// Part of the copied state, so CopyFrom carries the selection over together with the
        /// module.
        /// </summary>
        public bool IsSelected
        {
            get { return _isSelected; }
            set { SetProperty(ref _isSelected, value); }
        }

    }
}
