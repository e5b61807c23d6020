/*
 * Holds the option lists for the selection controls of an employee master-data form, one list of
 * DataCombobox entries per field. Most lists are keyed by int, three by string, and three by enums
 * declared on other payroll classes. The constructor fills every property with an empty list, so a
 * new instance never yields null from any getter. The type does not derive from BindableBase, so
 * replacing a whole list raises no notification from this class itself.
 */
using privoRo.Global;
using System.Collections.Generic;

namespace privoRo.Lohn
{
	/// <summary>
	/// Plain container with no methods besides the constructor, so whatever code fills these lists
	/// alone decides their order and content.
	/// </summary>
	public class DataLohnMitarbeiterstammdatenAuswahl
	{
		/// <summary>
		/// Creates all 23 lists up front, so callers can call Add or iterate at once without a null
		/// check, as long as no setter has since been given null.
		/// </summary>
		public DataLohnMitarbeiterstammdatenAuswahl()
		{
			// Abteilung, Kostenstelle and Finanzamt use string keys, so their selected values are
			// compared as text rather than as numbers.
			TableAbteilung = new List<DataCombobox<string>>();
			TableBefristung = new List<DataCombobox<int>>();
			TableFamilienstand = new List<DataCombobox<int>>();
			TableFinanzamt = new List<DataCombobox<string>>();
			TableGefahrentarif = new List<DataCombobox<int>>();
			TableGeschlecht = new List<DataCombobox<int>>();
			TableGruppe1 = new List<DataCombobox<int>>();
			TableGruppe2 = new List<DataCombobox<int>>();
			TableGruppe3 = new List<DataCombobox<int>>();
			TableHoechsteBerufsausbildung = new List<DataCombobox<int>>();
			// Typed by the enum so a selection binds straight to a field of that enum type with no
			// int cast.
			TableJahresabschlussAnhang = new List<DataCombobox<DataLohnMandantMitarbeiterStamm.eMitarbeitergruppeHgb>>();
			TableKonfession = new List<DataCombobox<int>>();
			TableKostenstelle = new List<DataCombobox<string>>();
			TableKrankenkasse = new List<DataCombobox<int>>();
			TableWohnland = new List<DataCombobox<int>>();
			TableNationalitaet = new List<DataCombobox<int>>();
			TableReisekostenrichtlinie = new List<DataCombobox<int>>();
			TableSchulabschluss = new List<DataCombobox<int>>();
			TableSteuerklasse = new List<DataCombobox<int>>();
			TableVerdienststrukturerhebung = new List<DataCombobox<int>>();
			// These two lists share their key enums with
			// DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten, so a change to those enums
			// changes what these entries can hold.
			TableWeiteresArbeitsverhaeltnis = new List<DataCombobox<DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eWeiteresArbeitsverhaeltnis>>();
			TableZugriffsrechtegruppen = new List<DataCombobox<int>>();
			TableZahlungsart = new List<DataCombobox<DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eZahlungsart>>(); 
		}

		/// <summary>
		/// Setters are public, so a caller may swap in a list it built elsewhere; the constructor's
		/// empty list is only the starting value.
		/// </summary>
		public List<DataCombobox<int>> TableWohnland { get; set; }
		public List<DataCombobox<int>> TableNationalitaet { get; set; }
		public List<DataCombobox<int>> TableFamilienstand { get; set; }
		public List<DataCombobox<int>> TableGeschlecht { get; set; }
		public List<DataCombobox<string>> TableAbteilung { get; set; }
		public List<DataCombobox<int>> TableGruppe1 { get; set; }
		public List<DataCombobox<int>> TableGruppe2 { get; set; }
		public List<DataCombobox<int>> TableGruppe3 { get; set; }
		public List<DataCombobox<string>> TableKostenstelle { get; set; }
		public List<DataCombobox<int>> TableSteuerklasse { get; set; }
		public List<DataCombobox<int>> TableHoechsteBerufsausbildung { get; set; }
		public List<DataCombobox<int>> TableKonfession { get; set; }
		public List<DataCombobox<int>> TableKrankenkasse { get; set; }
		public List<DataCombobox<int>> TableSchulabschluss { get; set; }
		public List<DataCombobox<int>> TableGefahrentarif { get; set; }
		public List<DataCombobox<string>> TableFinanzamt { get; set; }
		/// <summary>
		/// Same enum key as the list built in the constructor, so an entry's value can go straight
		/// into that class's matching field.
		/// </summary>
		public List<DataCombobox<DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eWeiteresArbeitsverhaeltnis>> TableWeiteresArbeitsverhaeltnis { get; set; }
		public List<DataCombobox<int>> TableZugriffsrechtegruppen { get; set; }
		public List<DataCombobox<DataLohnMonatsdatenVorerfassungMitarbeiterStammdaten.eZahlungsart>> TableZahlungsart { get; set; }
		public List<DataCombobox<int>> TableBefristung { get; set; }
		public List<DataCombobox<DataLohnMandantMitarbeiterStamm.eMitarbeitergruppeHgb>> TableJahresabschlussAnhang { get; set; }
		public List<DataCombobox<int>> TableReisekostenrichtlinie { get; set; }
		public List<DataCombobox<int>> TableVerdienststrukturerhebung { get; set; }
	}
}
