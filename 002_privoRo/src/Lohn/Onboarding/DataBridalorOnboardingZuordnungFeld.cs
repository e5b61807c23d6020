/*
 * Holds one editable mapping row for onboarding. The row records which target field from the
 * eFeldDatev list is filled, along with a value type, a label, two column references, two import
 * flags and a file name, and it is tied to a parent record through
 * FkBridalorOnboardingMandantLfdNr. The constructor runs Clear, so a new instance starts with zero
 * keys, both enums at Unbekannt, empty strings rather than null and both flags off. Every property
 * writes through SetProperty from BindableBase instead of assigning its field directly. The static
 * TableDatentyp and TableFeldDatev lists supply value and label pairs for choosing the two enums
 * in a combobox.
 */
using privoRo.Global;
using System.Collections.Generic;
using static privoRo.Lohn.Onboarding.DataBridalorOnboardingZuordnungFeld;

namespace privoRo.Lohn.Onboarding
{
    public class DataBridalorOnboardingZuordnungFeld : BindableBase
    {
        /// <summary>
        /// Members take int values in declaration order starting at 0, so Unbekannt equals
        /// default(eFeldDatev), and inserting a member in the middle renumbers every later one; add
        /// new members at the end wherever these values are stored as numbers.
        /// </summary>
        public enum eFeldDatev
        {
            Unbekannt,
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
            VlVertragArbeitgeberzuschussLohnart1
        }

        /// <summary>
        /// Unbekannt is 0 and is the value Clear restores; TableDatentyp labels the other three as
        /// int, string and decimal.
        /// </summary>
        public enum eDatentyp
        {
            Unbekannt,
            Integer,
            Zeichenkette,
            Dezimalzahl
        }


        /// <summary>
        /// Primary key of the row: 0 after Clear, and CopyFrom overwrites it with the source's key.
        /// </summary>
        private int bridalorOnboardingZuordnungFeldLfdNr;
        private int fkBridalorOnboardingMandantLfdNr;
        private eFeldDatev feldDatev;
        private string bezeichnung;
        private string spalteExcelFeld;
        private string spalteExcelMitarbeiternummer;
        private bool isImport;
        private bool isImportOnEmpty;
        private eDatentyp datentyp;
        private string dateiname;

        public DataBridalorOnboardingZuordnungFeld()
        {
            Clear();
        }

        /// <summary>
        /// Resets through the property setters rather than the fields, so each reset value passes
        /// SetProperty like any other edit; the constructor relies on this call alone, which is
        /// what keeps the string properties non-null from the start.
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
        /// Copies every field including the key BridalorOnboardingZuordnungFeldLfdNr, so the target
        /// then refers to the same record as the source. A null source throws
        /// NullReferenceException.
        /// </summary>
        public void CopyFrom(DataBridalorOnboardingZuordnungFeld source)
        {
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
        /// Each property stores its value only through SetProperty on its backing field; a new
        /// property needs a backing field, a line in Clear and a line in CopyFrom, otherwise reset
        /// and copy silently skip it.
        /// </summary>
        public int BridalorOnboardingZuordnungFeldLfdNr { get => bridalorOnboardingZuordnungFeldLfdNr; set => SetProperty(ref bridalorOnboardingZuordnungFeldLfdNr, value); }
        public int FkBridalorOnboardingMandantLfdNr { get => fkBridalorOnboardingMandantLfdNr; set => SetProperty(ref fkBridalorOnboardingMandantLfdNr, value); }
        public eFeldDatev FeldDatev { get => feldDatev; set => SetProperty(ref feldDatev, value); }
        public string Bezeichnung { get => bezeichnung; set => SetProperty(ref bezeichnung, value); }
        public string SpalteExcelFeld { get => spalteExcelFeld; set => SetProperty(ref spalteExcelFeld, value); }
        public string SpalteExcelMitarbeiternummer { get => spalteExcelMitarbeiternummer; set => SetProperty(ref spalteExcelMitarbeiternummer, value); }
        public bool IsImport { get => isImport; set => SetProperty(ref isImport, value); }
        public bool IsImportOnEmpty { get => isImportOnEmpty; set => SetProperty(ref isImportOnEmpty, value); }

        public eDatentyp Datentyp { get => datentyp; set => SetProperty(ref datentyp, value); }
        public string Dateiname { get => dateiname; set => SetProperty(ref dateiname, value); }
        
        /// <summary>
        /// Builds a fresh list on every read, so each caller gets its own four entries and changes
        /// to one list never appear in the next; the Unbekannt entry has an empty label so it shows
        /// as a blank choice.
        /// </summary>
        public static List<DataCombobox<eDatentyp>> TableDatentyp
        {
            get
            {
                List<DataCombobox<eDatentyp>> d = new List<DataCombobox<eDatentyp>>();
                d.Add(new DataCombobox<eDatentyp>() { Wert = eDatentyp.Unbekannt, BezeichnungDeutsch = "" });
                d.Add(new DataCombobox<eDatentyp>() { Wert = eDatentyp.Integer, BezeichnungDeutsch = "int" });
                d.Add(new DataCombobox<eDatentyp>() { Wert = eDatentyp.Zeichenkette, BezeichnungDeutsch = "string" });
                d.Add(new DataCombobox<eDatentyp>() { Wert = eDatentyp.Dezimalzahl, BezeichnungDeutsch = "decimal" });
                return d;
            }
        }
        
        /// <summary>
        /// Like TableDatentyp, a new list is built per read. It holds exactly one entry for each of
        /// the 19 eFeldDatev members, listed in its own order: blank Unbekannt first, then
        /// Abteilungsnummer through Stundensatz 1, then the VL contract entries grouped together,
        /// independent of the enum's declaration order. A member added to eFeldDatev needs its own
        /// line here, otherwise it cannot be chosen from this list.
        /// </summary>
        public static List<DataCombobox<eFeldDatev>> TableFeldDatev
        {
            get
            {
                List<DataCombobox<eFeldDatev>> d = new List<DataCombobox<eFeldDatev>>();
                // Unbekannt comes first with a blank label, matching the value Clear sets.
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Unbekannt, BezeichnungDeutsch = "" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Abteilungsnummer, BezeichnungDeutsch = "Abteilungsnummer" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Arbeitnehmertyp, BezeichnungDeutsch = "Arbeitnehmertyp" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.BerufsgenossenschaftNummerMitgliedschaft, BezeichnungDeutsch = "BG Nummer Mitgliedschaft" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.BerufsgenossenschaftNummerGefahrentarif, BezeichnungDeutsch = "BG Nummer Gefahrentarif" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.BerufsgenossenschaftProzent, BezeichnungDeutsch = "BG Anteil Prozent" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Familienstand, BezeichnungDeutsch = "Familienstand" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.KinderzuschlagBerechnen, BezeichnungDeutsch = "Kinderzuschlag berechnen?" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Staatsangehoerigkeit, BezeichnungDeutsch = "Staatsangehörigkeit" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Stammkostenstelle, BezeichnungDeutsch = "Stammkostenstelle" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Standardentlohnungsform, BezeichnungDeutsch = "Standardentlohnungsform" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.Stundensatz1, BezeichnungDeutsch = "Stundensatz 1" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragIban1, BezeichnungDeutsch = "1. VL Vertrag IBAN" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragVerwendungszweck1, BezeichnungDeutsch = "1. VL Vertrag Verwendungszweck" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragInstitut1, BezeichnungDeutsch = "1. VL Vertrag Institut" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragBetrag1, BezeichnungDeutsch = "1. VL Vertrag Betrag" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragBetragLohnart1, BezeichnungDeutsch = "1. VL Vertrag Lohnart" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragArbeitgeberzuschuss1, BezeichnungDeutsch = "1. VL Vertrag Arbeitgeberzuschuss" });
                d.Add(new DataCombobox<eFeldDatev>() { Wert = eFeldDatev.VlVertragArbeitgeberzuschussLohnart1, BezeichnungDeutsch = "1. VL Vertrag Arbeitgeberzuschuss Lohnart" });
                return d;
            }
        }

    }
}
