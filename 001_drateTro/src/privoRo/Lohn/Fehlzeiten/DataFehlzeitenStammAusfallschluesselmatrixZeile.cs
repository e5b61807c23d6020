/*
 * Holds a matrix of eGueltigkeit values: an outer container keeps a list of column descriptors and
 * a list of rows, and each row stores FkInternetMandantLohnMitarbeiterLfdNr, Mitarbeiternummer,
 * Mitarbeitername and fifty eGueltigkeit slots numbered 0 to 49. Each slot can be reached in two
 * ways: through its own bindable property, or by number through SetGueltigkeit and GetGueltigkeit,
 * which use a switch to map number n to property n. Clear and both CopyFrom overloads walk numbers
 * 0 to 49 through these accessors, so every slot write goes through a property setter and its
 * SetProperty call. The outer constructor creates both lists empty, and the row code never reads
 * the column list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data.SqlClient;

using privoRo.Global;
using static privoRo.Global.MyGlobalEnums;
using System.ComponentModel;
using Newtonsoft.Json;


using System.Windows.Markup;


namespace privoRo.Lohn.Fehlzeiten
{
    /// <summary>
    /// Container for one whole matrix; it has no logic of its own beyond creating its two lists,
    /// and it derives from BindableBase like its rows.
    /// </summary>
    public class DataFehlzeitenStammAusfallschluesselmatrixZeile : BindableBase
    {
        /// <summary>
        /// Column descriptors; the row type below never reads this list, so any pairing between an
        /// entry here and a slot number is left to the code that fills both lists.
        /// </summary>
        public List<DataFehlzeitenStammAusfallschluesselShort> Spalten { get; set; }
        /// <summary>
        /// Row objects, one per FkInternetMandantLohnMitarbeiterLfdNr entry. Rows are added by
        /// callers; nothing here checks for duplicates or keeps the order.
        /// </summary>
        public List<DataFehlzeitenAusfallschluesselmatrixZeile> Zeilen { get; set; }

        /// <summary>
        /// Both lists start empty rather than null, so callers can Add or iterate right after
        /// construction. A deserializer or caller can still replace either list with null through
        /// the public setters.
        /// </summary>
        public DataFehlzeitenStammAusfallschluesselmatrixZeile()
        {
            Zeilen = new List<DataFehlzeitenAusfallschluesselmatrixZeile>();
            Spalten = new List<DataFehlzeitenStammAusfallschluesselShort>();            
        }

        /// <summary>
        /// One matrix row: identification fields plus fifty eGueltigkeit slots. Each field has its
        /// own property whose setter calls SetProperty, so a view bound to GueltigkeitNN sees
        /// writes made by number through SetGueltigkeit as well.
        /// </summary>
        public class DataFehlzeitenAusfallschluesselmatrixZeile : BindableBase
        {
            /// <summary>
            /// Backing fields for the three identification properties; they are reset to 0, 0 and
            /// "" by Clear.
            /// </summary>
            private int _fkInternetMandantLohnMitarbeiterLfdNr;
            private int _mitarbeiternummer;
            private string _mitarbeitername = "";


            /// <summary>
            /// Fifty backing fields, one per slot, numbered 00 to 49. The loops in Clear and
            /// CopyFrom and both switches depend on this count, so adding or removing a slot means
            /// changing the fields, the properties, both switch statements and the loop bound 49
            /// together.
            /// </summary>
            private eGueltigkeit _gueltigkeit00;
            private eGueltigkeit _gueltigkeit01;
            private eGueltigkeit _gueltigkeit02;
            private eGueltigkeit _gueltigkeit03;
            private eGueltigkeit _gueltigkeit04;
            private eGueltigkeit _gueltigkeit05;
            private eGueltigkeit _gueltigkeit06;
            private eGueltigkeit _gueltigkeit07;
            private eGueltigkeit _gueltigkeit08;
            private eGueltigkeit _gueltigkeit09;
            private eGueltigkeit _gueltigkeit10;
            private eGueltigkeit _gueltigkeit11;
            private eGueltigkeit _gueltigkeit12;
            private eGueltigkeit _gueltigkeit13;
            private eGueltigkeit _gueltigkeit14;
            private eGueltigkeit _gueltigkeit15;
            private eGueltigkeit _gueltigkeit16;
            private eGueltigkeit _gueltigkeit17;
            private eGueltigkeit _gueltigkeit18;
            private eGueltigkeit _gueltigkeit19;
            private eGueltigkeit _gueltigkeit20;
            private eGueltigkeit _gueltigkeit21;
            private eGueltigkeit _gueltigkeit22;
            private eGueltigkeit _gueltigkeit23;
            private eGueltigkeit _gueltigkeit24;
            private eGueltigkeit _gueltigkeit25;
            private eGueltigkeit _gueltigkeit26;
            private eGueltigkeit _gueltigkeit27;
            private eGueltigkeit _gueltigkeit28;
            private eGueltigkeit _gueltigkeit29;
            private eGueltigkeit _gueltigkeit30;
            private eGueltigkeit _gueltigkeit31;
            private eGueltigkeit _gueltigkeit32;
            private eGueltigkeit _gueltigkeit33;
            private eGueltigkeit _gueltigkeit34;
            private eGueltigkeit _gueltigkeit35;
            private eGueltigkeit _gueltigkeit36;
            private eGueltigkeit _gueltigkeit37;
            private eGueltigkeit _gueltigkeit38;
            private eGueltigkeit _gueltigkeit39;
            private eGueltigkeit _gueltigkeit40;
            private eGueltigkeit _gueltigkeit41;
            private eGueltigkeit _gueltigkeit42;
            private eGueltigkeit _gueltigkeit43;
            private eGueltigkeit _gueltigkeit44;
            private eGueltigkeit _gueltigkeit45;
            private eGueltigkeit _gueltigkeit46;
            private eGueltigkeit _gueltigkeit47;
            private eGueltigkeit _gueltigkeit48;
            private eGueltigkeit _gueltigkeit49;



            /// <summary>
            /// Calls Clear rather than relying on field defaults, so every slot starts as
            /// eGueltigkeit.Default, whatever underlying number that member has, and the name
            /// starts as "".
            /// </summary>
            public DataFehlzeitenAusfallschluesselmatrixZeile()
            {
                Clear();                                
            }

            /// <summary>
            /// Resets the row to its empty state: key and number 0, name "", and all fifty slots
            /// set to eGueltigkeit.Default. CopyFrom also calls it when its source is null or an
            /// empty list, so an empty source leaves a blank row, not the row's earlier values.
            /// </summary>
            public void Clear()
            {
                FkInternetMandantLohnMitarbeiterLfdNr = 0;
                Mitarbeitername = "";
                Mitarbeiternummer = 0;
                
                // The bound 49 is inclusive, so this loop runs 50 times, once per slot; a bound of
                // 50 would only hit the ignored default branch of SetGueltigkeit.
                for (int n = 0; n <= 49; n++)
                {
                    SetGueltigkeit(n, eGueltigkeit.Default);
                }

            }

            /// <summary>
            /// Copies the three identification values and all fifty slots from source into this
            /// row, field by field, through the setters. The result is a separate row whose values
            /// match source; later writes to either row do not affect the other.
            /// </summary>
            public void CopyFrom(DataFehlzeitenAusfallschluesselmatrixZeile source)
            {
                // A null source gives the same result as Clear: the row is reset, not left
                // unchanged, and no exception is thrown.
                if (source == null)
                {
                    Clear();
                    return;
                }

                // Copies the identification fields first, then the slots. The order does not
                // matter for the values, but each setter runs on its own, so there can be up to 53
                // separate SetProperty calls per copy.
                FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
                Mitarbeitername = source.Mitarbeitername;
                Mitarbeiternummer = source.Mitarbeiternummer;

                // Reads each slot by number from source and writes it by number here. For example,
                // n = 7 reads source.Gueltigkeit07 through GetGueltigkeit(7) and stores it in
                // Gueltigkeit07 through SetGueltigkeit(7, …).
                for (int n = 0; n <= 49; n++)
                {
                    SetGueltigkeit(n, source.GetGueltigkeit(n));
                }
            }

            /// <summary>
            /// Loads this row from the first element of liste only; any further elements are
            /// ignored. Null and empty lists both clear the row. If liste[0] is itself null, the
            /// single-row overload receives null and also clears the row.
            /// </summary>
            public void CopyFrom(List<DataFehlzeitenAusfallschluesselmatrixZeile> liste)
            {
                // The null check comes before the Count check, because reading Count on a null
                // list would throw.
                if (liste == null)
                {
                    Clear();
                    return;
                }

                // With zero rows there is nothing to copy, so the row is blanked in the same way
                // as for a null list.
                if (liste.Count < 1)
                {
                    Clear();
                    return;
                }

                // Index 0 is safe here because the check above guarantees at least one element.
                // For a list of three rows, only row 0 is copied, and rows 1 and 2 have no effect.
                DataFehlzeitenAusfallschluesselmatrixZeile source = liste[0];
                CopyFrom(source);
            }


            /// <summary>
            /// Writes zugriff into the slot numbered rolle by setting the matching GueltigkeitNN
            /// property, so change notification runs just as for a direct property write. Valid
            /// numbers are 0 to 49 inclusive.
            /// </summary>
            public void SetGueltigkeit(int rolle, eGueltigkeit zugriff)
            {
                // Leading zeros in the case labels (00 to 09) are ordinary int literals, so case
                // 07 matches rolle 7. They are octal only in other languages, not in C#.
                switch (rolle)
                {
                    case 00: Gueltigkeit00 = zugriff; break;
                    case 01: Gueltigkeit01 = zugriff; break;
                    case 02: Gueltigkeit02 = zugriff; break;
                    case 03: Gueltigkeit03 = zugriff; break;
                    case 04: Gueltigkeit04 = zugriff; break;
                    case 05: Gueltigkeit05 = zugriff; break;
                    case 06: Gueltigkeit06 = zugriff; break;
                    case 07: Gueltigkeit07 = zugriff; break;
                    case 08: Gueltigkeit08 = zugriff; break;
                    case 09: Gueltigkeit09 = zugriff; break;
                    case 10: Gueltigkeit10 = zugriff; break;
                    case 11: Gueltigkeit11 = zugriff; break;
                    case 12: Gueltigkeit12 = zugriff; break;
                    case 13: Gueltigkeit13 = zugriff; break;
                    case 14: Gueltigkeit14 = zugriff; break;
                    case 15: Gueltigkeit15 = zugriff; break;
                    case 16: Gueltigkeit16 = zugriff; break;
                    case 17: Gueltigkeit17 = zugriff; break;
                    case 18: Gueltigkeit18 = zugriff; break;
                    case 19: Gueltigkeit19 = zugriff; break;

                    case 20: Gueltigkeit20 = zugriff; break;
                    case 21: Gueltigkeit21 = zugriff; break;
                    case 22: Gueltigkeit22 = zugriff; break;
                    case 23: Gueltigkeit23 = zugriff; break;
                    case 24: Gueltigkeit24 = zugriff; break;
                    case 25: Gueltigkeit25 = zugriff; break;
                    case 26: Gueltigkeit26 = zugriff; break;
                    case 27: Gueltigkeit27 = zugriff; break;
                    case 28: Gueltigkeit28 = zugriff; break;
                    case 29: Gueltigkeit29 = zugriff; break;

                    case 30: Gueltigkeit30 = zugriff; break;
                    case 31: Gueltigkeit31 = zugriff; break;
                    case 32: Gueltigkeit32 = zugriff; break;
                    case 33: Gueltigkeit33 = zugriff; break;
                    case 34: Gueltigkeit34 = zugriff; break;
                    case 35: Gueltigkeit35 = zugriff; break;
                    case 36: Gueltigkeit36 = zugriff; break;
                    case 37: Gueltigkeit37 = zugriff; break;
                    case 38: Gueltigkeit38 = zugriff; break;
                    case 39: Gueltigkeit39 = zugriff; break;

                    case 40: Gueltigkeit40 = zugriff; break;
                    case 41: Gueltigkeit41 = zugriff; break;
                    case 42: Gueltigkeit42 = zugriff; break;
                    case 43: Gueltigkeit43 = zugriff; break;
                    case 44: Gueltigkeit44 = zugriff; break;
                    case 45: Gueltigkeit45 = zugriff; break;
                    case 46: Gueltigkeit46 = zugriff; break;
                    case 47: Gueltigkeit47 = zugriff; break;
                    case 48: Gueltigkeit48 = zugriff; break;
                    case 49: Gueltigkeit49 = zugriff; break;
                    // Any rolle outside 0 to 49, such as -1 or 50, falls here and is silently
                    // ignored: no slot changes and no exception is thrown. Callers that need to
                    // detect a bad number must check the range themselves.
                    default:
                        {
                            break;
                        }
                }
            }

            /// <summary>
            /// Reads the slot numbered rolle through its GueltigkeitNN property. It is the
            /// counterpart of SetGueltigkeit, and CopyFrom relies on the two switches using the
            /// same number for the same property.
            /// </summary>
            public eGueltigkeit GetGueltigkeit(int rolle)
            {
                switch (rolle)
                {
                    case 00: return Gueltigkeit00;
                    case 01: return Gueltigkeit01;
                    case 02: return Gueltigkeit02;
                    case 03: return Gueltigkeit03;
                    case 04: return Gueltigkeit04;
                    case 05: return Gueltigkeit05;
                    case 06: return Gueltigkeit06;
                    case 07: return Gueltigkeit07;
                    case 08: return Gueltigkeit08;
                    case 09: return Gueltigkeit09;
                    case 10: return Gueltigkeit10;
                    case 11: return Gueltigkeit11;
                    case 12: return Gueltigkeit12;
                    case 13: return Gueltigkeit13;
                    case 14: return Gueltigkeit14;
                    case 15: return Gueltigkeit15;
                    case 16: return Gueltigkeit16;
                    case 17: return Gueltigkeit17;
                    case 18: return Gueltigkeit18;
                    case 19: return Gueltigkeit19;

                    case 20: return Gueltigkeit20;
                    case 21: return Gueltigkeit21;
                    case 22: return Gueltigkeit22;
                    case 23: return Gueltigkeit23;
                    case 24: return Gueltigkeit24;
                    case 25: return Gueltigkeit25;
                    case 26: return Gueltigkeit26;
                    case 27: return Gueltigkeit27;
                    case 28: return Gueltigkeit28;
                    case 29: return Gueltigkeit29;

                    case 30: return Gueltigkeit30;
                    case 31: return Gueltigkeit31;
                    case 32: return Gueltigkeit32;
                    case 33: return Gueltigkeit33;
                    case 34: return Gueltigkeit34;
                    case 35: return Gueltigkeit35;
                    case 36: return Gueltigkeit36;
                    case 37: return Gueltigkeit37;
                    case 38: return Gueltigkeit38;
                    case 39: return Gueltigkeit39;

                    case 40: return Gueltigkeit40;
                    case 41: return Gueltigkeit41;
                    case 42: return Gueltigkeit42;
                    case 43: return Gueltigkeit43;
                    case 44: return Gueltigkeit44;
                    case 45: return Gueltigkeit45;
                    case 46: return Gueltigkeit46;
                    case 47: return Gueltigkeit47;
                    case 48: return Gueltigkeit48;
                    case 49: return Gueltigkeit49;
                    // Out-of-range numbers return eGueltigkeit.Default instead of throwing. For
                    // example, GetGueltigkeit(50) returns the same value as a cleared slot, so a
                    // caller cannot tell a bad number from a slot that holds Default.
                    default: return eGueltigkeit.Default;
                }
            }


            /// <summary>
            /// Key of the row's entry. It is 0 after Clear and after construction; CopyFrom copies
            /// it as is, without any lookup or validation.
            /// </summary>
            public int FkInternetMandantLohnMitarbeiterLfdNr
            {
                get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
                set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
            }

            /// <summary>
            /// With DefaultValueHandling.Include, Newtonsoft.Json writes Mitarbeitername even when
            /// it equals the declared default "". An empty name therefore still appears in the JSON
            /// output and is not dropped as a default value.
            /// </summary>
            [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
            [DefaultValue("")]
            public string Mitarbeitername
            {
                get { return _mitarbeitername; }
                set { SetProperty(ref _mitarbeitername, value); }
            }
            /// <summary>
            /// Set to 0 by Clear; CopyFrom copies it without checking it against
            /// FkInternetMandantLohnMitarbeiterLfdNr.
            /// </summary>
            public int Mitarbeiternummer
            {
                get { return _mitarbeiternummer; }
                set { SetProperty(ref _mitarbeiternummer, value); }
            }
            /// <summary>
            /// First of the fifty slot properties; SetGueltigkeit(0, …) and GetGueltigkeit(0) go
            /// through this property, so bindings and number-based code share one value.
            /// </summary>
            public eGueltigkeit Gueltigkeit00
            {
                get { return _gueltigkeit00; }
                set { SetProperty(ref _gueltigkeit00, value); }
            }
            public eGueltigkeit Gueltigkeit01
            {
                get { return _gueltigkeit01; }
                set { SetProperty(ref _gueltigkeit01, value); }
            }
            public eGueltigkeit Gueltigkeit02
            {
                get { return _gueltigkeit02; }
                set { SetProperty(ref _gueltigkeit02, value); }
            }
            public eGueltigkeit Gueltigkeit03
            {
                get { return _gueltigkeit03; }
                set { SetProperty(ref _gueltigkeit03, value); }
            }
            public eGueltigkeit Gueltigkeit04
            {
                get { return _gueltigkeit04; }
                set { SetProperty(ref _gueltigkeit04, value); }
            }
            public eGueltigkeit Gueltigkeit05
            {
                get { return _gueltigkeit05; }
                set { SetProperty(ref _gueltigkeit05, value); }
            }
            public eGueltigkeit Gueltigkeit06
            {
                get { return _gueltigkeit06; }
                set { SetProperty(ref _gueltigkeit06, value); }
            }
            public eGueltigkeit Gueltigkeit07
            {
                get { return _gueltigkeit07; }
                set { SetProperty(ref _gueltigkeit07, value); }
            }
            public eGueltigkeit Gueltigkeit08
            {
                get { return _gueltigkeit08; }
                set { SetProperty(ref _gueltigkeit08, value); }
            }
            public eGueltigkeit Gueltigkeit09
            {
                get { return _gueltigkeit09; }
                set { SetProperty(ref _gueltigkeit09, value); }
            }
            /// <summary>
            /// Slot 10. Every slot property from here on follows the same get/SetProperty pattern,
            /// and each is reached by number through the case with the same value in both switches.
            /// </summary>
            public eGueltigkeit Gueltigkeit10
            {
                get { return _gueltigkeit10; }
                set { SetProperty(ref _gueltigkeit10, value); }
            }
            public eGueltigkeit Gueltigkeit11
            {
                get { return _gueltigkeit11; }
                set { SetProperty(ref _gueltigkeit11, value); }
            }
            public eGueltigkeit Gueltigkeit12
            {
                get { return _gueltigkeit12; }
                set { SetProperty(ref _gueltigkeit12, value); }
            }
            public eGueltigkeit Gueltigkeit13
            {
                get { return _gueltigkeit13; }
                set { SetProperty(ref _gueltigkeit13, value); }
            }
            public eGueltigkeit Gueltigkeit14
            {
                get { return _gueltigkeit14; }
                set { SetProperty(ref _gueltigkeit14, value); }
            }
            public eGueltigkeit Gueltigkeit15
            {
                get { return _gueltigkeit15; }
                set { SetProperty(ref _gueltigkeit15, value); }
            }
            public eGueltigkeit Gueltigkeit16
            {
                get { return _gueltigkeit16; }
                set { SetProperty(ref _gueltigkeit16, value); }
            }
            public eGueltigkeit Gueltigkeit17
            {
                get { return _gueltigkeit17; }
                set { SetProperty(ref _gueltigkeit17, value); }
            }
            public eGueltigkeit Gueltigkeit18
            {
                get { return _gueltigkeit18; }
                set { SetProperty(ref _gueltigkeit18, value); }
            }
            public eGueltigkeit Gueltigkeit19
            {
                get { return _gueltigkeit19; }
                set { SetProperty(ref _gueltigkeit19, value); }
            }
            /// <summary>
            /// Slot 20; a binding to this property and a call to SetGueltigkeit(20, …) write the
            /// same field.
            /// </summary>
            public eGueltigkeit Gueltigkeit20
            {
                get { return _gueltigkeit20; }
                set { SetProperty(ref _gueltigkeit20, value); }
            }
            public eGueltigkeit Gueltigkeit21
            {
                get { return _gueltigkeit21; }
                set { SetProperty(ref _gueltigkeit21, value); }
            }
            public eGueltigkeit Gueltigkeit22
            {
                get { return _gueltigkeit22; }
                set { SetProperty(ref _gueltigkeit22, value); }
            }
            public eGueltigkeit Gueltigkeit23
            {
                get { return _gueltigkeit23; }
                set { SetProperty(ref _gueltigkeit23, value); }
            }
            public eGueltigkeit Gueltigkeit24
            {
                get { return _gueltigkeit24; }
                set { SetProperty(ref _gueltigkeit24, value); }
            }
            public eGueltigkeit Gueltigkeit25
            {
                get { return _gueltigkeit25; }
                set { SetProperty(ref _gueltigkeit25, value); }
            }
            public eGueltigkeit Gueltigkeit26
            {
                get { return _gueltigkeit26; }
                set { SetProperty(ref _gueltigkeit26, value); }
            }
            public eGueltigkeit Gueltigkeit27
            {
                get { return _gueltigkeit27; }
                set { SetProperty(ref _gueltigkeit27, value); }
            }
            public eGueltigkeit Gueltigkeit28
            {
                get { return _gueltigkeit28; }
                set { SetProperty(ref _gueltigkeit28, value); }
            }
            public eGueltigkeit Gueltigkeit29
            {
                get { return _gueltigkeit29; }
                set { SetProperty(ref _gueltigkeit29, value); }
            }
            /// <summary>
            /// Slot 30; Clear puts eGueltigkeit.Default here along with every other slot.
            /// </summary>
            public eGueltigkeit Gueltigkeit30
            {
                get { return _gueltigkeit30; }
                set { SetProperty(ref _gueltigkeit30, value); }
            }
            public eGueltigkeit Gueltigkeit31
            {
                get { return _gueltigkeit31; }
                set { SetProperty(ref _gueltigkeit31, value); }
            }
            public eGueltigkeit Gueltigkeit32
            {
                get { return _gueltigkeit32; }
                set { SetProperty(ref _gueltigkeit32, value); }
            }
            public eGueltigkeit Gueltigkeit33
            {
                get { return _gueltigkeit33; }
                set { SetProperty(ref _gueltigkeit33, value); }
            }
            public eGueltigkeit Gueltigkeit34
            {
                get { return _gueltigkeit34; }
                set { SetProperty(ref _gueltigkeit34, value); }
            }
            public eGueltigkeit Gueltigkeit35
            {
                get { return _gueltigkeit35; }
                set { SetProperty(ref _gueltigkeit35, value); }
            }
            public eGueltigkeit Gueltigkeit36
            {
                get { return _gueltigkeit36; }
                set { SetProperty(ref _gueltigkeit36, value); }
            }
            public eGueltigkeit Gueltigkeit37
            {
                get { return _gueltigkeit37; }
                set { SetProperty(ref _gueltigkeit37, value); }
            }
            public eGueltigkeit Gueltigkeit38
            {
                get { return _gueltigkeit38; }
                set { SetProperty(ref _gueltigkeit38, value); }
            }
            public eGueltigkeit Gueltigkeit39
            {
                get { return _gueltigkeit39; }
                set { SetProperty(ref _gueltigkeit39, value); }
            }
            /// <summary>
            /// Slot 40; CopyFrom fills it from source.GetGueltigkeit(40).
            /// </summary>
            public eGueltigkeit Gueltigkeit40
            {
                get { return _gueltigkeit40; }
                set { SetProperty(ref _gueltigkeit40, value); }
            }
            public eGueltigkeit Gueltigkeit41
            {
                get { return _gueltigkeit41; }
                set { SetProperty(ref _gueltigkeit41, value); }
            }
            public eGueltigkeit Gueltigkeit42
            {
                get { return _gueltigkeit42; }
                set { SetProperty(ref _gueltigkeit42, value); }
            }
            public eGueltigkeit Gueltigkeit43
            {
                get { return _gueltigkeit43; }
                set { SetProperty(ref _gueltigkeit43, value); }
            }
            public eGueltigkeit Gueltigkeit44
            {
                get { return _gueltigkeit44; }
                set { SetProperty(ref _gueltigkeit44, value); }
            }
            public eGueltigkeit Gueltigkeit45
            {
                get { return _gueltigkeit45; }
                set { SetProperty(ref _gueltigkeit45, value); }
            }
            public eGueltigkeit Gueltigkeit46
            {
                get { return _gueltigkeit46; }
                set { SetProperty(ref _gueltigkeit46, value); }
            }
            public eGueltigkeit Gueltigkeit47
            {
                get { return _gueltigkeit47; }
                set { SetProperty(ref _gueltigkeit47, value); }
            }
            public eGueltigkeit Gueltigkeit48
            {
                get { return _gueltigkeit48; }
                set { SetProperty(ref _gueltigkeit48, value); }
            }
            /// <summary>
            /// Last slot, number 49, which is the highest number accepted by SetGueltigkeit and
            /// GetGueltigkeit and the inclusive upper bound of the loops in Clear and CopyFrom.
            /// </summary>
            public eGueltigkeit Gueltigkeit49
            {
                get { return _gueltigkeit49; }
                set { SetProperty(ref _gueltigkeit49, value); }
            }
        }
    }
}
