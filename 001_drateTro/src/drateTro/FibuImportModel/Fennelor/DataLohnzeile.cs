/*
 * Represents one payroll line for an employee and day and renders it as a tab-separated text line.
 * IsEqual and Add let a caller merge lines sharing every key field by summing their hours;
 * AsZeileDATEV picks which fields to fill from Ausfallschluessel.
 */
using System;
using System.Globalization;

namespace drateTro.FibuImportModel.Fennelor
{
    public class DataLohnzeile
    {
        public DataLohnzeile()
        {
            Mitarbeiternummer = 0;
            Tag = 0;
            Ausfallschluessel = "";
            Lohnart = 0;
            Kost = 0;
            Stunden = 0.0m;
            Stundensatz = 0.0m;
        }

        /// <summary>
        /// Compares every field except Stunden, so lines differing only in hours count as equal; a
        /// null argument throws NullReferenceException.
        /// </summary>
        public bool IsEqual(DataLohnzeile l)
        {
            return Mitarbeiternummer == l.Mitarbeiternummer &&
                   Tag == l.Tag &&
                   Ausfallschluessel == l.Ausfallschluessel &&
                   Lohnart == l.Lohnart &&
                   Kost == l.Kost &&
                   Stundensatz == l.Stundensatz;
        }

        /// <summary>
        /// Only hours are summed; the key fields of this line stay unchanged and are not compared
        /// here.
        /// </summary>
        public void Add(DataLohnzeile l)
        {
            Stunden += l.Stunden;
        }

        public Int32 Mitarbeiternummer { get; set; }
        public Int32 Tag {  get; set; }
        public string Ausfallschluessel { get; set; }
        public Int32 Lohnart { get; set; }
        public Int32 Kost { get; set; }
        public decimal Stunden { get; set; }
        public decimal Stundensatz { get; set; }

        /// <summary>
        /// Ten fields, each followed by a tab: tag, number, Ausfallschluessel, Lohnart,
        /// anzahlStunden, anzahlWert, anzahlEinheiten, kost, an always empty field and stundensatz.
        /// Numbers use en-US with #.##, so 7.5 gives 7.5, 8 gives 8, 1.234 gives 1.23 and 0 gives
        /// an empty string.
        /// </summary>
        public string AsZeileDATEV {
            get
            {   
                var tagAsString = "";
                var nummerAsString = Mitarbeiternummer.ToString();
                var ausfallschluesselAsString = "";
                var lohnartAsString = "";
                // Stays 0 except for VP and VP2, which put the hours here instead of in
                // anzahlWert.
                var anzahlStundenAsString = "0";
                var anzahlWertAsString = "";
                var anzahlEinheitenAsString = "";
                var stundensatzAsString = "";
                var kostAsString = "";

                // WA and KK take this branch only with a positive Kost; otherwise they fall to the
                // final else and get Lohnart instead of a cost centre.
                if (Kost > 0 && (this.Ausfallschluessel == "WA" || this.Ausfallschluessel == "KK"))
                {
                    tagAsString = Tag.ToString();
                    ausfallschluesselAsString = Ausfallschluessel;
                    anzahlWertAsString = Stunden.ToString("#.##", new System.Globalization.CultureInfo("en-US"));
                    kostAsString = Kost.ToString();
                }
                else if (Ausfallschluessel == "U")
                {
                    tagAsString = Tag.ToString();
                    ausfallschluesselAsString = Ausfallschluessel;
                    lohnartAsString = Lohnart.ToString();
                    anzahlWertAsString = Stunden.ToString("#.##", new System.Globalization.CultureInfo("en-US"));
                    anzahlEinheitenAsString = "1";
                }
                else if(Ausfallschluessel == "VP")
                {
                    lohnartAsString = Lohnart.ToString();
                    anzahlStundenAsString = Stunden.ToString("#.##", new System.Globalization.CultureInfo("en-US"));
                }
                else if(Ausfallschluessel == "VP2")
                {
                    lohnartAsString = Lohnart.ToString();
                    anzahlStundenAsString = Stunden.ToString("#.##", new System.Globalization.CultureInfo("en-US"));
                }
                else
                {
                    tagAsString = Tag.ToString();
                    lohnartAsString = Lohnart.ToString();
                    ausfallschluesselAsString = Ausfallschluessel;
                    anzahlWertAsString = Stunden.ToString("#.##", new System.Globalization.CultureInfo("en-US"));
                    stundensatzAsString = (Stundensatz > 0 ? Stundensatz.ToString("#.##", new System.Globalization.CultureInfo("en-US")) : "");
                }

                return tagAsString + "\t" +
                       nummerAsString + "\t" +
                       ausfallschluesselAsString + "\t" +
                       lohnartAsString + "\t" +
                       anzahlStundenAsString + "\t" +
                       anzahlWertAsString + "\t" +
                       anzahlEinheitenAsString + "\t" +
                       kostAsString + "\t" +
                       "" + "\t" +
                       stundensatzAsString + "\t";
            }
        }
    }
}
