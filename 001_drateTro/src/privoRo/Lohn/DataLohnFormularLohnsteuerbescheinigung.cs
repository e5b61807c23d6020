/*
 * Collects the values of one Lohnsteuerbescheinigung form as plain auto-properties: employee name
 * and address, employer data, identifiers, tax class details, a date range and the numbered Feld
 * amounts. The constructor calls Clear, which sets every property: strings to empty, dates to
 * DateTime.MinValue, ints and decimals to 0. Assignments trigger nothing, and no copy method
 * exists, so callers fill and read the properties directly.
 */
using System;

namespace privoRo.Lohn
{
    public class DataLohnFormularLohnsteuerbescheinigung
    {
        public DataLohnFormularLohnsteuerbescheinigung()
        {
            Clear();
        }

        /// <summary>
        /// Clear covers every property, in an order that differs from the declarations. A property
        /// added later needs its reset here too, or a reused object keeps the old value.
        /// </summary>
        public void Clear()
        {
            ArbeitnehmerVorname = "";
            ArbeitnehmerName = "";
            ArbeitnehmerStrasse = "";
            ArbeitnehmerHausnummer = "";
            ArbeitnehmerPostleitzahl = "";
            ArbeitnehmerAnschriftZusatz = "";
            ArbeitnehmerOrt = "";
			ArbeitgeberName = "";
			ArbeitgeberStrasse = "";
			// DateTime.MinValue is the reset value for all five date properties. Because DateTime
			// is a value type and cannot be null, a reader that needs to know whether a date was
			// set must compare against DateTime.MinValue.
			Erstellungsdatum = DateTime.MinValue;
			Etin = "";
			Identifikationsnummer = "";
			Personalnummer = "";
			Grossbuchstaben = "";
			Geburtsdatum = DateTime.MinValue;
			VonDatum = DateTime.MinValue;
			BisDatum = DateTime.MinValue;
			SteuerklasseGueltigVon = DateTime.MinValue;
			// Steuerklasse and Faktor start at 0, and the class checks no range for either.
			Steuerklasse = 0;
			Faktor = 0;
			Kinderfreibetrag = 0;
			Jahresfreibetrag = 0;
			Verarbeitungskennzeichen = "";
			AnzahlUnterbrechnungen = 0;
			// All Feld amounts are decimal, so adding cent values such as 0.10m + 0.20m gives
			// exactly 0.30m with no binary rounding.
			Feld03Bruttoarbeitslohn = 0;
			Feld04Lohnsteuer = 0;
			Feld05Solidaritaetszuschlag = 0;
			Feld06KirchensteuerArbeitnehmer = 0;
			Feld07KirchensteuerEhegatte = 0;
			Feld10ErmaessigtBesteuert = 0;
			Feld11ErmaessigtBesteuertLohnsteuer = 0;
			Feld12ErmaessigtBesteuertSoli = 0;
			Feld13ErmaessigtBesteuertKirchensteuerArbeitnehmer = 0;
			Feld14ErmaessigtBesteuertKirchensteuerEhegatte = 0;
			Feld15Kurzarbeitergeld = 0;
			Feld16aSteuerfreiDba = 0;
			Feld16bSteuerfreiAte = 0;
			Feld17SteuerfreieArbeitgeberleistungenEntfernungspauschale = 0;
			Feld18EntfernungspauschalePauschalBesteuert = 0;
			Feld19AbfindungenRegelbesteuert = 0;
			Feld20SteuerfreierVerpflegungszuschuss = 0;
			Feld21SteuerfreiDoppelteHaushaltsfuehrung = 0;
			Feld22aArbeitgeberanteilRentenversicherung = 0;
			Feld22bArbeitgeberanteilVersorungswerk = 0;
			Feld23aArbeitnehmeranteilRentenversicherung = 0;
			Feld23bArbeitnehmeranteilVersorgungswerk = 0;
			Feld24aZuschuesseGesetzlicheKrankenversicherung = 0;
			Feld24bZuschuessePrivateKrankenversicherung = 0;
			Feld24cZuschuesseGesetzlichePflegeversicherung = 0;
			Feld25ArbeitnehmeranteilGesetzlicheKrankenversicherung = 0;
			Feld26ArbeitnehmeranteilPflegeversicherung = 0;
			Feld27ArbeitnehmeranteilArbeitslosenversicherung = 0;
			Feld28BeitraegePkv = 0;
			ArbeitgeberSteuernummer = "";
			ArbeitgeberFinanzamtName = "";
			ArbeitgeberFinanzamtNummer = 0;
			Kmid = "";
			KonfessionArbeitnehmer = "";
			KonfessionEhegatte = "";
        }

        /// <summary>
        /// Address parts are strings, so a Postleitzahl with a leading zero or a Hausnummer with a
        /// letter keeps its exact text.
        /// </summary>
        public string ArbeitnehmerVorname { get; set; }
        public string ArbeitnehmerName { get; set; }
        public string ArbeitnehmerStrasse { get; set; }
        public string ArbeitnehmerHausnummer { get; set; }
        public string ArbeitnehmerPostleitzahl { get; set; }
        public string ArbeitnehmerOrt { get; set; }
        public string ArbeitnehmerAnschriftZusatz { get; set; }
        public DateTime Erstellungsdatum { get; set; }
        public DateTime SteuerklasseGueltigVon { get; set; }
		public string Etin { get; set; }
		public string Identifikationsnummer { get; set; }
		public string Personalnummer { get; set; }
		public DateTime Geburtsdatum { get; set; }
		public string Kmid { get; set; }
		public string ArbeitgeberSteuernummer { get; set; }
		public string ArbeitgeberFinanzamtName { get; set; }
		public string KonfessionArbeitnehmer { get; set; }
		public string KonfessionEhegatte { get; set; }
		public int ArbeitgeberFinanzamtNummer { get; set; }
		public int AnzahlUnterbrechnungen { get; set; }
		public int Steuerklasse { get; set; }
		public decimal Faktor { get; set; }
		public decimal Kinderfreibetrag { get; set; }
		public decimal Jahresfreibetrag { get; set; }
		public string ArbeitgeberName { get; set; }
		public string ArbeitgeberStrasse { get; set; }
		public DateTime VonDatum { get; set; }
		public DateTime BisDatum { get; set; }
		public string Verarbeitungskennzeichen { get; set; }
		public string Grossbuchstaben { get; set; }
		/// <summary>
		/// The Feld amounts have no links to each other: the class stores whatever values a caller
		/// assigns and does no summing or rounding.
		/// </summary>
		public decimal Feld03Bruttoarbeitslohn { get; set; }
        public decimal Feld04Lohnsteuer { get; set; }
        public decimal Feld05Solidaritaetszuschlag { get; set; }
        public decimal Feld06KirchensteuerArbeitnehmer { get; set; }
        public decimal Feld07KirchensteuerEhegatte { get; set; }
        public decimal Feld10ErmaessigtBesteuert { get; set; }
        public decimal Feld11ErmaessigtBesteuertLohnsteuer { get; set; }
        public decimal Feld12ErmaessigtBesteuertSoli { get; set; }
        public decimal Feld13ErmaessigtBesteuertKirchensteuerArbeitnehmer { get; set; }
        public decimal Feld14ErmaessigtBesteuertKirchensteuerEhegatte { get; set; }
        public decimal Feld15Kurzarbeitergeld { get; set; }
        public decimal Feld16aSteuerfreiDba { get; set; }
        public decimal Feld16bSteuerfreiAte { get; set; }
		public decimal Feld17SteuerfreieArbeitgeberleistungenEntfernungspauschale { get; set; }
		public decimal Feld18EntfernungspauschalePauschalBesteuert { get; set; }
		public decimal Feld19AbfindungenRegelbesteuert { get; set; }
		public decimal Feld20SteuerfreierVerpflegungszuschuss { get; set; }
		public decimal Feld21SteuerfreiDoppelteHaushaltsfuehrung { get; set; }
		public decimal Feld22aArbeitgeberanteilRentenversicherung { get; set; }
		public decimal Feld22bArbeitgeberanteilVersorungswerk { get; set; }
		public decimal Feld23aArbeitnehmeranteilRentenversicherung { get; set; }
		public decimal Feld23bArbeitnehmeranteilVersorgungswerk { get; set; }
		public decimal Feld24aZuschuesseGesetzlicheKrankenversicherung { get; set; }
		public decimal Feld24bZuschuessePrivateKrankenversicherung { get; set; }
		public decimal Feld24cZuschuesseGesetzlichePflegeversicherung { get; set; }
		public decimal Feld25ArbeitnehmeranteilGesetzlicheKrankenversicherung { get; set; }
		public decimal Feld26ArbeitnehmeranteilPflegeversicherung { get; set; }
		public decimal Feld27ArbeitnehmeranteilArbeitslosenversicherung { get; set; }
		public decimal Feld28BeitraegePkv { get; set; }
	}
}
