/*
 * Holds one field-mapping row: a target field chosen from eFeldDatev, a data type from eDatentyp,
 * a label, two column strings, two import flags and a file name. It is tied to a parent through
 * FkBridalorOnboardingMandantLfdNr. Two static properties turn each enum into a list of
 * DataCombobox entries for selection. The constructor runs Clear, so a new object starts with zero
 * keys, both enums at Unbekannt, false flags and empty strings. CopyFrom overwrites all ten
 * properties from another instance, or from the first element of a list, and falls back to Clear
 * on null or an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using Newtonsoft.Json;
using privoRo.Global;


namespace privoRo.Lohn.Onboarding
{
    public class DataBridalorOnboardingZuordnungFeld : Global.BindableBase
    {
        public DataBridalorOnboardingZuordnungFeld()
        {
            Clear();
        }

        /// <summary>
        /// The values are explicit, so reordering the members keeps each number. 0 (Unbekannt) is
        /// also what Clear and a fresh field hold.
        /// </summary>
        public enum eDatentyp
        {
            Unbekannt = 0,
            Integer = 1,
            Zeichenkette = 2,
            Dezimalzahl = 3
        }

        /// <summary>
        /// Only Unbekannt has an explicit value, and the rest are numbered by position:
        /// Familienstand is 1, VlVertragIban1 is 4, Abteilungsnummer is 7 and
        /// VlVertragArbeitgeberzuschussLohnart1 is 18. Inserting a member before the end shifts
        /// every later number, which changes what any stored or transmitted numeric value means.
        /// </summary>
        public enum eFeldDatev
        {
            Unbekannt = 0,

            Familienstand,
            Staatsangehoerigkeit,
            KinderzuschlagBerechnen,

            VlVertragIban1,
            VlVertragVerwendungszweck1,
            VlVertragBetrag1,

            Abteilungsnummer,
            Stammkostenstelle,
            BerufsgenossenschaftNummerMitgliedschaft,
            BerufsgenossenschaftNummerGefahrentarif,
            BerufsgenossenschaftProzent,
            Stundensatz1,
            Arbeitnehmertyp,
            Standardentlohnungsform,

            VlVertragInstitut1,
            VlVertragBetragLohnart1,
            VlVertragArbeitgeberzuschuss1,
            VlVertragArbeitgeberzuschussLohnart1,
        }

        /// <summary>
        /// Lists each of the 19 eFeldDatev members exactly once, with Unbekannt first under the
        /// Combobox-Empty key. The entry order is the selection order and does not follow the
        /// numeric values: Abteilungsnummer (7) comes before Familienstand (1). A new enum member
        /// needs its own entry here, or it cannot be picked from this list.
        /// </summary>
        public static List<DataCombobox<eFeldDatev>> TableFeldDatev
        {
            get
            {
                // Builds a new list on every read. Callers can sort or edit the result without
                // affecting other callers, but each access allocates 19 new entries.
                return new List<DataCombobox<eFeldDatev>>()
                {
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Unbekannt, BezeichnungKey = "Combobox-Empty" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Abteilungsnummer, BezeichnungKey = "Combobox-Abteilungsnummer" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Arbeitnehmertyp, BezeichnungKey = "Combobox-Arbeitnehmertyp" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.BerufsgenossenschaftNummerMitgliedschaft, BezeichnungKey = "Combobox-BerufsgenossenschaftNummerMitgliedschaft" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.BerufsgenossenschaftNummerGefahrentarif, BezeichnungKey = "Combobox-BerufsgenossenschaftNummerGefahrentarif" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.BerufsgenossenschaftProzent, BezeichnungKey = "Combobox-BerufsgenossenschaftProzent" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Familienstand, BezeichnungKey = "Combobox-Familienstand" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.KinderzuschlagBerechnen, BezeichnungKey = "Combobox-KinderzuschlagBerechnen" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Staatsangehoerigkeit, BezeichnungKey = "Combobox-Staatsangehoerigkeit" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Stammkostenstelle, BezeichnungKey = "Combobox-Stammkostenstelle" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Standardentlohnungsform, BezeichnungKey = "Combobox-Standardentlohnungsform" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Stundensatz1, BezeichnungKey = "Combobox-Stundensatz1" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragIban1, BezeichnungKey = "Combobox-VlVertragIban1" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragVerwendungszweck1, BezeichnungKey = "Combobox-VlVertragVerwendungszweck1" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragInstitut1, BezeichnungKey = "Combobox-VlVertragInstitut1" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragBetrag1, BezeichnungKey = "Combobox-VlVertragBetrag1" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragBetragLohnart1, BezeichnungKey = "Combobox-VlVertragBetragLohnart1" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragArbeitgeberzuschuss1, BezeichnungKey = "Combobox-VlVertragArbeitgeberzuschuss1" },
                    new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragArbeitgeberzuschussLohnart1, BezeichnungKey = "Combobox-VlVertragArbeitgeberzuschussLohnart1" },
                };
            }
        }


        /// <summary>
        /// Covers all four eDatentyp members in numeric order. Like TableFeldDatev, it builds a
        /// fresh list on each read. It reuses the Combobox-Empty key for Unbekannt.
        /// </summary>
        public static List<DataCombobox<eDatentyp>> TableDatentyp
        {
            get
            {
                return new List<DataCombobox<eDatentyp>>()
                {
                    new DataCombobox<eDatentyp>() { Wert = eDatentyp.Unbekannt, BezeichnungKey = "Combobox-Empty" },
                    new DataCombobox<eDatentyp>() { Wert = eDatentyp.Integer, BezeichnungKey = "Combobox-Integer" },
                    new DataCombobox<eDatentyp>() { Wert = eDatentyp.Zeichenkette, BezeichnungKey = "Combobox-Zeichenkette" },
                    new DataCombobox<eDatentyp>() { Wert = eDatentyp.Dezimalzahl, BezeichnungKey = "Combobox-Dezimalzahl" },
                };
            }
        }


        /// <summary>
        /// Both enums fall back to Unbekannt (0) and both flags to false. A property added to the
        /// class must be reset here as well.
        /// </summary>
        public void Clear()
        {
            BridalorOnboardingZuordnungFeldLfdNr = 0;
            FkBridalorOnboardingMandantLfdNr = 0;
            FeldDatev = eFeldDatev.Unbekannt;
            Datentyp = eDatentyp.Unbekannt;
            Bezeichnung = "";  
            SpalteExcelFeld = "";
            SpalteExcelMitarbeiternummer = "";
            IsImport = false;
            IsImportOnEmpty = false;
            Dateiname = "";
        }


        /// <summary>
        /// A null source resets this object rather than throwing. Every one of the ten properties
        /// is copied, including the key BridalorOnboardingZuordnungFeldLfdNr, so the target takes
        /// on the source's identity.
        /// </summary>
        public void CopyFrom(DataBridalorOnboardingZuordnungFeld source)
        {
            if (source == null) { Clear(); return; }

            BridalorOnboardingZuordnungFeldLfdNr = source.BridalorOnboardingZuordnungFeldLfdNr;
            FkBridalorOnboardingMandantLfdNr = source.FkBridalorOnboardingMandantLfdNr;
            FeldDatev = source.FeldDatev;
            Datentyp = source.Datentyp;
            Bezeichnung = source.Bezeichnung;
            SpalteExcelFeld = source.SpalteExcelFeld;
            SpalteExcelMitarbeiternummer = source.SpalteExcelMitarbeiternummer;
            IsImport = source.IsImport;
            IsImportOnEmpty = source.IsImportOnEmpty;
            Dateiname = source.Dateiname;
        }

        /// <summary>
        /// Only element 0 is copied. Null and empty lists both end in Clear.
        /// </summary>
        public void CopyFrom(List<DataBridalorOnboardingZuordnungFeld> liste)
        {
            if (liste == null) { Clear(); return; }
            if (liste.Count < 1) { Clear(); return; }
            CopyFrom(liste[0]);
        }

        public int BridalorOnboardingZuordnungFeldLfdNr
        {
            get { return _bridalorOnboardingZuordnungFeldLfdNr; }
            set { SetProperty<int>(ref _bridalorOnboardingZuordnungFeldLfdNr, value); }
        }
        private int _bridalorOnboardingZuordnungFeldLfdNr;


        public int FkBridalorOnboardingMandantLfdNr
        {
            get { return _fkBridalorOnboardingMandantLfdNr; }
            set { SetProperty<int>(ref _fkBridalorOnboardingMandantLfdNr, value); }
        }
        private int _fkBridalorOnboardingMandantLfdNr;

        /// <summary>
        /// The backing field starts at 0, which is eFeldDatev.Unbekannt, even before Clear runs.
        /// </summary>
        public eFeldDatev FeldDatev
        {
            get { return _feldDatev; }
            set { SetProperty<eFeldDatev>(ref _feldDatev, value); }
        }
        private eFeldDatev _feldDatev;


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Bezeichnung
        {
            get { return _bezeichnung; }
            set { SetProperty<string>(ref _bezeichnung, value); }
        }
        private string _bezeichnung = "";


        /// <summary>
        /// SpalteExcelFeld and SpalteExcelMitarbeiternummer are plain strings. Nothing in this
        /// class checks their format or content.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SpalteExcelFeld
        {
            get { return _spalteExcelFeld; }
            set { SetProperty<string>(ref _spalteExcelFeld, value); }
        }
        private string _spalteExcelFeld = "";


        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string SpalteExcelMitarbeiternummer
        {
            get { return _spalteExcelMitarbeiternummer; }
            set { SetProperty<string>(ref _spalteExcelMitarbeiternummer, value); }
        }
        private string _spalteExcelMitarbeiternummer = "";


        /// <summary>
        /// IsImport and IsImportOnEmpty are independent flags. Nothing here ties one to the other,
        /// so IsImportOnEmpty can be true while IsImport is false.
        /// </summary>
        public bool IsImport
        {
            get { return _isImport; }
            set { SetProperty<bool>(ref _isImport, value); }
        }
        private bool _isImport;


        public bool IsImportOnEmpty
        {
            get { return _isImportOnEmpty; }
            set { SetProperty<bool>(ref _isImportOnEmpty, value); }
        }
        private bool _isImportOnEmpty;

        public eDatentyp Datentyp
        {
            get { return _datentyp; }
            set { SetProperty<eDatentyp>(ref _datentyp, value); }
        }
        private eDatentyp _datentyp;


        /// <summary>
        /// Serialized even when empty, like the other strings, because of
        /// DefaultValueHandling.Include.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [DefaultValue("")]
        public string Dateiname
        {
            get { return _dateiname; }
            set { SetProperty<string>(ref _dateiname, value); }
        }
        private string _dateiname = "";


      
    }

}
