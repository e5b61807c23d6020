/*
 * Holds the values for one form as plain settable properties, with no logic beyond resetting them.
 * The constructor calls Clear, so a new instance starts with empty strings, DateTime.MinValue
 * dates and zero amounts instead of nulls. Callers fill the properties afterwards and can call
 * Clear again to reuse the object.
 */
using System;
using privoRo;
using privoRo.Lohn;

namespace privoRo.Lohn {
	public class DataLohnFormularLohnsteuerbescheinigung {

		/// <summary>
		/// Calling Clear here means no string property is null after construction, so readers can
		/// concatenate or compare fields without null checks, unless a caller later sets null.
		/// </summary>
		public DataLohnFormularLohnsteuerbescheinigung() {

			Clear();

		}

		/// <summary>
		/// Resets every property to its empty value: strings to "", dates to DateTime.MinValue, and
		/// numbers to 0.
		/// </summary>
		public void Clear() {

			ArbeitnehmerVorname = "";
			ArbeitnehmerName = "";
			ArbeitnehmerStrasse = "";
			ArbeitnehmerHausnummer = "";
			ArbeitnehmerPostleitzahl = "";
			ArbeitnehmerOrt = "";
			ArbeitgeberName = "";
			ArbeitgeberStrasse = "";
			// DateTime cannot be null, so DateTime.MinValue serves as the unset marker, and checks
			// for a missing date must compare against it.
			Erstellungsdatum = DateTime.MinValue;
			Etin = "";
			Identifikationsnummer = "";
			Personalnummer = "";
			Geburtsdatum = DateTime.MinValue;
			VonDatum = DateTime.MinValue;
			BisDatum = DateTime.MinValue;
			Verarbeitungskennzeichen = "";
			Feld03Bruttoarbeitslohn = 0;
			Feld04Lohnsteuer = 0;
			Feld05Solidaritaetszuschlag = 0;
			Feld22aArbeitgeberanteilRentenversicherung = 0;
			Feld23aArbeitnehmeranteilRentenversicherung = 0;
			Feld25ArbeitnehmeranteilGesetzlicheKrankenversicherung = 0;
			Feld26ArbeitnehmeranteilPflegeversicherung = 0;
			Feld27ArbeitnehmeranteilArbeitslosenversicherung = 0;
			ArbeitgeberSteuernummer = "";
			ArbeitgeberFinanzamtName = "";
			// Zero stands for "not set" here, so a real value of 0 looks the same as an unset one.
			ArbeitgeberFinanzamtNummer = 0;
			Kmid = "";

		}
		public string ArbeitnehmerVorname { get; set; }
		public string ArbeitnehmerName { get; set; }
		public string ArbeitnehmerStrasse { get; set; }
		public string ArbeitnehmerHausnummer { get; set; }
		public string ArbeitnehmerPostleitzahl { get; set; }
		public string ArbeitnehmerOrt { get; set; }
		public DateTime Erstellungsdatum { get; set; }
		public string Etin { get; set; }
		public string Identifikationsnummer { get; set; }
		public string Personalnummer { get; set; }
		public DateTime Geburtsdatum { get; set; }
		public string Kmid { get; set; }
		public string ArbeitgeberSteuernummer { get; set; }
		public string ArbeitgeberFinanzamtName { get; set; }
		/// <summary>
		/// This number is an int, while the other identifiers are strings, so any leading zeros are
		/// lost.
		/// </summary>
		public int ArbeitgeberFinanzamtNummer { get; set; }
		public string ArbeitgeberName { get; set; }
		public string ArbeitgeberStrasse { get; set; }
		public DateTime VonDatum { get; set; }
		public DateTime BisDatum { get; set; }
		public string Verarbeitungskennzeichen { get; set; }
		/// <summary>
		/// The amounts are decimal, which avoids binary rounding errors, and a cleared instance
		/// adds up to exactly 0.
		/// </summary>
		public decimal Feld03Bruttoarbeitslohn { get; set; }
		public decimal Feld04Lohnsteuer { get; set; }
		public decimal Feld05Solidaritaetszuschlag { get; set; }
		public decimal Feld22aArbeitgeberanteilRentenversicherung { get; set; }
		public decimal Feld23aArbeitnehmeranteilRentenversicherung { get; set; }
		public decimal Feld25ArbeitnehmeranteilGesetzlicheKrankenversicherung { get; set; }
		public decimal Feld26ArbeitnehmeranteilPflegeversicherung { get; set; }
		public decimal Feld27ArbeitnehmeranteilArbeitslosenversicherung { get; set; }

	}
}
