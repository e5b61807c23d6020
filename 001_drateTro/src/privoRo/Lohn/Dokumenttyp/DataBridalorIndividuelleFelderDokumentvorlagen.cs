/*
 * Holds the setup of custom document-template field slots: five Decimal slots, five String slots
 * and ten Bool slots, each with a Bezeichnung string and a Variable string. Only the Decimal slots
 * also carry an Einheit from eSpalteFormatierung. Two int values,
 * BridalorIndividuelleFelderDokumentvorlagenLfdNr and FkBridalorMandantGruppeLfdNr, sit beside
 * them. All 47 values live in private fields behind properties whose setters pass through
 * SetProperty of BindableBase. The constructor runs Clear, and each CopyFrom overload either
 * writes every property from a source or falls back to Clear.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.ComponentModel;

namespace privoRo.Lohn.Dokumenttyp {
    /// <summary>
    /// Each instance describes one set of 20 slots, grouped by name into Decimal01 to Decimal05,
    /// String01 to String05 and Bool01 to Bool10. No slot holds an actual field value, only its
    /// descriptive strings and, for Decimal slots, its Einheit.
    /// </summary>
    public class DataBridalorIndividuelleFelderDokumentvorlagen : BindableBase {
        /// <summary>
        /// Int identifier of this record. Every reset path leaves it at 0: Clear, copying from a
        /// null source, and copying from a null or empty list.
        /// </summary>
        private int _bridalorIndividuelleFelderDokumentvorlagenLfdNr;
        /// <summary>
        /// Copied and reset together with BridalorIndividuelleFelderDokumentvorlagenLfdNr. Like it,
        /// it has no JSON attribute, so it follows whatever DefaultValueHandling the serializer
        /// settings use.
        /// </summary>
        private int _fkBridalorMandantGruppeLfdNr;
        /// <summary>
        /// Einheit exists for the five Decimal slots only; the String and Bool slots have no
        /// counterpart. Before the constructor runs Clear these hold the enum's default value, and
        /// Clear then sets each one explicitly to Keine.
        /// </summary>
        private MyGlobalEnums.eSpalteFormatierung _dokumentWertDecimal01Einheit;
        private MyGlobalEnums.eSpalteFormatierung _dokumentWertDecimal02Einheit;
        private MyGlobalEnums.eSpalteFormatierung _dokumentWertDecimal03Einheit;
        private MyGlobalEnums.eSpalteFormatierung _dokumentWertDecimal04Einheit;
        private MyGlobalEnums.eSpalteFormatierung _dokumentWertDecimal05Einheit;
        /// <summary>
        /// The label fields start as "" in their initializers, so no string field is null even
        /// before Clear runs. Clear and the [DefaultValue("")] attributes use the same empty string
        /// as the starting value.
        /// </summary>
        private string _dokumentWertDecimal01Bezeichnung = "";
        private string _dokumentWertDecimal02Bezeichnung = "";
        private string _dokumentWertDecimal03Bezeichnung = "";
        private string _dokumentWertDecimal04Bezeichnung = "";
        private string _dokumentWertDecimal05Bezeichnung = "";
        private string _dokumentWertString01Bezeichnung = "";
        private string _dokumentWertString02Bezeichnung = "";
        private string _dokumentWertString03Bezeichnung = "";
        private string _dokumentWertString04Bezeichnung = "";
        private string _dokumentWertString05Bezeichnung = "";
        private string _dokumentWertBool01Bezeichnung = "";
        private string _dokumentWertBool02Bezeichnung = "";
        private string _dokumentWertBool03Bezeichnung = "";
        private string _dokumentWertBool04Bezeichnung = "";
        private string _dokumentWertBool05Bezeichnung = "";
        private string _dokumentWertBool06Bezeichnung = "";
        private string _dokumentWertBool07Bezeichnung = "";
        private string _dokumentWertBool08Bezeichnung = "";
        private string _dokumentWertBool09Bezeichnung = "";
        private string _dokumentWertBool10Bezeichnung = "";
        /// <summary>
        /// Variable names for the same 20 slots, paired by type and number with the Bezeichnung
        /// fields above; for example, _dokumentWertBool07Variable goes with
        /// _dokumentWertBool07Bezeichnung. A new slot needs a field in both groups, plus matching
        /// lines in Clear and CopyFrom.
        /// </summary>
        private string _dokumentWertDecimal01Variable = "";
        private string _dokumentWertDecimal02Variable = "";
        private string _dokumentWertDecimal03Variable = "";
        private string _dokumentWertDecimal04Variable = "";
        private string _dokumentWertDecimal05Variable = "";
        private string _dokumentWertString01Variable = "";
        private string _dokumentWertString02Variable = "";
        private string _dokumentWertString03Variable = "";
        private string _dokumentWertString04Variable = "";
        private string _dokumentWertString05Variable = "";
        private string _dokumentWertBool01Variable = "";
        private string _dokumentWertBool02Variable = "";
        private string _dokumentWertBool03Variable = "";
        private string _dokumentWertBool04Variable = "";
        private string _dokumentWertBool05Variable = "";
        private string _dokumentWertBool06Variable = "";
        private string _dokumentWertBool07Variable = "";
        private string _dokumentWertBool08Variable = "";
        private string _dokumentWertBool09Variable = "";
        private string _dokumentWertBool10Variable = "";

        /// <summary>
        /// Runs Clear so that every property, including the five Einheit values, is set once
        /// through its setter before the object is handed out.
        /// </summary>
        public DataBridalorIndividuelleFelderDokumentvorlagen() {
            Clear();
        }
        /// <summary>
        /// Resets all 47 properties: the two ints to 0, the 40 strings to "" and the five Einheit
        /// values to Keine. It assigns through the properties rather than the fields, so every
        /// reset passes through SetProperty. Both CopyFrom overloads use this as their fallback. A
        /// property missing here would keep its old value after CopyFrom(null).
        /// </summary>
        public void Clear() {
            // The two int values are the only members that are neither strings nor Einheit values,
            // and they are reset first.
            BridalorIndividuelleFelderDokumentvorlagenLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            DokumentWertString01Bezeichnung = "";
            DokumentWertString02Bezeichnung = "";
            DokumentWertString03Bezeichnung = "";
            DokumentWertString04Bezeichnung = "";
            DokumentWertString05Bezeichnung = "";
            DokumentWertDecimal01Bezeichnung = "";
            // Each Decimal slot's Einheit is reset right after its Bezeichnung, so each pair stays
            // together. Keine is the reset value for all five.
            DokumentWertDecimal01Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            DokumentWertDecimal02Bezeichnung = "";
            DokumentWertDecimal02Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            DokumentWertDecimal03Bezeichnung = "";
            DokumentWertDecimal03Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            DokumentWertDecimal04Bezeichnung = "";
            DokumentWertDecimal04Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            DokumentWertDecimal05Bezeichnung = "";
            DokumentWertDecimal05Einheit = MyGlobalEnums.eSpalteFormatierung.Keine;
            // The Bool group runs to ten slots, twice as many as the Decimal and String groups, so
            // ten Bool labels are reset here.
            DokumentWertBool01Bezeichnung = "";
            DokumentWertBool02Bezeichnung = "";
            DokumentWertBool03Bezeichnung = "";
            DokumentWertBool04Bezeichnung = "";
            DokumentWertBool05Bezeichnung = "";
            DokumentWertBool06Bezeichnung = "";
            DokumentWertBool07Bezeichnung = "";
            DokumentWertBool08Bezeichnung = "";
            DokumentWertBool09Bezeichnung = "";
            DokumentWertBool10Bezeichnung = "";
            // Variable names are cleared after all the labels. The order does not change the
            // result, because each assignment touches a separate field.
            DokumentWertString01Variable = "";
            DokumentWertString02Variable = "";
            DokumentWertString03Variable = "";
            DokumentWertString04Variable = "";
            DokumentWertString05Variable = "";
            DokumentWertDecimal01Variable = "";
            DokumentWertDecimal02Variable = "";
            DokumentWertDecimal03Variable = "";
            DokumentWertDecimal04Variable = "";
            DokumentWertDecimal05Variable = "";
            DokumentWertBool01Variable = "";
            DokumentWertBool02Variable = "";
            DokumentWertBool03Variable = "";
            DokumentWertBool04Variable = "";
            DokumentWertBool05Variable = "";
            DokumentWertBool06Variable = "";
            DokumentWertBool07Variable = "";
            DokumentWertBool08Variable = "";
            DokumentWertBool09Variable = "";
            DokumentWertBool10Variable = "";
        }

        /// <summary>
        /// Overwrites this instance with every property of source, one at a time, through the same
        /// setters that Clear uses. The object keeps its identity, so existing references to it see
        /// the new values. A null source is not an error but resets the instance: CopyFrom(null)
        /// leaves BridalorIndividuelleFelderDokumentvorlagenLfdNr at 0 and every label at "". The
        /// 47 assignments here mirror Clear one to one.
        /// </summary>
        public void CopyFrom(DataBridalorIndividuelleFelderDokumentvorlagen source) {
            // A null source leads to Clear and an early return, so none of the source reads below
            // run on a null reference.
            if (source == null) {
                Clear();
                return;
            }
            // The identifiers are copied as well. Afterwards this instance carries source's
            // BridalorIndividuelleFelderDokumentvorlagenLfdNr and FkBridalorMandantGruppeLfdNr
            // instead of its own.
            BridalorIndividuelleFelderDokumentvorlagenLfdNr = source.BridalorIndividuelleFelderDokumentvorlagenLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            // Strings are assigned by reference. Because .NET strings are immutable, a later
            // assignment on either object only replaces that object's own reference and cannot
            // change the other's value.
            DokumentWertString01Bezeichnung = source.DokumentWertString01Bezeichnung;
            DokumentWertString02Bezeichnung = source.DokumentWertString02Bezeichnung;
            DokumentWertString03Bezeichnung = source.DokumentWertString03Bezeichnung;
            DokumentWertString04Bezeichnung = source.DokumentWertString04Bezeichnung;
            DokumentWertString05Bezeichnung = source.DokumentWertString05Bezeichnung;
            DokumentWertDecimal01Bezeichnung = source.DokumentWertDecimal01Bezeichnung;
            // Einheit is an enum and is copied as a value. Each Decimal slot's Bezeichnung and
            // Einheit are taken as a pair.
            DokumentWertDecimal01Einheit = source.DokumentWertDecimal01Einheit;
            DokumentWertDecimal02Bezeichnung = source.DokumentWertDecimal02Bezeichnung;
            DokumentWertDecimal02Einheit = source.DokumentWertDecimal02Einheit;
            DokumentWertDecimal03Bezeichnung = source.DokumentWertDecimal03Bezeichnung;
            DokumentWertDecimal03Einheit = source.DokumentWertDecimal03Einheit;
            DokumentWertDecimal04Bezeichnung = source.DokumentWertDecimal04Bezeichnung;
            DokumentWertDecimal04Einheit = source.DokumentWertDecimal04Einheit;
            DokumentWertDecimal05Bezeichnung = source.DokumentWertDecimal05Bezeichnung;
            DokumentWertDecimal05Einheit = source.DokumentWertDecimal05Einheit;
            // All ten Bool labels are copied. A slot left out here would keep this instance's old
            // value after the copy.
            DokumentWertBool01Bezeichnung = source.DokumentWertBool01Bezeichnung;
            DokumentWertBool02Bezeichnung = source.DokumentWertBool02Bezeichnung;
            DokumentWertBool03Bezeichnung = source.DokumentWertBool03Bezeichnung;
            DokumentWertBool04Bezeichnung = source.DokumentWertBool04Bezeichnung;
            DokumentWertBool05Bezeichnung = source.DokumentWertBool05Bezeichnung;
            DokumentWertBool06Bezeichnung = source.DokumentWertBool06Bezeichnung;
            DokumentWertBool07Bezeichnung = source.DokumentWertBool07Bezeichnung;
            DokumentWertBool08Bezeichnung = source.DokumentWertBool08Bezeichnung;
            DokumentWertBool09Bezeichnung = source.DokumentWertBool09Bezeichnung;
            DokumentWertBool10Bezeichnung = source.DokumentWertBool10Bezeichnung;
            // Variable names follow in the same String, Decimal, Bool order as in Clear. This
            // method passes source's values on as they are, so a null here is handed to the setter
            // unchanged rather than replaced with "".
            DokumentWertString01Variable = source.DokumentWertString01Variable;
            DokumentWertString02Variable = source.DokumentWertString02Variable;
            DokumentWertString03Variable = source.DokumentWertString03Variable;
            DokumentWertString04Variable = source.DokumentWertString04Variable;
            DokumentWertString05Variable = source.DokumentWertString05Variable;
            DokumentWertDecimal01Variable = source.DokumentWertDecimal01Variable;
            DokumentWertDecimal02Variable = source.DokumentWertDecimal02Variable;
            DokumentWertDecimal03Variable = source.DokumentWertDecimal03Variable;
            DokumentWertDecimal04Variable = source.DokumentWertDecimal04Variable;
            DokumentWertDecimal05Variable = source.DokumentWertDecimal05Variable;
            DokumentWertBool01Variable = source.DokumentWertBool01Variable;
            DokumentWertBool02Variable = source.DokumentWertBool02Variable;
            DokumentWertBool03Variable = source.DokumentWertBool03Variable;
            DokumentWertBool04Variable = source.DokumentWertBool04Variable;
            DokumentWertBool05Variable = source.DokumentWertBool05Variable;
            DokumentWertBool06Variable = source.DokumentWertBool06Variable;
            DokumentWertBool07Variable = source.DokumentWertBool07Variable;
            DokumentWertBool08Variable = source.DokumentWertBool08Variable;
            DokumentWertBool09Variable = source.DokumentWertBool09Variable;
            DokumentWertBool10Variable = source.DokumentWertBool10Variable;
        }

        /// <summary>
        /// Takes only the first element of liste and ignores the rest. With three entries, liste[0]
        /// is copied and liste[1] and liste[2] are never read. A null or empty list resets the
        /// instance instead.
        /// </summary>
        public void CopyFrom(List<DataBridalorIndividuelleFelderDokumentvorlagen> liste) {
            // Count < 1 catches the empty list. Together with the null check, it guarantees that
            // liste[0] below exists, so the indexing cannot throw ArgumentOutOfRangeException.
            if (liste == null || liste.Count < 1) {
                Clear();
                return;
            }
            // Delegates to the single-object overload, so a null first element also ends in Clear
            // rather than an exception.
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// The public properties wrap the fields one to one. Each setter goes through SetProperty
        /// of BindableBase instead of writing the field directly, and Clear and CopyFrom rely on
        /// that path.
        /// </summary>
        public int BridalorIndividuelleFelderDokumentvorlagenLfdNr {
            get => _bridalorIndividuelleFelderDokumentvorlagenLfdNr;
            set => SetProperty(ref _bridalorIndividuelleFelderDokumentvorlagenLfdNr, value);
        }
        public int FkBridalorMandantGruppeLfdNr {
            get => _fkBridalorMandantGruppeLfdNr;
            set => SetProperty(ref _fkBridalorMandantGruppeLfdNr, value);
        }
        /// <summary>
        /// The five Einheit properties carry no JSON attributes, unlike the string properties
        /// below, so their serialization follows the serializer settings.
        /// </summary>
        public MyGlobalEnums.eSpalteFormatierung DokumentWertDecimal01Einheit {
            get => _dokumentWertDecimal01Einheit;
            set => SetProperty(ref _dokumentWertDecimal01Einheit, value);
        }
        public MyGlobalEnums.eSpalteFormatierung DokumentWertDecimal02Einheit {
            get => _dokumentWertDecimal02Einheit;
            set => SetProperty(ref _dokumentWertDecimal02Einheit, value);
        }
        public MyGlobalEnums.eSpalteFormatierung DokumentWertDecimal03Einheit {
            get => _dokumentWertDecimal03Einheit;
            set => SetProperty(ref _dokumentWertDecimal03Einheit, value);
        }
        public MyGlobalEnums.eSpalteFormatierung DokumentWertDecimal04Einheit {
            get => _dokumentWertDecimal04Einheit;
            set => SetProperty(ref _dokumentWertDecimal04Einheit, value);
        }
        public MyGlobalEnums.eSpalteFormatierung DokumentWertDecimal05Einheit {
            get => _dokumentWertDecimal05Einheit;
            set => SetProperty(ref _dokumentWertDecimal05Einheit, value);
        }

        /// <summary>
        /// DefaultValueHandling.Include makes Newtonsoft.Json write this property even when it
        /// equals the declared default "". An empty Bezeichnung therefore still appears in the JSON
        /// output, whatever the serializer's global default-value setting is.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertDecimal01Bezeichnung {
            get => _dokumentWertDecimal01Bezeichnung;
            set => SetProperty(ref _dokumentWertDecimal01Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertDecimal02Bezeichnung {
            get => _dokumentWertDecimal02Bezeichnung;
            set => SetProperty(ref _dokumentWertDecimal02Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertDecimal03Bezeichnung {
            get => _dokumentWertDecimal03Bezeichnung;
            set => SetProperty(ref _dokumentWertDecimal03Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertDecimal04Bezeichnung {
            get => _dokumentWertDecimal04Bezeichnung;
            set => SetProperty(ref _dokumentWertDecimal04Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertDecimal05Bezeichnung {
            get => _dokumentWertDecimal05Bezeichnung;
            set => SetProperty(ref _dokumentWertDecimal05Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertString01Bezeichnung {
            get => _dokumentWertString01Bezeichnung;
            set => SetProperty(ref _dokumentWertString01Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertString02Bezeichnung {
            get => _dokumentWertString02Bezeichnung;
            set => SetProperty(ref _dokumentWertString02Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertString03Bezeichnung {
            get => _dokumentWertString03Bezeichnung;
            set => SetProperty(ref _dokumentWertString03Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertString04Bezeichnung {
            get => _dokumentWertString04Bezeichnung;
            set => SetProperty(ref _dokumentWertString04Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertString05Bezeichnung {
            get => _dokumentWertString05Bezeichnung;
            set => SetProperty(ref _dokumentWertString05Bezeichnung, value);
        }
        /// <summary>
        /// Bool labels 01 to 10 share the same JSON handling as the Decimal and String labels
        /// above, so empty ones are written out as well.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool01Bezeichnung {
            get => _dokumentWertBool01Bezeichnung;
            set => SetProperty(ref _dokumentWertBool01Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool02Bezeichnung {
            get => _dokumentWertBool02Bezeichnung;
            set => SetProperty(ref _dokumentWertBool02Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool03Bezeichnung {
            get => _dokumentWertBool03Bezeichnung;
            set => SetProperty(ref _dokumentWertBool03Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool04Bezeichnung {
            get => _dokumentWertBool04Bezeichnung;
            set => SetProperty(ref _dokumentWertBool04Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool05Bezeichnung {
            get => _dokumentWertBool05Bezeichnung;
            set => SetProperty(ref _dokumentWertBool05Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool06Bezeichnung {
            get => _dokumentWertBool06Bezeichnung;
            set => SetProperty(ref _dokumentWertBool06Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool07Bezeichnung {
            get => _dokumentWertBool07Bezeichnung;
            set => SetProperty(ref _dokumentWertBool07Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool08Bezeichnung {
            get => _dokumentWertBool08Bezeichnung;
            set => SetProperty(ref _dokumentWertBool08Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool09Bezeichnung {
            get => _dokumentWertBool09Bezeichnung;
            set => SetProperty(ref _dokumentWertBool09Bezeichnung, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool10Bezeichnung {
            get => _dokumentWertBool10Bezeichnung;
            set => SetProperty(ref _dokumentWertBool10Bezeichnung, value);
        }

        /// <summary>
        /// Uses the same attribute pair as the Bezeichnung properties, so empty Variable names are
        /// serialized instead of being left out.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertDecimal01Variable {
            get => _dokumentWertDecimal01Variable;
            set => SetProperty(ref _dokumentWertDecimal01Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertDecimal02Variable {
            get => _dokumentWertDecimal02Variable;
            set => SetProperty(ref _dokumentWertDecimal02Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertDecimal03Variable {
            get => _dokumentWertDecimal03Variable;
            set => SetProperty(ref _dokumentWertDecimal03Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertDecimal04Variable {
            get => _dokumentWertDecimal04Variable;
            set => SetProperty(ref _dokumentWertDecimal04Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertDecimal05Variable {
            get => _dokumentWertDecimal05Variable;
            set => SetProperty(ref _dokumentWertDecimal05Variable, value);
        }
        /// <summary>
        /// The String Variable properties are declared after the Decimal ones. Declaration order
        /// has no bearing on Clear or CopyFrom, which list every property explicitly.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertString01Variable {
            get => _dokumentWertString01Variable;
            set => SetProperty(ref _dokumentWertString01Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertString02Variable {
            get => _dokumentWertString02Variable;
            set => SetProperty(ref _dokumentWertString02Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertString03Variable {
            get => _dokumentWertString03Variable;
            set => SetProperty(ref _dokumentWertString03Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertString04Variable {
            get => _dokumentWertString04Variable;
            set => SetProperty(ref _dokumentWertString04Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertString05Variable {
            get => _dokumentWertString05Variable;
            set => SetProperty(ref _dokumentWertString05Variable, value);
        }
        /// <summary>
        /// The ten Bool Variable properties close the class. A new slot needs a property here, its
        /// field, a Clear line and a CopyFrom line to stay in step with the rest.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool01Variable {
            get => _dokumentWertBool01Variable;
            set => SetProperty(ref _dokumentWertBool01Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool02Variable {
            get => _dokumentWertBool02Variable;
            set => SetProperty(ref _dokumentWertBool02Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool03Variable {
            get => _dokumentWertBool03Variable;
            set => SetProperty(ref _dokumentWertBool03Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool04Variable {
            get => _dokumentWertBool04Variable;
            set => SetProperty(ref _dokumentWertBool04Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool05Variable {
            get => _dokumentWertBool05Variable;
            set => SetProperty(ref _dokumentWertBool05Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool06Variable {
            get => _dokumentWertBool06Variable;
            set => SetProperty(ref _dokumentWertBool06Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool07Variable {
            get => _dokumentWertBool07Variable;
            set => SetProperty(ref _dokumentWertBool07Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool08Variable {
            get => _dokumentWertBool08Variable;
            set => SetProperty(ref _dokumentWertBool08Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool09Variable {
            get => _dokumentWertBool09Variable;
            set => SetProperty(ref _dokumentWertBool09Variable, value);
        }
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string DokumentWertBool10Variable {
            get => _dokumentWertBool10Variable;
            set => SetProperty(ref _dokumentWertBool10Variable, value);
        }
    }
}
