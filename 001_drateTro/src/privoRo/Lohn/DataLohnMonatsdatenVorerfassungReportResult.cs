/*
 * Carries a report's output as three heading strings and an ordered list of rows. Each row holds
 * four text columns, a status text, an optional status image and an eFormatZeile value that
 * classifies the row. Both constructors start every string as empty, so a fresh result or row has
 * no null strings.
 */
using System.Collections.Generic;
using System.Drawing;

namespace privoRo.Lohn
{
    public class DataLohnMonatsdatenVorerfassungReportResult
    {
        public DataLohnMonatsdatenVorerfassungReportResult()
        {
            Ueberschrift1 = "";
            Ueberschrift2 = "";
            Ueberschrift3 = "";
            // Starting with an empty list lets callers add rows at once, without a null check.
            Zeilen = new List<DataZeile>();
        }

        public string Ueberschrift1 { get; set; }
        public string Ueberschrift2 { get; set; }
        public string Ueberschrift3 { get; set; }
        public List<DataZeile> Zeilen { get; set; }

        public enum eFormatZeile
        {
            /// <summary>
            /// Unbekannt is 0, so it matches both the enum's default value and the constructor's
            /// explicit choice.
            /// </summary>
            Unbekannt = 0,
            Mitarbeiter = 1,
            SchluesselWertLinks = 2,
            SchluesselWertRechts = 3,
            WertLinks = 4,
        }

        public class DataZeile
        {
            public DataZeile()
            {
                FormatZeile = eFormatZeile.Unbekannt;
                Spalte01 = "";
                Spalte02 = "";
                Spalte03 = "";
                Spalte04 = "";
                Status = "";
                // StatusImage is the only member left null by default, so readers must handle a
                // row that has no image.
                StatusImage = null;
            }
            public eFormatZeile FormatZeile { get; set; }
            public string Spalte01 { get; set; }
            public string Spalte02 { get; set; }
            public string Spalte03 { get; set; }
            public string Spalte04 { get; set; }
            public string Status { get; set; }
            public System.Drawing.Image StatusImage { get; set; }
        }
    }
}
