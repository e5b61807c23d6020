/*
 * Holds one master record: a name, two integer numbers, a validity range, a set of selected
 * months, a list of value entries, a list of calculation rules and a column mapping for Excel
 * import. Every class here follows the same pattern. The constructor calls Clear to set defaults,
 * CopyFrom overwrites all state from another instance (or falls back to Clear when given null),
 * and each scalar property goes through SetProperty of BindableBase. The twelve IsMonat flags are
 * not stored; they read and edit the Monate list. The static Table properties build fresh option
 * lists that pair enum values with text keys for comboboxes.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;

namespace privoRo.Lohn
{
    /// <summary>
    /// Outer record that owns the three collections and the import mapping. The nested classes
    /// describe its entries. Code that edits it through a UI relies on the property change
    /// notifications that BindableBase provides.
    /// </summary>
    public class DataLohnMonatsdatenVorerfassungStamm : BindableBase
    {
        /// <summary>
        /// Month a calculation rule is assigned to, relative to the current month. Ungueltig is the
        /// zero value, so an uninitialised field reads as Ungueltig.
        /// DataBerechnungsvorschrift.Clear sets AktuellerMonat instead.
        /// </summary>
        public enum eZuordnungsmonat
        {
            /// <summary>
            /// TableZuordnungsmonat leaves this member out, so a combobox built from it cannot
            /// offer Ungueltig.
            /// </summary>
            Ungueltig = 0,
            AktuellerMonat = 1,
            Vormonat = 2,
            VorVormonat = 3
        }

        /// <summary>
        /// Explicit numbers fix each member's value regardless of declaration order. That matters
        /// wherever the numeric value is stored or compared, so new members should get new numbers
        /// rather than reuse old ones.
        /// </summary>
        public enum eFormel
        {
            Unbekannt = 0,                  // Unbekannt
            Wert01 = 1,                     // Wert 01
            Wert01MalMultiplikator = 2,     // Wert 01 * Multiplikator
            Wert01MalMonatswert = 3,        // Wert 01 * Monatswert
            Wert01MalWert02 = 4,            // Wert 01 * Wert 02
            Wert01MalMonatswertMalFaktor = 5,   // Wert 01 * Monatswt * Faktor
            Multiplikator = 6,              // Multiplikator
            Manuell = 7,                    // Manuell
            Wert01MinusWert02 = 8,          // Wert 01 - Wert 02
            Wert01PlusWert02 = 9,           // Wert 01 + Wert 02
        }

        /// <summary>
        /// Selects which kind of result a calculation rule produces. Every member, including
        /// Unbekannt, appears in TableErgebnis.
        /// </summary>
        public enum eErgebnis
        {
            Unbekannt = 0,                          // Unbekannt
            Wert = 1,                               // Wert
            Stunden = 2,                            // Stunden
            AbweichenderFaktor = 3,                 // Abweichender Faktor
            Lohnart = 4,                            // Lohnart
            Kost = 5,                               // Kostenstelle
            AbweichendeLohnveraenderung = 6,        // Abweichende Lohnveränderung
            WertOhneNachkommastellen = 7,           // Wert ohne Kommastellen
            MonatlicherHinweistext1 = 8,            // Monatlicher Hinweistext 1
            PkwEinzelbewertungFahrtenWohnungArbeit = 9,     // Pkw-Einzelbewertung Fahrten Wohnung-Arbeitsstätte
            ErstattungOepnv = 10,                   // Erstattung Öpnv
            MonatlicherHinweistext2 = 11,           // Monatlicher Hinweistext 2
            MonatlicherHinweistext3 = 12            // Monatlicher Hinweistext 3
        }

        /// <summary>
        /// Marked JsonIgnore, so Newtonsoft.Json neither writes nor reads it. Clear and CopyFrom
        /// leave it untouched, so a copied record keeps its own value.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string BezeichnungMandant { get; set; } = "";
        private int _mandantLfdNr;
        private int _lohnMonatsdatenVorerfassungStammLfdNr;
        private string _bezeichnung = "";
        /// <summary>
        /// GueltigVon and GueltigBis bound the record's validity. Clear fills them with a wide
        /// default range rather than DateTime.MinValue, and no code here checks that Von lies
        /// before Bis.
        /// </summary>
        private DateTime _gueltigVon;
        private DateTime _gueltigBis;

        /// <summary>
        /// The collections and the mapping must exist before Clear runs, because Clear calls Clear
        /// on each of them and would fail on a null reference.
        /// </summary>
        public DataLohnMonatsdatenVorerfassungStamm()
        {
            WerteStamm = new ObservableCollection<DataWertStamm>();
            Berechnungsvorschriften = new ObservableCollection<DataBerechnungsvorschrift>();
            Monate = new ObservableCollection<int>();
            ExcelImportMapping = new DataExcelImportMapping();

            // Clear also fills the scalar defaults, so a freshly constructed record and a cleared
            // one are in the same state.
            Clear();
        }

        /// <summary>
        /// Empties the collections in place instead of replacing them. Any UI bound to WerteStamm,
        /// Berechnungsvorschriften or Monate stays attached and receives the collection change
        /// events. The mapping is reset through its own Clear.
        /// </summary>
        public void Clear()
        {
            WerteStamm.Clear();
            Berechnungsvorschriften.Clear();
            Monate.Clear();
            ExcelImportMapping.Clear();

            LohnMonatsdatenVorerfassungStammLfdNr = 0;
            MandantLfdNr = 0;
            Bezeichnung = "";
            GueltigVon = new DateTime(2000, 1, 1);
            GueltigBis = new DateTime(2099, 12, 31);
        }

        /// <summary>
        /// A null source gives the same result as Clear. Otherwise every collection is emptied and
        /// refilled, the mapping is copied field by field, and the scalars are assigned.
        /// BezeichnungMandant is not copied.
        /// </summary>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungStamm source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The loop adds the source's own DataWertStamm objects rather than copies made with
            // DataWertStamm.CopyFrom. Both records then hold the same item instances, and editing
            // an item through one record shows through the other. The same holds for
            // Berechnungsvorschriften below.
            WerteStamm.Clear();
            foreach (var item in source.WerteStamm)
            {
                WerteStamm.Add(item);
            }

            Berechnungsvorschriften.Clear();
            foreach (var item in source.Berechnungsvorschriften)
            {
                Berechnungsvorschriften.Add(item);
            }

            // Months are plain ints, so both lists end with equal values in the same order.
            // Duplicates in the source would be carried over as they are, since this loop does not
            // pass through SetMonat.
            Monate.Clear();
            foreach (var item in source.Monate)
            {
                Monate.Add(item);
            }

            // Copies into the existing mapping object instead of taking the source's object. This
            // keeps the two records' mappings independent and leaves bindings on this record's
            // ExcelImportMapping intact.
            ExcelImportMapping.CopyFrom(source.ExcelImportMapping);

            LohnMonatsdatenVorerfassungStammLfdNr = source.LohnMonatsdatenVorerfassungStammLfdNr;
            MandantLfdNr = source.MandantLfdNr;
            Bezeichnung = source.Bezeichnung;
            GueltigVon = source.GueltigVon;
            GueltigBis = source.GueltigBis;
        }

        public int MandantLfdNr
        {
            get => _mandantLfdNr;
            set => SetProperty(ref _mandantLfdNr, value);
        }

        public int LohnMonatsdatenVorerfassungStammLfdNr
        {
            get => _lohnMonatsdatenVorerfassungStammLfdNr;
            set => SetProperty(ref _lohnMonatsdatenVorerfassungStammLfdNr, value);
        }

        public string Bezeichnung
        {
            get => _bezeichnung;
            set => SetProperty(ref _bezeichnung, value);
        }

        /// <summary>
        /// Each IsMonat flag is a view on Monate. The getter tests membership and the setter
        /// delegates to SetMonat, so twelve flags map to the month numbers 1 to 12. JsonIgnore
        /// keeps the flags out of JSON; Monate alone carries the months.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool IsMonat01
        {
            get => Monate.Contains(1);
            set => SetMonat(1, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsMonat02
        {
            get => Monate.Contains(2);
            set => SetMonat(2, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsMonat03
        {
            get => Monate.Contains(3);
            set => SetMonat(3, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsMonat04
        {
            get => Monate.Contains(4);
            set => SetMonat(4, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsMonat05
        {
            get => Monate.Contains(5);
            set => SetMonat(5, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsMonat06
        {
            get => Monate.Contains(6);
            set => SetMonat(6, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsMonat07
        {
            get => Monate.Contains(7);
            set => SetMonat(7, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsMonat08
        {
            get => Monate.Contains(8);
            set => SetMonat(8, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsMonat09
        {
            get => Monate.Contains(9);
            set => SetMonat(9, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsMonat10
        {
            get => Monate.Contains(10);
            set => SetMonat(10, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsMonat11
        {
            get => Monate.Contains(11);
            set => SetMonat(11, value);
        }

        [Newtonsoft.Json.JsonIgnore]
        public bool IsMonat12
        {
            get => Monate.Contains(12);
            set => SetMonat(12, value);
        }

        /// <summary>
        /// Adds or removes one month number and then notifies the matching IsMonat property. The
        /// notification is raised by hand because the flag has no backing field that SetProperty
        /// could update.
        /// </summary>
        private void SetMonat(int monat, bool wert)
        {
            // Removal only when the month is present and the flag is cleared. Setting false for an
            // absent month changes nothing.
            if (Monate.Contains(monat) && wert == false)
            {
                Monate.Remove(monat);
            }

            // Adds only when the month is absent and the flag is set, so this path never creates a
            // duplicate entry. Months are appended in the order they are switched on: turning on 5
            // and then 2 gives the list [5, 2], not a sorted one.
            if ((Monate.Contains(monat) == false) & wert == true)
            {
                Monate.Add(monat);
            }

            // The format pads to two digits, so month 3 yields "IsMonat03" and month 12 yields
            // "IsMonat12". These strings must match the property names above exactly, or bound
            // controls will not refresh. The event fires even when the list did not change.
            var monatsEigenschaft = string.Format("IsMonat{0:00}", monat);
            OnPropertyChanged(monatsEigenschaft);
        }

        public DateTime GueltigVon
        {
            get => _gueltigVon;
            set => SetProperty(ref _gueltigVon, value);
        }

        public DateTime GueltigBis
        {
            get => _gueltigBis;
            set => SetProperty(ref _gueltigBis, value);
        }

        /// <summary>
        /// Public setters let a caller or a deserializer swap in other instances. Clear and
        /// CopyFrom then work on whatever instance is current.
        /// </summary>
        public DataExcelImportMapping ExcelImportMapping { get; set; }
        public ObservableCollection<DataWertStamm> WerteStamm { get; set; }
        public ObservableCollection<DataBerechnungsvorschrift> Berechnungsvorschriften { get; set; }
        /// <summary>
        /// Month numbers selected for this record. Only values 1 to 12 are reachable through the
        /// IsMonat flags, but direct additions are not checked.
        /// </summary>
        public ObservableCollection<int> Monate { get; set; }

        #region für Combobox

        /// <summary>
        /// The expression body builds a new list and new entries on every read. Callers never share
        /// or change a cached table, and each read allocates. The order here, with Multiplikator
        /// second, is the display order and not the enum order.
        /// </summary>
        public static List<DataCombobox<eFormel>> TableFormel => new List<DataCombobox<eFormel>>()
        {
            new DataCombobox<eFormel>() {Wert = eFormel.Unbekannt, BezeichnungKey="Combobox-Empty"},
            new DataCombobox<eFormel>() {Wert = eFormel.Multiplikator, BezeichnungKey="Combobox-Multiplikator"},
            new DataCombobox<eFormel>() {Wert = eFormel.Wert01, BezeichnungKey="Combobox-Wert01"},
            new DataCombobox<eFormel>() {Wert = eFormel.Wert01MalMultiplikator, BezeichnungKey="Combobox-Wert01MalMultiplikator"},
            new DataCombobox<eFormel>() {Wert = eFormel.Wert01MalMonatswert, BezeichnungKey="Combobox-Wert01MalMonatswert"},
            new DataCombobox<eFormel>() {Wert = eFormel.Wert01MalMonatswertMalFaktor, BezeichnungKey="Combobox-Wert01MalMonatswertMalFaktor"},
            new DataCombobox<eFormel>() {Wert = eFormel.Wert01MalWert02, BezeichnungKey="Combobox-Wert01MalWert02"},
            new DataCombobox<eFormel>() {Wert = eFormel.Manuell, BezeichnungKey="Combobox-Manuell"},
            new DataCombobox<eFormel>() {Wert = eFormel.Wert01MinusWert02, BezeichnungKey="Combobox-Wert01MinusWert02"},
            new DataCombobox<eFormel>() {Wert = eFormel.Wert01PlusWert02, BezeichnungKey="Combobox-Wert01PlusWert02"},
        };

        /// <summary>
        /// Holds all thirteen eErgebnis members with Unbekannt first as the empty choice. The rest
        /// follow a display order that differs from the enum numbers.
        /// </summary>
        public static List<DataCombobox<eErgebnis>> TableErgebnis => new List<DataCombobox<eErgebnis>>()
        {
            new DataCombobox<eErgebnis>() {Wert = eErgebnis.Unbekannt, BezeichnungKey="Combobox-Empty"},
            new DataCombobox<eErgebnis>() {Wert = eErgebnis.AbweichenderFaktor, BezeichnungKey="Combobox-AbweichenderFaktor"},
            new DataCombobox<eErgebnis>() {Wert = eErgebnis.AbweichendeLohnveraenderung, BezeichnungKey="Combobox-AbweichendeLohnveraenderung"},
            new DataCombobox<eErgebnis>() {Wert = eErgebnis.Lohnart, BezeichnungKey="Combobox-Lohnart"},
            new DataCombobox<eErgebnis>() {Wert = eErgebnis.Stunden, BezeichnungKey="Combobox-Stunden"},
            new DataCombobox<eErgebnis>() {Wert = eErgebnis.Wert, BezeichnungKey="Combobox-Wert"},
            new DataCombobox<eErgebnis>() {Wert = eErgebnis.Kost, BezeichnungKey="Combobox-Kost"},
            new DataCombobox<eErgebnis>() {Wert = eErgebnis.WertOhneNachkommastellen, BezeichnungKey="Combobox-WertOhneNachkommastellen"},
            new DataCombobox<eErgebnis>() {Wert = eErgebnis.MonatlicherHinweistext1, BezeichnungKey="Combobox-MonatlicherHinweistext1"},
            new DataCombobox<eErgebnis>() {Wert = eErgebnis.PkwEinzelbewertungFahrtenWohnungArbeit, BezeichnungKey="Combobox-PkwEinzelbewertungFahrtenWohnungArbeit"},
            new DataCombobox<eErgebnis>() {Wert = eErgebnis.ErstattungOepnv, BezeichnungKey="Combobox-ErstattungOepnv"},
            new DataCombobox<eErgebnis>() {Wert = eErgebnis.MonatlicherHinweistext2, BezeichnungKey="Combobox-MonatlicherHinweistext2"},
            new DataCombobox<eErgebnis>() {Wert = eErgebnis.MonatlicherHinweistext3, BezeichnungKey="Combobox-MonatlicherHinweistext3"},
        };

        /// <summary>
        /// Offers only the three valid months. Unlike the other tables it has no empty entry,
        /// matching the default of AktuellerMonat in DataBerechnungsvorschrift.Clear.
        /// </summary>
        public static List<DataCombobox<eZuordnungsmonat>> TableZuordnungsmonat => new List<DataCombobox<eZuordnungsmonat>>()
        {
            new DataCombobox<eZuordnungsmonat>() {Wert = eZuordnungsmonat.AktuellerMonat, BezeichnungKey="Combobox-AktuellerMonat"},
            new DataCombobox<eZuordnungsmonat>() {Wert = eZuordnungsmonat.Vormonat, BezeichnungKey="Combobox-Vormonat"},
            new DataCombobox<eZuordnungsmonat>() {Wert = eZuordnungsmonat.VorVormonat, BezeichnungKey="Combobox-VorVormonat"},
        };

        /// <summary>
        /// Seven choices without an empty or "all" entry. TableAbrechnungsart2 builds on this list.
        /// </summary>
        public static List<DataCombobox<MyGlobalEnums.eAbrechnungsart>> TableAbrechnungsart => new List<DataCombobox<MyGlobalEnums.eAbrechnungsart>>()
        {
            new DataCombobox<MyGlobalEnums.eAbrechnungsart>() {Wert = MyGlobalEnums.eAbrechnungsart.Abschlag, BezeichnungKey="Combobox-Abschlag"},
            new DataCombobox<MyGlobalEnums.eAbrechnungsart>() {Wert = MyGlobalEnums.eAbrechnungsart.Abruf1, BezeichnungKey="Combobox-Abruf1"},
            new DataCombobox<MyGlobalEnums.eAbrechnungsart>() {Wert = MyGlobalEnums.eAbrechnungsart.Abruf2, BezeichnungKey="Combobox-Abruf2"},
            new DataCombobox<MyGlobalEnums.eAbrechnungsart>() {Wert = MyGlobalEnums.eAbrechnungsart.Abruf3, BezeichnungKey="Combobox-Abruf3"},
            new DataCombobox<MyGlobalEnums.eAbrechnungsart>() {Wert = MyGlobalEnums.eAbrechnungsart.Nachberechnung1, BezeichnungKey="Combobox-Nachberechnung1"},
            new DataCombobox<MyGlobalEnums.eAbrechnungsart>() {Wert = MyGlobalEnums.eAbrechnungsart.Nachberechnung2, BezeichnungKey="Combobox-Nachberechnung2"},
            new DataCombobox<MyGlobalEnums.eAbrechnungsart>() {Wert = MyGlobalEnums.eAbrechnungsart.Wiedervorlage, BezeichnungKey="Combobox-Wiedervorlage"},
        };

        /// <summary>
        /// Variant of TableAbrechnungsart with an extra first entry, giving eight choices in total.
        /// Because TableAbrechnungsart is rebuilt on each read, the items added here are fresh
        /// objects too.
        /// </summary>
        public static List<DataCombobox<MyGlobalEnums.eAbrechnungsart>> TableAbrechnungsart2
        {
            get
            {
                var temp = new List<DataCombobox<MyGlobalEnums.eAbrechnungsart>>();

                // Alle is inserted before the loop so it appears at the top of the list.
                temp.Add(new DataCombobox<MyGlobalEnums.eAbrechnungsart>() { Wert = MyGlobalEnums.eAbrechnungsart.Alle, BezeichnungKey = "Combobox-Alle" });
                foreach (DataCombobox<MyGlobalEnums.eAbrechnungsart> item in TableAbrechnungsart)
                {
                    temp.Add(item);
                }

                return temp;
            }
        }

        /// <summary>
        /// Offers Unbekannt as the empty choice, then Monatswert01 to Monatswert10 in order. This
        /// list supplies the choices for DataWertStamm.FeldExportMonatswert.
        /// </summary>
        public static List<DataCombobox<MyGlobalEnums.eFeldStammdaten>>TableFeldStammdaten => new List<DataCombobox<MyGlobalEnums.eFeldStammdaten>>()
        {
            new DataCombobox<MyGlobalEnums.eFeldStammdaten>() {Wert = MyGlobalEnums.eFeldStammdaten.Unbekannt, BezeichnungKey="Combobox-Empty"},
            new DataCombobox<MyGlobalEnums.eFeldStammdaten>() {Wert = MyGlobalEnums.eFeldStammdaten.Monatswert01, BezeichnungKey="Combobox-Monatswert01"},
            new DataCombobox<MyGlobalEnums.eFeldStammdaten>() {Wert = MyGlobalEnums.eFeldStammdaten.Monatswert02, BezeichnungKey="Combobox-Monatswert02"},
            new DataCombobox<MyGlobalEnums.eFeldStammdaten>() {Wert = MyGlobalEnums.eFeldStammdaten.Monatswert03, BezeichnungKey="Combobox-Monatswert03"},
            new DataCombobox<MyGlobalEnums.eFeldStammdaten>() {Wert = MyGlobalEnums.eFeldStammdaten.Monatswert04, BezeichnungKey="Combobox-Monatswert04"},
            new DataCombobox<MyGlobalEnums.eFeldStammdaten>() {Wert = MyGlobalEnums.eFeldStammdaten.Monatswert05, BezeichnungKey="Combobox-Monatswert05"},
            new DataCombobox<MyGlobalEnums.eFeldStammdaten>() {Wert = MyGlobalEnums.eFeldStammdaten.Monatswert06, BezeichnungKey="Combobox-Monatswert06"},
            new DataCombobox<MyGlobalEnums.eFeldStammdaten>() {Wert = MyGlobalEnums.eFeldStammdaten.Monatswert07, BezeichnungKey="Combobox-Monatswert07"},
            new DataCombobox<MyGlobalEnums.eFeldStammdaten>() {Wert = MyGlobalEnums.eFeldStammdaten.Monatswert08, BezeichnungKey="Combobox-Monatswert08"},
            new DataCombobox<MyGlobalEnums.eFeldStammdaten>() {Wert = MyGlobalEnums.eFeldStammdaten.Monatswert09, BezeichnungKey="Combobox-Monatswert09"},
            new DataCombobox<MyGlobalEnums.eFeldStammdaten>() {Wert = MyGlobalEnums.eFeldStammdaten.Monatswert10, BezeichnungKey="Combobox-Monatswert10"},
        };

        #endregion

        /// <summary>
        /// Column assignment for an Excel import: two fixed columns stored as ints, plus a
        /// dictionary from Guid keys to column numbers. The outer record holds one instance and
        /// copies into it rather than replacing it.
        /// </summary>
        public class DataExcelImportMapping : BindableBase
        {
            private int _spalteMitarbeiternummer;
            private int _spalteBankverbindung;

            public DataExcelImportMapping()
            {
                // Created before Clear, because Clear calls SpaltenFelder.Clear and would fail on
                // null.
                SpaltenFelder = new Dictionary<Guid, int>();

                Clear();
            }

            public void Clear()
            {
                // After Clear both fixed columns are -1, which is distinct from any non-negative
                // column number.
                SpalteMitarbeiternummer = -1;
                SpalteBankverbindung = -1;
                SpaltenFelder.Clear();
            }

            /// <summary>
            /// A null source resets the mapping. Otherwise the two columns are copied and the
            /// dictionary is rebuilt entry by entry, so the target owns its own dictionary and
            /// later changes to the source's entries do not reach it.
            /// </summary>
            public void CopyFrom(DataExcelImportMapping source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }

                SpalteMitarbeiternummer = source.SpalteMitarbeiternummer;
                SpalteBankverbindung = source.SpalteBankverbindung;

                // Clearing first is required. Dictionary.Add throws on an existing key, and the
                // target could already hold keys that also appear in the source. Since the source
                // is itself a dictionary, its keys are unique and the refill cannot collide.
                SpaltenFelder.Clear();
                foreach (var item in source.SpaltenFelder)
                {
                    SpaltenFelder.Add(item.Key, item.Value);
                }
            }

            public int SpalteMitarbeiternummer
            {
                get => _spalteMitarbeiternummer;
                set => SetProperty(ref _spalteMitarbeiternummer, value);
            }
            public int SpalteBankverbindung
            {
                get => _spalteBankverbindung;
                set => SetProperty(ref _spalteBankverbindung, value);
            }
            /// <summary>
            /// Column numbers keyed by Guid, the same key type as the Id of the nested entry
            /// classes. Plain Dictionary raises no change events, so bound views are not told about
            /// additions or removals.
            /// </summary>
            public Dictionary<Guid, int> SpaltenFelder { get; set; }
        }

        /// <summary>
        /// Small named entry with a Guid identity and a unit. It follows the same Clear/CopyFrom
        /// pattern.
        /// </summary>
        public class DataMonatswertGlobal : BindableBase
        {
            /// <summary>
            /// Runs Clear, so every new instance receives its own fresh Id. The field initializers
            /// above still run before this body.
            /// </summary>
            public DataMonatswertGlobal()
            {
                Clear();
            }

            private Guid _id;
            private string _bezeichnung = "";
            private MyGlobalEnums.eEinheit _einheit;

            public void Clear()
            {
                // Clear gives a new identity rather than resetting to a fixed Guid. Clearing an
                // entry that is referenced elsewhere by its old Id breaks that link.
                Id = Guid.NewGuid();
                Einheit = MyGlobalEnums.eEinheit.Anzahl;
                Bezeichnung = "";
            }

            public void CopyFrom(DataMonatswertGlobal source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }

                // CopyFrom takes over the source's Id, so a copy is identified as the same entry
                // as its source.
                Id = source.Id;
                Einheit = source.Einheit;
                Bezeichnung = source.Bezeichnung;
            }

            public Guid Id
            {
                get => _id;
                set => SetProperty(ref _id, value);
            }
            public string Bezeichnung
            {
                get => _bezeichnung;
                set => SetProperty(ref _bezeichnung, value);
            }
            public MyGlobalEnums.eEinheit Einheit
            {
                get => _einheit;
                set => SetProperty(ref _einheit, value);
            }
        }

        /// <summary>
        /// Definition of one value entry in a record. It holds a unique Id, display and variable
        /// names, a unit, a sort position, a formula text, a month value index, several display and
        /// import flags, and an export target field. Instances live in the outer record's
        /// WerteStamm list.
        /// </summary>
        public class DataWertStamm : BindableBase
        {
            public DataWertStamm()
            {
                Clear();
            }

            private Guid _id;
            private string _bezeichnung = "";
            private string _variablenname = "";
            private MyGlobalEnums.eEinheit _einheit;
            private int _reihenfolge;
            private bool _isBemerkungAnzeigen;
            /// <summary>
            /// MonatswertIndex is a plain int starting at 0 after Clear; nothing here limits its
            /// range.
            /// </summary>
            private int _monatswertIndex;
            private string _monatswertBeschreibung = "";
            private string _formel = "";
            private bool _isMonatswertAbgleichImport;
            private bool _isMonatswertNichtImDialogAnzeigen;
            private bool _isManuellErledigen;
            private MyGlobalEnums.eFeldStammdaten _feldExportMonatswert;

            /// <summary>
            /// Resets the texts to empty strings, the flags to false, the numbers to 0, the unit to
            /// Anzahl and the export field to Unbekannt. The Id is replaced with a new Guid, as in
            /// DataMonatswertGlobal.
            /// </summary>
            public void Clear()
            {
                Bezeichnung = "";
                Variablenname = "";
                Formel = "";
                Einheit = MyGlobalEnums.eEinheit.Anzahl;
                Reihenfolge = 0;
                IsBemerkungAnzeigen = false;
                MonatswertIndex = 0;
                MonatswertBeschreibung = "";
                IsMonatswertAbgleichImport = false;
                IsMonatswertNichtImDialogAnzeigen = false;
                IsManuellErledigen = false;

                // Assigned after the other fields, so any handler on the Id change already sees
                // the reset values.
                Id = Guid.NewGuid();
                FeldExportMonatswert = MyGlobalEnums.eFeldStammdaten.Unbekannt;
            }

            /// <summary>
            /// Copies every field including Id, so the copy stands for the same entry. A null
            /// source falls back to Clear and therefore yields a new Id.
            /// </summary>
            public void CopyFrom(DataWertStamm source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }

                Bezeichnung = source.Bezeichnung;
                Variablenname = source.Variablenname;
                Formel = source.Formel;
                Einheit = source.Einheit;
                Reihenfolge = source.Reihenfolge;
                IsBemerkungAnzeigen = source.IsBemerkungAnzeigen;
                MonatswertIndex = source.MonatswertIndex;
                MonatswertBeschreibung = source.MonatswertBeschreibung;
                IsMonatswertAbgleichImport = source.IsMonatswertAbgleichImport;
                IsMonatswertNichtImDialogAnzeigen = source.IsMonatswertNichtImDialogAnzeigen;
                IsManuellErledigen = source.IsManuellErledigen;

                Id = source.Id;
                FeldExportMonatswert = source.FeldExportMonatswert;
            }

            public Guid Id
            {
                get => _id;
                set => SetProperty(ref _id, value);
            }
            public string Bezeichnung
            {
                get => _bezeichnung;
                set => SetProperty(ref _bezeichnung, value);
            }
            public string Variablenname
            {
                get => _variablenname;
                set => SetProperty(ref _variablenname, value);
            }
            public MyGlobalEnums.eEinheit Einheit
            {
                get => _einheit;
                set => SetProperty(ref _einheit, value);
            }
            public int Reihenfolge
            {
                get => _reihenfolge;
                set => SetProperty(ref _reihenfolge, value);
            }
            public bool IsBemerkungAnzeigen
            {
                get => _isBemerkungAnzeigen;
                set => SetProperty(ref _isBemerkungAnzeigen, value);
            }
            public int MonatswertIndex
            {
                get => _monatswertIndex;
                set => SetProperty(ref _monatswertIndex, value);
            }
            public string MonatswertBeschreibung
            {
                get => _monatswertBeschreibung;
                set => SetProperty(ref _monatswertBeschreibung, value);
            }
            public string Formel
            {
                get => _formel;
                set => SetProperty(ref _formel, value);
            }
            public bool IsMonatswertAbgleichImport
            {
                get => _isMonatswertAbgleichImport;
                set => SetProperty(ref _isMonatswertAbgleichImport, value);
            }
            public bool IsMonatswertNichtImDialogAnzeigen
            {
                get => _isMonatswertNichtImDialogAnzeigen;
                set => SetProperty(ref _isMonatswertNichtImDialogAnzeigen, value);
            }
            public bool IsManuellErledigen
            {
                get => _isManuellErledigen;
                set => SetProperty(ref _isManuellErledigen, value);
            }
            public MyGlobalEnums.eFeldStammdaten FeldExportMonatswert
            {
                get => _feldExportMonatswert;
                set => SetProperty(ref _feldExportMonatswert, value);
            }
        }

        /// <summary>
        /// One calculation rule. It selects a formula kind and a result kind, references up to two
        /// values through Wert1Id and Wert2Id, and carries a multiplier, a line number, an optional
        /// Kost text and a target month. Unlike the other entry classes it has no Id of its own.
        /// </summary>
        public class DataBerechnungsvorschrift : BindableBase
        {
            public DataBerechnungsvorschrift()
            {
                Clear();
            }

            private int _lohnart;
            private string _bezeichnung = "";
            private eErgebnis _ergebnis;
            private decimal _multiplikator;
            private int _zeilennummer;
            private bool _isKost;
            /// <summary>
            /// Kost is kept even when IsKost is false; nothing here ties the two together.
            /// </summary>
            private string _kost = "";
            private Guid _wert1Id;
            private Guid _wert2Id;
            private eFormel _formel;
            /// <summary>
            /// No initializer, unlike the other strings, but the constructor's Clear sets it to an
            /// empty string before any read. Only a deserializer that bypasses the constructor
            /// could leave it null.
            /// </summary>
            private string _formelNcalc;
            private eZuordnungsmonat _zuordnungsmonat;

            /// <summary>
            /// Both value references are reset to Guid.Empty rather than given new Guids, since
            /// these point at other entries and are not the rule's identity.
            /// </summary>
            public void Clear()
            {
                Lohnart = 0;
                Bezeichnung = "";
                Wert1Id = Guid.Empty;
                Wert2Id = Guid.Empty;
                Ergebnis = eErgebnis.Unbekannt;
                // Multiplikator starts at 1, the neutral factor for a product: a value of 8 times
                // 1 stays 8. It is a decimal, so it holds base-10 fractions such as 0.5 exactly.
                Multiplikator = 1;
                Zeilennummer = 0;
                IsKost = false;
                Kost = "";
                FormelNcalc = "";
                Formel = eFormel.Unbekannt;
                // Defaults to AktuellerMonat, not the zero value Ungueltig, so a new rule starts
                // with an entry that TableZuordnungsmonat can display.
                Zuordnungsmonat = eZuordnungsmonat.AktuellerMonat;
            }

            /// <summary>
            /// Copies every field one to one; a null source clears the rule instead. The copied
            /// Wert1Id and Wert2Id still point at whatever entries the source referenced.
            /// </summary>
            public void CopyFrom(DataBerechnungsvorschrift source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }

                Lohnart = source.Lohnart;
                Bezeichnung = source.Bezeichnung;
                Wert1Id = source.Wert1Id;
                Wert2Id = source.Wert2Id;
                Ergebnis = source.Ergebnis;
                Multiplikator = source.Multiplikator;
                Zeilennummer = source.Zeilennummer;
                IsKost = source.IsKost;
                Kost = source.Kost;
                Formel = source.Formel;
                FormelNcalc = source.FormelNcalc;
                Zuordnungsmonat = source.Zuordnungsmonat;
            }

            public int Lohnart
            {
                get => _lohnart;
                set => SetProperty(ref _lohnart, value);
            }
            public string Bezeichnung
            {
                get => _bezeichnung;
                set => SetProperty(ref _bezeichnung, value);
            }
            public int Zeilennummer
            {
                get => _zeilennummer;
                set => SetProperty(ref _zeilennummer, value);
            }
            public decimal Multiplikator
            {
                get => _multiplikator;
                set => SetProperty(ref _multiplikator, value);
            }
            public bool IsKost
            {
                get => _isKost;
                set => SetProperty(ref _isKost, value);
            }
            public string Kost
            {
                get => _kost;
                set => SetProperty(ref _kost, value);
            }
            public Guid Wert1Id
            {
                get => _wert1Id;
                set => SetProperty(ref _wert1Id, value);
            }
            public Guid Wert2Id
            {
                get => _wert2Id;
                set => SetProperty(ref _wert2Id, value);
            }
            public eFormel Formel
            {
                get => _formel;
                set => SetProperty(ref _formel, value);
            }
            public string FormelNcalc
            {
                get => _formelNcalc;
                set => SetProperty(ref _formelNcalc, value);
            }
            public eErgebnis Ergebnis
            {
                get => _ergebnis;
                set => SetProperty(ref _ergebnis, value);
            }
            public eZuordnungsmonat Zuordnungsmonat
            {
                get => _zuordnungsmonat;
                set => SetProperty(ref _zuordnungsmonat, value);
            }
        }

    }
}
