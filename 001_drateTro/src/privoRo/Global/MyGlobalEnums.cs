/*
 * Collects the program's shared enumerations, the option lists that pair enum values with text
 * keys for comboboxes, and three small helpers that translate values. Each Table property is
 * expression-bodied, so every read builds a new list of DataCombobox entries that the caller may
 * change freely. TableArtDialog and TableSonderfunktion are also sorted by key before they are
 * returned, and DictSprache likewise yields a new dictionary on each read. DatevToBundesland turns
 * an external state code into eBundesland, while IsDatumFormatierung and GetDatumFormat together
 * decide whether an eSpalteFormatierung is a date format and which pattern it uses. The only
 * shared state is the static LizenzPremium field, and nothing here needs calls in a particular
 * order.
 */
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Global
{
    /// <summary>
    /// Static class with no instance state. Apart from LizenzPremium, every member is a nested
    /// enum, a property that returns a newly built collection, or a method whose result depends
    /// only on its argument. Results therefore never depend on which member was used before, and
    /// two threads reading the same property each get their own list.
    /// </summary>
    public static class MyGlobalEnums
    {
        /// <summary>
        /// A public static field rather than a const, so the number is read at run time wherever it
        /// is used. Any code may assign a new value, and every later reader in the process then
        /// sees that value. The number 2 is not defined by any enum in this class, so nothing here
        /// ties it to a member.
        /// </summary>
        public static int LizenzPremium = 2;

        /// <summary>
        /// Members 1 to 16 follow the alphabetical order of their names, and TableBundeslaender
        /// lists them in that same order. These numbers are not the input codes that
        /// DatevToBundesland accepts, because that method translates from a different numbering. An
        /// integer from that source must therefore go through the method and not be cast to this
        /// enum.
        /// </summary>
        public enum eBundesland
        {
            /// <summary>
            /// Unbekannt is 0, so an unset field of this type reads as Unbekannt. It is also what
            /// DatevToBundesland returns for any code it does not know, so this value alone cannot
            /// tell an unset field from an unmapped code.
            /// </summary>
            Unbekannt = 0,
            BadenWuerttemberg = 1,
            Bayern = 2,
            Berlin = 3,
            Brandenburg = 4,
            Bremen = 5,
            Hamburg = 6,
            Hessen = 7,
            /// <summary>
            /// DatevToBundesland reaches this member from input 43, not from 8. Input 8 yields
            /// NordrheinWestfalen instead, whose own value is 10, which shows how far the two
            /// numberings differ.
            /// </summary>
            MeckelnburgVorpommern = 8,
            Niedersachsen = 9,
            NordrheinWestfalen = 10,
            RheinlandPflanz = 11,
            Saarland = 12,
            Sachsen = 13,
            SachsenAnhalt = 14,
            SchleswigHolstein = 15,
            Thueringen = 16,
        }

        // Areas = Screens. To use for most Messages.
        public enum eBereich
        {
            /// <summary>
            /// Spelled in lowercase, unlike the Unbekannt members of the other enums here. Code
            /// that parses or compares member names case-sensitively must use this exact spelling.
            /// At 0, it is the value of an unset field of this type.
            /// </summary>
            unbekannt = 0,
            Mandant = 1,
            Wissensmanagement = 2,
            MandantMitarbeiter = 3, // E-Mail to Mitarbeiter
            Kanzlei = 4,
            MandantLohn = 5,
            MandantFiBu = 6,
        }

        /// <summary>
        /// Translates an external state code with a switch instead of a cast, because the two
        /// numberings differ: inputs 1 to 11 cover eleven states and inputs 42 to 46 cover the
        /// other five. For example, input 4 returns Bremen, whose enum value is 5, and input 42
        /// returns Brandenburg, whose value is 4. Every other input falls to Unbekannt, including
        /// 0, 12 to 41, anything above 46 and negative numbers. The method never throws.
        /// </summary>
        public static eBundesland DatevToBundesland(int bundesland)
        {
            switch (bundesland)
            {
                // For inputs 1 to 3 the result has the same number as the input. From input 4 on
                // the numbers drift apart (4 gives 5, 7 gives 9, 11 gives 15), so a plain cast
                // would be right only for these first three codes.
                case 1: return eBundesland.BadenWuerttemberg;
                case 2: return eBundesland.Bayern;
                case 3: return eBundesland.Berlin;
                case 4: return eBundesland.Bremen;
                case 5: return eBundesland.Hamburg;
                case 6: return eBundesland.Hessen;
                case 7: return eBundesland.Niedersachsen;
                case 8: return eBundesland.NordrheinWestfalen;
                case 9: return eBundesland.RheinlandPflanz;
                case 10: return eBundesland.Saarland;
                case 11: return eBundesland.SchleswigHolstein;
                // The codes 42 to 46 form their own run. They map in order to Brandenburg,
                // MeckelnburgVorpommern, Sachsen, SachsenAnhalt and Thueringen, which are the five
                // states the 1 to 11 run leaves out. Each state is reached from exactly one code.
                case 42: return eBundesland.Brandenburg;
                case 43: return eBundesland.MeckelnburgVorpommern;
                case 44: return eBundesland.Sachsen;
                case 45: return eBundesland.SachsenAnhalt;
                case 46: return eBundesland.Thueringen;

                // Catches every code without a case above. A new code needs its own case, or it is
                // silently reported as Unbekannt with no error.
                default: return eBundesland.Unbekannt;
            }
        }

        // ======================
        //  Zentrale Auswahllisten Combobox

        public static List<DataCombobox<eDatumZeitraumArt>> TableDatumZeitraumArt => new List<DataCombobox<eDatumZeitraumArt>>()
        {
            new DataCombobox<eDatumZeitraumArt>() { Wert = eDatumZeitraumArt.Heute, BezeichnungKey = "Combobox-DatumZeitraumArtHeute" },
            new DataCombobox<eDatumZeitraumArt>() { Wert = eDatumZeitraumArt.AktuelleWoche, BezeichnungKey = "Combobox-DatumZeitraumArtAktuelleWoche" },
            new DataCombobox<eDatumZeitraumArt>() { Wert = eDatumZeitraumArt.AktuellerMonat, BezeichnungKey = "Combobox-DatumZeitraumArtAktuellerMonat" },
            new DataCombobox<eDatumZeitraumArt>() { Wert = eDatumZeitraumArt.AktuellesQuartal, BezeichnungKey = "Combobox-DatumZeitraumArtAktuellesQuartal" },
            new DataCombobox<eDatumZeitraumArt>() { Wert = eDatumZeitraumArt.AktuellesJahr, BezeichnungKey = "Combobox-DatumZeitraumArtAktuellesJahr" },
            new DataCombobox<eDatumZeitraumArt>() { Wert = eDatumZeitraumArt.AktuellesJahrBisHeute, BezeichnungKey = "Combobox-DatumZeitraumArtAktuellesJahrBisHeute" },
            new DataCombobox<eDatumZeitraumArt>() { Wert = eDatumZeitraumArt.Gestern, BezeichnungKey = "Combobox-DatumZeitraumArtGestern" },
            new DataCombobox<eDatumZeitraumArt>() { Wert = eDatumZeitraumArt.LetzteWoche, BezeichnungKey = "Combobox-DatumZeitraumArtLetzteWoche" },
            new DataCombobox<eDatumZeitraumArt>() { Wert = eDatumZeitraumArt.LetzterMonat, BezeichnungKey = "Combobox-DatumZeitraumArtLetzterMonat" },
            new DataCombobox<eDatumZeitraumArt>() { Wert = eDatumZeitraumArt.LetztesQuartal, BezeichnungKey = "Combobox-DatumZeitraumArtLetztesQuartal" },
            new DataCombobox<eDatumZeitraumArt>() { Wert = eDatumZeitraumArt.LetztesJahr, BezeichnungKey = "Combobox-DatumZeitraumArtLetztesJahr" },
            new DataCombobox<eDatumZeitraumArt>() { Wert = eDatumZeitraumArt.LetztesJahrBisHeute, BezeichnungKey = "Combobox-DatumZeitraumArtLetztesJahrBisHeute" },
            new DataCombobox<eDatumZeitraumArt>() { Wert = eDatumZeitraumArt.Benutzerdefiniert, BezeichnungKey = "Combobox-DatumZeitraumArtBenutzerdefiniert" },
        };

        /// <summary>
        /// Like every list property here, this expression body builds a new list with new entries
        /// on each read. A caller may add, remove or reorder items without affecting any other
        /// caller, and each read allocates again. Only ten of the thirty-six eAuswertungTemplate
        /// members are offered, in this listed order rather than by number: MitarbeiterlisteMaui
        /// (18), BetriebUrlaubsliste (9), BetriebKrankheitstage (1), and then 22 to 28 in order.
        /// </summary>
        public static List<DataCombobox<eAuswertungTemplate>> TableAuswertungTemplate => new List<DataCombobox<eAuswertungTemplate>>()
        {
            new DataCombobox<eAuswertungTemplate>() { Wert = eAuswertungTemplate.MitarbeiterlisteMaui, BezeichnungKey = "Combobox-AuswertungMitarbeiterlisteMaui" },
            new DataCombobox<eAuswertungTemplate>() { Wert = eAuswertungTemplate.BetriebUrlaubsliste, BezeichnungKey = "Combobox-AuswertungBetriebUrlaubsliste" },
            new DataCombobox<eAuswertungTemplate>() { Wert = eAuswertungTemplate.BetriebKrankheitstage, BezeichnungKey = "Combobox-AuswertungBetriebKrankheitstage" },
            new DataCombobox<eAuswertungTemplate>() { Wert = eAuswertungTemplate.Lohnentwicklung, BezeichnungKey = "Combobox-Lohnentwicklung" },
            new DataCombobox<eAuswertungTemplate>() { Wert = eAuswertungTemplate.Statistikliste, BezeichnungKey = "Combobox-Statistikliste" },
            new DataCombobox<eAuswertungTemplate>() { Wert = eAuswertungTemplate.Reisekosten, BezeichnungKey = "Combobox-AuswertungReisekosten" },
            new DataCombobox<eAuswertungTemplate>() { Wert = eAuswertungTemplate.BetrieblicheAltersvorsorge, BezeichnungKey = "Combobox-AuswertungBetrieblicheAltersvorsorge" },
            new DataCombobox<eAuswertungTemplate>() { Wert = eAuswertungTemplate.Buchungsliste, BezeichnungKey = "Combobox-Buchungsliste" },
            new DataCombobox<eAuswertungTemplate>() { Wert = eAuswertungTemplate.Arbeitsmittel, BezeichnungKey = "Combobox-Arbeitsmittel" },
            new DataCombobox<eAuswertungTemplate>() { Wert = eAuswertungTemplate.LohnwerteInZeilen, BezeichnungKey = "Combobox-LohnwerteInZeilen" },
        };

        /// <summary>
        /// Unbekannt is left out, so a value of 0 has no entry to select. BezeichnungDeutsch holds
        /// the German name, which the short-time allowance stores; the key gives the shown text.
        /// </summary>
        public static List<DataCombobox<eBundesland>> TableBundeslaender => new List<DataCombobox<eBundesland>>()
        {
            new DataCombobox<eBundesland>() { Wert = eBundesland.BadenWuerttemberg, BezeichnungKey = "Combobox-BadenWuerttemberg", BezeichnungDeutsch = "Baden-Württemberg" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.Bayern, BezeichnungKey = "Combobox-Bayern", BezeichnungDeutsch = "Bayern" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.Berlin, BezeichnungKey = "Combobox-Berlin", BezeichnungDeutsch = "Berlin" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.Brandenburg, BezeichnungKey = "Combobox-Brandenburg", BezeichnungDeutsch = "Brandenburg" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.Bremen, BezeichnungKey = "Combobox-Bremen", BezeichnungDeutsch = "Bremen" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.Hamburg, BezeichnungKey = "Combobox-Hamburg", BezeichnungDeutsch = "Hamburg" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.Hessen, BezeichnungKey = "Combobox-Hessen", BezeichnungDeutsch = "Hessen" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.MeckelnburgVorpommern, BezeichnungKey = "Combobox-MecklenburgVorpommern", BezeichnungDeutsch = "Mecklenburg-Vorpommern" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.Niedersachsen, BezeichnungKey = "Combobox-Niedersachsen", BezeichnungDeutsch = "Niedersachsen" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.NordrheinWestfalen, BezeichnungKey = "Combobox-NordrheinWestfalen", BezeichnungDeutsch = "Nordrhein-Westfalen" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.RheinlandPflanz, BezeichnungKey = "Combobox-RheinlandPfalz", BezeichnungDeutsch = "Rheinland-Pfalz" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.Saarland, BezeichnungKey = "Combobox-Saarland", BezeichnungDeutsch = "Saarland" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.Sachsen, BezeichnungKey = "Combobox-Sachsen", BezeichnungDeutsch = "Sachsen" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.SachsenAnhalt, BezeichnungKey = "Combobox-SachsenAnhalt", BezeichnungDeutsch = "Sachsen-Anhalt" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.SchleswigHolstein, BezeichnungKey = "Combobox-SchleswigHolstein", BezeichnungDeutsch = "Schleswig-Holstein" },
            new DataCombobox<eBundesland>() { Wert = eBundesland.Thueringen, BezeichnungKey = "Combobox-Thueringen", BezeichnungDeutsch = "Thüringen" },
        };

        /// <summary>
        /// Unlike the enum tables, Wert here is a string. The first choice carries a single space,
        /// not an empty string, so a stored value matched against this list must use that exact
        /// one-character value to select the blank entry. The letters j and n are lowercase, so an
        /// uppercase value matches no entry under an exact comparison.
        /// </summary>
        public static List<DataCombobox<string>> TableJaNeinLeer => new List<DataCombobox<string>>()
        {
            new DataCombobox<string>() { Wert = " ", BezeichnungKey = "Combobox-Empty" },
            new DataCombobox<string>() { Wert = "j", BezeichnungKey = "Combobox-j" },
            new DataCombobox<string>() { Wert = "n", BezeichnungKey = "Combobox-n" },
        };

        /// <summary>
        /// Offers all twelve eAuswertungLabel members. The list places Reisekosten (2) before
        /// Arbeitsmittel (1), so list position and enum number differ for those two. Because
        /// Mitarbeiterliste is 0, an unset label field reads as Mitarbeiterliste and selects that
        /// entry rather than none.
        /// </summary>
        public static List<DataCombobox<eAuswertungLabel>> TableAuswertungLabel => new List<DataCombobox<MyGlobalEnums.eAuswertungLabel>>()
        {
            new DataCombobox<eAuswertungLabel>() { Wert = eAuswertungLabel.Mitarbeiterliste, BezeichnungKey = "Combobox-AuswertungLabelMitarbeiterliste" },
            new DataCombobox<eAuswertungLabel>() { Wert = eAuswertungLabel.Reisekosten, BezeichnungKey = "Combobox-AuswertungLabelReisekosten" },
            new DataCombobox<eAuswertungLabel>() { Wert = eAuswertungLabel.Arbeitsmittel, BezeichnungKey = "Combobox-AuswertungLabelArbeitsmittel" },
            new DataCombobox<eAuswertungLabel>() { Wert = eAuswertungLabel.Monatlich, BezeichnungKey = "Combobox-AuswertungLabelMonatlich" },
            new DataCombobox<eAuswertungLabel>() { Wert = eAuswertungLabel.Krankheit, BezeichnungKey = "Combobox-AuswertungLabelKrankheit" },
            new DataCombobox<eAuswertungLabel>() { Wert = eAuswertungLabel.Urlaub, BezeichnungKey = "Combobox-AuswertungLabelUrlaub" },
            new DataCombobox<eAuswertungLabel>() { Wert = eAuswertungLabel.Fehlzeiten, BezeichnungKey = "Combobox-AuswertungLabelFehlzeiten" },
            new DataCombobox<eAuswertungLabel>() { Wert = eAuswertungLabel.Monatsreporting, BezeichnungKey = "Combobox-AuswertungLabelMonatsreporting" },
            new DataCombobox<eAuswertungLabel>() { Wert = eAuswertungLabel.Jahresabschluss, BezeichnungKey = "Combobox-AuswertungLabelJahresabschluss" },
            new DataCombobox<eAuswertungLabel>() { Wert = eAuswertungLabel.Lohnentwicklung, BezeichnungKey = "Combobox-AuswertungLabelLohnentwicklung" },
            new DataCombobox<eAuswertungLabel>() { Wert = eAuswertungLabel.Entgelttransparenzgesetz, BezeichnungKey = "Combobox-AuswertungLabelEntgelttransparenzgesetz" },
            new DataCombobox<eAuswertungLabel>() { Wert = eAuswertungLabel.ApiSchnittstelle, BezeichnungKey = "Combobox-AuswertungLabelApiSchnittstelle" },
        };

        /// <summary>
        /// Lists twenty MyGlobal.eSprache values, starting with deutsch and englisch and then in no
        /// alphabetical order. A combobox bound to this list shows them in exactly this order.
        /// DictSprache holds the same twenty values, so a language chosen here always has a German
        /// name there.
        /// </summary>
        public static List<DataCombobox<MyGlobal.eSprache>> TableSprache => new List<DataCombobox<MyGlobal.eSprache>>()
        {
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.deutsch, BezeichnungKey = "Combobox-deutsch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.englisch, BezeichnungKey = "Combobox-englisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.franzoesisch, BezeichnungKey = "Combobox-franzoesisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.italienisch, BezeichnungKey = "Combobox-italienisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.niederlaendisch, BezeichnungKey = "Combobox-niederlaendisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.polnisch, BezeichnungKey = "Combobox-polnisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.tuerkisch, BezeichnungKey = "Combobox-tuerkisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.rumaenisch, BezeichnungKey = "Combobox-rumaenisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.bulgarisch, BezeichnungKey = "Combobox-bulgarisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.spanisch, BezeichnungKey = "Combobox-spanisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.portugiesisch, BezeichnungKey = "Combobox-portugiesisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.ukrainisch, BezeichnungKey = "Combobox-ukrainisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.schwedisch, BezeichnungKey = "Combobox-schwedisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.finnisch, BezeichnungKey = "Combobox-finnisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.katalanisch, BezeichnungKey = "Combobox-katalanisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.kroatisch, BezeichnungKey = "Combobox-kroatisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.tschechisch, BezeichnungKey = "Combobox-tschechisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.daenisch, BezeichnungKey = "Combobox-daenisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.ungarisch, BezeichnungKey = "Combobox-ungarisch" },
            new DataCombobox<MyGlobal.eSprache>() { Wert = MyGlobal.eSprache.norwegisch, BezeichnungKey = "Combobox-norwegisch" },
        };

        /// <summary>
        /// Maps the same twenty languages as TableSprache to German names that include umlauts. The
        /// collection initializer calls Add, so a duplicated key would make every read of this
        /// property throw ArgumentException. The indexer throws KeyNotFoundException for a language
        /// not listed, while TryGetValue returns false instead. A Dictionary promises no
        /// enumeration order, so a display that needs the alphabetical order written here must sort
        /// explicitly.
        /// </summary>
        public static Dictionary<MyGlobal.eSprache, string> DictSprache => new Dictionary<MyGlobal.eSprache, string>()
        {
            { MyGlobal.eSprache.bulgarisch, "Bulgarisch" },
            { MyGlobal.eSprache.daenisch, "Dänisch" },
            { MyGlobal.eSprache.deutsch, "Deutsch" },
            { MyGlobal.eSprache.englisch, "Englisch" },
            { MyGlobal.eSprache.finnisch, "Finnisch" },
            { MyGlobal.eSprache.franzoesisch, "Französisch" },
            { MyGlobal.eSprache.italienisch, "Italienisch" },
            { MyGlobal.eSprache.katalanisch, "Katalanisch" },
            { MyGlobal.eSprache.kroatisch, "Kroatisch" },
            { MyGlobal.eSprache.niederlaendisch, "Niederländisch" },
            { MyGlobal.eSprache.norwegisch, "Norwegisch" },
            { MyGlobal.eSprache.polnisch, "Polnisch" },
            { MyGlobal.eSprache.portugiesisch, "Portugiesisch" },
            { MyGlobal.eSprache.rumaenisch, "Rumänisch" },
            { MyGlobal.eSprache.schwedisch, "Schwedisch" },
            { MyGlobal.eSprache.spanisch, "Spanisch" },
            { MyGlobal.eSprache.tschechisch, "Tschechisch" },
            { MyGlobal.eSprache.tuerkisch, "Türkisch" },
            { MyGlobal.eSprache.ukrainisch, "Ukrainisch" },
            { MyGlobal.eSprache.ungarisch, "Ungarisch" },
        };

        /// <summary>
        /// Offers all eight eBereichZuordnung members, with Unbekannt first and the rest
        /// alphabetical by key. That order differs from the numbers: Anleitungen is 6 but comes
        /// second, and Lohnarchiv is 1 but comes fifth.
        /// </summary>
        public static List<DataCombobox<eBereichZuordnung>> TableBereichZuordnung => new List<DataCombobox<eBereichZuordnung>>()
        {
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Anleitungen, BezeichnungKey = "Combobox-Anleitungen" },
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Betriebspruefung, BezeichnungKey = "Combobox-Betriebspruefung" },
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Leitkarte, BezeichnungKey = "Combobox-Leitkarte" },
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Lohnarchiv, BezeichnungKey = "Combobox-Lohnarchiv" },
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Mitarbeiterportal, BezeichnungKey = "Combobox-Mitarbeiterportal" },
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Monatserfassung, BezeichnungKey = "Combobox-Monatserfassung" },
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Personalakte, BezeichnungKey = "Combobox-Personalakte" },
        };

        /// <summary>
        /// Holds the same entries and keys as TableBereichZuordnung minus Unbekannt and
        /// Monatserfassung. A field holding 0 or 5 therefore has no entry to select in a combobox
        /// bound to this list.
        /// </summary>
        public static List<DataCombobox<eBereichZuordnung>> TableArtZuordnungOrdner => new List<DataCombobox<eBereichZuordnung>>()
        {
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Anleitungen, BezeichnungKey = "Combobox-Anleitungen" },
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Betriebspruefung, BezeichnungKey = "Combobox-Betriebspruefung" },
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Leitkarte, BezeichnungKey = "Combobox-Leitkarte" },
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Lohnarchiv, BezeichnungKey = "Combobox-Lohnarchiv" },
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Mitarbeiterportal, BezeichnungKey = "Combobox-Mitarbeiterportal" },
            new DataCombobox<eBereichZuordnung>() { Wert = eBereichZuordnung.Personalakte, BezeichnungKey = "Combobox-Personalakte" },
        };

        /// <summary>
        /// Covers 52 of the 57 eArchivArtDialog members; StammdatenSeite2, Reserved02,
        /// DokumenteMandant, DokumenteMitarbeiter and DokumenteJahr have no entry. The final
        /// OrderBy sorts by the key string, not by the shown text or the enum number, and uses the
        /// default string comparer, which compares by the current culture. Unbekannt therefore
        /// lands among the keys starting with U instead of at the top. The order in which entries
        /// are written below has no effect on the returned list.
        /// </summary>
        public static List<DataCombobox<eArchivArtDialog>> TableArtDialog =>
        new List<DataCombobox<eArchivArtDialog>>()
        {
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.AnleitungenServerstatus, BezeichnungKey = "Combobox-AnleitungenServerstatus"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.AnleitungenWasIstNeu, BezeichnungKey = "Combobox-AnleitungenWasIstNeu"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.ArbeitsmittelLohnarchiv, BezeichnungKey = "Combobox-ArbeitsmittelLohnarchiv"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.ArbeitsmittelPersonalakte, BezeichnungKey = "Combobox-ArbeitsmittelPersonalakte"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.ArbeitsunfaehigJahresakte, BezeichnungKey = "Combobox-ArbeitsunfaehigJahresakte"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.Auswertung, BezeichnungKey = "Combobox-Auswertung"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.AufgabenuebersichtPersonalakte, BezeichnungKey = "Combobox-AufgabenuebersichtPersonalakte"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.AuswertungLohnentwicklung, BezeichnungKey = "Combobox-AuswertungLohnentwicklung"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.PersonalakteBerechnungenMain, BezeichnungKey = "Combobox-PersonalakteBerechnungenMain"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.Buchungsbelege, BezeichnungKey = "Combobox-Buchungsbelege"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.ComplianceLohnarchiv, BezeichnungKey = "Combobox-ComplianceLohnarchiv"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.Reserved01, BezeichnungKey = "Combobox-Unbenutzt"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.DokumenteDauerakte, BezeichnungKey = "Combobox-DokumenteDauerakte"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.DokumenteJahresakte, BezeichnungKey = "Combobox-DokumenteJahresakte"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.DokumenteMonatsakte, BezeichnungKey = "Combobox-DokumenteMonatsakte"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.DokumenteProbeabrechnung, BezeichnungKey = "Combobox-DokumenteProbeabrechnung"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.PersonalakteDokumentvorlagen, BezeichnungKey = "Combobox-PersonalakteDokumentvorlagen"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.LohnarchivFehlzeiten, BezeichnungKey = "Combobox-LohnarchivFehlzeiten"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.EffektivkostenKorrekturPersonalakte, BezeichnungKey = "Combobox-EffektivkostenKorrekturPersonalakte"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.FahrtkostenPersonalakte, BezeichnungKey = "Combobox-FahrtkostenPersonalakte"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.FehlzeitenJahresakte, BezeichnungKey = "Combobox-FehlzeitenJahresakte"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.MonatswerteJahresakte, BezeichnungKey = "Combobox-MonatswerteJahresakte"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.PersonalakteA1Bescheinigung, BezeichnungKey = "Combobox-PersonalakteA1Bescheinigung"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.PersonalakteBerechnungenProbeabrechnung, BezeichnungKey = "Combobox-PersonalakteBerechnungenProbeabrechnung"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.ReisekostenJahresakte, BezeichnungKey = "Combobox-ReisekostenJahresakte"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.StammdatenBerufsgenossenschaft, BezeichnungKey = "Combobox-StammdatenBerufsgenossenschaft"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.StammdatenFamilie, BezeichnungKey = "Combobox-StammdatenFamilie"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.StammdatenFahrtkosten, BezeichnungKey = "Combobox-StammdatenFahrtkosten"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.StammdatenFehlzeiten, BezeichnungKey = "Combobox-StammdatenFehlzeiten"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.StammdatenIndividuell, BezeichnungKey = "Combobox-StammdatenIndividuell"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.StammdatenReisekosten, BezeichnungKey = "Combobox-StammdatenReisekosten"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.StammdatenSeite1, BezeichnungKey = "Combobox-StammdatenSeite1"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.StammdatenSozialversicherung, BezeichnungKey = "Combobox-StammdatenSozialversicherung"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.PersonalakteWorkflows, BezeichnungKey = "Combobox-PersonalakteWorkflows"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.StammdatenZeiterfassungGateway, BezeichnungKey = "Combobox-ZeiterfassungGateway"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.AuswertungZeiterfassungGateway, BezeichnungKey = "Combobox-ZeiterfassungGatewayAuswertung"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.LohnarchivRueckmeldungEau, BezeichnungKey = "Combobox-LohnarchivRueckmeldungEau"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.Ueberschrift, BezeichnungKey = "Combobox-Ueberschrift"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.UeberschriftJahr, BezeichnungKey = "Combobox-UeberschriftJahr"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.UeberschriftMonat, BezeichnungKey = "Combobox-UeberschriftMonat"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.LohnarchivUnternehmensstammdaten, BezeichnungKey = "Combobox-LohnarchivUnternehmensstammdaten"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.LohnarchivZeiterfassung, BezeichnungKey = "Combobox-LohnarchivZeiterfassung"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.Zahlungsdateien, BezeichnungKey = "Combobox-Zahlungsdateien"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.LohnarchivUnterschriftenmappe, BezeichnungKey = "Combobox-LohnarchivUnterschriftenmappe"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.AufgabenuebersichtLohnarchiv, BezeichnungKey = "Combobox-AufgabenuebersichtLohnarchiv"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.LohnarchivEntgelttabellen, BezeichnungKey = "Combobox-LohnarchivEntgelttabellen"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.PersonalakteEntlohnung, BezeichnungKey = "Combobox-PersonalakteEntlohnung"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.PersonalakteStammdatenZeiterfassung, BezeichnungKey = "Combobox-PersonalakteStammdatenZeiterfassung"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.LohnarchivBetriebsveranstaltung, BezeichnungKey = "Combobox-LohnarchivBetriebsveranstaltung"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.LohnarchivOrganigramm, BezeichnungKey = "Combobox-LohnarchivOrganigramm"},
            new DataCombobox<eArchivArtDialog>() {  Wert = eArchivArtDialog.AlleDokumente, BezeichnungKey = "Combobox-AlleDokumente"},
            }.OrderBy(a => a.BezeichnungKey).ToList();

        /// <summary>
        /// Offers 13 of the 20 eEinheit members; Bearbeitungshinweis, Auswahl, Text, Datum, Wert2,
        /// DatumFristenueberwachung and Integer are left out. Kilometer, Kost, Zuordnungsmonat,
        /// FormelBetrag and Hinweistext appear here but not in TableEinheitIndividuellesFeld.
        /// JaNein uses the key Combobox-JaNeinCheckbox and Kost the key Combobox-Kostenstelle, so a
        /// key cannot be built from the member name.
        /// </summary>
        public static List<DataCombobox<eEinheit>> TableEinheit => new List<DataCombobox<eEinheit>>()
        {
            new DataCombobox<eEinheit>() { Wert = eEinheit.Inaktiv, BezeichnungKey = "Combobox-Inaktiv" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Anzahl, BezeichnungKey = "Combobox-Anzahl" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Kilometer, BezeichnungKey = "Combobox-Kilometer" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Stunden, BezeichnungKey = "Combobox-Stunden" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.StundenMinuten, BezeichnungKey = "Combobox-StundenMinuten" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Tage, BezeichnungKey = "Combobox-Tage" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Betrag, BezeichnungKey = "Combobox-Betrag" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.JaNein, BezeichnungKey = "Combobox-JaNeinCheckbox" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Kost, BezeichnungKey = "Combobox-Kostenstelle" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Zuordnungsmonat, BezeichnungKey = "Combobox-Zuordnungsmonat" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.FormelBetrag, BezeichnungKey = "Combobox-FormelBetrag" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Hinweistext, BezeichnungKey = "Combobox-Hinweistext" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Prozent, BezeichnungKey = "Combobox-Prozent" },
        };

        /// <summary>
        /// Offers 14 of the 20 members; Kilometer, Kost, DatumFristenueberwachung, Zuordnungsmonat,
        /// FormelBetrag and Hinweistext are missing. The eight entries Inaktiv, Anzahl, Betrag,
        /// JaNein, Stunden, StundenMinuten, Tage and Prozent share both value and key with
        /// TableEinheit. A value valid in both lists therefore shows the same key in either.
        /// </summary>
        public static List<DataCombobox<eEinheit>> TableEinheitIndividuellesFeld => new List<DataCombobox<eEinheit>>()
        {
            new DataCombobox<eEinheit>() { Wert = eEinheit.Inaktiv, BezeichnungKey = "Combobox-Inaktiv" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Anzahl, BezeichnungKey = "Combobox-Anzahl" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Auswahl, BezeichnungKey = "Combobox-Auswahl" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Betrag, BezeichnungKey = "Combobox-Betrag" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Datum, BezeichnungKey = "Combobox-Datum" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Wert2, BezeichnungKey = "Combobox-Wert2" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.JaNein, BezeichnungKey = "Combobox-JaNeinCheckbox" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Stunden, BezeichnungKey = "Combobox-Stunden" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.StundenMinuten, BezeichnungKey = "Combobox-StundenMinuten" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Tage, BezeichnungKey = "Combobox-Tage" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Text, BezeichnungKey = "Combobox-Text" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Bearbeitungshinweis, BezeichnungKey = "Combobox-Bearbeitungshinweis" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Integer, BezeichnungKey = "Combobox-Integer" },
            new DataCombobox<eEinheit>() { Wert = eEinheit.Prozent, BezeichnungKey = "Combobox-Prozent" },
        };

        /// <summary>
        /// Seven number formats from eSpalteFormatierung, starting with Keine (0). No date, text or
        /// OhneNull variant is offered, so a field holding one of those has no matching entry in
        /// this list.
        /// </summary>
        public static List<DataCombobox<eSpalteFormatierung>> TableFormatierungIndividuellesDecimalFeld => new List<DataCombobox<eSpalteFormatierung>>()
        {
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Keine, BezeichnungKey = "Combobox-Keine" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Anzahl, BezeichnungKey = "Combobox-Anzahl" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Betrag, BezeichnungKey = "Combobox-Betrag" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Stunden, BezeichnungKey = "Combobox-Stunden" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Integer, BezeichnungKey = "Combobox-Integer" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Kilometer, BezeichnungKey = "Combobox-Kilometer" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Prozent, BezeichnungKey = "Combobox-Prozent" },
        };

        /// <summary>
        /// Nine formats without Keine, so a field holding 0 finds no entry. Compared with
        /// TableFormatierungIndividuellesDecimalFeld, this list adds StundenMinuten, Wert2 and Tage
        /// and drops Keine.
        /// </summary>
        public static List<DataCombobox<eSpalteFormatierung>> TableFeldFormatierung => new List<DataCombobox<eSpalteFormatierung>>()
        {
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Stunden, BezeichnungKey = "Combobox-Stunden" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.StundenMinuten, BezeichnungKey = "Combobox-StundenMinuten" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Anzahl, BezeichnungKey = "Combobox-Anzahl" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Integer, BezeichnungKey = "Combobox-Integer" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Kilometer, BezeichnungKey = "Combobox-Kilometer" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Wert2, BezeichnungKey = "Combobox-Wert2" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Betrag, BezeichnungKey = "Combobox-Betrag" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Tage, BezeichnungKey = "Combobox-Tage" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Prozent, BezeichnungKey = "Combobox-Prozent" },
        };

        /// <summary>
        /// Holds exactly the nine values that IsDatumFormatierung accepts: Datum plus the run from
        /// 22 to 29. Datum is shown with the key Combobox-Standard. It is the one entry here for
        /// which GetDatumFormat returns the empty string rather than a pattern.
        /// </summary>
        public static List<DataCombobox<eSpalteFormatierung>> TableFeldFormatierungDatum => new List<DataCombobox<eSpalteFormatierung>>()
        {
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.Datum, BezeichnungKey = "Combobox-Standard" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.DatumMonatTagJahr, BezeichnungKey = "Combobox-DatumFormatMonatTagJahr" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.DatumJahrMonatTag, BezeichnungKey = "Combobox-DatumFormatJahrMonatTag" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.DatumMonatJahrBindestrich, BezeichnungKey = "Combobox-DatumFormatMonatJahrBindestrich" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.DatumMonatJahrSchraegstrich, BezeichnungKey = "Combobox-DatumFormatMonatJahrSchraegstrich" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.DatumMonatKurzJahr, BezeichnungKey = "Combobox-DatumFormatMonatKurzJahr" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.DatumMonatJahrPunkt, BezeichnungKey = "Combobox-DatumFormatMonatJahrPunkt" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.DatumJahrMonat, BezeichnungKey = "Combobox-DatumFormatJahrMonat" },
            new DataCombobox<eSpalteFormatierung>() { Wert = eSpalteFormatierung.DatumJahr, BezeichnungKey = "Combobox-DatumFormatJahr" },
        };

        /// <summary>
        /// Returns true for Datum (10) and for any value from DatumMonatTagJahr (22) to DatumJahr
        /// (29) inclusive, comparing the underlying numbers. DatumZeit (14) and MonatJahr (21)
        /// return false. Because the second test is a numeric range, a new member numbered between
        /// 22 and 29 would count as a date format automatically, and moving either end changes
        /// which members pass. An integer cast to the enum is tested by its number even if no
        /// member has that number.
        /// </summary>
        public static bool IsDatumFormatierung(eSpalteFormatierung formatierung)
        {
            // Example: DatumJahrMonat is 28, so it fails the first test and passes the range
            // because 22 <= 28 <= 29. Monate is 16 and fails both tests.
            if (formatierung == eSpalteFormatierung.Datum
                || (formatierung >= eSpalteFormatierung.DatumMonatTagJahr
                    && formatierung <= eSpalteFormatierung.DatumJahr))
                return true;

            // Reached for every value outside both tests, including numbers that have no member.
            return false;
        }

        /// <summary>
        /// Returns a .NET custom date format string for the eight members of the run. In these
        /// patterns the slash is wrapped in single quotes, so it prints as a literal slash instead
        /// of the current culture's date separator. Any other value returns the empty string,
        /// including Datum, which IsDatumFormatierung does accept.
        /// </summary>
        public static string GetDatumFormat(eSpalteFormatierung formatierung)
        {
            switch (formatierung)
            {
                // Example: a date in month 3 on day 5 prints as 03/05, followed by a slash and the
                // four-digit year, whatever date separator the culture uses.
                case eSpalteFormatierung.DatumMonatTagJahr: return "MM'/'dd'/'yyyy";
                case eSpalteFormatierung.DatumJahrMonatTag: return "yyyy-MM-dd";
                case eSpalteFormatierung.DatumMonatJahrBindestrich: return "MM-yyyy";
                case eSpalteFormatierung.DatumMonatJahrSchraegstrich: return "MM'/'yyyy";
                // MMM prints the abbreviated month name of the culture used at formatting time, so
                // this pattern is the one here whose text changes with the language.
                case eSpalteFormatierung.DatumMonatKurzJahr: return "MMM yyyy";
                // The dot needs no quotes, because in .NET custom formats only the slash and the
                // colon are replaced by culture separators.
                case eSpalteFormatierung.DatumMonatJahrPunkt: return "MM.yyyy";
                case eSpalteFormatierung.DatumJahrMonat: return "yyyy-MM";
                case eSpalteFormatierung.DatumJahr: return "yyyy";

                // Covers Datum, every member outside the date run and every undefined number
                // alike.
                default: return "";
            }
        }

        /// <summary>
        /// Offers 53 of the 57 eSpecialFunction members. FibuBelegDatenuebernahme,
        /// KreditkarteReisekosten, UVMeldungFormular and UVStammdatenRueckmeldung have no entry, so
        /// a stored 8, 10, 20 or 21 cannot be picked or shown from this list. As in TableArtDialog,
        /// the list is sorted by key with the current culture's comparer. The position of each
        /// entry, including Unbekannt and the key that contains ä, follows that comparison and not
        /// the source order.
        /// </summary>
        public static List<DataCombobox<eSpecialFunction>> TableSonderfunktion => new List<DataCombobox<eSpecialFunction>>()
        {
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.A1Antrag, BezeichnungKey = "Combobox-A1Antrag"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.A1Bescheinigung, BezeichnungKey = "Combobox-A1Bescheinigung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.A1BescheinigungVorlaeufig, BezeichnungKey = "Combobox-A1BescheinigungVorläufig"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.AbschlussMonatserfassung, BezeichnungKey = "Combobox-AbschlussMonatserfassung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.AenderungBankverbindung, BezeichnungKey = "Combobox-AenderungBankverbindung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.Arbeitsmittel, BezeichnungKey = "Combobox-Arbeitsmittel"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.ArbeitsmittelNachweis, BezeichnungKey = "Combobox-ArbeitsmittelNachweis"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.VorlageArbeitsvertrag, BezeichnungKey = "Combobox-VorlageArbeitsvertrag"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.ArbeitsvertragGeneriert, BezeichnungKey = "Combobox-ArbeitsvertragGeneriert"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.AufstellungReisekosten, BezeichnungKey = "Combobox-AufstellungReisekosten"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.BefreiungRentenversicherung, BezeichnungKey = "Combobox-BefreiungRentenversicherung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.Briefbogen, BezeichnungKey = "Combobox-Briefbogen"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.ComplianceVorlage, BezeichnungKey = "Combobox-ComplianceVorlage"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.FibuBeleg, BezeichnungKey = "Combobox-FibuBeleg"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.FibuBelegRechnungseingang, BezeichnungKey = "Combobox-FibuBelegRechnungseingang"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.FibuBelegRechnungsausgang, BezeichnungKey = "Combobox-FibuBelegRechnungsausgang"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.FibuBelegSonstiges, BezeichnungKey = "Combobox-FibuBelegSonstiges"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.ManuellZuordnen, BezeichnungKey = "Combobox-ManuellZuordnen"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.Meldebescheinigung, BezeichnungKey = "Combobox-Meldebescheinigung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.MitarbeiterPersonalakteKrankenschein, BezeichnungKey = "Combobox-MitarbeiterPersonalakteKrankenschein"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.NachweisKind, BezeichnungKey = "Combobox-NachweisKind"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.Posteingang, BezeichnungKey = "Combobox-Posteingang"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.SvRechtlicheBeurteilung, BezeichnungKey = "Combobox-SvRechtlicheBeurteilung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.DokumentZeiterfassung, BezeichnungKey = "Combobox-DokumentZeiterfassung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.Sofortmeldung, BezeichnungKey = "Combobox-Sofortmeldung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.Versicherungsnummerabfrage, BezeichnungKey = "Combobox-Versicherungsnummerabfrage"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.UVMeldungRueckmeldung, BezeichnungKey = "Combobox-UVMeldungRueckmeldung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.UVStammdatenFormular, BezeichnungKey = "Combobox-UVStammdatenFormular"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.RvbeaFormular, BezeichnungKey = "Combobox-RvbeaFormular"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.RvbeaRueckmeldung, BezeichnungKey = "Combobox-RvbeaRueckmeldung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.RvbeaWerteliste, BezeichnungKey = "Combobox-RvbeaWerteliste"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.UebernahmePersonalakte, BezeichnungKey = "Combobox-UebernahmePersonalakte"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.VorlageAnschreibenUrlaub, BezeichnungKey = "Combobox-VorlageAnschreibenUrlaub"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.AnschreibenUrlaubGeneriert, BezeichnungKey = "Combobox-AnschreibenUrlaubGeneriert"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.LeitkarteBesonderheitenMandantengruppe, BezeichnungKey = "Combobox-LeitkarteBesonderheitenMandantengruppe"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.LeitkarteProzesseMandantengruppe, BezeichnungKey = "Combobox-LeitkarteProzesseMandantengruppe"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.OnboardingEmailVorlage, BezeichnungKey = "Combobox-OnboardingEmailVorlage"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.OnboardingEmailGeneriert, BezeichnungKey = "Combobox-OnboardingEmailGeneriert"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.ElterneigenschaftAnfrage, BezeichnungKey = "Combobox-ElterneigenschaftAnfrage"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.ElterneigenschaftAboAnmeldung, BezeichnungKey = "Combobox-ElterneigenschaftAboAnmeldung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.ElterneigenschaftAboKuendigung, BezeichnungKey = "Combobox-ElterneigenschaftAboKuendigung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.AbfrageKrankenkasse, BezeichnungKey = "Combobox-AbfrageKrankenkasse"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.BruttoNettoAbrechnung, BezeichnungKey = "Combobox-BruttoNettoAbrechnung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.Probeabrechnung, BezeichnungKey = "Combobox-Probeabrechnung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.FreigabeProbeabrechnung, BezeichnungKey = "Combobox-FreigabeProbeabrechnung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.VorlageAnschreibenMitarbeiter, BezeichnungKey = "Combobox-VorlageAnschreibenMitarbeiter"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.AnschreibenMitarbeiterGeneriert, BezeichnungKey = "Combobox-AnschreibenMitarbeiterGeneriert"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.VorerkrankungenAnfrage, BezeichnungKey = "Combobox-VorerkrankungenAnfrage"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.VorerkrankungenRueckmeldung, BezeichnungKey = "Combobox-VorerkrankungenRueckmeldung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.EndeDerEntgeltErsatzleistungen, BezeichnungKey = "Combobox-EndeDerEntgeltErsatzleistungen"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.EndeDerEntgeltErsatzleistungenRueckmeldung, BezeichnungKey = "Combobox-EndeDerEntgeltErsatzleistungenRueckmeldung"},
            new DataCombobox<eSpecialFunction>(){ Wert = eSpecialFunction.AbfrageKrankenkasseRueckmeldung, BezeichnungKey = "Combobox-AbfrageKrankenkasseRueckmeldung"},
            }.OrderBy(a => a.BezeichnungKey).ToList();

        /// <summary>
        /// Lists all five members in numeric order 0 to 4. Because that enum has no explicit
        /// numbers, this order matches the source order of its members.
        /// </summary>
        public static List<DataCombobox<eStatusDokumentMitVorlage>> TableStatusDokumentMitVorlage => new List<DataCombobox<eStatusDokumentMitVorlage>>()
        {
            new DataCombobox<eStatusDokumentMitVorlage>() { Wert = eStatusDokumentMitVorlage.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
            new DataCombobox<eStatusDokumentMitVorlage>() { Wert = eStatusDokumentMitVorlage.Bereitgestellt, BezeichnungKey = "Combobox-Bereitgestellt" },
            new DataCombobox<eStatusDokumentMitVorlage>() { Wert = eStatusDokumentMitVorlage.Gedruckt, BezeichnungKey = "Combobox-Gedruckt" },
            new DataCombobox<eStatusDokumentMitVorlage>() { Wert = eStatusDokumentMitVorlage.GescanntOk, BezeichnungKey = "Combobox-GescanntOk" },
            new DataCombobox<eStatusDokumentMitVorlage>() { Wert = eStatusDokumentMitVorlage.GescanntNachbearbeitung, BezeichnungKey = "Combobox-GescanntNachbearbeitung" },
        };

        /// <summary>
        /// Lohnentwicklung and Statistikliste get identical two-entry lists, Standard and Pivot,
        /// built by separate properties. A change to one list does not reach the other.
        /// </summary>
        public static List<DataCombobox<eAuswertungSubTemplate>> TableAuswertungSubTemplateLohnentwicklung => new List<DataCombobox<eAuswertungSubTemplate>>()
        {
            new DataCombobox<eAuswertungSubTemplate>(){ Wert = eAuswertungSubTemplate.Standard, BezeichnungKey = "Combobox-Standard"},
            new DataCombobox<eAuswertungSubTemplate>(){ Wert = eAuswertungSubTemplate.Pivot, BezeichnungKey = "Combobox-Pivot"},
        };

        /// <summary>
        /// Pairs Standard with Abweichungsliste. StandardMitSchichtenauswertung, StandardMitKolonne
        /// and StandardMitBelegscanner are not offered in any list here.
        /// </summary>
        public static List<DataCombobox<eAuswertungSubTemplate>> TableAuswertungSubTemplateBuchungsliste => new List<DataCombobox<eAuswertungSubTemplate>>()
        {
            new DataCombobox<eAuswertungSubTemplate>(){ Wert = eAuswertungSubTemplate.Standard, BezeichnungKey = "Combobox-Standard"},
            new DataCombobox<eAuswertungSubTemplate>(){ Wert = eAuswertungSubTemplate.Abweichungsliste, BezeichnungKey = "Combobox-Abweichungsliste"},
        };

        public static List<DataCombobox<eAuswertungSubTemplate>> TableAuswertungSubTemplateStatistikliste => new List<DataCombobox<eAuswertungSubTemplate>>()
        {
            new DataCombobox<eAuswertungSubTemplate>(){ Wert = eAuswertungSubTemplate.Standard, BezeichnungKey = "Combobox-Standard"},
            new DataCombobox<eAuswertungSubTemplate>(){ Wert = eAuswertungSubTemplate.Pivot, BezeichnungKey = "Combobox-Pivot"},
        };

        /// <summary>
        /// Offers the four Reisekosten members (2 to 5) and no Standard. The value 0 of an unset
        /// sub-template field therefore has no entry in this list.
        /// </summary>
        public static List<DataCombobox<eAuswertungSubTemplate>> TableAuswertungSubTemplateReisekosten => new List<DataCombobox<eAuswertungSubTemplate>>()
        {
            new DataCombobox<eAuswertungSubTemplate>(){ Wert = eAuswertungSubTemplate.ReisekostenReisen, BezeichnungKey = "Combobox-ReisekostenReisen"},
            new DataCombobox<eAuswertungSubTemplate>(){ Wert = eAuswertungSubTemplate.ReisekostenReisebestandteile, BezeichnungKey = "Combobox-ReisekostenReisebestandteile"},
            new DataCombobox<eAuswertungSubTemplate>(){ Wert = eAuswertungSubTemplate.ReisekostenReisenAggregiert, BezeichnungKey = "Combobox-ReisekostenReisenAggregiert"},
            new DataCombobox<eAuswertungSubTemplate>(){ Wert = eAuswertungSubTemplate.ReisekostenReisebestandteileAggregiert, BezeichnungKey = "Combobox-ReisekostenReisebestandteileAggregiert"},
        };

        /// <summary>
        /// Offers all 22 eFeldAggregationBerechnen members in numeric order 0 to 21. Three keys
        /// differ from the member name: Anzahl uses Combobox-AnzahlIntervall, Aenderungsdatum uses
        /// Combobox-AenderungsdatumIntervall and AbweichungProzent uses
        /// Combobox-AbweichungProzentSpalten.
        /// </summary>
        public static List<DataCombobox<eFeldAggregationBerechnen>> TableAggregationBerechnen => new List<DataCombobox<eFeldAggregationBerechnen>>()
        {
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.Ohne, BezeichnungKey = "Combobox-Ohne" },
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.Summe, BezeichnungKey = "Combobox-Summe" },
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.DurchschnittOhneLeermonate, BezeichnungKey = "Combobox-DurchschnittOhneLeermonate" },
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.DurchschnittMitLeermonaten, BezeichnungKey = "Combobox-DurchschnittMitLeermonaten"},
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.GleitenderDurchschnitt02, BezeichnungKey = "Combobox-GleitenderDurchschnitt02"},
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.GleitenderDurchschnitt03, BezeichnungKey = "Combobox-GleitenderDurchschnitt03"},
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.GleitenderDurchschnitt04, BezeichnungKey = "Combobox-GleitenderDurchschnitt04"},
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.GleitenderDurchschnitt05, BezeichnungKey = "Combobox-GleitenderDurchschnitt05"},
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.GleitenderDurchschnitt06, BezeichnungKey = "Combobox-GleitenderDurchschnitt06"},
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.GleitenderDurchschnitt07, BezeichnungKey = "Combobox-GleitenderDurchschnitt07"},
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.GleitenderDurchschnitt08, BezeichnungKey = "Combobox-GleitenderDurchschnitt08"},
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.GleitenderDurchschnitt09, BezeichnungKey = "Combobox-GleitenderDurchschnitt09"},
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.GleitenderDurchschnitt10, BezeichnungKey = "Combobox-GleitenderDurchschnitt10"},
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.GleitenderDurchschnitt11, BezeichnungKey = "Combobox-GleitenderDurchschnitt11"},
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.GleitenderDurchschnitt12, BezeichnungKey = "Combobox-GleitenderDurchschnitt12"},
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.ErsterWert, BezeichnungKey = "Combobox-ErsterWert" },
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.LetzterWert, BezeichnungKey = "Combobox-LetzterWert" },
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.HoechsterWert, BezeichnungKey = "Combobox-HoechsterWert" },
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.NiedrigsterWert, BezeichnungKey = "Combobox-NiedrigsterWert" },
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.Anzahl, BezeichnungKey = "Combobox-AnzahlIntervall" },
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.Aenderungsdatum, BezeichnungKey = "Combobox-AenderungsdatumIntervall" },
            new DataCombobox<eFeldAggregationBerechnen>() { Wert = eFeldAggregationBerechnen.AbweichungProzent, BezeichnungKey = "Combobox-AbweichungProzentSpalten" },
        };

        /// <summary>
        /// Offers 14 of the 16 members in a display order unlike their numbers; for example, Summe
        /// (5) comes before Minimum (3). SummeNachRefererenzSpalte8 (14) and
        /// AnzahlNachRefererenzSpalte9 (15) are not offered.
        /// </summary>
        public static List<DataCombobox<eZeileAggregationBerechnen>> TableZeileAggregationBerechnen => new List<DataCombobox<eZeileAggregationBerechnen>>()
        {
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.Ohne, BezeichnungKey = "Combobox-Ohne" },
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.Gruppierung1, BezeichnungKey = "Combobox-Gruppierung1" },
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.Gruppierung2, BezeichnungKey = "Combobox-Gruppierung2" },
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.Summe, BezeichnungKey = "Combobox-Summe" },
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.Anzahl, BezeichnungKey = "Combobox-Anzahl" },
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.Durchschnitt, BezeichnungKey = "Combobox-Durchschnitt" },
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.Median, BezeichnungKey = "Combobox-Median" },
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.ProzentAnzahlGruppeAnzahlGesamt, BezeichnungKey = "Combobox-ProzentAnzahlGruppeAnzahlGesamt" },
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.ProzentSummeGruppeSummeGesamt, BezeichnungKey = "Combobox-ProzentSummeGruppeSummeGesamt" },
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.ProzentSummeSpalteSummeReferenzspalte, BezeichnungKey = "Combobox-ProzentSummeSpalteSummeReferenzspalte" },
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.Minimum, BezeichnungKey = "Combobox-Minimum" },
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.Maximum, BezeichnungKey = "Combobox-Maximum" },
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.WertAusMinimumZeile, BezeichnungKey = "Combobox-WertAusMinimumZeile" },
            new DataCombobox<eZeileAggregationBerechnen>() { Wert = eZeileAggregationBerechnen.WertAusMaximumZeile, BezeichnungKey = "Combobox-WertAusMaximumZeile" },
        };

        /// <summary>
        /// Offers all three eAuswertungTabellenblatt members. EinBlatt is 0 and is thus the choice
        /// an unset field shows.
        /// </summary>
        public static List<DataCombobox<eAuswertungTabellenblatt>> TableAuwertungTabellenblatt => new List<DataCombobox<eAuswertungTabellenblatt>>()
        {
            new DataCombobox<eAuswertungTabellenblatt>() { Wert = eAuswertungTabellenblatt.EinBlatt, BezeichnungKey = "Combobox-EinBlatt" },
            new DataCombobox<eAuswertungTabellenblatt>() { Wert = eAuswertungTabellenblatt.JeFirma, BezeichnungKey = "Combobox-JeFirma" },
            new DataCombobox<eAuswertungTabellenblatt>() { Wert = eAuswertungTabellenblatt.JeMitarbeiter, BezeichnungKey = "Combobox-JeMitarbeiter" },
        };

        /// <summary>
        /// Offers all eight members, but ZeitraumGesamt (7) comes third, right after EinMonat, so
        /// position and number differ. EinMonat uses the key Combobox-EinenMonat.
        /// </summary>
        public static List<DataCombobox<eAuswertungsintervallListen>> TableAuswertungsintervallListen => new List<DataCombobox<eAuswertungsintervallListen>>()
        {
            new DataCombobox<eAuswertungsintervallListen>() { Wert = eAuswertungsintervallListen.Unbekannt, BezeichnungKey = "Combobox-Unbekannt" },
            new DataCombobox<eAuswertungsintervallListen>() { Wert = eAuswertungsintervallListen.EinMonat, BezeichnungKey = "Combobox-EinenMonat" },
            new DataCombobox<eAuswertungsintervallListen>() { Wert = eAuswertungsintervallListen.ZeitraumGesamt, BezeichnungKey = "Combobox-ZeitraumGesamt" },
            new DataCombobox<eAuswertungsintervallListen>() { Wert = eAuswertungsintervallListen.ZeitraumMonatlich, BezeichnungKey = "Combobox-ZeitraumMonatlich" },
            new DataCombobox<eAuswertungsintervallListen>() { Wert = eAuswertungsintervallListen.ZeitraumZweiMonate, BezeichnungKey = "Combobox-ZeitraumZweiMonate" },
            new DataCombobox<eAuswertungsintervallListen>() { Wert = eAuswertungsintervallListen.ZeitraumQuartal, BezeichnungKey = "Combobox-ZeitraumQuartal" },
            new DataCombobox<eAuswertungsintervallListen>() { Wert = eAuswertungsintervallListen.ZeitraumHalbjahr, BezeichnungKey = "Combobox-ZeitraumHalbjahr" },
            new DataCombobox<eAuswertungsintervallListen>() { Wert = eAuswertungsintervallListen.ZeitraumJahr, BezeichnungKey = "Combobox-ZeitraumJahr" },
        };

        /// <summary>
        /// Offers the values 0 to 10; Istwerte_1, Termine_1, Saldostunden,
        /// SaldostundenKumuliertAktJahr and Sollstunden (11 to 15) are absent. Keiner is shown with
        /// Combobox-KeinFilter, the same key that TableFeldAggregationSubFilter uses for its own
        /// Keiner.
        /// </summary>
        public static List<DataCombobox<eFeldAggregationFilter>> TableFeldAggregationFilter => new List<DataCombobox<eFeldAggregationFilter>>()
        {
            new DataCombobox<eFeldAggregationFilter>() { Wert = eFeldAggregationFilter.Keiner, BezeichnungKey = "Combobox-KeinFilter" },
            new DataCombobox<eFeldAggregationFilter>() { Wert = eFeldAggregationFilter.Interval, BezeichnungKey = "Combobox-Interval" },
            new DataCombobox<eFeldAggregationFilter>() { Wert = eFeldAggregationFilter.IntervalMinus1, BezeichnungKey = "Combobox-IntervalMinus1" },
            new DataCombobox<eFeldAggregationFilter>() { Wert = eFeldAggregationFilter.IntervalMinus2, BezeichnungKey = "Combobox-IntervalMinus2" },
            new DataCombobox<eFeldAggregationFilter>() { Wert = eFeldAggregationFilter.IntervalMinus3, BezeichnungKey = "Combobox-IntervalMinus3" },
            new DataCombobox<eFeldAggregationFilter>() { Wert = eFeldAggregationFilter.IntervalMinus4, BezeichnungKey = "Combobox-IntervalMinus4" },
            new DataCombobox<eFeldAggregationFilter>() { Wert = eFeldAggregationFilter.JahrSubfilter, BezeichnungKey = "Combobox-JahrSubfilter" },
            new DataCombobox<eFeldAggregationFilter>() { Wert = eFeldAggregationFilter.JahrMinus1Subfilter, BezeichnungKey = "Combobox-JahrMinus1Subfilter" },
            new DataCombobox<eFeldAggregationFilter>() { Wert = eFeldAggregationFilter.JahrMinus2Subfilter, BezeichnungKey = "Combobox-JahrMinus2Subfilter" },
            new DataCombobox<eFeldAggregationFilter>() { Wert = eFeldAggregationFilter.JahrMinus3Subfilter, BezeichnungKey = "Combobox-JahrMinus3Subfilter" },
            new DataCombobox<eFeldAggregationFilter>() { Wert = eFeldAggregationFilter.JahrMinus4Subfilter, BezeichnungKey = "Combobox-JahrMinus4Subfilter" },
        };

        /// <summary>
        /// Offers all 24 eFeldAggregationSubFilter members in numeric order, from Keiner (0) to
        /// MonatDatumBis (23).
        /// </summary>
        public static List<DataCombobox<eFeldAggregationSubFilter>> TableFeldAggregationSubFilter => new List<DataCombobox<eFeldAggregationSubFilter>>()
        {
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Keiner, BezeichnungKey = "Combobox-KeinFilter" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Jahr, BezeichnungKey = "Combobox-Jahr" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Halbjahr1, BezeichnungKey = "Combobox-Halbjahr1" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Halbjahr2, BezeichnungKey = "Combobox-Halbjahr2" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Dritteljahr1, BezeichnungKey = "Combobox-Dritteljahr1" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Dritteljahr2, BezeichnungKey = "Combobox-Dritteljahr2" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Dritteljahr3, BezeichnungKey = "Combobox-Dritteljahr3" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Quartal1, BezeichnungKey = "Combobox-Quartal1" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Quartal2, BezeichnungKey = "Combobox-Quartal2" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Quartal3, BezeichnungKey = "Combobox-Quartal3" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Quartal4, BezeichnungKey = "Combobox-Quartal4" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Januar, BezeichnungKey = "Combobox-Januar" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Februar, BezeichnungKey = "Combobox-Februar" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Maerz, BezeichnungKey = "Combobox-Maerz" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.April, BezeichnungKey = "Combobox-April" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Mai, BezeichnungKey = "Combobox-Mai" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Juni, BezeichnungKey = "Combobox-Juni" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Juli, BezeichnungKey = "Combobox-Juli" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.August, BezeichnungKey = "Combobox-August" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.September, BezeichnungKey = "Combobox-September" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Oktober, BezeichnungKey = "Combobox-Oktober" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.November, BezeichnungKey = "Combobox-November" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.Dezember, BezeichnungKey = "Combobox-Dezember" },
            new DataCombobox<eFeldAggregationSubFilter>() { Wert = eFeldAggregationSubFilter.MonatDatumBis, BezeichnungKey = "Combobox-MonatDatumBis" },
        };

        /// <summary>
        /// Offers 9 of the 11 eFeldAggregationHerkunft members. AggregationLohnartenSoll (3) and
        /// Funktionsmatrix (9) are absent, and AggregationLohnartenFiktiv (10) is placed fourth.
        /// Formel is shown with the key Combobox-AggregationLohnartenFormel.
        /// </summary>
        public static List<DataCombobox<eFeldAggregationHerkunft>> TableFeldAggregationHerkunft => new List<DataCombobox<eFeldAggregationHerkunft>>()
        {
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.Keine, BezeichnungKey = "Combobox-KeineDatenquelle" },
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.AggregationLohnartenIstAbrechnungsmonat, BezeichnungKey = "Combobox-AggregationLohnartenIstAbrechnungsmonat" },
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.AggregationLohnartenIstZuordnungsmonat, BezeichnungKey = "Combobox-AggregationLohnartenIstZuordnungsmonat" },
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.AggregationLohnartenFiktiv, BezeichnungKey = "Combobox-AggregationLohnartenFiktiv" },
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.AggregationFehlzeitenBridalor, BezeichnungKey = "Combobox-AggregationFehlzeitenBridalor" },
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.AggregationFehlzeitenDatev, BezeichnungKey = "Combobox-AggregationFehlzeitenDatev" },
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.AggregationFehlzeitenZeiterfassung, BezeichnungKey = "Combobox-AggregationFehlzeitenZeiterfassung" },
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.DetailView, BezeichnungKey = "Combobox-DetailView" },
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.Formel, BezeichnungKey = "Combobox-AggregationLohnartenFormel"},
        };

        /// <summary>
        /// Reduced to Keine and the two Ist variants, values 0 to 2, with the same keys as the full
        /// list.
        /// </summary>
        public static List<DataCombobox<eFeldAggregationHerkunft>> TableFeldAggregationHerkunftShort => new List<DataCombobox<eFeldAggregationHerkunft>>()
        {
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.Keine, BezeichnungKey = "Combobox-KeineDatenquelle" },
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.AggregationLohnartenIstAbrechnungsmonat, BezeichnungKey = "Combobox-AggregationLohnartenIstAbrechnungsmonat" },
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.AggregationLohnartenIstZuordnungsmonat, BezeichnungKey = "Combobox-AggregationLohnartenIstZuordnungsmonat" },
        };

        /// <summary>
        /// Holds Keine, Formel and Funktionsmatrix. Funktionsmatrix appears in no other list in
        /// this class.
        /// </summary>
        public static List<DataCombobox<eFeldAggregationHerkunft>> TableFeldAggregationHerkunftString => new List<DataCombobox<eFeldAggregationHerkunft>>()
        {
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.Keine, BezeichnungKey = "Combobox-KeineDatenquelle" },
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.Formel, BezeichnungKey = "Combobox-AggregationLohnartenFormel"},
            new DataCombobox<eFeldAggregationHerkunft>() { Wert = eFeldAggregationHerkunft.Funktionsmatrix, BezeichnungKey = "Combobox-Funktionsmatrix"},
        };

        /// <summary>
        /// Offers all eight members in numeric order. Bruttobetrag is 0, so an unset field reads as
        /// Bruttobetrag rather than as an empty choice.
        /// </summary>
        public static List<DataCombobox<eFeldAggregationHerkunftLohnart>> TableFeldAggregationHerkunftLohnart => new List<DataCombobox<eFeldAggregationHerkunftLohnart>>()
        {
            new DataCombobox<eFeldAggregationHerkunftLohnart>() { Wert = eFeldAggregationHerkunftLohnart.Bruttobetrag, BezeichnungKey = "Combobox-Bruttobetrag" },
            new DataCombobox<eFeldAggregationHerkunftLohnart>() { Wert = eFeldAggregationHerkunftLohnart.Nettobetrag, BezeichnungKey = "Combobox-Nettobetrag" },
            new DataCombobox<eFeldAggregationHerkunftLohnart>() { Wert = eFeldAggregationHerkunftLohnart.BetragVollerMonat, BezeichnungKey = "Combobox-BetragVollerMonat" },
            new DataCombobox<eFeldAggregationHerkunftLohnart>() { Wert = eFeldAggregationHerkunftLohnart.Stunden, BezeichnungKey = "Combobox-Stunden" },
            new DataCombobox<eFeldAggregationHerkunftLohnart>() { Wert = eFeldAggregationHerkunftLohnart.Stueck, BezeichnungKey = "Combobox-Stueck" },
            new DataCombobox<eFeldAggregationHerkunftLohnart>() { Wert = eFeldAggregationHerkunftLohnart.SvBruttoLaufend, BezeichnungKey = "Combobox-SvBruttoLaufend" },
            new DataCombobox<eFeldAggregationHerkunftLohnart>() { Wert = eFeldAggregationHerkunftLohnart.SvBruttoJaehrlich, BezeichnungKey = "Combobox-SvBruttoJaehrlich" },
            new DataCombobox<eFeldAggregationHerkunftLohnart>() { Wert = eFeldAggregationHerkunftLohnart.Faktor, BezeichnungKey = "Combobox-Faktor" },
        };

        /// <summary>
        /// All five members in numeric order, with Unbekannt first.
        /// </summary>
        public static List<DataCombobox<eArtBeschaeftigungsverbot>> TableArtBeschaeftigungsverbot => new List<DataCombobox<eArtBeschaeftigungsverbot>>()
        {
            new DataCombobox<eArtBeschaeftigungsverbot>(){Wert = eArtBeschaeftigungsverbot.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
            new DataCombobox<eArtBeschaeftigungsverbot>(){Wert = eArtBeschaeftigungsverbot.GenerellesBeschaeftigungsverbot, BezeichnungKey = "Combobox-GenerellesBeschaeftigungsverbot"},
            new DataCombobox<eArtBeschaeftigungsverbot>(){Wert = eArtBeschaeftigungsverbot.GenerellesBeschaeftigungsverbotStundenweise, BezeichnungKey = "Combobox-GenerellesBeschaeftigungsverbotStundenweise"},
            new DataCombobox<eArtBeschaeftigungsverbot>(){Wert = eArtBeschaeftigungsverbot.IndividuellesBeschaeftigungsverbot, BezeichnungKey = "Combobox-IndividuellesBeschaeftigungsverbot"},
            new DataCombobox<eArtBeschaeftigungsverbot>(){Wert = eArtBeschaeftigungsverbot.IndividuellesBeschaeftigungsverbotStundenweise, BezeichnungKey = "Combobox-IndividuellesBeschaeftigungsverbotStundenweise"},
        };

        /// <summary>
        /// All ten eZeiterfassungWorkflow members in numeric order, with Unbekannt (0) first.
        /// </summary>
        public static List<DataCombobox<eZeiterfassungWorkflow>> TableZeiterfassungWorkflow => new List<DataCombobox<eZeiterfassungWorkflow>>()
        {
            new DataCombobox<eZeiterfassungWorkflow>(){Wert = eZeiterfassungWorkflow.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
            new DataCombobox<eZeiterfassungWorkflow>(){Wert = eZeiterfassungWorkflow.GehenBuchungFehlt, BezeichnungKey = "Combobox-GehenBuchungFehlt"},
            new DataCombobox<eZeiterfassungWorkflow>(){Wert = eZeiterfassungWorkflow.KommenBuchungFehlt, BezeichnungKey = "Combobox-KommenBuchungFehlt"},
            new DataCombobox<eZeiterfassungWorkflow>(){Wert = eZeiterfassungWorkflow.Kernzeitverletzung, BezeichnungKey = "Combobox-Kernzeitverletzung"},
            new DataCombobox<eZeiterfassungWorkflow>(){Wert = eZeiterfassungWorkflow.PauseFehlt, BezeichnungKey = "Combobox-PauseFehlt"},
            new DataCombobox<eZeiterfassungWorkflow>(){Wert = eZeiterfassungWorkflow.UeberschreitungMaximaleArbeitszeit, BezeichnungKey = "Combobox-UeberschreitungMaximaleArbeitszeit"},
            new DataCombobox<eZeiterfassungWorkflow>(){Wert = eZeiterfassungWorkflow.StempelungAnArbeitsfreiemTag, BezeichnungKey = "Combobox-StempelungAnArbeitsfreiemTag"},
            new DataCombobox<eZeiterfassungWorkflow>(){Wert = eZeiterfassungWorkflow.GleitzeitkontoOutOfRange, BezeichnungKey = "Combobox-GleitzeitkontoOutOfRange"},
            new DataCombobox<eZeiterfassungWorkflow>(){Wert = eZeiterfassungWorkflow.AntragAufZeitkorrektur, BezeichnungKey = "Combobox-AntragAufZeitkorrektur"},
            new DataCombobox<eZeiterfassungWorkflow>(){Wert = eZeiterfassungWorkflow.AntragAufUeberstundenauszahlung, BezeichnungKey = "Combobox-AntragAufUeberstundenauszahlung"},
        };

        // =======================

        public enum eAbrechnungsart
        {
            /// <summary>
            /// No list in this class offers these values. Alle is 7 and is not the highest value,
            /// because Wiedervorlage follows at 8.
            /// </summary>
            Unbekannt = 0,
            Abschlag = 1,
            Abruf1 = 2,
            Abruf2 = 3,
            Abruf3 = 4,
            Nachberechnung1 = 5,
            Nachberechnung2 = 6,
            Alle = 7,
            Wiedervorlage = 8,
        }

        /// <summary>
        /// Numbered 0 to 35 without gaps. TableAuswertungTemplate offers only 1, 9, 18 and 22 to
        /// 28, so values such as 29 to 35 can be held in a field but not chosen from that list.
        /// </summary>
        public enum eAuswertungTemplate
        {
            Unbekannt = 0,
            BetriebKrankheitstage = 1,
            BetriebMitarbeiterliste = 2,
            BetriebGrafikAlter = 3,
            BetriebGrafikBetriebszugehoerigkeit = 4,
            BetriebGrafikLohnentwicklung = 5,
            BetriebGrafikWohnort = 6,
            BetriebLohnentwicklung = 7,
            BetriebLohnExport = 8,
            BetriebUrlaubsliste = 9,
            BetriebMitarbeiterIndividuelleFelder = 10,
            BetriebLohnabweichung = 11,
            MitarbeiterLohnentwicklung = 12,
            BetriebLordeNixUrlaub = 13,
            BetriebLohnentwicklungPivot = 14,
            BetriebUrlaubsrueckstellung = 15,
            BetriebReisekostenAllgemein = 16,
            BetriebFibuAbstimmung = 17,
            MitarbeiterlisteMaui = 18,
            Betriebszugehoerigkeit = 19,
            BetriebFehlzeitenSonderauswertung = 20,
            MitarbeiterlisteMitGehaltsstammdaten = 21,

            /// <summary>
            /// From here to LohnwerteInZeilen (28), every member appears in TableAuswertungTemplate
            /// in this order.
            /// </summary>
            Lohnentwicklung = 22,
            Statistikliste = 23,
            Reisekosten = 24,
            BetrieblicheAltersvorsorge = 25,
            Buchungsliste = 26,
            Arbeitsmittel = 27,
            LohnwerteInZeilen = 28,
            LohnBewegungenMaui = 29,
            LohnKumuliertMaui = 30,
            LuGbAbrechnungMaui = 31,
            LuGbLiteAbrechnungMaui = 32,
            LuGbKontenlisteMaui = 33,
            ZeiterfassungsListe1Maui = 34,
            ZeiterfassungsListe2Maui = 35,
        }

        /// <summary>
        /// One enum serves several templates, and which values fit depends on the list in use.
        /// Lohnentwicklung and Statistikliste use Standard and Pivot, Buchungsliste uses Standard
        /// and Abweichungsliste, and Reisekosten uses 2 to 5. Standard is 0, so an unset field
        /// holds Standard even where the list does not offer it.
        /// </summary>
        public enum eAuswertungSubTemplate
        {
            Standard = 0,
            Pivot = 1,

            // Auswertung Reisekosten
            ReisekostenReisen = 2,
            ReisekostenReisebestandteile = 3,
            ReisekostenReisenAggregiert = 4,
            ReisekostenReisebestandteileAggregiert = 5,

            // Optional Block
            MitGehaltsstammdaten = 6,

            // Auswertung Buchungsliste
            Abweichungsliste = 7,
            /// <summary>
            /// Values 8 to 10, like 6, are offered by no list in this class.
            /// </summary>
            StandardMitSchichtenauswertung = 8,
            StandardMitKolonne = 9,
            StandardMitBelegscanner = 10,
        }

        public enum eAuswertungTabellenblatt
        {
            EinBlatt = 0,
            JeFirma = 1,
            JeMitarbeiter = 2,
        }

        /// <summary>
        /// ZeitraumGesamt is 7, the highest value, even though TableAuswertungsintervallListen
        /// shows it third.
        /// </summary>
        public enum eAuswertungsintervallListen
        {
            Unbekannt = 0,
            EinMonat = 1,
            ZeitraumMonatlich = 2,
            ZeitraumZweiMonate = 3,
            ZeitraumQuartal = 4,
            ZeitraumHalbjahr = 5,
            ZeitraumJahr = 6,
            ZeitraumGesamt = 7,
        }

        /// <summary>
        /// Gruppierung1 and Gruppierung2 have the same numbers, 1 and 2, as the members of the same
        /// name in eZeileAggregationBerechnen. Summe, however, is 3 here and 5 there, so a cast
        /// between the two enums keeps the name only for 1 and 2. Parent is 0 and is the value of
        /// an unset field.
        /// </summary>
        public enum eAuswertungZeilenart
        {
            Parent = 0,
            Gruppierung1 = 1,
            Gruppierung2 = 2,
            Summe = 3,
            Detail = 4,
        }

        /// <summary>
        /// Numbered 0 to 11 with no Unbekannt member, so the default of an unset field is a real
        /// label.
        /// </summary>
        public enum eAuswertungLabel
        {
            Mitarbeiterliste = 0,
            Arbeitsmittel = 1,
            Reisekosten = 2,
            Monatlich = 3,
            Krankheit = 4,
            Urlaub = 5,
            Fehlzeiten = 6,
            Monatsreporting = 7,
            Jahresabschluss = 8,
            Lohnentwicklung = 9,
            Entgelttransparenzgesetz = 10,
            ApiSchnittstelle = 11,
        }

        /// <summary>
        /// BeginnUndEnde (3) equals Beginn (1) OR Ende (2) bit by bit. The enum has no Flags
        /// attribute, so it stays a plain member, but a bit test such as (value &amp; Beginn) != 0
        /// is true for both Beginn and BeginnUndEnde.
        /// </summary>
        public enum eAktionZeiterfassung
        {
            Keine = 0,
            Beginn = 1,               // Beginn
            Ende = 2,                 // Ende
            BeginnUndEnde = 3,        // Beginn+Ende
        }

        /// <summary>
        /// The numeric order differs from the key order used in the two lists. Monatserfassung (5)
        /// is offered only by TableBereichZuordnung.
        /// </summary>
        public enum eBereichZuordnung
        {
            Unbekannt = 0,
            Lohnarchiv = 1,
            Personalakte = 2,
            Betriebspruefung = 3,
            Mitarbeiterportal = 4,
            Monatserfassung = 5,
            Anleitungen = 6,
            Leitkarte = 7,
        }

        /// <summary>
        /// Numbered 0 to 56 without gaps. TableArtDialog offers every value except 9, 23, 54, 55
        /// and 56, and it sorts by key, so a member's number says nothing about its position in the
        /// list.
        /// </summary>
        public enum eArchivArtDialog
        {
            Unbekannt = 0,
            Ueberschrift = 1,
            UeberschriftJahr = 2,
            DokumenteJahresakte = 3,
            DokumenteDauerakte = 4,
            Zahlungsdateien = 5,
            Buchungsbelege = 6,
            Auswertung = 7,
            StammdatenSeite1 = 8,
            StammdatenSeite2 = 9,
            StammdatenSozialversicherung = 10,
            StammdatenIndividuell = 11,
            StammdatenBerufsgenossenschaft = 12,
            DokumenteMonatsakte = 13,
            UeberschriftMonat = 14,
            StammdatenReisekosten = 15,
            MonatswerteJahresakte = 16,
            ReisekostenJahresakte = 17,
            StammdatenFamilie = 18,
            AuswertungLohnentwicklung = 19,
            ArbeitsunfaehigJahresakte = 20,
            PersonalakteBerechnungenMain = 21,
            PersonalakteBerechnungenProbeabrechnung = 22,
            Reserved02 = 23,
            LohnarchivUnternehmensstammdaten = 24,
            StammdatenFehlzeiten = 25,
            PersonalakteA1Bescheinigung = 26,
            FehlzeitenJahresakte = 27,
            ArbeitsmittelLohnarchiv = 28,
            ArbeitsmittelPersonalakte = 29,
            ComplianceLohnarchiv = 30,
            /// <summary>
            /// Offered in TableArtDialog under the key Combobox-Unbenutzt, while Reserved02 (23)
            /// has no entry there.
            /// </summary>
            Reserved01 = 31,
            LohnarchivFehlzeiten = 32,
            PersonalakteWorkflows = 33,
            AnleitungenWasIstNeu = 34,
            AnleitungenServerstatus = 35,
            StammdatenZeiterfassungGateway = 36,
            AuswertungZeiterfassungGateway = 37,
            EffektivkostenKorrekturPersonalakte = 38,
            AufgabenuebersichtPersonalakte = 39,
            StammdatenFahrtkosten = 40,
            FahrtkostenPersonalakte = 41,
            LohnarchivRueckmeldungEau = 42,
            LohnarchivZeiterfassung = 43,
            LohnarchivUnterschriftenmappe = 44,
            PersonalakteDokumentvorlagen = 45,
            AufgabenuebersichtLohnarchiv = 46,
            LohnarchivEntgelttabellen = 47,
            DokumenteProbeabrechnung = 48,
            PersonalakteEntlohnung = 49,
            PersonalakteStammdatenZeiterfassung = 50,
            LohnarchivBetriebsveranstaltung = 51,
            AlleDokumente = 52,
            LohnarchivOrganigramm = 53,
            DokumenteMandant = 54,
            DokumenteMitarbeiter = 55,
            DokumenteJahr = 56,
        }

        /// <summary>
        /// Each Stundenweise member directly follows the member without that suffix: 2 follows 1,
        /// and 4 follows 3.
        /// </summary>
        public enum eArtBeschaeftigungsverbot
        {
            Unbekannt = 0,
            GenerellesBeschaeftigungsverbot = 1,
            GenerellesBeschaeftigungsverbotStundenweise = 2,
            IndividuellesBeschaeftigungsverbot = 3,
            IndividuellesBeschaeftigungsverbotStundenweise = 4,
        }

        /// <summary>
        /// Besides Unbekannt at 0, the only member is UhrzeitUnbezahlt.
        /// </summary>
        public enum eArtZeiterfassungPause
        {
            Unbekannt = 0,
            UhrzeitUnbezahlt = 1,
        }

        /// <summary>
        /// Gleitzeit is 1 and FesteSchicht is 2; an unset field holds Unbekannt.
        /// </summary>
        public enum eArtZeiterfassungSchicht
        {
            Unbekannt = 0,
            Gleitzeit = 1,
            FesteSchicht = 2,
        }

        /// <summary>
        /// Transparent is 0, so an unset eColor holds Transparent, not Standard, which is 10. There
        /// is no Flags attribute, so one value names exactly one member.
        /// </summary>
        public enum eColor
        {
            Transparent = 0,
            Rot = 1,
            Blau = 2,
            Gelb = 3,
            Schwarz = 4,
            SchriftGrau = 5,
            SchriftFett = 6,
            SchriftBlau = 7,
            SchriftRot = 8,
            SchriftBlauDisabled = 9,
            Standard = 10,
        }

        /// <summary>
        /// Doc (5) and DocX (7) are separate members, as are Xls (6) and XlsX (8). Unbekannt at 0
        /// is what an unset field holds, and no mapping to file extensions is defined in this
        /// class.
        /// </summary>
        public enum eDateiformat
        {
            Unbekannt = 0,
            Pdf = 1,
            Jpeg = 2,
            Tiff = 3,
            Png = 4,
            Doc = 5,
            Xls = 6,
            DocX = 7,
            XlsX = 8,
            Rtf = 9,
            Txt = 10,
            Csv = 11,
            Zip = 12,
            Xml = 13,
            Html = 14,
            Msg = 15,
        }

        /// <summary>
        /// There is no unknown member: DatevServer1 is 0, so an unset field selects DatevServer1.
        /// </summary>
        public enum eDatevServer
        {
            DatevServer1 = 0,
            DatevServer2 = 1,
        }

        /// <summary>
        /// TableDatumZeitraumArt offers all 13 members in this order. Values 0 to 11 are
        /// consecutive, but Benutzerdefiniert jumps to 999. Code that sizes an array or a range by
        /// the highest value therefore gets 1000 slots, not 13.
        /// </summary>
        public enum eDatumZeitraumArt
        {
            Heute = 0,
            AktuelleWoche = 1,
            AktuellerMonat = 2,
            AktuellesQuartal = 3,
            AktuellesJahr = 4,
            AktuellesJahrBisHeute = 5,
            Gestern = 6,
            LetzteWoche = 7,
            LetzterMonat = 8,
            LetztesQuartal = 9,
            LetztesJahr = 10,
            LetztesJahrBisHeute = 11,
            Benutzerdefiniert = 999,
        }

        /// <summary>
        /// AufhebungsvertragPDF (8) and AufhebungsvertragWordTemplate (9) are separate values. No
        /// list in this class offers this enum.
        /// </summary>
        public enum eDokumentvorlageArt
        {
            Unbekannt = 0,
            SozialversicherungsrechtlicheBeurteilung = 1,
            BefreiungsantragRentenversicherung = 2,
            Sofortmeldung = 3,
            Arbeitsvertrag = 4,
            AnschreibenUrlaub = 5,
            OnboardingEmail = 6,
            AnschreibenMitarbeiter = 7,
            AufhebungsvertragPDF = 8,
            AufhebungsvertragWordTemplate = 9,
        }

        /// <summary>
        /// Numbers 1 to 7 carry the same names in eSpalteFormatierung, while 0 is Inaktiv here and
        /// Keine there. From 8 on the numbering differs: Auswahl is 9 here and 8 there, Datum is 11
        /// against 10, and Prozent is 19 against 15. A cast between the two enums therefore keeps
        /// the meaning only up to Kost (7).
        /// </summary>
        public enum eEinheit
        {
            Inaktiv = 0,
            Anzahl = 1,
            Kilometer = 2,
            Stunden = 3,
            Tage = 4,
            Betrag = 5,
            JaNein = 6,
            Kost = 7,
            Bearbeitungshinweis = 8,
            Auswahl = 9,
            Text = 10,
            Datum = 11,
            Wert2 = 12,
            /// <summary>
            /// Offered by neither eEinheit list in this class.
            /// </summary>
            DatumFristenueberwachung = 13,
            Integer = 14,
            Zuordnungsmonat = 15,
            StundenMinuten = 16,
            FormelBetrag = 17,
            Hinweistext = 18,
            Prozent = 19,
        }

        /// <summary>
        /// Faktorschlüssel für Datev, der das Einlesen der Zeiterfassungsdaten in die Lohnabrechnung bestimmt
        /// siehe auch "Datev-Lohn-Format\DLF-Formatstruktur\Zeiterfassung_W30LAC.htm" und zweter Hocker im Datev-Handbuch Payroll, Zeiterfassung
        /// </summary>
        public enum eFaktorschluesselDatev  // Variable WertInteger8
        {
            /// <summary>
            /// The numbers 6 to 10 and 12 have no member, and neither does 0. An unset field of
            /// this type therefore holds a number without a name, and ToString returns "0" for it.
            /// Durchschnitt01 to Durchschnitt07 are 13 to 19, which is the suffix plus 12.
            /// </summary>
            Stundensatz1 = 1,
            Stundensatz2 = 2,
            Stundensatz3 = 3,
            Stundensatz4 = 4,
            Stundensatz5 = 5,

            Betrag = 11,

            Durchschnitt01 = 13,
            Durchschnitt02 = 14,
            Durchschnitt03 = 15,
            Durchschnitt04 = 16,
            Durchschnitt05 = 17,
            Durchschnitt06 = 18,
            Durchschnitt07 = 19
        }

        /// <summary>
        /// Ignorieren at 0 is what an unset field holds.
        /// </summary>
        public enum eFeldAbgleich
        {
            Ignorieren = 0,
            LoeschenInBridalor = 1,
            UebernahmeInDatev = 2,
            LoeschenInDatev = 3,
        }

        /// <summary>
        /// For GleitenderDurchschnitt02 to GleitenderDurchschnitt12, the value is the two-digit
        /// suffix plus 2: 02 is 4, 07 is 9 and 12 is 14. Code that derives a member from a suffix
        /// must use that offset.
        /// </summary>
        public enum eFeldAggregationBerechnen
        {
            Ohne = 0,
            Summe = 1,
            DurchschnittOhneLeermonate = 2,
            DurchschnittMitLeermonaten = 3,
            GleitenderDurchschnitt02 = 4,
            GleitenderDurchschnitt03 = 5,
            GleitenderDurchschnitt04 = 6,
            GleitenderDurchschnitt05 = 7,
            GleitenderDurchschnitt06 = 8,
            GleitenderDurchschnitt07 = 9,
            GleitenderDurchschnitt08 = 10,
            GleitenderDurchschnitt09 = 11,
            GleitenderDurchschnitt10 = 12,
            GleitenderDurchschnitt11 = 13,
            GleitenderDurchschnitt12 = 14,
            ErsterWert = 15,
            LetzterWert = 16,
            HoechsterWert = 17,
            NiedrigsterWert = 18,
            Anzahl = 19,
            Aenderungsdatum = 20,
            AbweichungProzent = 21,
        }

        /// <summary>
        /// For N from 0 to 4, IntervalMinusN is N plus 1 and JahrMinusNSubfilter is N plus 6, with
        /// Interval and JahrSubfilter as the cases N = 0. Values 11 to 15 fall outside this pattern
        /// and have no entry in TableFeldAggregationFilter.
        /// </summary>
        public enum eFeldAggregationFilter
        {
            Keiner = 0,
            Interval = 1,
            IntervalMinus1 = 2,
            IntervalMinus2 = 3,
            IntervalMinus3 = 4,
            IntervalMinus4 = 5,
            JahrSubfilter = 6,
            JahrMinus1Subfilter = 7,
            JahrMinus2Subfilter = 8,
            JahrMinus3Subfilter = 9,
            JahrMinus4Subfilter = 10,
            Istwerte_1 = 11,
            Termine_1 = 12,
            Saldostunden = 13,
            SaldostundenKumuliertAktJahr = 14,
            Sollstunden = 15,
        }

        /// <summary>
        /// AggregationLohnartenFiktiv is 10, after Funktionsmatrix, although
        /// TableFeldAggregationHerkunft places it next to the other Lohnarten members. Numbers are
        /// fixed per member and do not follow list order.
        /// </summary>
        public enum eFeldAggregationHerkunft
        {
            Keine = 0,
            AggregationLohnartenIstAbrechnungsmonat = 1,
            AggregationLohnartenIstZuordnungsmonat = 2,
            AggregationLohnartenSoll = 3,
            AggregationFehlzeitenBridalor = 4,
            AggregationFehlzeitenDatev = 5,
            AggregationFehlzeitenZeiterfassung = 6,
            DetailView = 7,
            Formel = 8,
            Funktionsmatrix = 9,
            AggregationLohnartenFiktiv = 10,
        }

        public enum eFeldAggregationHerkunftLohnart
        {
            Bruttobetrag = 0,
            Nettobetrag = 1,
            BetragVollerMonat = 2,
            Stunden = 3,
            Stueck = 4,
            SvBruttoLaufend = 5,
            SvBruttoJaehrlich = 6,
            Faktor = 7,
        }

        /// <summary>
        /// Each group follows a fixed offset: Halbjahr h is h plus 1, Dritteljahr d is d plus 3,
        /// Quartal q is q plus 6, and month m from 1 to 12 is m plus 10. So Maerz, month 3, is 13
        /// and Dezember is 22. MonatDatumBis follows at 23.
        /// </summary>
        public enum eFeldAggregationSubFilter
        {
            Keiner = 0,
            Jahr = 1,
            Halbjahr1 = 2,
            Halbjahr2 = 3,
            Dritteljahr1 = 4,
            Dritteljahr2 = 5,
            Dritteljahr3 = 6,
            Quartal1 = 7,
            Quartal2 = 8,
            Quartal3 = 9,
            Quartal4 = 10,
            Januar = 11,
            Februar = 12,
            Maerz = 13,
            April = 14,
            Mai = 15,
            Juni = 16,
            Juli = 17,
            August = 18,
            September = 19,
            Oktober = 20,
            November = 21,
            Dezember = 22,
            MonatDatumBis = 23,
        }

        /// <summary>
        /// Every member has an explicit number, and the obsolete members keep theirs (49, 59, 80,
        /// 93 and 196 to 202), so no number is used for two members. The highest number is 325.
        /// </summary>
        public enum eFeldStammdaten
        {
            Unbekannt = 0,
            Abteilungsnummer = 1,
            AkademischerGrad = 2,
            NationWohnort = 3,
            Arbeitnehmerueberlassung = 4,
            ArbeitszeitVerteilung = 5,
            Austritt = 6,
            BankverbindungBic = 7,
            BankverbindungIban = 8,
            BankverbindungInhaber = 9,
            Befristung = 10,
            Beitragsgruppenschluessel = 11,
            Berufsbezeichnung = 12,
            BerufsgenossenschaftProzent1 = 13,
            BerufsgenossenschaftProzent2 = 14,
            BerufsgenossenschaftStrukturschluessel1 = 15,
            BerufsgenossenschaftStrukturschluessel2 = 16,
            BetrieblichePersonalnummer = 17,
            Eintritt = 18,
            EintrittAbweichend = 19,
            ElternzeitBemerkung = 20,
            EmailAdresse = 21,
            EndeProbezeit = 22,
            Ersteintritt = 23,
            Familienname = 24,
            FamilienstandNummer = 25,
            Finanzamtnummer = 26,
            Geburtsdatum = 27,
            GeburtslandLfdNr = 28,
            Geburtsname = 29,
            Geburtsort = 30,
            GemeindeGewSt = 31,
            Geschlecht = 32,
            Handynummer = 33,
            Hausnummer = 34,
            HoechsteBerufsausbildung = 35,
            Identifikationsnummer = 36,
            IndividuelleGruppennummer1 = 37,
            IndividuelleGruppennummer2 = 38,
            IsAntragRvBefreiung = 39,
            IsBetrieblicheAltersvorsorge = 40,
            IsFirmenwagen = 41,
            IsHauptbeschaeftigung = 42,
            IsKinderVorhanden = 43,
            IsSchwerbehindert = 44,
            IsUnstaendigeBeschaeftigung = 45,
            IsVermoegenswirksameLeistungen = 46,
            Kinderfreibetrag = 47,
            Kostentraeger = 48,
            // Obsolete
            [System.Obsolete]
            KindergartenbeitragBemerkung = 49,
            KonfessionNummerEhegatte = 50,
            KonfessionNummerMitarbeiter = 51,
            KrankenkasseNameAbweichend = 52,
            KrankenkasseBetriebsnummer = 53,
            LaenderA1 = 54,
            Mitarbeitergruppennnummer = 55,
            MitarbeitergruppeJahresabschlussAnhang = 56,
            LeistungsgruppeStatistischeAemter = 57,
            Mitarbeiternummer = 58,
            // Obsolete
            [System.Obsolete]
            Mobiltelefonnummer = 59,
            NationNummerStaatsangehoerigkeit = 60,
            NationNummerWohnort = 61,
            OrganisationseinheitNummer = 62,
            Ort = 63,
            PkwEntfernungWohnungErsteTaetigkeitsstaette = 64,
            PkwIdentifizierungsnummer = 65,
            PkwIsErsteTaetigkeitsstaette = 66,
            PkwIsPrivatanteil = 67,
            PkwKennzeichen = 68,
            PkwMarke = 69,
            PkwModell = 70,
            Postleitzahl = 71,
            Probezeit = 72,
            ReisekostenrichtlinieLfdNr = 73,
            Schulabschluss = 74,
            Sozialversicherungsnummer = 75,
            Stammkostenstellennummer = 76,
            Steuerklasse = 77,
            SteuerklasseFaktor = 78,
            StrassePostfach = 79,
            // Obsolete
            [System.Obsolete]
            TaetigkeitsschlusselArbeitsamt = 80,
            UrlaubsanspruchTageVollesJahr = 81,
            Vorname = 82,
            Vorsatzwort = 83,
            WeiteresArbeitsverhaeltnis = 84,
            WhatsappNummer = 85,
            WoechentlicheArbeitszeit = 86,
            Zahlungsart = 87,
            ZeitraumA1Bescheinigung = 88,
            ZeitraumArbeitserlaubnis = 89,
            ZeitraumAufenthaltserlaubnis = 90,
            ZeitraumAusbildung = 91,
            ZeitraumElternzeit = 92,
            // Obsolete
            [System.Obsolete]
            ZeitraumKindergartenbeitrag = 93,
            ZeitraumStudium = 94,
            Zugriffsrechtegruppennummer = 95,
            /// <summary>
            /// Gruppe01 to Gruppe10 are 96 to 105, and Headcount01 to Headcount10 are 106 to 115.
            /// The matching members of eIndividuellesFeld carry other numbers (Gruppe1 is 1,
            /// Headcount01 is 11). The Gruppe names are also spelled differently, Gruppe01 against
            /// Gruppe1, so neither a cast nor a direct name lookup converts these between the two
            /// enums.
            /// </summary>
            Gruppe01 = 96,
            Gruppe02 = 97,
            Gruppe03 = 98,
            Gruppe04 = 99,
            Gruppe05 = 100,
            Gruppe06 = 101,
            Gruppe07 = 102,
            Gruppe08 = 103,
            Gruppe09 = 104,
            Gruppe10 = 105,
            Headcount01 = 106,
            Headcount02 = 107,
            Headcount03 = 108,
            Headcount04 = 109,
            Headcount05 = 110,
            Headcount06 = 111,
            Headcount07 = 112,
            Headcount08 = 113,
            Headcount09 = 114,
            Headcount10 = 115,
            MitarbeiterVorgesetzter1 = 116,
            MitarbeiterVorgesetzter2 = 117,
            Vollzeitaequivalent = 118,
            Notfallkontakt1Name = 119,
            Notfallkontakt1Bemerkung = 120,
            Notfallkontakt1Erreichbarkeit1 = 121,
            Notfallkontakt1Erreichbarkeit2 = 122,
            Notfallkontakt2Name = 123,
            Notfallkontakt2Bemerkung = 124,
            Notfallkontakt2Erreichbarkeit1 = 125,
            Notfallkontakt2Erreichbarkeit2 = 126,
            Mitarbeiterfoto = 127,
            MitarbeiterHierachieebene = 128,
            AusweisArt = 129,
            AusweisNummer = 130,
            TelefonPrivat = 131,
            DurchwahlBetrieb = 132,
            Abteilung = 133,
            Alter = 134,
            Arbeitsstunden = 135,
            Betriebszugehoerigkeit = 136,
            Effektivkosten = 137,
            Sonderzahlungen = 138,
            Feiertagsstunden = 139,
            Gesamtbrutto = 140,
            Kostenstelle = 141,
            Krankheitsstunden = 142,
            Krankheitstage = 143,
            /// <summary>
            /// Monatswert01 to Monatswert20 are 144 to 163, which is the suffix plus 143. In
            /// eIndividuellesFeld the same names are 21 to 40.
            /// </summary>
            Monatswert01 = 144,
            Monatswert02 = 145,
            Monatswert03 = 146,
            Monatswert04 = 147,
            Monatswert05 = 148,
            Monatswert06 = 149,
            Monatswert07 = 150,
            Monatswert08 = 151,
            Monatswert09 = 152,
            Monatswert10 = 153,
            Monatswert11 = 154,
            Monatswert12 = 155,
            Monatswert13 = 156,
            Monatswert14 = 157,
            Monatswert15 = 158,
            Monatswert16 = 159,
            Monatswert17 = 160,
            Monatswert18 = 161,
            Monatswert19 = 162,
            Monatswert20 = 163,
            Plankosten = 164,
            Planstunden = 165,
            UeberstundeBewertung = 166,
            UeberstundenBeginn = 167,
            UeberstundenEnde = 168,
            UeberstundenVeraenderung = 169,
            UrlaubBewertungEinheit = 170,
            UrlaubJahrAbgang = 171,
            UrlaubJahrBeginn = 172,
            UrlaubJahrEnde = 173,
            UrlaubJahrSonderurlaub = 174,
            UrlaubJahrZugang = 175,
            UrlaubVorjahrAbgang = 176,
            UrlaubVorjahrBeginn = 177,
            UrlaubVorjahrEnde = 178,
            Headcount = 179,
            UrlaubKalenderjahr = 180,
            UrlaubJahrAnteilig = 181,
            Standardentlohnung = 182,
            UrlaubJahrAnteiligDelta = 183,
            UrlaubJahrGenommen = 184,
            UrlaubJahrGenommenDelta = 185,
            UrlaubVorjahr = 186,
            UrlaubVorjahrGenommen = 187,
            UrlaubVorjahrGenommenDelta = 188,
            FamiliePartnerName = 189,
            FamiliePartnerVorname = 190,
            FamiliePartnerGeschlecht = 191,
            FamiliePartnerGeburtstag = 192,
            FamilieVerheiratetSeit = 193,
            FamilieGeschiedenSeit = 194,
            FibuGruppe = 195,
            // Obsolete
            [System.Obsolete]
            FamilieKindVorname = 196,
            /// <summary>
            /// Each child field from 196 to 202 carries its own Obsolete attribute. The attribute
            /// flags any use of the member by name but leaves its number valid, so a stored 196 to
            /// 202 still converts to these members.
            /// </summary>
            [System.Obsolete]
            FamilieKindGeschlecht = 197,
            [System.Obsolete]
            FamilieKindGeburtsdatum = 198,
            [System.Obsolete]
            FamilieKindVoraussichtlicheEntbindung = 199,
            [System.Obsolete]
            FamilieKindBeschaeftigungsverbot = 200,
            [System.Obsolete]
            FamilieKindMutterschutz = 201,
            [System.Obsolete]
            FamilieKindElternzeit1 = 202,
            /// <summary>
            /// After the obsolete block, numbering continues from 203 and does not reuse 196 to
            /// 202.
            /// </summary>
            MitarbeiternummerZeiterfassungAbweichend = 203,
            KrankenkasseHauptversicherungBetriebsnummer = 204,
            MitarbeiterKuerzel = 205,
            KrankenkasseBeitragskontonummer = 206,
            BeitragsgruppenschluesselKv = 207,
            BeitragsgruppenschluesselRv = 208,
            BeitragsgruppenschluesselAv = 209,
            BeitragsgruppenschluesselPv = 210,
            Auszahlung = 211,
            Lohnsteuer = 212,
            Sozialversicherung = 213,
            /// <summary>
            /// The Jahr and Vorjahr variants come in pairs, each Vorjahr member being its Jahr
            /// member plus 1: Euro is 214 and 215, Tage is 218 and 219, and Stunden is 220 and 221.
            /// </summary>
            UrlaubsrueckstellungJahrEuro = 214,
            UrlaubsrueckstellungVorjahrEuro = 215,
            UrlaubsrueckstellungTagBewertung = 216,
            UrlaubsrueckstellungStundeBewertung = 217,
            UrlaubsrueckstellungJahrTage = 218,
            UrlaubsrueckstellungVorjahrTage = 219,
            UrlaubsrueckstellungJahrStunden = 220,
            UrlaubsrueckstellungVorjahrStunden = 221,
            WoechentlicheArbeitstage = 222,
            IsAlleinerziehend = 223,
            IsAenderungenGesellschafterbeschluss = 224,
            EintrittAbweichendUrlaub = 225,
            Bundeslandnummer = 226,
            IsFiktiverMitarbeiter = 227,
            Sprache = 228,
            IsKeinKrankengeldInDenErstenVierWochen = 229,
            IsKeineFehlzeitenverwaltung = 230,
            StatusMitarbeiter = 231,
            Todestag = 232,
            PersonengruppenSchluessel = 233,
            TaetigkeitsschluesselNummer = 234,
            EmailAdressePrivat = 235,
            HandynummerPrivat = 236,
            BetriebsnummerKrankenkasseA1Abweichend = 237,
            Arbeitnehmertyp = 238,
            AusgeubteTaetigkeit = 239,
            IsGeringfuegigEntlohntPauschalversteuerung = 240,
            Vertragsform = 241,
            Austrittsgrund = 242,
            /// <summary>
            /// WertBool01 to WertBool10 are 243 to 252, and WertString01 to WertString10 are 253 to
            /// 262. WertString11 to WertString20 follow only at 299 to 308. A WertString number is
            /// therefore the suffix plus 252 up to 10, and the suffix plus 288 from 11 on.
            /// WertDateTime01 to WertDateTime05 are 263 to 267, and WertDecimal01 to WertDecimal20
            /// are 268 to 287.
            /// </summary>
            WertBool01 = 243,
            WertBool02 = 244,
            WertBool03 = 245,
            WertBool04 = 246,
            WertBool05 = 247,
            WertBool06 = 248,
            WertBool07 = 249,
            WertBool08 = 250,
            WertBool09 = 251,
            WertBool10 = 252,
            WertString01 = 253,
            WertString02 = 254,
            WertString03 = 255,
            WertString04 = 256,
            WertString05 = 257,
            WertString06 = 258,
            WertString07 = 259,
            WertString08 = 260,
            WertString09 = 261,
            WertString10 = 262,
            WertDateTime01 = 263,
            WertDateTime02 = 264,
            WertDateTime03 = 265,
            WertDateTime04 = 266,
            WertDateTime05 = 267,
            WertDecimal01 = 268,
            WertDecimal02 = 269,
            WertDecimal03 = 270,
            WertDecimal04 = 271,
            WertDecimal05 = 272,
            WertDecimal06 = 273,
            WertDecimal07 = 274,
            WertDecimal08 = 275,
            WertDecimal09 = 276,
            WertDecimal10 = 277,
            WertDecimal11 = 278,
            WertDecimal12 = 279,
            WertDecimal13 = 280,
            WertDecimal14 = 281,
            WertDecimal15 = 282,
            WertDecimal16 = 283,
            WertDecimal17 = 284,
            WertDecimal18 = 285,
            WertDecimal19 = 286,
            WertDecimal20 = 287,
            Anschriftenzusatz = 288,
            StatusDerAushilfe = 289,
            ArtKrankenversicherung = 290,
            Betriebsstaettennummer = 291,
            EntgeltgruppeBezeichnung = 292,
            Kostenstellenverteilungsbezeichnung = 293,
            IsKeineZeiterfassung = 294,
            GfosOrganisationseinheitAbweichend = 295,
            GfosPersonalnummerKopiervorlage = 296,
            IsKeineAbrechnungsdatenAusZeiterfassungUebernehmen = 297,
            IsKeineSynchronisationFehlzeitenMitZeiterfassung = 298,
            WertString11 = 299,
            WertString12 = 300,
            WertString13 = 301,
            WertString14 = 302,
            WertString15 = 303,
            WertString16 = 304,
            WertString17 = 305,
            WertString18 = 306,
            WertString19 = 307,
            WertString20 = 308,
            SchwerbehinderungGrad = 309,
            SchwerbehinderungPgs = 310,
            Stammkostentraegernummer = 311,
            ArbeitserlaubnisBis = 312,
            AufenthaltserlaubnisBis = 313,
            StudienbescheinigungBis = 314,
            SchwerbehinderungGueltigAb = 315,
            SchwerbehinderungGueltigBis = 316,
            /// <summary>
            /// EtrlMedianWeiblich to EtrlAnzahlMaennlich (317 to 324) form two blocks of four in
            /// the same order, so the Maennlich counterpart of a Weiblich member is its number plus
            /// 4.
            /// </summary>
            EtrlMedianWeiblich = 317,
            EtrlDurchschnittWeiblich = 318,
            EtrlFteWeiblich = 319,
            EtrlAnzahlWeiblich = 320,
            EtrlMedianMaennlich = 321,
            EtrlDurchschnittMaennlich = 322,
            EtrlFteMaennlich = 323,
            EtrlAnzahlMaennlich = 324,
            MitarbeitergruppeVerdienststrukturerhebung = 325,
        }

        /// <summary>
        /// Personaldaten is the only member besides Unbekannt.
        /// </summary>
        public enum eFeldStammdatenGruppe
        {
            Unbekannt = 0,
            Personaldaten = 1,
        }

        /// <summary>
        /// Values 0 to 5, with Unbekannt at 0. No list in this class offers them.
        /// </summary>
        public enum eFeldStatus
        {
            Unbekannt = 0,
            Freigegeben = 1,
            NichtFreigegeben = 2,
            Verarbeitet = 3,
            Fehlerhaft = 4,
            InBearbeitungKanzlei = 5,
        }

        /// <summary>
        /// Unbekannt is 0, and the named members run 1 to 9 without gaps. No list in this class
        /// offers them.
        /// </summary>
        public enum eFilterReisekosten
        {
            Unbekannt = 0,
            ReizezieleAlle = 1,
            ReisezieleBetriebstaetten = 2,
            ReisezieleMitarbeiter = 3,
            ReisenAlle = 4,
            ReisenOffen = 5,
            ReisenUngeklaert = 6,
            ReisenEingereicht = 7,
            ReisenGeprueft = 8,
            ReisenAusgezahlt = 9,
        }

        public enum eFormatZeitraum
        {
            Ohne = 0,
            Jahr = 1,
            MonatJahr = 2,
        }

        public enum eGeburtstyp
        {
            Unbekannt = 0,
            Mehrlingsgeburt = 1,
            Fruehgeburt = 2,
            BehinderungDesKindes = 3,
            Fehlgeburt = 4,
        }

        public enum eGridCellFormat
        {
            Normal = 0,
            Fett = 1,
        }

        /// <summary>
        /// Default is 0 and is therefore what an unset field holds. Nein is 1, not 0, so
        /// Convert.ToBoolean on the number gives true for both Nein and Ja.
        /// </summary>
        public enum eGueltigkeit
        {
            Default = 0,     // Sitzung
            Nein = 1,
            Ja = 2,
        }

        /// <summary>
        /// Numbered 0 to 197 without gaps, in runs: Gruppe 1 to 10, Headcount 11 to 20, Monatswert
        /// 21 to 40, WertBool 41 to 50, WertDateTime 51 to 55, CalcWertDateTime 56 to 65,
        /// WertDecimal 66 to 85, CalcWertDecimal 86 to 135, WertString 136 to 155 and
        /// CalcWertString 156 to 165. The Dokument blocks and the month values follow after those.
        /// Inside each run the value is the suffix plus a fixed offset, so WertDecimal07 is 7 plus
        /// 65, which is 72.
        /// </summary>
        public enum eIndividuellesFeld
        {
            Unbekannt = 0,
            Gruppe1 = 1,
            Gruppe2 = 2,
            Gruppe3 = 3,
            Gruppe4 = 4,
            Gruppe5 = 5,
            Gruppe6 = 6,
            Gruppe7 = 7,
            Gruppe8 = 8,
            Gruppe9 = 9,
            Gruppe10 = 10,
            Headcount01 = 11,
            Headcount02 = 12,
            Headcount03 = 13,
            Headcount04 = 14,
            Headcount05 = 15,
            Headcount06 = 16,
            Headcount07 = 17,
            Headcount08 = 18,
            Headcount09 = 19,
            Headcount10 = 20,
            Monatswert01 = 21,
            Monatswert02 = 22,
            Monatswert03 = 23,
            Monatswert04 = 24,
            Monatswert05 = 25,
            Monatswert06 = 26,
            Monatswert07 = 27,
            Monatswert08 = 28,
            Monatswert09 = 29,
            Monatswert10 = 30,
            Monatswert11 = 31,
            Monatswert12 = 32,
            Monatswert13 = 33,
            Monatswert14 = 34,
            Monatswert15 = 35,
            Monatswert16 = 36,
            Monatswert17 = 37,
            Monatswert18 = 38,
            Monatswert19 = 39,
            Monatswert20 = 40,
            WertBool01 = 41,
            WertBool02 = 42,
            WertBool03 = 43,
            WertBool04 = 44,
            WertBool05 = 45,
            WertBool06 = 46,
            WertBool07 = 47,
            WertBool08 = 48,
            WertBool09 = 49,
            WertBool10 = 50,
            WertDateTime01 = 51,
            WertDateTime02 = 52,
            WertDateTime03 = 53,
            WertDateTime04 = 54,
            WertDateTime05 = 55,
            CalcWertDateTime01 = 56,
            CalcWertDateTime02 = 57,
            CalcWertDateTime03 = 58,
            CalcWertDateTime04 = 59,
            CalcWertDateTime05 = 60,
            CalcWertDateTime06 = 61,
            CalcWertDateTime07 = 62,
            CalcWertDateTime08 = 63,
            CalcWertDateTime09 = 64,
            CalcWertDateTime10 = 65,
            WertDecimal01 = 66,
            WertDecimal02 = 67,
            WertDecimal03 = 68,
            WertDecimal04 = 69,
            WertDecimal05 = 70,
            WertDecimal06 = 71,
            WertDecimal07 = 72,
            WertDecimal08 = 73,
            WertDecimal09 = 74,
            WertDecimal10 = 75,
            WertDecimal11 = 76,
            WertDecimal12 = 77,
            WertDecimal13 = 78,
            WertDecimal14 = 79,
            WertDecimal15 = 80,
            WertDecimal16 = 81,
            WertDecimal17 = 82,
            WertDecimal18 = 83,
            WertDecimal19 = 84,
            WertDecimal20 = 85,
            /// <summary>
            /// With fifty members this is the longest run: CalcWertDecimalNN is NN plus 85, so
            /// CalcWertDecimal50 is 135.
            /// </summary>
            CalcWertDecimal01 = 86,
            CalcWertDecimal02 = 87,
            CalcWertDecimal03 = 88,
            CalcWertDecimal04 = 89,
            CalcWertDecimal05 = 90,
            CalcWertDecimal06 = 91,
            CalcWertDecimal07 = 92,
            CalcWertDecimal08 = 93,
            CalcWertDecimal09 = 94,
            CalcWertDecimal10 = 95,
            CalcWertDecimal11 = 96,
            CalcWertDecimal12 = 97,
            CalcWertDecimal13 = 98,
            CalcWertDecimal14 = 99,
            CalcWertDecimal15 = 100,
            CalcWertDecimal16 = 101,
            CalcWertDecimal17 = 102,
            CalcWertDecimal18 = 103,
            CalcWertDecimal19 = 104,
            CalcWertDecimal20 = 105,
            CalcWertDecimal21 = 106,
            CalcWertDecimal22 = 107,
            CalcWertDecimal23 = 108,
            CalcWertDecimal24 = 109,
            CalcWertDecimal25 = 110,
            CalcWertDecimal26 = 111,
            CalcWertDecimal27 = 112,
            CalcWertDecimal28 = 113,
            CalcWertDecimal29 = 114,
            CalcWertDecimal30 = 115,
            CalcWertDecimal31 = 116,
            CalcWertDecimal32 = 117,
            CalcWertDecimal33 = 118,
            CalcWertDecimal34 = 119,
            CalcWertDecimal35 = 120,
            CalcWertDecimal36 = 121,
            CalcWertDecimal37 = 122,
            CalcWertDecimal38 = 123,
            CalcWertDecimal39 = 124,
            CalcWertDecimal40 = 125,
            CalcWertDecimal41 = 126,
            CalcWertDecimal42 = 127,
            CalcWertDecimal43 = 128,
            CalcWertDecimal44 = 129,
            CalcWertDecimal45 = 130,
            CalcWertDecimal46 = 131,
            CalcWertDecimal47 = 132,
            CalcWertDecimal48 = 133,
            CalcWertDecimal49 = 134,
            CalcWertDecimal50 = 135,
            WertString01 = 136,
            WertString02 = 137,
            WertString03 = 138,
            WertString04 = 139,
            WertString05 = 140,
            WertString06 = 141,
            WertString07 = 142,
            WertString08 = 143,
            WertString09 = 144,
            WertString10 = 145,
            WertString11 = 146,
            WertString12 = 147,
            WertString13 = 148,
            WertString14 = 149,
            WertString15 = 150,
            WertString16 = 151,
            WertString17 = 152,
            WertString18 = 153,
            WertString19 = 154,
            WertString20 = 155,
            CalcWertString01 = 156,
            CalcWertString02 = 157,
            CalcWertString03 = 158,
            CalcWertString04 = 159,
            CalcWertString05 = 160,
            CalcWertString06 = 161,
            CalcWertString07 = 162,
            CalcWertString08 = 163,
            CalcWertString09 = 164,
            CalcWertString10 = 165,
            /// <summary>
            /// The Dokument blocks are DokumentWertString 166 to 170, DokumentWertDecimal 171 to
            /// 175 and DokumentWertBool 176 to 185.
            /// </summary>
            DokumentWertString01 = 166,
            DokumentWertString02 = 167,
            DokumentWertString03 = 168,
            DokumentWertString04 = 169,
            DokumentWertString05 = 170,
            DokumentWertDecimal01 = 171,
            DokumentWertDecimal02 = 172,
            DokumentWertDecimal03 = 173,
            DokumentWertDecimal04 = 174,
            DokumentWertDecimal05 = 175,
            DokumentWertBool01 = 176,
            DokumentWertBool02 = 177,
            DokumentWertBool03 = 178,
            DokumentWertBool04 = 179,
            DokumentWertBool05 = 180,
            DokumentWertBool06 = 181,
            DokumentWertBool07 = 182,
            DokumentWertBool08 = 183,
            DokumentWertBool09 = 184,
            DokumentWertBool10 = 185,
            /// <summary>
            /// One member per month from Januar to Dezember, at 186 to 197, so month m is 185 plus
            /// m. All of them carry the suffix 01.
            /// </summary>
            CalcWerteJanuar01 = 186,
            CalcWerteFebruar01 = 187,
            CalcWerteMaerz01 = 188,
            CalcWerteApril01 = 189,
            CalcWerteMai01 = 190,
            CalcWerteJuni01 = 191,
            CalcWerteJuli01 = 192,
            CalcWerteAugust01 = 193,
            CalcWerteSeptember01 = 194,
            CalcWerteOktober01 = 195,
            CalcWerteNovember01 = 196,
            CalcWerteDezember01 = 197,
        }

        /// <summary>
        /// Unknown at 0 is what an unset field holds. The three named platforms are 1 to 3.
        /// </summary>
        public enum eOperatingSystem
        {
            Unknown = 0,
            Ios = 1,
            Android = 2,
            Windows = 3,
        }

        /// <summary>
        /// Consecutive from 0 to 41, with HinweisPfaendungEndet as the highest, so the next free
        /// number is 42.
        /// </summary>
        public enum ePlausibilitaetWarnung
        {
            Unbekannt = 0,
            BeitragsgruppenschluesselPruefen = 1,
            BankverbindungPruefen = 2,
            LohnartDarfKeinFestbezugSein = 3, // DATEV LRE
            LohnartFestbezugPositivPruefen = 4,
            LohnartFestbezugNegativPruefen = 5,
            ElstamWurdeGeaendert = 6,
            HinweisDatevZeitraum = 7,
            HinweisDatevKeinZeitraum = 8,
            HinweisDatevKeinZeitraumMitKommentar = 9,
            UebergangKuerzungKeineKuerzung = 10,
            UebergangKeineKuerzungKuerzung = 11,
            /// <summary>
            /// Durchschnitt01Pruefen to Durchschnitt03Pruefen are 12 to 14, which is the suffix
            /// plus 11.
            /// </summary>
            Durchschnitt01Pruefen = 12,
            Durchschnitt02Pruefen = 13,
            Durchschnitt03Pruefen = 14,
            HinweisEintrittLaufenderMonat = 15,
            HinweisAustrittLaufenderMonat = 16,
            HinweisDarlehenTrotzAustritt = 17,
            FehlzeitLangzeiterkrankungPruefen = 18,
            FehlzeitVorerkrankungenPruefen = 19,
            FehlzeitElternzeitPruefen = 20,
            FehlzeitMutterschutzPruefen = 21,
            HinweisEintrittTrotzOnboarding = 22,
            HinweisKurzfristigZweiMonate = 23,
            HinweisBavTrotzAustritt = 24,
            HinweisSteuerklasse6 = 25,
            HinweisMinijobSteuerklasse = 26,
            HinweisUmlagePruefen = 27,
            HinweisInsolvenzgeldumlagePruefen = 28,
            HinweisAbweichung = 29,

            HinweisAdresseHatSichGeaendert = 30,
            HinweisAdresseHatSichGeandertUndPkwOderFahrtkosten = 31,
            HinweisRueckkehrAusUnterbrechnung = 32,
            HinweisErsterMonatTeilunterbrechnung = 33,
            HinweisTeilUnterbrechnungMitAuto = 34,
            HinweisTeilUnterbrechnungMitBav = 35,
            HinweisElstamAnmeldungFehlgeschlagen = 36,
            HinweisSchwerbehinderungLaeuftAus = 37,
            HinweisArbeitserlaubnisLaeuftAus = 38,
            HinweisGleitzoneUndSteuerklasse6 = 39,
            HinweisUeberzahlung = 40,
            HinweisPfaendungEndet = 41,
        }

        /// <summary>
        /// Unknown is 0, so a row status that was never set reads as Unknown rather than Equal.
        /// </summary>
        public enum eRowStatusDb
        {
            Unknown = 0,
            Equal = 1,
            Update = 2,
            Insert = 3,
            Remove = 4,
        }

        /// <summary>
        /// The block from DatumMonatTagJahr (22) to DatumJahr (29) must stay contiguous, because
        /// IsDatumFormatierung tests it as one numeric range and GetDatumFormat maps each of its
        /// eight members. Datum (10) is accepted separately, while DatumZeit (14) and MonatJahr
        /// (21) pass neither test.
        /// </summary>
        public enum eSpalteFormatierung
        {
            Keine = 0,
            Anzahl = 1,
            Kilometer = 2,
            Stunden = 3,
            Tage = 4,
            Betrag = 5,
            JaNein = 6,
            Kost = 7,
            Auswahl = 8,
            Text = 9,
            Datum = 10,
            Wert2 = 11,
            Integer = 12,
            StundenMinuten = 13,
            DatumZeit = 14,
            Prozent = 15,
            Monate = 16,
            /// <summary>
            /// Wert2OhneNull to AnzahlOhneNull (17 to 20) are offered by none of the lists in this
            /// class.
            /// </summary>
            Wert2OhneNull = 17,
            BetragOhneNull = 18,
            IntegerOhneNull = 19,
            AnzahlOhneNull = 20,
            MonatJahr = 21,
            DatumMonatTagJahr = 22,
            DatumJahrMonatTag = 23,
            DatumMonatJahrBindestrich = 24,
            DatumMonatJahrSchraegstrich = 25,
            DatumMonatKurzJahr = 26,
            DatumMonatJahrPunkt = 27,
            DatumJahrMonat = 28,
            DatumJahr = 29,
        }

        /// <summary>
        /// Values run from 0 to 56 without gaps. The source groups them under the existing comments
        /// rather than by number, and TableSonderfunktion sorts its entries by key, so neither the
        /// source order nor the numbers carry over to the combobox.
        /// </summary>
        public enum eSpecialFunction
        {
            Unbekannt = 0,

            // DMS Mitarbeiter | DMS Mitarbeiter-Historie
            MitarbeiterPersonalakteKrankenschein = 1,

            // Posteingang
            FibuBeleg = 2, // Ausgang + Eingang
            ManuellZuordnen = 3,
            Posteingang = 4,

            // FibuBeleg
            FibuBelegRechnungseingang = 5,
            FibuBelegRechnungsausgang = 6,
            FibuBelegSonstiges = 7,
            FibuBelegDatenuebernahme = 8, // DatenuebernahmeBeleg: nicht mehr vorhandenen, alter Beleg

            AufstellungReisekosten = 9,
            /// <summary>
            /// Has no entry in TableSonderfunktion, unlike AufstellungReisekosten (9).
            /// </summary>
            KreditkarteReisekosten = 10,
            A1Antrag = 11,
            A1Bescheinigung = 12,
            Arbeitsmittel = 13,
            ArbeitsmittelNachweis = 14,
            ComplianceVorlage = 15,

            // BetriebDefinition, Mandant Briefkopf
            Briefbogen = 16,

            AbschlussMonatserfassung = 17,

            A1BescheinigungVorlaeufig = 18,
            AenderungBankverbindung = 19,

            /// <summary>
            /// UVMeldungFormular (20) and UVStammdatenRueckmeldung (21) have no entry in
            /// TableSonderfunktion, while UVMeldungRueckmeldung (31) and UVStammdatenFormular (32)
            /// do.
            /// </summary>
            UVMeldungFormular = 20,             // Get, Manuell: Schreiben der Berufsgenossenschaft
            UVStammdatenRueckmeldung = 21,      // Post: Rückmeldung nach Jahresmeldung eingereicht

            SvRechtlicheBeurteilung = 22,
            BefreiungRentenversicherung = 23,
            VorlageArbeitsvertrag = 24,
            Meldebescheinigung = 25,            // gfos GF_LohnArchiv_Meldebescheinigung
            NachweisKind = 26,

            // DokumentZeiterfassung
            DokumentZeiterfassung = 27,     // Dokument für Zeiterfassung

            ArbeitsvertragGeneriert = 28,
            Sofortmeldung = 29,
            Versicherungsnummerabfrage = 30,    // Anfrage zum Versicherungsnummer unter Angabe aller dem Versicherten bekannten Daten an den Rentenversicherungsträger (Bund bzw. DRV zuständig für das Bundesland des Versicherten)
            UVMeldungRueckmeldung = 31,      // Post: Rückmeldung nach Jahresmeldung eingereicht

            UVStammdatenFormular = 32,
            RvbeaFormular = 33,
            RvbeaRueckmeldung = 34,
            RvbeaWerteliste = 35,               // Webanwendung vom DRV-Bund für die Jahreswerteliste
            UebernahmePersonalakte = 36,
            VorlageAnschreibenUrlaub = 37,
            AnschreibenUrlaubGeneriert = 38,

            LeitkarteBesonderheitenMandantengruppe = 39,
            LeitkarteProzesseMandantengruppe = 40,

            OnboardingEmailVorlage = 41,
            OnboardingEmailGeneriert = 42,

            ElterneigenschaftAnfrage = 43,           // Schreiben an den Mitarbeiter
            ElterneigenschaftAboAnmeldung = 44,      // Schreiben an den Kindergartenanbietet
            ElterneigenschaftAboKuendigung = 45,     // Schreiben an den Kindergartenanbietet

            // Abfrage_Krankenkasse_Sozialversicherungsnummer
            AbfrageKrankenkasse = 46,               // Anfrage zum Versicherungsnummer unter Angabe aller dem Versicherten bekannten Daten an die Krankenkasse des öffentl.-rechtl. Versicherungsnummerträgers

            BruttoNettoAbrechnung = 47,
            Probeabrechnung = 48,
            FreigabeProbeabrechnung = 49,

            VorlageAnschreibenMitarbeiter = 50,
            AnschreibenMitarbeiterGeneriert = 51,
            VorerkrankungenAnfrage = 52,
            VorerkrankungenRueckmeldung = 53,

            // Ende_der_Entgeltersatzleistung
            EndeDerEntgeltErsatzleistungen = 54,
            EndeDerEntgeltErsatzleistungenRueckmeldung = 55,    // Rückmeldung sagt ob die EEL beendet werden kann.
            AbfrageKrankenkasseRueckmeldung = 56,
        }

        /// <summary>
        /// The only enum here without explicit numbers, so its members get 0 to 4 in source order.
        /// Inserting a member above GescanntNachbearbeitung shifts the numbers of all later
        /// members, which would change the meaning of any value already stored as a number.
        /// </summary>
        public enum eStatusDokumentMitVorlage
        {
            Unbekannt,
            Bereitgestellt,
            Gedruckt,
            GescanntOk,
            GescanntNachbearbeitung, // Gescannt, aber Benutzer signalisiert Nachbearbeitung benötigt, z.B. weitere Seiten scannen erforderlich
        }

        /// <summary>
        /// Shared names do not share numbers with eFeldAggregationBerechnen: Summe is 5 here and 1
        /// there, and Anzahl is 10 here and 19 there. Only Ohne at 0 matches, so a cast between the
        /// two enums changes the meaning.
        /// </summary>
        public enum eZeileAggregationBerechnen
        {
            Ohne = 0,
            Gruppierung1 = 1,
            Gruppierung2 = 2,
            Minimum = 3,
            Maximum = 4,
            Summe = 5,
            Durchschnitt = 6,
            ProzentSummeSpalteSummeReferenzspalte = 7,
            ProzentAnzahlGruppeAnzahlGesamt = 8,
            ProzentSummeGruppeSummeGesamt = 9,
            Anzahl = 10,
            WertAusMinimumZeile = 11,
            WertAusMaximumZeile = 12,
            Median = 13,
            SummeNachRefererenzSpalte8 = 14,
            AnzahlNachRefererenzSpalte9 = 15,
        }

        /// <summary>
        /// Most runs follow a fixed offset. WertDecimalNN is NN itself (1 to 20), and
        /// WertTimeSpanNN is NN plus 38 (39 to 58). WertDateTime is 59 to 63, WertString 64 to 68,
        /// WertCombobox 69 to 73, WertBool 74 to 78 and WertInt 79 to 83. LohnartNN is NN plus 83
        /// (84 to 103). Names shared with eFeldStammdaten and eIndividuellesFeld carry other
        /// numbers there, so a cast between these enums changes the meaning.
        /// </summary>
        public enum eZeiterfassungVariable
        {
            Unbekannt = 0,
            WertDecimal01 = 1,
            WertDecimal02 = 2,
            WertDecimal03 = 3,
            WertDecimal04 = 4,
            WertDecimal05 = 5,
            WertDecimal06 = 6,
            WertDecimal07 = 7,
            WertDecimal08 = 8,
            WertDecimal09 = 9,
            WertDecimal10 = 10,
            WertDecimal11 = 11,
            WertDecimal12 = 12,
            WertDecimal13 = 13,
            WertDecimal14 = 14,
            WertDecimal15 = 15,
            WertDecimal16 = 16,
            WertDecimal17 = 17,
            WertDecimal18 = 18,
            WertDecimal19 = 19,
            WertDecimal20 = 20,
            WertTimeOnly01 = 21,
            WertTimeOnly02 = 22,
            WertTimeOnly03 = 23,
            WertTimeOnly04 = 24,
            WertTimeOnly05 = 25,
            WertTimeOnly06 = 26,
            WertTimeOnly07 = 27,
            WertTimeOnly08 = 28,
            WertTimeOnly10 = 29,
            WertTimeOnly11 = 30,
            WertTimeOnly12 = 31,
            WertTimeOnly13 = 32,
            WertTimeOnly14 = 33,
            WertTimeOnly15 = 34,
            WertTimeOnly16 = 35,
            WertTimeOnly17 = 36,
            WertTimeOnly18 = 37,
            WertTimeOnly20 = 38,
            WertTimeSpan01 = 39,
            WertTimeSpan02 = 40,
            WertTimeSpan03 = 41,
            WertTimeSpan04 = 42,
            WertTimeSpan05 = 43,
            WertTimeSpan06 = 44,
            WertTimeSpan07 = 45,
            WertTimeSpan08 = 46,
            WertTimeSpan09 = 47,
            WertTimeSpan10 = 48,
            WertTimeSpan11 = 49,
            WertTimeSpan12 = 50,
            WertTimeSpan13 = 51,
            WertTimeSpan14 = 52,
            WertTimeSpan15 = 53,
            WertTimeSpan16 = 54,
            WertTimeSpan17 = 55,
            WertTimeSpan18 = 56,
            WertTimeSpan19 = 57,
            WertTimeSpan20 = 58,
            WertDateTime01 = 59,
            WertDateTime02 = 60,
            WertDateTime03 = 61,
            WertDateTime04 = 62,
            WertDateTime05 = 63,
            WertString01 = 64,
            WertString02 = 65,
            WertString03 = 66,
            WertString04 = 67,
            WertString05 = 68,
            WertCombobox01 = 69,
            WertCombobox02 = 70,
            WertCombobox03 = 71,
            WertCombobox04 = 72,
            WertCombobox05 = 73,
            WertBool01 = 74,
            WertBool02 = 75,
            WertBool03 = 76,
            WertBool04 = 77,
            WertBool05 = 78,
            WertInt01 = 79,
            WertInt02 = 80,
            WertInt03 = 81,
            WertInt04 = 82,
            WertInt05 = 83,
            Lohnart01 = 84,
            Lohnart02 = 85,
            Lohnart03 = 86,
            Lohnart04 = 87,
            Lohnart05 = 88,
            Lohnart06 = 89,
            Lohnart07 = 90,
            Lohnart08 = 91,
            Lohnart09 = 92,
            Lohnart10 = 93,
            Lohnart11 = 94,
            Lohnart12 = 95,
            Lohnart13 = 96,
            Lohnart14 = 97,
            Lohnart15 = 98,
            Lohnart16 = 99,
            Lohnart17 = 100,
            Lohnart18 = 101,
            Lohnart19 = 102,
            Lohnart20 = 103,
        }

        /// <summary>
        /// StammdatenMandant is 0, so an unset field reads as StammdatenMandant. The three Werte
        /// members are 2 to 4.
        /// </summary>
        public enum eZeiterfassungVariableBereich
        {
            StammdatenMandant = 0,
            StammdatenMitarbeiter = 1,
            WerteTag = 2,
            WerteWoche = 3,
            WerteMonat = 4,
        }

        /// <summary>
        /// TableZeiterfassungWorkflow lists these in full and in numeric order.
        /// </summary>
        public enum eZeiterfassungWorkflow
        {
            Unbekannt = 0,
            GehenBuchungFehlt = 1,
            KommenBuchungFehlt = 2,
            Kernzeitverletzung = 3,
            PauseFehlt = 4,
            UeberschreitungMaximaleArbeitszeit = 5,
            StempelungAnArbeitsfreiemTag = 6,
            GleitzeitkontoOutOfRange = 7,
            AntragAufZeitkorrektur = 8,
            AntragAufUeberstundenauszahlung = 9,
        }

        /// <summary>
        /// Consecutive 0 to 3 without a Flags attribute. Numerically Exec (3) equals Read (1) OR
        /// Write (2), so a bit test such as (value &amp; Write) != 0 is also true for Exec.
        /// </summary>
        public enum eZugriff
        {
            None = 0,
            Read = 1,
            Write = 2,
            Exec = 3,
        }
    }
}
