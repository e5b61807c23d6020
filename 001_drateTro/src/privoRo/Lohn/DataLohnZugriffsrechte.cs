/*
 * Holds a grid of access settings. The outer object carries a list of DataExtrasRollenstammdaten
 * and a list of rows. Each row stores one eZugriff value per slot, numbered 00 to 40, next to an
 * integer ZugriffsrechtLfdNr and two text labels. A slot can be reached through its named
 * property, ZugriffRolle00 to ZugriffRolle40, or by integer through SetRolle and GetRolle; both
 * paths use the same properties, so both read and write one stored value. A new row starts
 * cleared: number 0, empty labels and None in all 41 slots.
 */
using System.Collections.Generic;
using System.Windows.Documents;

using privoRo.Global;
using privoRo.Extras;

using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn
{
    /// <summary>
    /// Container for the whole grid. Its only logic is creating both lists in the constructor, so a
    /// new instance can be filled with Add straight away without a null check. Both setters are
    /// public, so a caller can later replace either list, including with null.
    /// </summary>
    public class DataLohnZugriffsrechte : BindableBase
    {
        public DataLohnZugriffsrechte()
        {
            Zeilen = new List<DataLohnZugriffsrechteZeile>();
            Rollen = new List<DataExtrasRollenstammdaten>();
        }

        #region Properies
        /// <summary>
        /// Nothing in this class keeps Rollen and Zeilen in step with each other. Nothing here ties
        /// an entry of Rollen to a slot number of a row either; the class only holds both lists
        /// side by side.
        /// </summary>
        public List<DataExtrasRollenstammdaten> Rollen { get; set; }
        /// <summary>
        /// Each element is one row; the list may hold any number of rows, including none, and
        /// nothing here checks for duplicate ZugriffsrechtLfdNr values.
        /// </summary>
        public List<DataLohnZugriffsrechteZeile> Zeilen { get; set; }

        #endregion Properies

        #region Unterklassen
        /// <summary>
        /// One row of the grid. The 41 slots are separate fields, each with its own property, not
        /// an array. Adding a slot therefore means changing five places in step: the field, the
        /// property, the reset in Clear, and a case in both SetRolle and GetRolle. If one is
        /// missed, indexed access and named access no longer agree.
        /// </summary>
        public class DataLohnZugriffsrechteZeile : BindableBase
        {
            #region Propertis - privat
            private int zugriffsrechtLfdNr;
            private string bezeichnung1;
            private string bezeichnung2;
            /// <summary>
            /// Slot values, one per index from 0 to 40 inclusive. They get their start value None
            /// only through Clear, which the constructor calls, not through a field initializer.
            /// </summary>
            private eZugriff zugriffRolle00;
            private eZugriff zugriffRolle01;
            private eZugriff zugriffRolle02;
            private eZugriff zugriffRolle03;
            private eZugriff zugriffRolle04;
            private eZugriff zugriffRolle05;
            private eZugriff zugriffRolle06;
            private eZugriff zugriffRolle07;
            private eZugriff zugriffRolle08;
            private eZugriff zugriffRolle09;
            private eZugriff zugriffRolle10;
            private eZugriff zugriffRolle11;
            private eZugriff zugriffRolle12;
            private eZugriff zugriffRolle13;
            private eZugriff zugriffRolle14;
            private eZugriff zugriffRolle15;
            private eZugriff zugriffRolle16;
            private eZugriff zugriffRolle17;
            private eZugriff zugriffRolle18;
            private eZugriff zugriffRolle19;
            private eZugriff zugriffRolle20;
            private eZugriff zugriffRolle21;
            private eZugriff zugriffRolle22;
            private eZugriff zugriffRolle23;
            private eZugriff zugriffRolle24;
            private eZugriff zugriffRolle25;
            private eZugriff zugriffRolle26;
            private eZugriff zugriffRolle27;
            private eZugriff zugriffRolle28;
            private eZugriff zugriffRolle29;
            private eZugriff zugriffRolle30;
            private eZugriff zugriffRolle31;
            private eZugriff zugriffRolle32;
            private eZugriff zugriffRolle33;
            private eZugriff zugriffRolle34;
            private eZugriff zugriffRolle35;
            private eZugriff zugriffRolle36;
            private eZugriff zugriffRolle37;
            private eZugriff zugriffRolle38;
            private eZugriff zugriffRolle39;
            private eZugriff zugriffRolle40;
            #endregion Propertis - privat

            #region Constructor
            /// <summary>
            /// Delegates to Clear, so a new row has empty strings rather than null labels and None
            /// in every slot. This is the same state a reused row reaches after Clear.
            /// </summary>
            public DataLohnZugriffsrechteZeile()
            {
                Clear();
            }
            #endregion Constructor

            /// <summary>
            /// Resets the row in place so the instance can be reused. Every assignment goes through
            /// the public property rather than the backing field, so each reset passes through
            /// SetProperty just as an edit from outside would. Calling it on a row that is already
            /// cleared writes the same values again.
            /// </summary>
            public void Clear()
            {
                ZugriffsrechtLfdNr = 0;
                Bezeichnung1 = "";
                Bezeichnung2 = "";
                // All 41 slots, 00 through 40, are reset here. A slot left out of this list would
                // keep its old value when a row is cleared and reused, while every other slot
                // would show None.
                ZugriffRolle00 = eZugriff.None;
                ZugriffRolle01 = eZugriff.None;
                ZugriffRolle02 = eZugriff.None;
                ZugriffRolle03 = eZugriff.None;
                ZugriffRolle04 = eZugriff.None;
                ZugriffRolle05 = eZugriff.None;
                ZugriffRolle06 = eZugriff.None;
                ZugriffRolle07 = eZugriff.None;
                ZugriffRolle08 = eZugriff.None;
                ZugriffRolle09 = eZugriff.None;
                ZugriffRolle10 = eZugriff.None;
                ZugriffRolle11 = eZugriff.None;
                ZugriffRolle12 = eZugriff.None;
                ZugriffRolle13 = eZugriff.None;
                ZugriffRolle14 = eZugriff.None;
                ZugriffRolle15 = eZugriff.None;
                ZugriffRolle16 = eZugriff.None;
                ZugriffRolle17 = eZugriff.None;
                ZugriffRolle18 = eZugriff.None;
                ZugriffRolle19 = eZugriff.None;

                ZugriffRolle20 = eZugriff.None;
                ZugriffRolle21 = eZugriff.None;
                ZugriffRolle22 = eZugriff.None;
                ZugriffRolle23 = eZugriff.None;
                ZugriffRolle24 = eZugriff.None;
                ZugriffRolle25 = eZugriff.None;
                ZugriffRolle26 = eZugriff.None;
                ZugriffRolle27 = eZugriff.None;
                ZugriffRolle28 = eZugriff.None;
                ZugriffRolle29 = eZugriff.None;

                ZugriffRolle30 = eZugriff.None;
                ZugriffRolle31 = eZugriff.None;
                ZugriffRolle32 = eZugriff.None;
                ZugriffRolle33 = eZugriff.None;
                ZugriffRolle34 = eZugriff.None;
                ZugriffRolle35 = eZugriff.None;
                ZugriffRolle36 = eZugriff.None;
                ZugriffRolle37 = eZugriff.None;
                ZugriffRolle38 = eZugriff.None;
                ZugriffRolle39 = eZugriff.None;

                // ZugriffRolle40 is the last slot reset; it marks the same upper bound that
                // SetRolle and GetRolle accept.
                ZugriffRolle40 = eZugriff.None;
                return;
            }

            /// <summary>
            /// Writes one slot by number. For example, SetRolle(7, z) lands in ZugriffRolle07
            /// through its property setter, exactly as if that property had been assigned directly.
            /// Only 0 to 40 are mapped.
            /// </summary>
            public void SetRolle(int rolle, eZugriff zugriff)
            {
                // The switch is a hand-written map from index to property. Its cases must match
                // those in GetRolle case for case; otherwise a value written by number would be
                // read back from a different slot.
                switch (rolle)
                {
                    case 0: ZugriffRolle00 = zugriff; break;
                    case 1: ZugriffRolle01 = zugriff; break;
                    case 2: ZugriffRolle02 = zugriff; break;
                    case 3: ZugriffRolle03 = zugriff; break;
                    case 4: ZugriffRolle04 = zugriff; break;

                    case 5: ZugriffRolle05 = zugriff; break;
                    case 6: ZugriffRolle06 = zugriff; break;
                    case 7: ZugriffRolle07 = zugriff; break;
                    case 8: ZugriffRolle08 = zugriff; break;
                    case 9: ZugriffRolle09 = zugriff; break;

                    case 10: ZugriffRolle10 = zugriff; break;
                    case 11: ZugriffRolle11 = zugriff; break;
                    case 12: ZugriffRolle12 = zugriff; break;
                    case 13: ZugriffRolle13 = zugriff; break;
                    case 14: ZugriffRolle14 = zugriff; break;

                    case 15: ZugriffRolle15 = zugriff; break;
                    case 16: ZugriffRolle16 = zugriff; break;
                    case 17: ZugriffRolle17 = zugriff; break;
                    case 18: ZugriffRolle18 = zugriff; break;
                    case 19: ZugriffRolle19 = zugriff; break;

                    case 20: ZugriffRolle20 = zugriff; break;
                    case 21: ZugriffRolle21 = zugriff; break;
                    case 22: ZugriffRolle22 = zugriff; break;
                    case 23: ZugriffRolle23 = zugriff; break;
                    case 24: ZugriffRolle24 = zugriff; break;

                    case 25: ZugriffRolle25 = zugriff; break;
                    case 26: ZugriffRolle26 = zugriff; break;
                    case 27: ZugriffRolle27 = zugriff; break;
                    case 28: ZugriffRolle28 = zugriff; break;
                    case 29: ZugriffRolle29 = zugriff; break;

                    case 30: ZugriffRolle30 = zugriff; break;
                    case 31: ZugriffRolle31 = zugriff; break;
                    case 32: ZugriffRolle32 = zugriff; break;
                    case 33: ZugriffRolle33 = zugriff; break;
                    case 34: ZugriffRolle34 = zugriff; break;

                    case 35: ZugriffRolle35 = zugriff; break;
                    case 36: ZugriffRolle36 = zugriff; break;
                    case 37: ZugriffRolle37 = zugriff; break;
                    case 38: ZugriffRolle38 = zugriff; break;
                    case 39: ZugriffRolle39 = zugriff; break;

                    case 40: ZugriffRolle40 = zugriff; break;
                    // Any other index, such as -1 or 41, falls through to here. The call then
                    // returns without changing anything and without signalling the miss, so a
                    // caller cannot tell from this method whether the write happened.
                    default: break;
                }
            }

            /// <summary>
            /// Reads one slot by number and mirrors SetRolle. For every n from 0 to 40, GetRolle(n)
            /// returns the value that SetRolle(n, z) or the matching property last stored. After
            /// Clear it returns None for each of them.
            /// </summary>
            public eZugriff GetRolle(int rolle)
            {
                // Each case returns at once, so only one property is read per call and no
                // fall-through between cases is possible.
                switch (rolle)
                {
                    case 0: return ZugriffRolle00;
                    case 1: return ZugriffRolle01;
                    case 2: return ZugriffRolle02;
                    case 3: return ZugriffRolle03;
                    case 4: return ZugriffRolle04;

                    case 5: return ZugriffRolle05;
                    case 6: return ZugriffRolle06;
                    case 7: return ZugriffRolle07;
                    case 8: return ZugriffRolle08;
                    case 9: return ZugriffRolle09;

                    case 10: return ZugriffRolle10;
                    case 11: return ZugriffRolle11;
                    case 12: return ZugriffRolle12;
                    case 13: return ZugriffRolle13;
                    case 14: return ZugriffRolle14;

                    case 15: return ZugriffRolle15;
                    case 16:return ZugriffRolle16;
                    case 17: return ZugriffRolle17;
                    case 18: return ZugriffRolle18;
                    case 19: return ZugriffRolle19;

                    case 20: return ZugriffRolle20;
                    case 21: return ZugriffRolle21;
                    case 22: return ZugriffRolle22;
                    case 23: return ZugriffRolle23;
                    case 24: return ZugriffRolle24;

                    case 25: return ZugriffRolle25;
                    case 26: return ZugriffRolle26;
                    case 27: return ZugriffRolle27;
                    case 28: return ZugriffRolle28;
                    case 29: return ZugriffRolle29;

                    case 30: return ZugriffRolle30;
                    case 31: return ZugriffRolle31;
                    case 32: return ZugriffRolle32;
                    case 33: return ZugriffRolle33;
                    case 34: return ZugriffRolle34;

                    case 35: return ZugriffRolle35;
                    case 36: return ZugriffRolle36;
                    case 37: return ZugriffRolle37;
                    case 38: return ZugriffRolle38;
                    case 39: return ZugriffRolle39;

                    case 40: return ZugriffRolle40;
                    default: break;
                }
                // Indexes outside 0 to 40 end up here and report None. So GetRolle(41) and a slot
                // that really holds None look the same to the caller, and a wrong index does not
                // raise an error.
                return eZugriff.None;
            }

            #region Propertis - public
            /// <summary>
            /// Integer ZugriffsrechtLfdNr; Clear sets it to 0. It is stored next to the slots, but
            /// neither SetRolle nor GetRolle reads or writes it.
            /// </summary>
            public int ZugriffsrechtLfdNr
            {
                get => zugriffsrechtLfdNr;
                set
                {
                    SetProperty(ref zugriffsrechtLfdNr, value);
                }
            }

            /// <summary>
            /// First text label of the row; Clear sets it to the empty string. After construction
            /// it is null only if a caller assigns null.
            /// </summary>
            public string Bezeichnung1
            {
                get => bezeichnung1;
                set
                {
                    SetProperty(ref bezeichnung1, value);
                }
            }

            /// <summary>
            /// Second text label, handled the same way as Bezeichnung1. Clear resets it too, so
            /// both labels stay in step with the slots when a row is reused.
            /// </summary>
            public string Bezeichnung2
            {
                get => bezeichnung2;
                set
                {
                    SetProperty(ref bezeichnung2, value);
                }
            }


            /// <summary>
            /// The slot properties from here to ZugriffRolle40 all follow one pattern: the getter
            /// returns the backing field and the setter routes through SetProperty. SetRolle,
            /// GetRolle and Clear reach these fields only through these properties, never directly.
            /// </summary>
            public eZugriff ZugriffRolle00
            {
                get => zugriffRolle00;
                set
                {
                    SetProperty(ref zugriffRolle00, value);
                }
            }

            public eZugriff ZugriffRolle01
            {
                get => zugriffRolle01;
                set
                {
                    SetProperty(ref zugriffRolle01, value);
                }
            }

            public eZugriff ZugriffRolle02
            {
                get => zugriffRolle02;
                set
                {
                    SetProperty(ref zugriffRolle02, value);
                }
            }

            public eZugriff ZugriffRolle03
            {
                get => zugriffRolle03;
                set
                {
                    SetProperty(ref zugriffRolle03, value);
                }
            }

            public eZugriff ZugriffRolle04
            {
                get => zugriffRolle04;
                set
                {
                    SetProperty(ref zugriffRolle04, value);
                }
            }




            public eZugriff ZugriffRolle05
            {
                get => zugriffRolle05;
                set
                {
                    SetProperty(ref zugriffRolle05, value);
                }
            }
            public eZugriff ZugriffRolle06
            {
                get => zugriffRolle06;
                set
                {
                    SetProperty(ref zugriffRolle06, value);
                }
            }
            public eZugriff ZugriffRolle07
            {
                get => zugriffRolle07;
                set
                {
                    SetProperty(ref zugriffRolle07, value);
                }
            }
            public eZugriff ZugriffRolle08
            {
                get => zugriffRolle08;
                set
                {
                    SetProperty(ref zugriffRolle08, value);
                }
            }
            public eZugriff ZugriffRolle09
            {
                get => zugriffRolle09;
                set
                {
                    SetProperty(ref zugriffRolle09, value);
                }
            }
            /// <summary>
            /// ZugriffRolle10 begins the second group of ten. The grouping by tens, here and in
            /// Clear and the switches, is layout only and has no effect on behaviour.
            /// </summary>
            public eZugriff ZugriffRolle10
            {
                get => zugriffRolle10;
                set
                {
                    SetProperty(ref zugriffRolle10, value);
                }
            }


            public eZugriff ZugriffRolle11
            {
                get => zugriffRolle11;
                set
                {
                    SetProperty(ref zugriffRolle11, value);
                }
            }
            public eZugriff ZugriffRolle12
            {
                get => zugriffRolle12;
                set
                {
                    SetProperty(ref zugriffRolle12, value);
                }
            }
            public eZugriff ZugriffRolle13
            {
                get => zugriffRolle13;
                set
                {
                    SetProperty(ref zugriffRolle13, value);
                }
            }
            public eZugriff ZugriffRolle14
            {
                get => zugriffRolle14;
                set
                {
                    SetProperty(ref zugriffRolle14, value);
                }
            }

            public eZugriff ZugriffRolle15
            {
                get => zugriffRolle15;
                set
                {
                    SetProperty(ref zugriffRolle15, value);
                }
            }
            public eZugriff ZugriffRolle16
            {
                get => zugriffRolle16;
                set
                {
                    SetProperty(ref zugriffRolle16, value);
                }
            }
            public eZugriff ZugriffRolle17
            {
                get => zugriffRolle17;
                set
                {
                    SetProperty(ref zugriffRolle17, value);
                }
            }
            public eZugriff ZugriffRolle18
            {
                get => zugriffRolle18;
                set
                {
                    SetProperty(ref zugriffRolle18, value);
                }
            }
            public eZugriff ZugriffRolle19
            {
                get => zugriffRolle19;
                set
                {
                    SetProperty(ref zugriffRolle19, value);
                }
            }


            public eZugriff ZugriffRolle20
            {
                get => zugriffRolle20;
                set
                {
                    SetProperty(ref zugriffRolle20, value);
                }
            }
            public eZugriff ZugriffRolle21
            {
                get => zugriffRolle21;
                set
                {
                    SetProperty(ref zugriffRolle21, value);
                }
            }

            public eZugriff ZugriffRolle22
            {
                get => zugriffRolle22;
                set
                {
                    SetProperty(ref zugriffRolle22, value);
                }
            }


            public eZugriff ZugriffRolle23
            {
                get => zugriffRolle23;
                set
                {
                    SetProperty(ref zugriffRolle23, value);
                }
            }
            public eZugriff ZugriffRolle24
            {
                get => zugriffRolle24;
                set
                {
                    SetProperty(ref zugriffRolle24, value);
                }
            }



            public eZugriff ZugriffRolle25
            {
                get => zugriffRolle25;
                set
                {
                    SetProperty(ref zugriffRolle25, value);
                }
            }
            public eZugriff ZugriffRolle26
            {
                get => zugriffRolle26;
                set
                {
                    SetProperty(ref zugriffRolle26, value);
                }
            }
            public eZugriff ZugriffRolle27
            {
                get => zugriffRolle27;
                set
                {
                    SetProperty(ref zugriffRolle27, value);
                }
            }
            public eZugriff ZugriffRolle28
            {
                get => zugriffRolle28;
                set
                {
                    SetProperty(ref zugriffRolle28, value);
                }
            }
            public eZugriff ZugriffRolle29
            {
                get => zugriffRolle29;
                set
                {
                    SetProperty(ref zugriffRolle29, value);
                }
            }





            /// <summary>
            /// Slots 30 to 40 behave exactly like the lower ones; no part of this class treats
            /// higher indexes differently.
            /// </summary>
            public eZugriff ZugriffRolle30
            {
                get => zugriffRolle30;
                set
                {
                    SetProperty(ref zugriffRolle30, value);
                }
            }

            public eZugriff ZugriffRolle31
            {
                get => zugriffRolle31;
                set
                {
                    SetProperty(ref zugriffRolle31, value);
                }
            }

            public eZugriff ZugriffRolle32
            {
                get => zugriffRolle32;
                set
                {
                    SetProperty(ref zugriffRolle32, value);
                }
            }

            public eZugriff ZugriffRolle33
            {
                get => zugriffRolle33;
                set
                {
                    SetProperty(ref zugriffRolle33, value);
                }
            }

            public eZugriff ZugriffRolle34
            {
                get => zugriffRolle34;
                set
                {
                    SetProperty(ref zugriffRolle34, value);
                }
            }




            public eZugriff ZugriffRolle35
            {
                get => zugriffRolle35;
                set
                {
                    SetProperty(ref zugriffRolle35, value);
                }
            }
            public eZugriff ZugriffRolle36
            {
                get => zugriffRolle36;
                set
                {
                    SetProperty(ref zugriffRolle36, value);
                }
            }
            public eZugriff ZugriffRolle37
            {
                get => zugriffRolle37;
                set
                {
                    SetProperty(ref zugriffRolle37, value);
                }
            }
            public eZugriff ZugriffRolle38
            {
                get => zugriffRolle38;
                set
                {
                    SetProperty(ref zugriffRolle38, value);
                }
            }
            public eZugriff ZugriffRolle39
            {
                get => zugriffRolle39;
                set
                {
                    SetProperty(ref zugriffRolle39, value);
                }
            }
            /// <summary>
            /// ZugriffRolle40 is the last slot and the upper bound of the index range that
            /// SetRolle, GetRolle and Clear cover. An index above 40 is ignored on write and reads
            /// back as None.
            /// </summary>
            public eZugriff ZugriffRolle40
            {
                get => zugriffRolle40;
                set
                {
                    SetProperty(ref zugriffRolle40, value);
                }
            }
            #endregion Propertis - public
        }
        #endregion Unterklassen
    }
}
