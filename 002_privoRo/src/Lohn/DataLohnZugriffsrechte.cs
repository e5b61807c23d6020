/*
 * Holds a table of access settings: an outer object carries a list of role records and a list of
 * rows, and each row pairs a running number and two text labels with twenty-five per-role access
 * values. Every row starts cleared, with number 0, empty labels and each slot set to None, because
 * its constructor calls Clear. Callers reach a slot by an integer index from 0 to 24 through
 * SetRolle and GetRolle. These switch to the matching ZugriffRolleNN property, so reads and writes
 * by index and by property name touch the same backing field. Every property setter routes through
 * SetProperty inherited from BindableBase.
 */
using privoRo.Extras;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.Xml.Serialization;

using privoRo.Global;

namespace privoRo.Lohn
{
    /// <summary>
    /// Both lists are created in the constructor, so a freshly built instance exposes empty,
    /// non-null lists. The setters are public, though, so a caller can later replace either list,
    /// null included.
    /// </summary>
    public class DataLohnZugriffsrechte : BindableBase
    {
        public DataLohnZugriffsrechte()
        {
            // Creating the lists here lets callers add rows and roles straight away without a null
            // check.
            Zeilen = new List<DataLohnZugriffsrechteZeile>();
            Rollen = new List<DataExtrasRollenstammdaten>();
        }

        /// <summary>
        /// Role records of type DataExtrasRollenstammdaten. Nothing in this class checks their
        /// count or order against the twenty-five slots held by each row.
        /// </summary>
        public List<DataExtrasRollenstammdaten> Rollen { get; set; }

        /// <summary>
        /// Rows of access settings, one DataLohnZugriffsrechteZeile each. The list is a plain List,
        /// so adding or removing rows raises no change notification of its own, even though each
        /// row's properties go through SetProperty.
        /// </summary>
        public List<DataLohnZugriffsrechteZeile> Zeilen { get; set; }

        

        /// <summary>
        /// One row of the table. Its twenty-five access values are stored as separate fields with
        /// matching properties rather than as an array, so indexed access has to go through
        /// SetRolle and GetRolle. Adding a twenty-sixth slot means adding a field, a property, a
        /// line in Clear and a case in both switches.
        /// </summary>
        public class DataLohnZugriffsrechteZeile : BindableBase
        {
            /// <summary>
            /// Delegates to Clear so that construction and a later reset produce exactly the same
            /// state. A row built with new therefore starts with empty labels rather than null
            /// ones.
            /// </summary>
            public DataLohnZugriffsrechteZeile()
            {
                Clear();
            }

            /// <summary>
            /// Resets the row in place. It assigns through the public properties rather than the
            /// backing fields, so each change passes through SetProperty just as a normal edit
            /// would. Calling it twice is harmless, since the second pass writes the same values
            /// again.
            /// </summary>
            public void Clear()
            {
                // 0 is the default running number. This class does not check that numbers are
                // unique across Zeilen, so rows that have only been cleared all share 0.
                ZugriffsrechtLfdNr = 0;
                // Empty strings rather than null, so code reading the labels can use string
                // members without a null test, unless a caller later assigns null itself.
                Bezeichnung1 = "";
                Bezeichnung2 = "";
                // None is the starting access level for every slot from 00 through 24. It is also
                // what GetRolle reports for an index outside that range, so a cleared slot and a
                // nonexistent slot look the same to readers.
                ZugriffRolle00 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle01 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle02 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle03 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle04 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle05 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle06 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle07 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle08 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle09 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle10 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle11 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle12 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle13 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle14 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle15 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle16 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle17 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle18 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle19 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle20 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle21 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle22 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle23 = DataExtrasEinstellungenRolle.eZugriff.None;
                ZugriffRolle24 = DataExtrasEinstellungenRolle.eZugriff.None;
            }

            /// <summary>
            /// Writes one access slot chosen by a zero-based index. The switch has cases 0 to 24
            /// and no default, so any other index, whether negative or 25 and above, is ignored
            /// without an error. For example, SetRolle(25, x) changes nothing, and a following
            /// GetRolle(25) still returns None.
            /// </summary>
            public void SetRolle(int rolle, DataExtrasEinstellungenRolle.eZugriff zugriff)
            {
                switch (rolle)
                {
                    // Each case maps the index to the property with the same two-digit number, for
                    // example 7 to ZugriffRolle07. The assignment therefore goes through that
                    // property's setter and not straight to the field.
                    case 0:
                        ZugriffRolle00 = zugriff;
                        break;
                    case 1:
                        ZugriffRolle01 = zugriff;
                        break;
                    case 2:
                        ZugriffRolle02 = zugriff;
                        break;
                    case 3:
                        ZugriffRolle03 = zugriff;
                        break;
                    case 4:
                        ZugriffRolle04 = zugriff;
                        break;
                    case 5:
                        ZugriffRolle05 = zugriff;
                        break;
                    case 6:
                        ZugriffRolle06 = zugriff;
                        break;
                    case 7:
                        ZugriffRolle07 = zugriff;
                        break;
                    case 8:
                        ZugriffRolle08 = zugriff;
                        break;
                    case 9:
                        ZugriffRolle09 = zugriff;
                        break;
                    case 10:
                        ZugriffRolle10 = zugriff;
                        break;
                    case 11:
                        ZugriffRolle11 = zugriff;
                        break;
                    case 12:
                        ZugriffRolle12 = zugriff;
                        break;
                    case 13:
                        ZugriffRolle13 = zugriff;
                        break;
                    case 14:
                        ZugriffRolle14 = zugriff;
                        break;
                    case 15:
                        ZugriffRolle15 = zugriff;
                        break;
                    case 16:
                        ZugriffRolle16 = zugriff;
                        break;
                    case 17:
                        ZugriffRolle17 = zugriff;
                        break;
                    case 18:
                        ZugriffRolle18 = zugriff;
                        break;
                    case 19:
                        ZugriffRolle19 = zugriff;
                        break;
                    case 20:
                        ZugriffRolle20 = zugriff;
                        break;
                    case 21:
                        ZugriffRolle21 = zugriff;
                        break;
                    case 22:
                        ZugriffRolle22 = zugriff;
                        break;
                    case 23:
                        ZugriffRolle23 = zugriff;
                        break;
                    case 24:
                        ZugriffRolle24 = zugriff;
                        break;

                }
            }

            /// <summary>
            /// Reads one access slot by the same zero-based index that SetRolle uses. The two
            /// switches must stay in step: a case present in one but not the other would let a
            /// value be written but not read back, or read but never written.
            /// </summary>
            public DataExtrasEinstellungenRolle.eZugriff GetRolle(int rolle)
            {
                switch (rolle)
                {
                    case 0:
                        return ZugriffRolle00;
                    case 1:
                        return ZugriffRolle01;
                    case 2:
                        return ZugriffRolle02;
                    case 3:
                        return ZugriffRolle03;
                    case 4:
                        return ZugriffRolle04;
                    case 5:
                        return ZugriffRolle05;
                    case 6:
                        return ZugriffRolle06;
                    case 7:
                        return ZugriffRolle07;
                    case 8:
                        return ZugriffRolle08;
                    case 9:
                        return ZugriffRolle09;
                    case 10:
                        return ZugriffRolle10;
                    case 11:
                        return ZugriffRolle11;
                    case 12:
                        return ZugriffRolle12;
                    case 13:
                        return ZugriffRolle13;
                    case 14:
                        return ZugriffRolle14;
                    case 15:
                        return ZugriffRolle15;
                    case 16:
                        return ZugriffRolle16;
                    case 17:
                        return ZugriffRolle17;
                    case 18:
                        return ZugriffRolle18;
                    case 19:
                        return ZugriffRolle19;
                    case 20:
                        return ZugriffRolle20;
                    case 21:
                        return ZugriffRolle21;
                    case 22:
                        return ZugriffRolle22;
                    case 23:
                        return ZugriffRolle23;
                    case 24:
                        return ZugriffRolle24;
                    // Indices outside 0 to 24 return None instead of throwing. A caller therefore
                    // cannot tell an unsupported index apart from a slot that is set to None.
                    default:
                        return DataExtrasEinstellungenRolle.eZugriff.None;
                }
            }

            private int zugriffsrechtLfdNr;

            /// <summary>
            /// The setter does no range check, so any int, including negatives, is stored and
            /// passed through SetProperty.
            /// </summary>
            public int ZugriffsrechtLfdNr
            {
                get { return zugriffsrechtLfdNr; }
                set { this.SetProperty(ref zugriffsrechtLfdNr, value); }
            }

            private string bezeichnung1;

            /// <summary>
            /// First of two free-text labels. Like Bezeichnung2, the setter does no trimming or
            /// length check, so whatever a caller assigns is what is stored.
            /// </summary>
            public string Bezeichnung1
            {
                get { return bezeichnung1; }
                set { this.SetProperty(ref bezeichnung1, value); }
            }

            private string bezeichnung2;

            public string Bezeichnung2
            {
                get { return bezeichnung2; }
                set { this.SetProperty(ref bezeichnung2, value); }
            }

            /// <summary>
            /// Backing field for slot 0. Each slot from 00 to 24 has its own field and a property
            /// whose getter returns that field and whose setter passes it by ref to SetProperty.
            /// </summary>
            private DataExtrasEinstellungenRolle.eZugriff zugriffRolle00;

            /// <summary>
            /// Reached by index 0 in SetRolle and GetRolle.
            /// </summary>
            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle00
            {
                get { return zugriffRolle00; }
                set { this.SetProperty(ref zugriffRolle00, value); }
            }

            private DataExtrasEinstellungenRolle.eZugriff zugriffRolle01;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle01
            {
                get { return zugriffRolle01; }
                set { this.SetProperty(ref zugriffRolle01, value); }
            }

            /// <summary>
            /// This field carries no access modifier, which in C# means private, the same as
            /// zugriffRolle00 and zugriffRolle01 above.
            /// </summary>
            DataExtrasEinstellungenRolle.eZugriff zugriffRolle02;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle02
            {
                get { return zugriffRolle02; }
                set { this.SetProperty(ref zugriffRolle02, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle03;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle03
            {
                get { return zugriffRolle03; }
                set { this.SetProperty(ref zugriffRolle03, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle04;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle04
            {
                get { return zugriffRolle04; }
                set { this.SetProperty(ref zugriffRolle04, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle05;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle05
            {
                get { return zugriffRolle05; }
                set { this.SetProperty(ref zugriffRolle05, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle06;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle06
            {
                get { return zugriffRolle06; }
                set { this.SetProperty(ref zugriffRolle06, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle07;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle07
            {
                get { return zugriffRolle07; }
                set { this.SetProperty(ref zugriffRolle07, value); }
            }

            public DataExtrasEinstellungenRolle.eZugriff zugriffRolle08;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle08
            {
                get { return zugriffRolle08; }
                set { this.SetProperty(ref zugriffRolle08, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle09;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle09
            {
                get { return zugriffRolle09; }
                set { this.SetProperty(ref zugriffRolle09, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle10;

            /// <summary>
            /// From slot 10 on, the two-digit suffix needs no zero padding and equals the index
            /// used by SetRolle and GetRolle, so GetRolle(10) reads this property.
            /// </summary>
            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle10
            {
                get { return zugriffRolle10; }
                set { this.SetProperty(ref zugriffRolle10, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle11;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle11
            {
                get { return zugriffRolle11; }
                set { this.SetProperty(ref zugriffRolle11, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle12;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle12
            {
                get { return zugriffRolle12; }
                set { this.SetProperty(ref zugriffRolle12, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle13;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle13
            {
                get { return zugriffRolle13; }
                set { this.SetProperty(ref zugriffRolle13, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle14;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle14
            {
                get { return zugriffRolle14; }
                set { this.SetProperty(ref zugriffRolle14, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle15;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle15
            {
                get { return zugriffRolle15; }
                set { this.SetProperty(ref zugriffRolle15, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle16;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle16
            {
                get { return zugriffRolle16; }
                set { this.SetProperty(ref zugriffRolle16, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle17;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle17
            {
                get { return zugriffRolle17; }
                set { this.SetProperty(ref zugriffRolle17, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle18;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle18
            {
                get { return zugriffRolle18; }
                set { this.SetProperty(ref zugriffRolle18, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle19;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle19
            {
                get { return zugriffRolle19; }
                set { this.SetProperty(ref zugriffRolle19, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle20;

            /// <summary>
            /// Reached by index 20. The property names carry the index padded to two digits, which
            /// makes them sort in the same order as the indices.
            /// </summary>
            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle20
            {
                get { return zugriffRolle20; }
                set { this.SetProperty(ref zugriffRolle20, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle21;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle21
            {
                get { return zugriffRolle21; }
                set { this.SetProperty(ref zugriffRolle21, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle22;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle22
            {
                get { return zugriffRolle22; }
                set { this.SetProperty(ref zugriffRolle22, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle23;

            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle23
            {
                get { return zugriffRolle23; }
                set { this.SetProperty(ref zugriffRolle23, value); }
            }

            DataExtrasEinstellungenRolle.eZugriff zugriffRolle24;

            /// <summary>
            /// Slot 24 is the highest index reachable through SetRolle and GetRolle. It is the
            /// twenty-fifth slot because counting starts at 00, and Clear resets it last.
            /// </summary>
            public DataExtrasEinstellungenRolle.eZugriff ZugriffRolle24
            {
                get { return zugriffRolle24; }
                set { this.SetProperty(ref zugriffRolle24, value); }
            }
        }


    }
}
