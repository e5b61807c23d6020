/*
 * Builds and parses the header line of a semicolon-separated accounting export, where the first
 * field is always "EXTF". AsString writes 31 fields in a fixed order. Text is quoted through
 * FromString, dates are blanked through FromDate, and the last semicolon is trimmed. FromRow reads
 * a GemBox.Spreadsheet row, chooses a per-version reader from the number in cell 1, and fills the
 * same properties. The enum properties are paired with private code properties
 * (DatenkategorieAsInt, BuchungstypAsInt, RechnungslegungszweckAsInt) that both the reader and the
 * writer use, so a known code that is read is written back as the same code. Formatname,
 * Formatversion and ErzeugtAm are computed on each write and never stored.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using GemBox.Spreadsheet;
using privoRo.Excel;
using Newtonsoft.Json;

namespace privoRo.Fibu
{
	/// <summary>
	/// Newtonsoft.Json serializes the public properties that lack [JsonIgnore]. Importiert is
	/// public but excluded, and the computed and code properties are private and also marked
	/// [JsonIgnore].
	/// </summary>
	public class SelfHeader
	{
		/// <summary>
		/// DatumVon at MinValue and DatumBis at MaxValue are sentinels that FromDate writes as
		/// empty fields, so a header with no period set gets two bare ";" fields.
		/// WirtschaftsjahrBeginn keeps default(DateTime), which equals MinValue, and is written
		/// empty as well. Datenkategorie defaults to its first member, Buchungsstapel, which writes
		/// code 21 with Formatversion 7. The string properties not set here start as null, and
		/// FromString turns null into "";.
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

		#region Header Writer

		/// <summary>
		/// Each append ends with its own semicolon, so positions without a property (23, 25, 26,
		/// 29, 30) are written as a bare ";". With the constructor defaults the line starts
		/// "EXTF";700;21;"Buchungsstapel";7; followed by the timestamp. Text fields are quoted,
		/// while numbers, codes, dates and Importiert are not.
		/// </summary>
		public string AsString()
		{
			var vRetVal = new StringBuilder();

												// Header
			vRetVal.Append(FromString(DatevFormatKz));						// 1	"EXTF"
			vRetVal.AppendFormat("{0};", Versionsnummer);					// 2	Versionsnummer
			vRetVal.AppendFormat("{0};", DatenkategorieAsInt);				// 3	Datenkategorie
			vRetVal.Append(FromString(Formatname));							// 4	Formatname


			vRetVal.AppendFormat("{0};", Formatversion);					// 5	Formatversion
			// The timestamp is 17 digits read from DateTime.Now on every call, so two calls on the
			// same object produce different lines.
			vRetVal.AppendFormat("{0:yyyyMMddHHmmssfff};", ErzeugtAm);		// 6	Erzeugt am
			// Importiert is written raw, without quotes or doubling of embedded quotes, unlike the
			// neighbouring text fields.
			vRetVal.AppendFormat("{0};", Importiert);						// 7	Importiert
			vRetVal.Append(FromString(Herkunft));							// 8	Herkunft

			vRetVal.Append(FromString(ExportiertVon));						// 9	Exportiert von
			vRetVal.Append(FromString(ImportiertVon));						// 10	Importiert von
			vRetVal.AppendFormat("{0};", Berater);							// 11	Berater
			vRetVal.AppendFormat("{0};", Mandant);							// 12	Mandant
			
			// FromDate returns only digits and a semicolon, with no braces, so AppendFormat copies
			// it unchanged even though it is passed as a format string.
			vRetVal.AppendFormat(FromDate(WirtschaftsjahrBeginn));			// 13	WJ-Beginn
			vRetVal.AppendFormat("{0};", Sachkontenlaenge);					// 14	Sachkontenlänge
			vRetVal.AppendFormat(FromDate(DatumVon));						// 15	Datum von
			vRetVal.AppendFormat(FromDate(DatumBis));						// 16	Datum bis
			
			vRetVal.Append(FromString(Bezeichnung));						// 17	Bezeichnung
			vRetVal.Append(FromString(Diktatkuerzel));						// 18	Diktatkürzel
			// An empty code for Keiner still leaves the field's semicolon, so the field count does
			// not change.
			vRetVal.AppendFormat("{0};", BuchungstypAsInt);					// 19	Buchungstyp
			vRetVal.AppendFormat("{0};", RechnungslegungszweckAsInt);		// 20	Rechnungslegungszweck
			
			vRetVal.AppendFormat("{0};", Festschreibung);					// 21	Festschreibung
			vRetVal.Append(FromString(Waehrungskennzeichen));				// 22	Waehrungskennzeichen
			// No property backs this field, so it is always written empty.
			vRetVal.Append(";");											// 23	WKZ Umrechnungskurs
			vRetVal.Append(FromString(Derivatskennzeichen));				// 24	Derivatskennzeichen
			
			vRetVal.Append(";");											// 25
			vRetVal.Append(";");											// 26
			vRetVal.Append(FromString(Skr));								// 27	SKR
			// The default of 0 is written as "0", not as an empty field.
			vRetVal.AppendFormat("{0};", BranchenLoesungId);				// 28	Branchen-Lösung-ID
			
			vRetVal.Append(";");											// 29
			vRetVal.Append(";");											// 30
			vRetVal.Append(FromString(Anwendungsinformation));				// 31	Anwendungsinformation
			// This step drops the trailing semicolon of field 31. It relies on every append ending
			// in ';', which FromString always does, so the line ends with the closing quote of
			// Anwendungsinformation.
			vRetVal.Remove(vRetVal.Length - 1, 1);

			return vRetVal.ToString();
		}
		#endregion Header Writer

		/// <summary>
		/// Cell indices are the AsString field positions minus one: cell 1 holds field 2, the
		/// version. Any version other than 141, 300, 510 or 700 changes only Versionsnummer and
		/// leaves every other property at its previous value.
		/// </summary>
		public void FromRow(ExcelRow row)
		{
			var vFormatKz = row.Cells[0].GetString(true);      // 1	"EXTF"
			Versionsnummer = row.Cells[1].GetInt();            // 2	Versionsnummer
			if (Versionsnummer == 141) FromRowVersion141(row);
			if (Versionsnummer == 300) FromRowVersion300(row);
			if (Versionsnummer == 510) FromRowVersion510(row);
			if (Versionsnummer == 700) FromRowVersion700(row);
		}

		/// <summary>
		/// The 141 and 300 readers are identical. They fill cells 2 to 19 and cell 21.
		/// Festschreibung, Derivatskennzeichen, Skr, BranchenLoesungId and Anwendungsinformation
		/// are not read, so they keep their constructor defaults or earlier values.
		/// </summary>
		private void FromRowVersion141(ExcelRow row)
		{
			// The assignment runs through the DatenkategorieAsInt setter. A code it does not know
			// leaves Datenkategorie unchanged instead of resetting it.
			DatenkategorieAsInt = row.Cells[2].GetInt();                                        // 1	Datenkategorie
			var vFormatname  = row.Cells[3].GetString(true);                                    // 2	Formatname
			var vFormatversion = row.Cells[4].GetInt();                                         // 3	Formatversion
			var vErzeugtAm = row.Cells[5].GetDate("yyyyMMddHHmmssfff"); // 4	Erzeugt am
			Importiert = row.Cells[6].GetString(true);							// 5	Importiert
			Herkunft = row.Cells[7].GetString(true);							// 6	Herkunft

			ExportiertVon = row.Cells[8].GetString(true);						// 7	Exportiert von
			ImportiertVon = row.Cells[9].GetString(true);						// 8	Importiert von
			Berater = row.Cells[10].GetInt();                             // 9	Berater
			Mandant = row.Cells[11].GetInt();                             // 10	Mandant

			// Dates are parsed with the eight-digit day pattern that FromDate writes.
			WirtschaftsjahrBeginn = row.Cells[12].GetDate("yyyyMMdd");		// 11	WJ-Beginn
			Sachkontenlaenge = row.Cells[13].GetInt();                      // 12	Sachkontenlänge
			DatumVon = row.Cells[14].GetDate("yyyyMMdd");					// 13	Datum von
			DatumBis = row.Cells[15].GetDate("yyyyMMdd");					// 14	Datum bis

			Bezeichnung = row.Cells[16].GetString(true);						// 15	Bezeichnung
			Diktatkuerzel = row.Cells[17].GetString(true);						// 16	Diktatkürzel
			// The number is turned back into text for the BuchungstypAsInt setter. A cell holding
			// 1 becomes "1" and then Finanzbuchhaltung, 0 becomes Keiner, and any other number
			// leaves Buchungstyp unchanged.
			BuchungstypAsInt = row.Cells[18].GetInt().ToString();               // 17	Buchungstyp
			// The text check comes first so that an empty cell can be told apart from a 0. A blank
			// cell gives "" and then Keiner, a cell holding 0 gives "0" and then Alle, and 50
			// gives "50" and then Handelsrecht.
			RechnungslegungszweckAsInt = string.IsNullOrWhiteSpace(row.Cells[19].GetString(true)) ? "" : row.Cells[19].GetInt().ToString();     // 18	Rechnungslegungszweck

			// Cell 20 (field 21, Festschreibung) is skipped in this version.
			Waehrungskennzeichen = row.Cells[21].GetString(true);				// 20	Waehrungskennzeichen
		}

		private void FromRowVersion300(ExcelRow row)
		{
			DatenkategorieAsInt = row.Cells[2].GetInt();                                        // 1	Datenkategorie
			var vFormatname  = row.Cells[3].GetString(true);                                    // 2	Formatname
			var vFormatversion = row.Cells[4].GetInt();                                         // 3	Formatversion
			var vErzeugtAm = row.Cells[5].GetDate("yyyyMMddHHmmssfff"); // 4	Erzeugt am
			Importiert = row.Cells[6].GetString(true);							// 5	Importiert
			Herkunft = row.Cells[7].GetString(true);							// 6	Herkunft

			ExportiertVon = row.Cells[8].GetString(true);						// 7	Exportiert von
			ImportiertVon = row.Cells[9].GetString(true);						// 8	Importiert von
			Berater = row.Cells[10].GetInt();                             // 9	Berater
			Mandant = row.Cells[11].GetInt();                             // 10	Mandant

			WirtschaftsjahrBeginn = row.Cells[12].GetDate("yyyyMMdd");		// 11	WJ-Beginn
			Sachkontenlaenge = row.Cells[13].GetInt();                      // 12	Sachkontenlänge
			DatumVon = row.Cells[14].GetDate("yyyyMMdd");					// 13	Datum von
			DatumBis = row.Cells[15].GetDate("yyyyMMdd");					// 14	Datum bis

			Bezeichnung = row.Cells[16].GetString(true);						// 15	Bezeichnung
			Diktatkuerzel = row.Cells[17].GetString(true);						// 16	Diktatkürzel
			BuchungstypAsInt = row.Cells[18].GetInt().ToString();               // 17	Buchungstyp
			RechnungslegungszweckAsInt = string.IsNullOrWhiteSpace(row.Cells[19].GetString(true)) ? "" : row.Cells[19].GetInt().ToString();     // 18	Rechnungslegungszweck

			Waehrungskennzeichen = row.Cells[21].GetString(true);				// 20	Waehrungskennzeichen
		}

		/// <summary>
		/// This reader adds five properties to the 141/300 set: Festschreibung from cell 20,
		/// Derivatskennzeichen from 23, Skr from 26, BranchenLoesungId from 27 and
		/// Anwendungsinformation from 30. Cells 22, 24, 25, 28 and 29 are not read; they are the
		/// positions AsString writes as bare semicolons.
		/// </summary>
		private void FromRowVersion510(ExcelRow row)
		{
			DatenkategorieAsInt = row.Cells[2].GetInt();                                        // 1	Datenkategorie
			var vFormatname = row.Cells[3].GetString(true);                                     // 2	Formatname
			var vFormatversion = row.Cells[4].GetInt();                                         // 3	Formatversion
			var vErzeugtAm = row.Cells[5].GetDate("yyyyMMddHHmmssfff"); // 4	Erzeugt am
			Importiert = row.Cells[6].GetString(true);							// 5	Importiert
			Herkunft = row.Cells[7].GetString(true);							// 6	Herkunft

			ExportiertVon = row.Cells[8].GetString(true);						// 7	Exportiert von
			ImportiertVon = row.Cells[9].GetString(true);						// 8	Importiert von
			Berater = row.Cells[10].GetInt();                         // 9	Berater
			Mandant = row.Cells[11].GetInt();                          // 10	Mandant

			WirtschaftsjahrBeginn = row.Cells[12].GetDate("yyyyMMdd");		// 11	WJ-Beginn
			Sachkontenlaenge = row.Cells[13].GetInt();                   // 12	Sachkontenlänge
			DatumVon = row.Cells[14].GetDate("yyyyMMdd");					// 13	Datum von
			DatumBis = row.Cells[15].GetDate("yyyyMMdd");					// 14	Datum bis

			Bezeichnung = row.Cells[16].GetString(true);						// 15	Bezeichnung
			Diktatkuerzel = row.Cells[17].GetString(true);						// 16	Diktatkürzel
			BuchungstypAsInt = row.Cells[18].GetInt().ToString();               // 17	Buchungstyp
			RechnungslegungszweckAsInt = string.IsNullOrWhiteSpace(row.Cells[19].GetString(true)) ? "" : row.Cells[19].GetInt().ToString();     // 18	Rechnungslegungszweck

			Festschreibung = row.Cells[20].GetInt();                      // 19	Festschreibung
			Waehrungskennzeichen = row.Cells[21].GetString(true);				// 20	Waehrungskennzeichen
																				// 21	WKZ Umrechnungskurs
			Derivatskennzeichen = row.Cells[23].GetString(true);				// 22	Derivatskennzeichen
			// Cells 24 and 25 (fields 25 and 26) lie between Derivatskennzeichen and SKR and have
			// no property.
			Skr = row.Cells[26].GetString(true);								// 25	SKR
			BranchenLoesungId = row.Cells[27].GetInt();                   // 26	Branchen-Lösung-ID

			Anwendungsinformation = row.Cells[30].GetString(true);				// 29	Anwendungsinformation
		}

		/// <summary>
		/// This reader matches the 510 reader cell for cell. A row with version 700, the
		/// constructor default, therefore fills the same properties that AsString writes.
		/// </summary>
		private void FromRowVersion700(ExcelRow row)
		{
			DatenkategorieAsInt = row.Cells[2].GetInt();                                        // 1	Datenkategorie
			var vFormatname = row.Cells[3].GetString(true);                                     // 2	Formatname
			var vFormatversion = row.Cells[4].GetInt();                                         // 3	Formatversion
			var vErzeugtAm = row.Cells[5].GetDate("yyyyMMddHHmmssfff"); 		// 4	Erzeugt am
			Importiert = row.Cells[6].GetString(true);							// 5	Importiert
			Herkunft = row.Cells[7].GetString(true);							// 6	Herkunft

			ExportiertVon = row.Cells[8].GetString(true);						// 7	Exportiert von
			ImportiertVon = row.Cells[9].GetString(true);						// 8	Importiert von
			Berater = row.Cells[10].GetInt();                         // 9	Berater
			Mandant = row.Cells[11].GetInt();                          // 10	Mandant

			WirtschaftsjahrBeginn = row.Cells[12].GetDate("yyyyMMdd");		// 11	WJ-Beginn
			Sachkontenlaenge = row.Cells[13].GetInt();                   // 12	Sachkontenlänge
			DatumVon = row.Cells[14].GetDate("yyyyMMdd");					// 13	Datum von
			DatumBis = row.Cells[15].GetDate("yyyyMMdd");					// 14	Datum bis

			Bezeichnung = row.Cells[16].GetString(true);						// 15	Bezeichnung
			Diktatkuerzel = row.Cells[17].GetString(true);						// 16	Diktatkürzel
			BuchungstypAsInt = row.Cells[18].GetInt().ToString();               // 17	Buchungstyp
			RechnungslegungszweckAsInt = string.IsNullOrWhiteSpace(row.Cells[19].GetString(true)) ? "" : row.Cells[19].GetInt().ToString();     // 18	Rechnungslegungszweck

			Festschreibung = row.Cells[20].GetInt();                      // 19	Festschreibung
			Waehrungskennzeichen = row.Cells[21].GetString(true);				// 20	Waehrungskennzeichen
																				// 21	WKZ Umrechnungskurs
			Derivatskennzeichen = row.Cells[23].GetString(true);				// 22	Derivatskennzeichen
			Skr = row.Cells[26].GetString(true);								// 25	SKR
			BranchenLoesungId = row.Cells[27].GetInt();                   // 26	Branchen-Lösung-ID

			Anwendungsinformation = row.Cells[30].GetString(true);				// 29	Anwendungsinformation
		}

		#region private stuff
		/// <summary>
		/// Formatiert String zu "xxx";
		/// </summary>
		private string FromString(string s)
		{
			// Embedded quotes are doubled and the result is wrapped in quotes plus a semicolon, so
			// ab"c becomes "ab""c";. With null, the ?. operator gives null, interpolation renders
			// that as empty, and the result is "";.
			return $"\"{s?.Replace("\"", "\"\"")}\";";
		}

		private string FromDate(DateTime d)
		{
			// The two sentinel values mark an unset date and give an empty field. Any other value
			// is written as year, month and day in eight digits with the time of day dropped.
			if (d == DateTime.MinValue || d == DateTime.MaxValue)
				return ";";
			return $"{d:yyyyMMdd};";
		}
		#endregion

		[JsonIgnore]
		private string DatevFormatKz => "EXTF";

		#region 	Versionsnummer
		public int Versionsnummer { get; set; }
		#endregion	Versionsnummer
		#region 	Datenkategorie
		/// <summary>
		/// The member order does not match the export codes. The codes live in DatenkategorieAsInt,
		/// Formatname and Formatversion, so adding a member means extending all three switches.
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
		/// This single stored value drives the category code, name and version written as fields 3
		/// to 5.
		/// </summary>
		public SelfHeader.eDatenKategorie Datenkategorie { get; set; }

		[JsonIgnore]
		private int DatenkategorieAsInt
		{
			// The final return of 0 is reached only by an enum value outside the defined members,
			// for example one cast from an int.
			get
			{
				switch (Datenkategorie)
				{
					case eDatenKategorie.DebitorenKreditoren:
						return 16;

					case eDatenKategorie.Kontenbeschriftungen:
						return 20;

					case eDatenKategorie.Buchungsstapel:
						return 21;
					case eDatenKategorie.Textschluessel:
						return 44;

					case eDatenKategorie.Zahlungsbedingungen:
						return 46;

					case eDatenKategorie.KontoNotizen:
						return 47;

					case eDatenKategorie.DiverseAdressen:
						return 48;

					case eDatenKategorie.FilialenAnlagenbuchfuehrung:
						return 62;

					case eDatenKategorie.BuchungssaetzeAnlagenbuchfuehrung:
						return 63;

					case eDatenKategorie.WiederkehrendeBuchungen:
						return 65;

					case eDatenKategorie.Buchungstextkonstanten:
						return 67;
				}
				return 0;
			}
			set
			{
				// This maps a code back to its member, so reading 21 sets Buchungsstapel, which
				// the getter writes back as 21. Codes not listed leave Datenkategorie as it was.
				switch (value)
				{
					case 16:
						Datenkategorie = eDatenKategorie.DebitorenKreditoren;
						break;

					case 20:
						Datenkategorie = eDatenKategorie.Kontenbeschriftungen;
						break;

					case 21:
						Datenkategorie = eDatenKategorie.Buchungsstapel;
						break;
					case 44:
						Datenkategorie = eDatenKategorie.Textschluessel;
						break;

					case 46:
						Datenkategorie = eDatenKategorie.Zahlungsbedingungen;
						break;

					case 47:
						Datenkategorie = eDatenKategorie.KontoNotizen;
						break;

					case 48:
						Datenkategorie = eDatenKategorie.DiverseAdressen;
						break;

					case 62:
						Datenkategorie = eDatenKategorie.FilialenAnlagenbuchfuehrung;
						break;

					case 63:
						Datenkategorie = eDatenKategorie.BuchungssaetzeAnlagenbuchfuehrung;
						break;

					case 65:
						Datenkategorie = eDatenKategorie.WiederkehrendeBuchungen;
						break;

					case 67:
						Datenkategorie = eDatenKategorie.Buchungstextkonstanten;
						break;
				}
			}
		}

		[JsonIgnore]
		private string Formatname
		{
			get
			{
				// An undefined enum value falls through to "", which is then written as "";.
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
				}
				return "";
			}
		}

		[JsonIgnore]
		private int Formatversion
		{
			get
			{
				// The version is written as field 5 without quotes. For example,
				// DebitorenKreditoren gives category 16, name "Debitoren/Kreditoren" and version
				// 5.
				switch (Datenkategorie )
				{
					case eDatenKategorie.Buchungsstapel: return 7;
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
				}
				return 0;
			}
		}

		/// <summary>
		/// This reads the local clock each time it is used, so the creation stamp is the moment of
		/// the write, not of construction.
		/// </summary>
		[JsonIgnore]
		private DateTime ErzeugtAm => DateTime.Now;

		[JsonIgnore]
		public string Importiert { get; set; }

		#endregion 	Datenkategorie

		#region 	Herkunft

		/// <summary>
		/// The constructor sets "SV"; the readers overwrite it from cell 7.
		/// </summary>
		public string Herkunft { get; set; }

		#endregion	Herkunft

		public string ExportiertVon { get; set; }
		public string ImportiertVon { get; set; }
		public int Berater { get; set; }
		public int Mandant { get; set; }
		public DateTime WirtschaftsjahrBeginn { get; set; }
		public int Sachkontenlaenge { get; set; }
		public DateTime DatumVon { get; set; }
		public DateTime DatumBis { get; set; }
		public string Bezeichnung { get; set; }
		public string Diktatkuerzel { get; set; }

		#region 	Buchungstyp
		/// <summary>
		/// Jahresabschluss takes the implicit value 2. The enum values are not written directly;
		/// BuchungstypAsInt produces the text code.
		/// </summary>
		public enum eBuchungstyp
		{
			Keiner,
			Finanzbuchhaltung = 1,
			Jahresabschluss
		}

		public SelfHeader.eBuchungstyp Buchungstyp { get; set; }

		[JsonIgnore]
		private string BuchungstypAsInt
		{
			// Keiner writes an empty field while the setter accepts "0" for it, so a type of 0
			// that is read is written back as empty.
			get
			{
				switch (Buchungstyp)
				{
					case eBuchungstyp.Keiner:
						return "";
					case eBuchungstyp.Finanzbuchhaltung:
						return "1";
					case eBuchungstyp.Jahresabschluss:
						return "2";
				}
				return "";
			}
			set
			{
				// Only "0", "1" and "2" are recognised, and any other text keeps the previous
				// Buchungstyp.
				switch (value)
				{
					case "0":
						Buchungstyp = eBuchungstyp.Keiner;
						break;
					case "1":
						Buchungstyp = eBuchungstyp.Finanzbuchhaltung;
						break;
					case "2":
						Buchungstyp = eBuchungstyp.Jahresabschluss;
						break;
				}
			}
		}
		#endregion 	Buchungstyp

		#region 	Rechnungslegungszweck

		/// <summary>
		/// The enum values (Alle 1 up to Individuell2 7) differ from the export codes. For example,
		/// Handelsrecht is 2 in the enum but writes code 50.
		/// </summary>
		public enum eRechnungslegungszweck
		{
			Keiner,
			Alle = 1,
			Handelsrecht,
			Steuerrrecht,
			IFRS,
			Kalkulatorik,
			Individuell1 = 6,
			Individuell2
		}

		public SelfHeader.eRechnungslegungszweck Rechnungslegungszweck { get; set; }

		[JsonIgnore]
		private string RechnungslegungszweckAsInt
		{
			get
			{
				// Each member maps to its export code, for example Steuerrrecht to "30" and
				// Individuell1 to "11". Keiner and undefined values give an empty field.
				switch (Rechnungslegungszweck)
				{
					case eRechnungslegungszweck.Keiner:
						return "";
					case eRechnungslegungszweck.Alle:
						return "0";
					case eRechnungslegungszweck.Handelsrecht:
						return "50";
					case eRechnungslegungszweck.Steuerrrecht:
						return "30";
					case eRechnungslegungszweck.IFRS:
						return "64";
					case eRechnungslegungszweck.Kalkulatorik:
						return "40";
					case eRechnungslegungszweck.Individuell1:
						return "11";
					case eRechnungslegungszweck.Individuell2:
						return "12";
				}
				return "";
			}
			// "" maps to Keiner, "0" maps to Alle, and unknown codes leave the value unchanged.
			set
			{
				switch (value)
				{
					case "":
						Rechnungslegungszweck = eRechnungslegungszweck.Keiner;
						break;
					case "0":
						Rechnungslegungszweck = eRechnungslegungszweck.Alle;
						break;
					case "50":
						Rechnungslegungszweck = eRechnungslegungszweck.Handelsrecht;
						break;
					case "30":
						Rechnungslegungszweck = eRechnungslegungszweck.Steuerrrecht;
						break;
					case "64":
						Rechnungslegungszweck = eRechnungslegungszweck.IFRS;
						break;
					case "40":
						Rechnungslegungszweck = eRechnungslegungszweck.Kalkulatorik;
						break;
					case "11":
						Rechnungslegungszweck = eRechnungslegungszweck.Individuell1;
						break;
					case "12":
						Rechnungslegungszweck = eRechnungslegungszweck.Individuell2;
						break;
				}
			}
		}
		#endregion 	Rechnungslegungszweck

		/// <summary>
		/// This is written as a plain number in field 21. Only the 510 and 700 readers fill it from
		/// the row.
		/// </summary>
		public int Festschreibung { get; set; }
		/// <summary>
		/// The constructor sets "EUR", and the value is written quoted as field 22.
		/// </summary>
		public string Waehrungskennzeichen { get; set; }
		public string Derivatskennzeichen { get; set; }
		/// <summary>
		/// The constructor sets an empty string, so an unset SKR is written as "";.
		/// </summary>
		public string Skr { get; set; }
		public int BranchenLoesungId { get; set; }
		public string Anwendungsinformation { get; set; }
	}
}
