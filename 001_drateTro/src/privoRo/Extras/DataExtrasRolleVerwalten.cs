/*
 * Holds a role for editing: a number, a second number kept as NummerOriginal, a name, a
 * description, and four lists splitting modules and staff groups into selected and not-selected
 * entries. Kurzname builds a display label from name and number. CopyFrom routes to Copy, which
 * empties the target's lists and refills them from the source. Clear instead swaps in fresh empty
 * lists.
 */
using privoRo.Global;
using System.Collections.Generic;
using System.ComponentModel;
using Newtonsoft.Json;

namespace privoRo.Extras
{
    public class DataExtrasRolleVerwalten : Global.BindableBase
    {
        private int _nummer;
        private int _nummerOriginal;
        private string _name = "";
        private string _beschreibung = "";

        public DataExtrasRolleVerwalten()
        {
            Clear();
        }

        public void Clear()
        {
            Nummer = 0;
            NummerOriginal = 0;
            Name = "";
            Beschreibung = "";

            // Clear assigns new lists instead of emptying the old ones, so a caller still holding
            // a previous list keeps its contents. The constructor relies on this, because the
            // lists are first created here.
            ModuleSelected = [];
            ModuleNotSelected = [];
            MitarbeiterGruppeSelected = [];
            MitarbeiterGruppeNotSelected = [];
        }

        public void CopyFrom(DataExtrasRolleVerwalten source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            Copy(this, source);
        }

        public void CopyFrom(List<DataExtrasRolleVerwalten> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// Works on the target argument rather than on this, and needs all four lists of both
        /// objects to be non-null; CopyFrom passes this as the target.
        /// </summary>
        public void Copy(DataExtrasRolleVerwalten target, DataExtrasRolleVerwalten source)
        {
            // The target lists are emptied before the scalar values are set and refilled
            // afterwards, so in the end each holds exactly the source's entries in the source's
            // order.
            target.ModuleSelected.Clear();
            target.ModuleNotSelected.Clear();
            target.MitarbeiterGruppeSelected.Clear();
            target.MitarbeiterGruppeNotSelected.Clear();

            target.Nummer = source.Nummer;
            target.NummerOriginal = source.NummerOriginal;
            target.Name = source.Name;
            target.Beschreibung = source.Beschreibung;

            target.ModuleSelected.AddRange(source.ModuleSelected);
            target.ModuleNotSelected.AddRange(source.ModuleNotSelected);
            target.MitarbeiterGruppeSelected.AddRange(source.MitarbeiterGruppeSelected);
            target.MitarbeiterGruppeNotSelected.AddRange(source.MitarbeiterGruppeNotSelected);
        }

        public int Nummer
        {
            get { return _nummer; }
            // Kurzname depends on the number, so it is announced again when SetProperty returns
            // true.
            set { if (SetProperty(ref _nummer, value)) { OnPropertyChanged(nameof(Kurzname)); } }
        }

        public int NummerOriginal
        {
            get { return _nummerOriginal; }
            set { SetProperty(ref _nummerOriginal, value); }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string Name
        {
            get { return _name; }
            set { if (SetProperty(ref _name, value)) { OnPropertyChanged(nameof(Kurzname)); } }
        }

        public string Kurzname
        {
            // Nummer -1 prints as "GA" and other numbers are padded to two digits: Name "Alpha "
            // with Nummer 3 gives "Alpha (G03)", and 123 gives "Alpha (G123)".
            get { return Name.Trim() + " (G" + (Nummer == -1 ? "A" : Nummer.ToString("00")) + ")"; }
        }

        [DefaultValue("")]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Populate)]
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value); }
        }

        public List<DataCombobox<MyGlobal.eModul>> ModuleSelected { get; set; }
        public List<DataCombobox<MyGlobal.eModul>> ModuleNotSelected { get; set; }
        public List<DataCombobox<int>> MitarbeiterGruppeSelected { get; set; }
        public List<DataCombobox<int>> MitarbeiterGruppeNotSelected { get; set; }

    }
}
