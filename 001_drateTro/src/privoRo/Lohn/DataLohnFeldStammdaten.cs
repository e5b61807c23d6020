/*
 * Describes the master data of one field: identity and group enums, two int numbers, a field name
 * and access-right text, four label keys, three default widths, a unit and a default access level.
 * The constructor runs Clear, so a new object has empty strings, Unbekannt identity, Inaktiv unit,
 * Write access and widths 100, 3000 and 30. CopyFrom overwrites every property from one instance
 * or from the first list entry. It falls back to Clear on a null source or an empty list. Each
 * setter hands its field to SetProperty of the bindable base.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace privoRo.Lohn
{
    public class DataLohnFeldStammdaten : Global.BindableBase
    {
        /// <summary>
        /// Both numbers are 0 after Clear; nothing in this class checks or derives them.
        /// </summary>
        private int _bridalorWertLfdNr;
        private int _fkBridalorTooltipLfdNr;
        /// <summary>
        /// Clear resets both enums to Unbekannt, and CopyFrom takes them over unchanged with no
        /// check that the group fits the field.
        /// </summary>
        private Global.MyGlobalEnums.eFeldStammdaten _feldStammdaten;
        private Global.MyGlobalEnums.eFeldStammdatenGruppe _feldStammdatenGruppe;
        private string _feldname;
        private string _bezeichnungZugriffsrecht;

        private string _label1Key;
        private string _label2Key;
        private string _labelUeberschriftKey;
        private string _labelReportKey;

        /// <summary>
        /// Three independent widths; Clear sets them to 100.0, 3000.0 and 30.0, and the
        /// DefaultValue attributes further down state the same numbers.
        /// </summary>
        private double _defaultGridWpfWidth;
        private double _defaultExcelWidth;
        private double _defaultReportWidth;

        private Global.MyGlobalEnums.eEinheit _einheit;
        private Global.MyGlobalEnums.eZugriff _defaultZugriff;

        /// <summary>
        /// Running Clear here means no string property starts as null, so Feldname or a label key
        /// can be read without a null check unless a caller later assigns null.
        /// </summary>
        public DataLohnFeldStammdaten()
        {
            Clear();
        }

        /// <summary>
        /// Resets all fifteen properties through their setters rather than the fields, so each
        /// reset also passes through SetProperty.
        /// </summary>
        public void Clear()
        {
            BridalorWertLfdNr = 0;
            FkBridalorTooltipLfdNr = 0;

            FeldStammdaten = Global.MyGlobalEnums.eFeldStammdaten.Unbekannt;
            FeldStammdatenGruppe = Global.MyGlobalEnums.eFeldStammdatenGruppe.Unbekannt;

            Feldname = "";
            BezeichnungZugriffsrecht = "";

            Label1Key = "";
            Label2Key = "";
            LabelUeberschriftKey = "";
            LabelReportKey = "";

            Einheit = Global.MyGlobalEnums.eEinheit.Inaktiv;
            DefaultZugriff = Global.MyGlobalEnums.eZugriff.Write;

            DefaultGridWpfWidth = 100.0;
            DefaultExcelWidth  = 3000.0;
            DefaultReportWidth = 30.0;
        }

        /// <summary>
        /// Copies all fifteen values through the setters, and treats a null source as a reset.
        /// Strings are copied as references, which cannot leak changes because .NET strings are
        /// immutable.
        /// </summary>
        public void CopyFrom(DataLohnFeldStammdaten source)
        {
            if (source == null)
            {// leeren
                Clear();
                return;
            }

            // hier die Instanzvariablen kopieren
            BridalorWertLfdNr = source.BridalorWertLfdNr;
            FkBridalorTooltipLfdNr = source.FkBridalorTooltipLfdNr;

            FeldStammdaten = source.FeldStammdaten;
            FeldStammdatenGruppe = source.FeldStammdatenGruppe;

            Feldname = source.Feldname;
            BezeichnungZugriffsrecht = source.BezeichnungZugriffsrecht;

            Label1Key = source.Label1Key;
            Label2Key = source.Label2Key;
            LabelUeberschriftKey  = source.LabelUeberschriftKey;
            LabelReportKey = source.LabelReportKey;

            Einheit = source.Einheit;
            DefaultZugriff = source.DefaultZugriff;

            DefaultGridWpfWidth = source.DefaultGridWpfWidth;
            DefaultExcelWidth = source.DefaultExcelWidth;
            DefaultReportWidth = source.DefaultReportWidth;
        }

        /// <summary>
        /// Only liste[0] is used: for a list of three entries the second and third are ignored. A
        /// null first element still ends in Clear through the single-item overload.
        /// </summary>
        public void CopyFrom(List<DataLohnFeldStammdaten> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }

        public int BridalorWertLfdNr
        {
            get 
            { 
                return _bridalorWertLfdNr; 
            }
            set 
            { 
                SetProperty(ref _bridalorWertLfdNr, value); 
            }
        }

        public int FkBridalorTooltipLfdNr
        {
            get
            {
                return _fkBridalorTooltipLfdNr;
            }
            set
            {
                SetProperty(ref _fkBridalorTooltipLfdNr, value);
            }
        }

        public Global.MyGlobalEnums.eFeldStammdaten FeldStammdaten
        {
            get 
            { 
                return _feldStammdaten;
            }
            set 
            {
                SetProperty(ref _feldStammdaten, value);
            }
        }

        public Global.MyGlobalEnums.eFeldStammdatenGruppe FeldStammdatenGruppe
        {
            get
            {
                return _feldStammdatenGruppe;
            }
            set
            {
                SetProperty(ref _feldStammdatenGruppe, value);
            }
        }

        /// <summary>
        /// Include makes Json.NET write Feldname even when it equals the declared empty-string
        /// default, so the key also appears for cleared objects.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), DefaultValue("")]
        public string Feldname
        {
            get 
            { 
                return _feldname;
            }
            set 
            { 
                SetProperty(ref _feldname, value); 
            }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), DefaultValue("")]
        public string BezeichnungZugriffsrecht
        {
            get 
            { 
                return _bezeichnungZugriffsrecht; 
            }
            set 
            { 
                SetProperty(ref _bezeichnungZugriffsrecht, value);
            }
        }

        /// <summary>
        /// The four label keys use the same Json handling as Feldname, so cleared keys are still
        /// written as empty strings.
        /// </summary>
        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), DefaultValue("")]
        public string Label1Key
        {
            get 
            { 
                return _label1Key;
            }
            set 
            { 
                SetProperty(ref _label1Key, value); 
            }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), DefaultValue("")]
        public string Label2Key
        {
            get
            {
                return _label2Key;
            }
            set
            {
                SetProperty(ref _label2Key, value);
            }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), DefaultValue("")]
        public string LabelUeberschriftKey
        {
            get
            {
                return _labelUeberschriftKey;
            }
            set
            {
                SetProperty(ref _labelUeberschriftKey, value);
            }
        }

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = Newtonsoft.Json.DefaultValueHandling.Include), DefaultValue("")]
        public string LabelReportKey
        {
            get { return _labelReportKey;}
            set { SetProperty(ref _labelReportKey, value); }
        }

        /// <summary>
        /// The declared default mirrors the 100.0 that Clear assigns.
        /// </summary>
        [DefaultValue(100)]
        public double DefaultGridWpfWidth
        {
            get
            {
                return _defaultGridWpfWidth;
            }
            set
            {
                SetProperty(ref _defaultGridWpfWidth, value);
            }
        }

        [DefaultValue(3000)]
        public double DefaultExcelWidth
        {
            get
            {
                return _defaultExcelWidth;
            }
            set
            {
                SetProperty(ref _defaultExcelWidth, value);
            }
        }

        [DefaultValue(30)]
        public double DefaultReportWidth
        {
            get
            {
                return _defaultReportWidth;
            }
            set
            {
                SetProperty(ref _defaultReportWidth, value);
            }
        }

        /// <summary>
        /// Clear sets Inaktiv here, not the Unbekannt used for the two identity enums.
        /// </summary>
        public Global.MyGlobalEnums.eEinheit Einheit
        {
            get 
            { 
                return _einheit;
            }
            set 
            { 
                SetProperty(ref _einheit, value); 
            }
        }

        /// <summary>
        /// Write is both the attribute default and the value Clear assigns, so a fresh object
        /// carries eZugriff.Write until a caller assigns another level.
        /// </summary>
        [DefaultValue(Global.MyGlobalEnums.eZugriff.Write)]
        public Global.MyGlobalEnums.eZugriff DefaultZugriff
        {
            get 
            { 
                return _defaultZugriff;
            }
            set 
            {
                SetProperty(ref _defaultZugriff, value); 
            }
        }
    }
}
