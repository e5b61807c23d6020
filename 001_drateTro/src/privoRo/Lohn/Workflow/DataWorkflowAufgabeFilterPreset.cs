/*
 * Describes a saved filter preset for the task list: its running number,
 * FkBridalorMandantGruppeLfdNr, a special-function selector, four flags for which filter controls
 * are shown, and a list of task categories. It also declares the task-state and sort-order enums
 * that DataWorkflowAufgabeFilter uses. Clear resets the inherited name fields through
 * ClearBezeichnung along with all preset fields, and turns each visibility flag back on. CopyFrom
 * takes over another preset, or the first list entry, and uses Clear on null or empty input. The
 * static Table properties build combo-box option lists that pair each enum value with a
 * BezeichnungKey.
 */
using privoRo.Global;
using privoRo.WorkflowsShared;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Workflow
{
    public class DataWorkflowAufgabeFilterPreset : BindableBaseBezeichnung
    {
        #region "Enums"

        /// <summary>
        /// Alle is declared first, so it is the enum's default value.
        /// </summary>
        public enum eAufgabenstatus
        {
            Alle,            
            Erledigte,
            Unerledigte,
        }

        /// <summary>
        /// Keine is the default value and the one DataWorkflowAufgabeFilter.Clear sets.
        /// </summary>
        public enum eSortierung
        {
            Keine,
            ErstellungsDatumAufsteigend,
            ErstellungsDatumAbsteigend,
            FaelligkeitsdatumAufsteigend,
            FaelligkeitsdatumAbsteigend,
            MitarbeiterAufsteigend,
            MitarbeiterAbsteigend,
            Aufgabentyp
        }

        /// <summary>
        /// Keine is the default and the value Clear sets. TableSpecialFunction offers all five
        /// members in this declaration order.
        /// </summary>
        public enum eSpecialFunction
        {
            Keine,
            DringendeAufgaben,
            NurAktuellerBetrieb,
            NurMitarbeiterOnboarding,
            NurMitarbeiterKeinOnboarding
        }

        #endregion

        #region "Lokale Variablen"

        private int _bridalorWorkflowAufgabeFilterPresetLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private eSpecialFunction _specialFunction;

        /// <summary>
        /// These four flags start as true here and again in Clear, matching the DefaultValue(true)
        /// on their properties. The three must agree for the JSON handling described at
        /// IsSortVisible.
        /// </summary>
        private bool _isSortVisible = true;
        private bool _isTextVisible = true;
        private bool _isTaskTypeVisble = true;
        private bool _isDateRangeVisible = true;

        #endregion

        #region "Constructor"

        public DataWorkflowAufgabeFilterPreset()
        {
            AufgabenKategorien = new List<WorkflowsShared.DataWorkflowAufgabe.eAufgabeKategorie>();
            // The list must exist before Clear runs, since Clear empties it in place.
            Clear();
        }

        #endregion

        #region "Methoden"

        public void Clear()
        {
            // ClearBezeichnung resets the fields inherited from BindableBaseBezeichnung; the
            // preset's own fields follow.
            ClearBezeichnung();
            BridalorWorkflowAufgabeFilterPresetLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            IsSortVisible = true;
            IsDateRangeVisible = true;
            IsTaskTypeVisble = true;
            IsTextVisible = true;
            SpecialFunction = eSpecialFunction.Keine;
            AufgabenKategorien.Clear();
        }

        public void CopyFrom(DataWorkflowAufgabeFilterPreset source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // base.CopyFrom takes over the inherited fields first. The category list is then
            // emptied and refilled, so this preset keeps its own list object, independent of the
            // source's list.
            base.CopyFrom(source);
            BridalorWorkflowAufgabeFilterPresetLfdNr = source.BridalorWorkflowAufgabeFilterPresetLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            IsSortVisible = source.IsSortVisible;
            IsDateRangeVisible = source.IsDateRangeVisible;
            IsTaskTypeVisble = source.IsTaskTypeVisble;
            IsTextVisible = source.IsTextVisible;
            SpecialFunction = source.SpecialFunction;
            AufgabenKategorien.Clear();
            AufgabenKategorien.AddRange(source.AufgabenKategorien);
        }

        /// <summary>
        /// Only the first entry is copied; a null or empty list resets the preset.
        /// </summary>
        public void CopyFrom(List<DataWorkflowAufgabeFilterPreset> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }



        #endregion

        #region "Properties"

        public int BridalorWorkflowAufgabeFilterPresetLfdNr
        {
            get { return _bridalorWorkflowAufgabeFilterPresetLfdNr; }
            set { SetProperty(ref _bridalorWorkflowAufgabeFilterPresetLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        /// <summary>
        /// With IgnoreAndPopulate and DefaultValue(true), Json.NET leaves the property out when
        /// writing if it is true, and sets it to true when reading JSON that lacks it. So only
        /// false appears in the JSON, and a document without the key yields true rather than bool's
        /// default false.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate), DefaultValue(true)]
        public bool IsSortVisible
        {
            get
            {
                return _isSortVisible;
            }
            set
            {
                SetProperty(ref _isSortVisible, value);
            }
        }

        /// <summary>
        /// Serialized like IsSortVisible: omitted when true, filled with true when missing.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate), DefaultValue(true)]
        public bool IsTextVisible
        {
            get
            {
                return _isTextVisible;
            }
            set
            {
                SetProperty(ref _isTextVisible, value);
            }
        }

        /// <summary>
        /// By Json.NET's default naming the JSON key is this property name as spelled, so renaming
        /// the property would change the stored key.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate), DefaultValue(true)]
        public bool IsTaskTypeVisble
        {
            get
            {
                return _isTaskTypeVisble;
            }
            set
            {
                SetProperty(ref _isTaskTypeVisble, value);
            }
        }

        /// <summary>
        /// Same JSON handling as IsSortVisible.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate), DefaultValue(true)]
        public bool IsDateRangeVisible
        {
            get
            {
                return _isDateRangeVisible;
            }
            set
            {
                SetProperty(ref _isDateRangeVisible, value);
            }
        }


        /// <summary>
        /// Not reset by Json attributes; after Clear it is Keine.
        /// </summary>
        public eSpecialFunction SpecialFunction
        {
            get { return _specialFunction; }
            set { SetProperty(ref _specialFunction, value); }
        }

        /// <summary>
        /// A plain auto-property without SetProperty. The constructor creates it, and Clear and
        /// CopyFrom change it in place.
        /// </summary>
        public List<WorkflowsShared.DataWorkflowAufgabe.eAufgabeKategorie> AufgabenKategorien { get; set; }

        #endregion

        #region "Combobox-Tabellen"

        /// <summary>
        /// A new list is built on every read, so a caller can change the returned list without
        /// affecting later reads. All three status values appear once, in declaration order.
        /// </summary>
        public static List<DataCombobox<eAufgabenstatus>> TableAufgabenstatus
        {
            get
            {
                return new List<DataCombobox<eAufgabenstatus>>()
                {
                    new DataCombobox<eAufgabenstatus>() { Wert = eAufgabenstatus.Alle, BezeichnungKey = "Combobox-Alle"},
                    new DataCombobox<eAufgabenstatus>() { Wert = eAufgabenstatus.Erledigte, BezeichnungKey = "Combobox-AufgabenStatusErledigte"},
                    new DataCombobox<eAufgabenstatus>() { Wert = eAufgabenstatus.Unerledigte, BezeichnungKey = "Combobox-AufgabenStatusUnerledigte"}                    
                };
            }
        }

        /// <summary>
        /// Lists all five special functions in declaration order. Keine uses the same key,
        /// Combobox-Keine, as in TableSortierung.
        /// </summary>
        public static List<DataCombobox<eSpecialFunction>> TableSpecialFunction
        {
            get
            {
                return new List<DataCombobox<eSpecialFunction>>()
                {
                    new DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.Keine, BezeichnungKey = "Combobox-Keine"},
                    new DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.DringendeAufgaben, BezeichnungKey = "Combobox-DringendeAufgaben"},
                    new DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.NurAktuellerBetrieb, BezeichnungKey = "Combobox-NurAktuellerBetrieb"},
                    new DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.NurMitarbeiterOnboarding, BezeichnungKey = "Combobox-NurMitarbeiterOnboarding"},
                    new DataCombobox<eSpecialFunction>() { Wert = eSpecialFunction.NurMitarbeiterKeinOnboarding, BezeichnungKey = "Combobox-NurMitarbeiterKeinOnboarding"}
                };
            }
        }

        /// <summary>
        /// Lists all eight sort orders in declaration order, each with its own key, and returns a
        /// fresh list on each read.
        /// </summary>
        public static List<DataCombobox<eSortierung>> TableSortierung
        {
            get
            {
                return new List<DataCombobox<eSortierung>>()
                {
                    new DataCombobox<eSortierung>() { Wert = eSortierung.Keine, BezeichnungKey = "Combobox-Keine"},
                    new DataCombobox<eSortierung>() { Wert = eSortierung.ErstellungsDatumAufsteigend, BezeichnungKey = "Combobox-ErstellungsDatumAufsteigend"},
                    new DataCombobox<eSortierung>() { Wert = eSortierung.ErstellungsDatumAbsteigend, BezeichnungKey = "Combobox-ErstellungsDatumAbsteigend"},
                    new DataCombobox<eSortierung>() { Wert = eSortierung.FaelligkeitsdatumAufsteigend, BezeichnungKey = "Combobox-FaelligkeitsdatumAufsteigend"},
                    new DataCombobox<eSortierung>() { Wert = eSortierung.FaelligkeitsdatumAbsteigend, BezeichnungKey = "Combobox-FaelligkeitsdatumAbsteigend"},
                    new DataCombobox<eSortierung>() { Wert = eSortierung.MitarbeiterAufsteigend, BezeichnungKey = "Combobox-MitarbeiterAufsteigend"},
                    new DataCombobox<eSortierung>() { Wert = eSortierung.MitarbeiterAbsteigend, BezeichnungKey = "Combobox-MitarbeiterAbsteigend"},
                    new DataCombobox<eSortierung>() { Wert = eSortierung.Aufgabentyp, BezeichnungKey = "Combobox-Aufgabentyp"}
                };
            }
        }

        #endregion
    }
}
