/*
 * Writes and reads the single header record of a semicolon-separated accounting export, in which
 * each field sits at a fixed column position. AsString builds the line in a fixed column order: it
 * quotes text fields, leaves unset dates empty, stamps the current time and turns enum properties
 * into numeric codes through private AsInt properties. FromRow does the reverse for a spreadsheet
 * row, choosing a per-version reader from the version number in the second cell. The readers
 * assign those same AsInt properties, so writing and reading share one code table per enum.
 */
using GemBox.Spreadsheet;
using privoRo.Excel;
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Text;

namespace privoRo.Fibu
{
    public class SelfHeader
    {
        /// <summary>
        /// DatumVon and DatumBis start as the MinValue and MaxValue sentinels, which FromDate
        /// writes as empty fields. WirtschaftsjahrBeginn defaults to MinValue and is written empty
        /// too. Datenkategorie defaults to Buchungsstapel, so a new header writes category 21,
        /// format name "Buchungsstapel" and format version 9.
        /// </summary>
        public SelfHeader()
        {
            DatumVon = DateTime.MinValue;
            DatumBis = DateTime.MaxValue;
            Waehrungskennzeichen = "EUR";
            Versionsnummer = 700;
            Herkunft = "SV";
            Importiert = "";
            Festschreibung = 0;
            Derivatskennzeichen = "";
            Skr = "";
            BranchenLoesungId = 0;
            Anwendungsinformation = "";
        }
        /// <summary>
        /// Each append ends with its own ';', and the bare ";" appends create empty columns, so the
        /// positions match the cell indexes FromRow reads. Waehrungskennzeichen is column 21, the
        /// gap is 22, Derivatskennzeichen is 23, the gaps are 24–25, Skr is 26, BranchenLoesungId
        /// is 27, the gaps are 28–29 and Anwendungsinformation is 30.
        /// </summary>
        public string AsString()
        {
            StringBuilder sb = new StringBuilder();
            sb.Append(FromString(DatevFormatKz));
            sb.AppendFormat("{0};", Versionsnummer);
            sb.AppendFormat("{0};", DatenkategorieAsInt);
            sb.Append(FromString(Formatname));
            sb.AppendFormat("{0};", Formatversion);
            // Seventeen digits, from year down to milliseconds. ErzeugtAm is read fresh here, so
            // each call gets a new timestamp.
            sb.AppendFormat("{0:yyyyMMddHHmmssfff};", ErzeugtAm);
            // Importiert is written unquoted, unlike the text fields around it, which go through
            // FromString.
            sb.AppendFormat("{0};", Importiert);
            sb.Append(FromString(Herkunft));
            sb.Append(FromString(ExportiertVon));
            sb.Append(FromString(ImportiertVon));
            sb.AppendFormat("{0};", Berater);
            sb.AppendFormat("{0};", Mandant);
            // FromDate returns the finished field including its separator, and that string
            // contains no format placeholders.
            sb.AppendFormat(FromDate(WirtschaftsjahrBeginn));
            sb.AppendFormat("{0};", Sachkontenlaenge);
            sb.AppendFormat(FromDate(DatumVon));
            sb.AppendFormat(FromDate(DatumBis));
            sb.Append(FromString(Bezeichnung));
            sb.Append(FromString(Diktatkuerzel));
            sb.AppendFormat("{0};", BuchungstypAsInt);
            sb.AppendFormat("{0};", RechnungslegungszweckAsInt);
            sb.AppendFormat("{0};", Festschreibung);
            sb.Append(FromString(Waehrungskennzeichen));
            sb.Append(";");
            sb.Append(FromString(Derivatskennzeichen));
            sb.Append(";");
            sb.Append(";");
            sb.Append(FromString(Skr));
            sb.AppendFormat("{0};", BranchenLoesungId);
            sb.Append(";");
            sb.Append(";");
            sb.Append(FromString(Anwendungsinformation));

            // remove last ';'
            sb.Remove(sb.Length - 1, 1);

            return sb.ToString();
        }
        /// <summary>
        /// The value is inserted as is between quotes. String concatenation treats null as empty,
        /// so an unset property becomes "";.
        /// </summary>
        private string FromString(string s)
        {
            return "\"" + s + "\";";
        }
        /// <summary>
        /// The two sentinels mean "no date" and become an empty column. Any other date is passed
        /// with the pattern {0:yyyyMMdd};, whose literal ';' supplies the separator.
        /// </summary>
        private string FromDate(DateTime d)
        {
            if (d == DateTime.MinValue || d == DateTime.MaxValue)
                return ";";
            else
                return MyCultureExtension.FormatToGermanDateString(d, "{0:yyyyMMdd};");
        }
        /// <summary>
        /// A constant marker written as column 0. FromRow reads that cell into a local and does not
        /// compare it with this value.
        /// </summary>
        [JsonIgnore]
        string DatevFormatKz
        {
            get
            {
                return "EXTF";
            }
        }
        /// <summary>
        /// Written as column 1, and FromRow dispatches on it after reading. Only 141, 300, 510 and
        /// 700 have readers. AsString always writes the same column layout whatever this holds.
        /// </summary>
        public Int32 Versionsnummer { get; set; }
        public eDatenKategorie Datenkategorie { get; set; }
        /// <summary>
        /// Converts between the category enum and its numeric code, for example 21 to and from
        /// Buchungsstapel. The getter's fallback of 0 is unreachable for declared members. The
        /// setter ignores unknown codes, so the previous category stays.
        /// </summary>
        [JsonIgnore]
        int DatenkategorieAsInt
        {
            get
            {
                switch (Datenkategorie)
                {
                    case eDatenKategorie.DebitorenKreditoren: return 16;
                    case eDatenKategorie.Kontenbeschriftungen: return 20;
                    case eDatenKategorie.Buchungsstapel: return 21;
                    case eDatenKategorie.Textschluessel: return 44;
                    case eDatenKategorie.Zahlungsbedingungen: return 46;
                    case eDatenKategorie.KontoNotizen: return 47;
                    case eDatenKategorie.DiverseAdressen: return 48;
                    case eDatenKategorie.FilialenAnlagenbuchfuehrung: return 62;
                    case eDatenKategorie.BuchungssaetzeAnlagenbuchfuehrung: return 63;
                    case eDatenKategorie.WiederkehrendeBuchungen: return 65;
                    case eDatenKategorie.Buchungstextkonstanten: return 67;
                    default: return 0;
                }
            }
            set
            {
                switch (value)
                {
                    case 16: Datenkategorie = eDatenKategorie.DebitorenKreditoren; break;
                    case 20: Datenkategorie = eDatenKategorie.Kontenbeschriftungen; break;
                    case 21: Datenkategorie = eDatenKategorie.Buchungsstapel; break;
                    case 44: Datenkategorie = eDatenKategorie.Textschluessel; break;
                    case 46: Datenkategorie = eDatenKategorie.Zahlungsbedingungen; break;
                    case 47: Datenkategorie = eDatenKategorie.KontoNotizen; break;
                    case 48: Datenkategorie = eDatenKategorie.DiverseAdressen; break;
                    case 62: Datenkategorie = eDatenKategorie.FilialenAnlagenbuchfuehrung; break;
                    case 63: Datenkategorie = eDatenKategorie.BuchungssaetzeAnlagenbuchfuehrung; break;
                    case 65: Datenkategorie = eDatenKategorie.WiederkehrendeBuchungen; break;
                    case 67: Datenkategorie = eDatenKategorie.Buchungstextkonstanten; break;
                }
            }
        }
        /// <summary>
        /// The text written in column 3 comes from Datenkategorie. The readers copy cell 3 into a
        /// local that is never used, so after a round trip the name is always rebuilt from the
        /// category.
        /// </summary>
        [JsonIgnore]
        string Formatname
        {
            get
            {
                switch (Datenkategorie)
                {
                    case eDatenKategorie.Buchungsstapel: return "Buchungsstapel";
                    case eDatenKategorie.WiederkehrendeBuchungen: return "Wiederkehrende Buchungen";
                    case eDatenKategorie.Buchungstextkonstanten: return "Buchungstextkonstanten";
                    case eDatenKategorie.Kontenbeschriftungen: return "Kontenbeschriftungen";
                    case eDatenKategorie.KontoNotizen: return "Konto-Notizen";
                    case eDatenKategorie.DebitorenKreditoren: return "Debitoren/Kreditoren";
                    case eDatenKategorie.Textschluessel: return "Textschlüssel";
                    case eDatenKategorie.Zahlungsbedingungen: return "Zahlungsbedingungen";
                    case eDatenKategorie.DiverseAdressen: return "Diverse Adressen";
                    case eDatenKategorie.BuchungssaetzeAnlagenbuchfuehrung: return "Anlagenbuchführung - Buchungssatzvorlagen";
                    case eDatenKategorie.FilialenAnlagenbuchfuehrung: return "Anlagenbuchführung - Filialen";
                    default: return "";
                }
            }
        }
        /// <summary>
        /// A per-category version written in column 4, separate from Versionsnummer. For example,
        /// Buchungsstapel writes 9 and DebitorenKreditoren writes 5.
        /// </summary>
        [JsonIgnore]
        int Formatversion
        {
            get
            {
                switch (Datenkategorie)
                {
                    case eDatenKategorie.Buchungsstapel: return 9;
                    case eDatenKategorie.WiederkehrendeBuchungen: return 3;
                    case eDatenKategorie.Buchungstextkonstanten: return 1;
                    case eDatenKategorie.Kontenbeschriftungen: return 2;
                    case eDatenKategorie.KontoNotizen: return 1;
                    case eDatenKategorie.DebitorenKreditoren: return 5;
                    case eDatenKategorie.Textschluessel: return 2;
                    case eDatenKategorie.Zahlungsbedingungen: return 2;
                    case eDatenKategorie.DiverseAdressen: return 2;
                    case eDatenKategorie.BuchungssaetzeAnlagenbuchfuehrung: return 1;
                    case eDatenKategorie.FilialenAnlagenbuchfuehrung: return 1;
                    default: return 0;
                }
            }
        }
        /// <summary>
        /// Evaluated on every read, so it has no stored value. The creation time read by FromRow
        /// goes into a local and is dropped.
        /// </summary>
        [JsonIgnore]
        DateTime ErzeugtAm { get { return DateTime.Now; } }
        /// <summary>
        /// Public and settable, yet excluded from JSON like the computed properties.
        /// </summary>
        [JsonIgnore]
        public string Importiert { get; set; }
        public string Herkunft { get; set; }
        public string ExportiertVon { get; set; }
        public string ImportiertVon { get; set; }
        public Int32 Berater { get; set; }
        public Int32 Mandant { get; set; }
        /// <summary>
        /// Not set in the constructor, so it starts at default(DateTime), which equals MinValue,
        /// and is written as an empty field until assigned.
        /// </summary>
        public DateTime WirtschaftsjahrBeginn { get; set; }
        public Int32 Sachkontenlaenge { get; set; }
        /// <summary>
        /// Together with DatumBis, this bounds the period. A bound left at its sentinel is written
        /// as an empty column.
        /// </summary>
        public DateTime DatumVon { get; set; }
        public DateTime DatumBis { get; set; }
        public string Bezeichnung { get; set; }
        public string Diktatkuerzel { get; set; }
        public eBuchungstyp Buchungstyp { get; set; }
        /// <summary>
        /// Not symmetric: Keiner is written as an empty field but is read back from "0". The
        /// readers pass GetInt().ToString(), so a cell holding 0 becomes Keiner and 2 becomes
        /// Jahresabschluss. Any other string leaves Buchungstyp unchanged.
        /// </summary>
        [JsonIgnore]
        string BuchungstypAsInt
        {
            get
            {
                switch (Buchungstyp)
                {
                    case eBuchungstyp.Keiner: return "";
                    case eBuchungstyp.Finanzbuchhaltung: return "1";
                    case eBuchungstyp.Jahresabschluss: return "2";
                    default: return "";
                }
            }
            set
            {
                switch (value)
                {
                    case "0": Buchungstyp = eBuchungstyp.Keiner; break;
                    case "1": Buchungstyp = eBuchungstyp.Finanzbuchhaltung; break;
                    case "2": Buchungstyp = eBuchungstyp.Jahresabschluss; break;
                }
            }
        }

        /// <summary>
        /// The default Keiner writes an empty column 19; the mapping is in
        /// RechnungslegungszweckAsInt below.
        /// </summary>
        public eRechnungslegungszweck Rechnungslegungszweck { get; set; }
        /// <summary>
        /// Alle is written as "0", and Keiner as an empty field. On reading, an empty field becomes
        /// Keiner and "0" becomes Alle. Unknown codes leave the property unchanged.
        /// </summary>
        [JsonIgnore]
        string RechnungslegungszweckAsInt
        {
            get
            {
                switch (Rechnungslegungszweck)
                {
                    case eRechnungslegungszweck.Keiner: return "";
                    case eRechnungslegungszweck.Alle: return "0";
                    case eRechnungslegungszweck.Handelsrecht: return "50";
                    case eRechnungslegungszweck.Steuerrrecht: return "30";
                    case eRechnungslegungszweck.IFRS: return "64";
                    case eRechnungslegungszweck.Kalkulatorik: return "40";
                    case eRechnungslegungszweck.Individuell1: return "11";
                    case eRechnungslegungszweck.Individuell2: return "12";
                    default: return "";
                }
            }
            set
            {
                switch (value)
                {
                    case "": Rechnungslegungszweck = eRechnungslegungszweck.Keiner; break;
                    case "0": Rechnungslegungszweck = eRechnungslegungszweck.Alle; break;
                    case "50": Rechnungslegungszweck = eRechnungslegungszweck.Handelsrecht; break;
                    case "30": Rechnungslegungszweck = eRechnungslegungszweck.Steuerrrecht; break;
                    case "64": Rechnungslegungszweck = eRechnungslegungszweck.IFRS; break;
                    case "40": Rechnungslegungszweck = eRechnungslegungszweck.Kalkulatorik; break;
                    case "11": Rechnungslegungszweck = eRechnungslegungszweck.Individuell1; break;
                    case "12": Rechnungslegungszweck = eRechnungslegungszweck.Individuell2; break;
                }
            }
        }

        /// <summary>
        /// Written as a plain integer in column 20. Only the 510 and 700 readers set it, so rows
        /// with older versions keep the current value.
        /// </summary>
        public Int32 Festschreibung { get; set; }
        public string Waehrungskennzeichen { get; set; }
        public string Derivatskennzeichen { get; set; }
        /// <summary>
        /// Skr, Derivatskennzeichen, BranchenLoesungId and Anwendungsinformation are read only for
        /// versions 510 and 700.
        /// </summary>
        public string Skr { get; set; }
        public Int32 BranchenLoesungId { get; set; }
        public string Anwendungsinformation { get; set; }


        /// <summary>
        /// The output codes come from the switches, not from member order, so reordering these
        /// members does not change the written file. It does change the default category, which is
        /// the first member, and the integer Newtonsoft writes for the property by default.
        /// </summary>
        public enum eDatenKategorie
        {
            Buchungsstapel,
            WiederkehrendeBuchungen,
            Buchungstextkonstanten,
            Kontenbeschriftungen,
            KontoNotizen,
            DebitorenKreditoren,
            Textschluessel,
            Zahlungsbedingungen,
            DiverseAdressen,
            BuchungssaetzeAnlagenbuchfuehrung,
            FilialenAnlagenbuchfuehrung
        }

        /// <summary>
        /// The default Keiner is written as an empty column 18.
        /// </summary>
        public enum eBuchungstyp
        {
            Keiner,
            Finanzbuchhaltung,
            Jahresabschluss
        }

        /// <summary>
        /// The default Keiner is written as an empty column 19. Alle is written as "0", so the two
        /// stay distinct on disk.
        /// </summary>
        public enum eRechnungslegungszweck
        {
            Keiner,
            Alle,
            Handelsrecht,
            Steuerrrecht,
            IFRS,
            Kalkulatorik,
            Individuell1,
            Individuell2
        }
        /// <summary>
        /// The checks are independent ifs, but at most one version can match. For an unknown
        /// version only Versionsnummer changes and every other property keeps its value. The row is
        /// expected to have at least 22 cells for the older versions and 31 for 510 and 700.
        /// </summary>
        public void FromRow(ExcelRow row)
        {
            string datevKz = row.Cells[0].GetString();
            Versionsnummer = row.Cells[1].GetInt();
            if (Versionsnummer == 141)
            {
                FromRowVersion141(row);
            }
            if (Versionsnummer == 300)
            {
                FromRowVersion300(row);
            }
            if (Versionsnummer == 510)
            {
                FromRowVersion510(row);
            }
            if (Versionsnummer == 700)
            {
                FromRowVersion700(row);
            }
        }
        /// <summary>
        /// Reads columns 2–19 and 21. Festschreibung in column 20 and the optional columns after 21
        /// are skipped, so they keep their prior values, which are the constructor defaults on a
        /// fresh instance.
        /// </summary>
        private void FromRowVersion141(ExcelRow row)
        {
            DatenkategorieAsInt = row.Cells[2].GetInt();
            // These locals shadow the computed properties of the same names, so the cells are read
            // and dropped and no property changes.
            string Formatname = row.Cells[3].GetString();
            var valFormatname = row.Cells[4].GetInt();
            var ErzeugtAm = row.Cells[5].GetDate("yyyyMMddHHmmssfff");
            Importiert = row.Cells[6].GetString();
            Herkunft = row.Cells[7].GetString();
            ExportiertVon = row.Cells[8].GetString();
            ImportiertVon = row.Cells[9].GetString();
            Berater = row.Cells[10].GetInt();
            Mandant = row.Cells[11].GetInt();
            WirtschaftsjahrBeginn = row.Cells[12].GetDate();
            Sachkontenlaenge = row.Cells[13].GetInt();
            DatumVon = row.Cells[14].GetDate();
            DatumBis = row.Cells[15].GetDate();
            Bezeichnung = row.Cells[16].GetString();
            Diktatkuerzel = row.Cells[17].GetString();
            // The cell is routed through the string mapping, so 0 gives Keiner and 1 gives
            // Finanzbuchhaltung.
            BuchungstypAsInt = row.Cells[18].GetInt().ToString();
            // A blank cell is passed as "" so that it becomes Keiner rather than being read as 0,
            // which would become Alle. A cell holding 50 becomes "50" and then Handelsrecht.
            RechnungslegungszweckAsInt = string.IsNullOrWhiteSpace(row.Cells[19].GetString()) ? "" : row.Cells[19].GetInt().ToString();
            Waehrungskennzeichen = row.Cells[21].GetString();
        }
        /// <summary>
        /// Same column layout and same skipped columns as the 141 reader.
        /// </summary>
        private void FromRowVersion300(ExcelRow row)
        {
            DatenkategorieAsInt = row.Cells[2].GetInt();
            string Formatname = row.Cells[3].GetString();
            var valFormatname = row.Cells[4].GetInt();
            var ErzeugtAm = row.Cells[5].GetDate("yyyyMMddHHmmssfff");
            Importiert = row.Cells[6].GetString();
            Herkunft = row.Cells[7].GetString();
            ExportiertVon = row.Cells[8].GetString();
            ImportiertVon = row.Cells[9].GetString();
            Berater = row.Cells[10].GetInt();
            Mandant = row.Cells[11].GetInt();
            WirtschaftsjahrBeginn = row.Cells[12].GetDate();
            Sachkontenlaenge = row.Cells[13].GetInt();
            DatumVon = row.Cells[14].GetDate();
            DatumBis = row.Cells[15].GetDate();
            Bezeichnung = row.Cells[16].GetString();
            Diktatkuerzel = row.Cells[17].GetString();
            BuchungstypAsInt = row.Cells[18].GetInt().ToString();
            RechnungslegungszweckAsInt = string.IsNullOrWhiteSpace(row.Cells[19].GetString()) ? "" : row.Cells[19].GetInt().ToString();

            Waehrungskennzeichen = row.Cells[21].GetString();
        }
        /// <summary>
        /// Reads the full layout that AsString writes. The indexes it skips (22, 24, 25, 28, 29)
        /// are the columns AsString leaves empty.
        /// </summary>
        private void FromRowVersion510(ExcelRow row)
        {
            DatenkategorieAsInt = row.Cells[2].GetInt();
            string Formatname = row.Cells[3].GetString();
            var valFormatname = row.Cells[4].GetInt();
            var ErzeugtAm = row.Cells[5].GetDate("yyyyMMddHHmmssfff");
            Importiert = row.Cells[6].GetString();
            Herkunft = row.Cells[7].GetString();
            ExportiertVon = row.Cells[8].GetString();
            ImportiertVon = row.Cells[9].GetString();
            Berater = row.Cells[10].GetInt();
            Mandant = row.Cells[11].GetInt();
            WirtschaftsjahrBeginn = row.Cells[12].GetDate();
            Sachkontenlaenge = row.Cells[13].GetInt();
            DatumVon = row.Cells[14].GetDate();
            DatumBis = row.Cells[15].GetDate();
            Bezeichnung = row.Cells[16].GetString();
            Diktatkuerzel = row.Cells[17].GetString();
            BuchungstypAsInt = row.Cells[18].GetInt().ToString();
            RechnungslegungszweckAsInt = string.IsNullOrWhiteSpace(row.Cells[19].GetString()) ? "" : row.Cells[19].GetInt().ToString();
            Festschreibung = row.Cells[20].GetInt();
            Waehrungskennzeichen = row.Cells[21].GetString();
            Derivatskennzeichen = row.Cells[23].GetString();
            Skr = row.Cells[26].GetString();
            BranchenLoesungId = row.Cells[27].GetInt();
            Anwendungsinformation = row.Cells[30].GetString();
        }
        /// <summary>
        /// Identical to the 510 reader, and this is the layout the constructor's default version
        /// 700 refers to.
        /// </summary>
        private void FromRowVersion700(ExcelRow row)
        {
            DatenkategorieAsInt = row.Cells[2].GetInt();
            string Formatname = row.Cells[3].GetString();
            var valFormatname = row.Cells[4].GetInt();
            var ErzeugtAm = row.Cells[5].GetDate("yyyyMMddHHmmssfff");
            Importiert = row.Cells[6].GetString();
            Herkunft = row.Cells[7].GetString();
            ExportiertVon = row.Cells[8].GetString();
            ImportiertVon = row.Cells[9].GetString();
            Berater = row.Cells[10].GetInt();
            Mandant = row.Cells[11].GetInt();
            WirtschaftsjahrBeginn = row.Cells[12].GetDate();
            Sachkontenlaenge = row.Cells[13].GetInt();
            DatumVon = row.Cells[14].GetDate();
            DatumBis = row.Cells[15].GetDate();
            Bezeichnung = row.Cells[16].GetString();
            Diktatkuerzel = row.Cells[17].GetString();
            BuchungstypAsInt = row.Cells[18].GetInt().ToString();
            RechnungslegungszweckAsInt = string.IsNullOrWhiteSpace(row.Cells[19].GetString()) ? "" : row.Cells[19].GetInt().ToString();
            Festschreibung = row.Cells[20].GetInt();
            Waehrungskennzeichen = row.Cells[21].GetString();
            Derivatskennzeichen = row.Cells[23].GetString();
            Skr = row.Cells[26].GetString();
            BranchenLoesungId = row.Cells[27].GetInt();
            Anwendungsinformation = row.Cells[30].GetString();
        }
    }
}
