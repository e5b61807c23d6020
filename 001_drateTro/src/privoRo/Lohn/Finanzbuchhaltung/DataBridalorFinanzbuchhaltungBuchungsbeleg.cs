/*
 * Holds the settings of one posting-voucher configuration for a client group, with change
 * notification for data binding. Buchfuehrungssoftware picks the target bookkeeping system, and
 * the five derived IsSoftware properties let each group of Sap, Datev and Nav settings be shown or
 * hidden by it. Clear sets the defaults, and CopyFrom copies every field after passing the
 * inherited part to the base class. TableBuchfuehrungssoftware provides the values and label keys
 * for a selection list of the software choices.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn.Finanzbuchhaltung
{
    /// <summary>
    /// Inherits from BindableBaseBezeichnung, so ClearBezeichnung and base.CopyFrom are needed in
    /// addition to this class's own fields.
    /// </summary>
    public class DataBridalorFinanzbuchhaltungBuchungsbeleg : BindableBaseBezeichnung
    {
        #region Eigenschaften

        private int _bridalorFinanzbuchhaltungBuchungsbelegLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;

        /// <summary>
        /// Not initialized here, so until Clear runs it holds the first enum value, Keine; the
        /// constructor's call to Clear changes it to Datev.
        /// </summary>
        private eBuchfuehrungssoftware _buchfuehrungssoftware;
        /// <summary>
        /// String fields start as empty strings rather than null, which matches the
        /// DefaultValue("") attributes on their properties.
        /// </summary>
        private string _sapBelegart = "";
        private int _sapAbschlussschritt;
        /// <summary>
        /// Together with the next field, this holds a from/to account pair; this class does not
        /// check that the from value is at most the to value.
        /// </summary>
        private int _sapKostenstelleVonKonto;
        private int _sapKostenstelleBisKonto;
        /// <summary>
        /// The four Mit/Ohne flags are separate booleans; nothing in this class keeps a Mit flag
        /// and its Ohne counterpart from both being true.
        /// </summary>
        private bool _isMitKostenstellen;
        private bool _isMitKostentraegern;
        private bool _isOhneKostenstellen;
        private bool _isOhneKostentraeger;
        private bool _datevIsErsetzeKostenstelleDurchKostenstellenverteilung;
        private bool _datevIsBeleg2Ignorieren;
        private string _sapHanaCodeSteuerungsdaten = "";
        private string _sapHanaCodeVorlage = "";
        private int _navLaengeSachkonten;

        #endregion

        #region Konstruktor und Methoden

        /// <summary>
        /// Clear runs here, so a new instance already has Datev selected and empty strings rather
        /// than the language defaults.
        /// </summary>
        public DataBridalorFinanzbuchhaltungBuchungsbeleg() { Clear(); }

        public void Clear()
        {
            // Resets the inherited description part first, and then resets this class's own
            // fields.
            ClearBezeichnung();
            BridalorFinanzbuchhaltungBuchungsbelegLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            // The cleared state is Datev rather than Keine, even though Keine is the enum's zero
            // value.
            Buchfuehrungssoftware = eBuchfuehrungssoftware.Datev;
            SapBelegart = "";
            SapAbschlussschritt = 0;
            SapKostenstelleVonKonto = 0;
            SapKostenstelleBisKonto = 0;
            IsMitKostenstellen = false;
            IsMitKostentraegern = false;
            IsOhneKostenstellen = false;
            IsOhneKostentraeger = false;
            DatevIsErsetzeKostenstelleDurchKostenstellenverteilung = false;
            DatevIsBeleg2Ignorieren = false;
            SapHanaCodeSteuerungsdaten = "";
            SapHanaCodeVorlage = "";
            NavLaengeSachkonten = 0;
        }

        /// <summary>
        /// Copies every field one by one; a field added to the class must also be added here and in
        /// Clear, or it will keep its old value.
        /// </summary>
        public void CopyFrom(DataBridalorFinanzbuchhaltungBuchungsbeleg source)
        {
            // A null source resets to the Clear defaults, so Buchfuehrungssoftware becomes Datev.
            if (source == null) { Clear(); return; }

            // The inherited description members are copied by the base class's CopyFrom before
            // this class's own fields.
            base.CopyFrom(source);
            BridalorFinanzbuchhaltungBuchungsbelegLfdNr = source.BridalorFinanzbuchhaltungBuchungsbelegLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;

            // Assigning through the property also raises change notifications for all five
            // IsSoftware properties.
            Buchfuehrungssoftware = source.Buchfuehrungssoftware;
            SapBelegart = source.SapBelegart;
            SapAbschlussschritt = source.SapAbschlussschritt;
            SapKostenstelleVonKonto = source.SapKostenstelleVonKonto;
            SapKostenstelleBisKonto = source.SapKostenstelleBisKonto;
            IsMitKostenstellen = source.IsMitKostenstellen;
            IsMitKostentraegern = source.IsMitKostentraegern;
            IsOhneKostenstellen = source.IsOhneKostenstellen;
            IsOhneKostentraeger = source.IsOhneKostentraeger;
            DatevIsErsetzeKostenstelleDurchKostenstellenverteilung = source.DatevIsErsetzeKostenstelleDurchKostenstellenverteilung;
            DatevIsBeleg2Ignorieren = source.DatevIsBeleg2Ignorieren;
            SapHanaCodeSteuerungsdaten = source.SapHanaCodeSteuerungsdaten;
            SapHanaCodeVorlage = source.SapHanaCodeVorlage;
            NavLaengeSachkonten = source.NavLaengeSachkonten;
        }

        /// <summary>
        /// Reads only the first entry; a null or empty list behaves like a null source and resets
        /// to the defaults.
        /// </summary>
        public void CopyFrom(List<DataBridalorFinanzbuchhaltungBuchungsbeleg> liste)
        {
            if (liste == null || liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        #endregion

        #region Öffentliche Properties

        public int BridalorFinanzbuchhaltungBuchungsbelegLfdNr
        {
            get { return _bridalorFinanzbuchhaltungBuchungsbelegLfdNr; }
            set { SetProperty(ref _bridalorFinanzbuchhaltungBuchungsbelegLfdNr, value); }
        }

        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value); }
        }

        #endregion

        #region Öffentliche Properties Buchfuehrungssoftware

        /// <summary>
        /// With DefaultValueHandling.Include, Newtonsoft writes this value even when it equals the
        /// declared default Datev, so serialized output always states the software explicitly.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue(eBuchfuehrungssoftware.Datev)]
        public eBuchfuehrungssoftware Buchfuehrungssoftware
        {
            get { return _buchfuehrungssoftware; }
            // The IsSoftware properties are computed from this value and have no setters, so their
            // notifications are raised here; they are raised after every assignment, whatever
            // SetProperty did.
            set
            {
                SetProperty(ref _buchfuehrungssoftware, value);
                OnPropertyChanged(nameof(IsSoftwareDatev));
                OnPropertyChanged(nameof(IsSoftwareMicrosoftDynamicsNav));
                OnPropertyChanged(nameof(IsSoftwareSapBusinessByDesign));
                OnPropertyChanged(nameof(IsSoftwareSage));
                OnPropertyChanged(nameof(IsSoftwareSapS4Hana));
            }
        }

        /// <summary>
        /// The Include setting keeps an empty string in the JSON output instead of leaving the
        /// property out.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string SapBelegart
        {
            get { return _sapBelegart; }
            set { SetProperty(ref _sapBelegart, value); }
        }

        /// <summary>
        /// Like the other plain ints in this class, this has no Json attributes, so it uses the
        /// serializer's general settings.
        /// </summary>
        public int SapAbschlussschritt
        {
            get { return _sapAbschlussschritt; }
            set { SetProperty(ref _sapAbschlussschritt, value); }
        }

        public int SapKostenstelleVonKonto
        {
            get { return _sapKostenstelleVonKonto; }
            set { SetProperty(ref _sapKostenstelleVonKonto, value); }
        }

        public int SapKostenstelleBisKonto
        {
            get { return _sapKostenstelleBisKonto; }
            set { SetProperty(ref _sapKostenstelleBisKonto, value); }
        }

        public bool IsMitKostenstellen
        {
            get { return _isMitKostenstellen; }
            set { SetProperty(ref _isMitKostenstellen, value); }
        }

        public bool IsMitKostentraegern
        {
            get { return _isMitKostentraegern; }
            set { SetProperty(ref _isMitKostentraegern, value); }
        }

        public bool IsOhneKostenstellen
        {
            get { return _isOhneKostenstellen; }
            set { SetProperty(ref _isOhneKostenstellen, value); }
        }

        public bool IsOhneKostentraeger
        {
            get { return _isOhneKostentraeger; }
            set { SetProperty(ref _isOhneKostentraeger, value); }
        }

        /// <summary>
        /// Only the Datev-prefixed flags are meant for the Datev case; the class still stores and
        /// copies them whatever software is selected.
        /// </summary>
        public bool DatevIsErsetzeKostenstelleDurchKostenstellenverteilung
        {
            get { return _datevIsErsetzeKostenstelleDurchKostenstellenverteilung; }
            set { SetProperty(ref _datevIsErsetzeKostenstelleDurchKostenstellenverteilung, value); }
        }

        public bool DatevIsBeleg2Ignorieren
        {
            get { return _datevIsBeleg2Ignorieren; }
            set { SetProperty(ref _datevIsBeleg2Ignorieren, value); }
        }

        /// <summary>
        /// Both SapHana strings use the Include setting, so they are serialized even when empty.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string SapHanaCodeSteuerungsdaten
        {
            get { return _sapHanaCodeSteuerungsdaten; }
            set { SetProperty(ref _sapHanaCodeSteuerungsdaten, value); }
        }

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue("")]
        public string SapHanaCodeVorlage
        {
            get { return _sapHanaCodeVorlage; }
            set { SetProperty(ref _sapHanaCodeVorlage, value); }
        }

        /// <summary>
        /// Set to 0 by Clear; this class puts no range on it.
        /// </summary>
        public int NavLaengeSachkonten
        {
            get { return _navLaengeSachkonten; }
            set { SetProperty(ref _navLaengeSachkonten, value); }
        }

        #endregion

        #region Öffentliche Properties IsSoftware...

        /// <summary>
        /// Derived properties are marked JsonIgnore, so they are neither written nor read; after
        /// deserialization they follow Buchfuehrungssoftware alone.
        /// </summary>
        [JsonIgnore]
        public bool IsSoftwareDatev
        {
            // Exactly one of the five IsSoftware properties is true for a Buchfuehrungssoftware
            // value other than Keine; for Keine all five are false.
            get { return this.Buchfuehrungssoftware == eBuchfuehrungssoftware.Datev; }
        }

        [JsonIgnore]
        public bool IsSoftwareSapBusinessByDesign
        {
            get { return this.Buchfuehrungssoftware == eBuchfuehrungssoftware.SapBusinessByDesign; }
        }

        [JsonIgnore]
        public bool IsSoftwareMicrosoftDynamicsNav
        {
            get { return this.Buchfuehrungssoftware == eBuchfuehrungssoftware.MicrosoftDynamicsNav; }
        }

        [JsonIgnore]
        public bool IsSoftwareSage
        {
            get { return this.Buchfuehrungssoftware == eBuchfuehrungssoftware.Sage; }
        }

        [JsonIgnore]
        public bool IsSoftwareSapS4Hana
        {
            get { return this.Buchfuehrungssoftware == eBuchfuehrungssoftware.SapS4Hana; }
        }

        #endregion

        #region ÖffentlicheMethoden

        /// <summary>
        /// A new list is built on every access, so a caller may change its copy without affecting
        /// other callers.
        /// </summary>
        public static List<DataCombobox<eBuchfuehrungssoftware>> TableBuchfuehrungssoftware
        {
            get
            {
                return new List<DataCombobox<eBuchfuehrungssoftware>>()
                { 
                    new DataCombobox<eBuchfuehrungssoftware>() { Wert = eBuchfuehrungssoftware.Keine, BezeichnungKey = "Combobox-Keine" },
                    new DataCombobox<eBuchfuehrungssoftware>() { Wert = eBuchfuehrungssoftware.Datev, BezeichnungKey = "Combobox-Datev" },
                    new DataCombobox<eBuchfuehrungssoftware>() { Wert = eBuchfuehrungssoftware.SapBusinessByDesign, BezeichnungKey = "Combobox-SapBusinessByDesign" },
                    new DataCombobox<eBuchfuehrungssoftware>() { Wert = eBuchfuehrungssoftware.MicrosoftDynamicsNav, BezeichnungKey = "Combobox-MicrosoftDynamicsNav" },
                    new DataCombobox<eBuchfuehrungssoftware>() { Wert = eBuchfuehrungssoftware.Sage, BezeichnungKey = "Combobox-Sage" },
                    new DataCombobox<eBuchfuehrungssoftware>() { Wert = eBuchfuehrungssoftware.SapS4Hana, BezeichnungKey = "Combobox-SapHana" }
                };
            }
        }
        #endregion

        #region Auflistungen

        /// <summary>
        /// No values are given explicitly, so they run from Keine = 0 to SapS4Hana = 5; inserting a
        /// member in the middle changes the numbers of those after it.
        /// </summary>
        public enum eBuchfuehrungssoftware
        {
            Keine,
            Datev,
            SapBusinessByDesign,
            MicrosoftDynamicsNav,
            Sage,
            SapS4Hana
        }

        #endregion
    }
}
