/*
 * Defines the string keys that identify access rights for the settings area, as public constants
 * in one static class with no behaviour and no state. Each key is a '#'-separated path that starts
 * at Lohn#Einstellungen and continues with an area, then a page, and often a further segment such
 * as #Schreiben, #Kanzleistandard or an action name. Blank lines group the areas. Most pages come
 * as a pair: the base key, then the same text with #Schreiben appended. Because the members are
 * const, code that uses them gets the literal compiled in, so changing a value means rebuilding
 * everything that references it.
 */
namespace privoRo.Zugriff
{
    /// <summary>
    /// A static class cannot be instantiated and holds only these constants, so nothing needs
    /// initialising and calls need no order; callers read members directly, as in
    /// MyZugriffEinstellungen.Allgemein. Const strings can also serve as attribute arguments and
    /// switch case labels. A referencing assembly keeps its own copy of each literal it uses, so a
    /// changed value reaches that assembly only after it is rebuilt.
    /// </summary>
    public static class MyZugriffEinstellungen
    {
        /// <summary>
        /// Root of the hierarchy: every other key in this class begins with this exact text
        /// followed by '#'. The third segment names the area and the fourth the page. Example: in
        /// Lohn#Einstellungen#Fehlzeiten#Feiertage the area is Fehlzeiten and the page is
        /// Feiertage.
        /// </summary>
        public const string All = "Lohn#Einstellungen";

        /// <summary>
        /// First instance of the pattern used throughout: a base key for a page, then on the next
        /// line the same path with #Schreiben appended. Here Lohn#Einstellungen#Allgemein becomes
        /// Lohn#Einstellungen#Allgemein#Schreiben, so in the string the Schreiben key sits one
        /// level below the base key rather than beside it.
        /// </summary>
        public const string Allgemein = "Lohn#Einstellungen#Allgemein";
        public const string AllgemeinSchreiben = "Lohn#Einstellungen#Allgemein#Schreiben";

        /// <summary>
        /// As raw text, the Allgemein key above is a prefix of this one, because
        /// Lohn#Einstellungen#Allgemein continues directly with eEinstellungen. A bare starts-with
        /// test on the shorter string therefore matches this key too; only a comparison that
        /// includes the following '#' keeps the two pages apart. Several later pairs overlap in the
        /// same way.
        /// </summary>
        public const string AllgemeineEinstellungen = "Lohn#Einstellungen#AllgemeineEinstellungen";
        /// <summary>
        /// Keys can go one level below a page: Farbpaletten is a child of AllgemeineEinstellungen,
        /// and the Schreiben key on the next line extends this child path, not the page path. The
        /// page's own Schreiben key is declared after it, so member order does not follow the depth
        /// of the strings.
        /// </summary>
        public const string AllgemeineEinstellungenFarbpaletten = "Lohn#Einstellungen#AllgemeineEinstellungen#Farbpaletten";
        public const string AllgemeineEinstellungenFarbpalettenSchreiben = "Lohn#Einstellungen#AllgemeineEinstellungen#Farbpaletten#Schreiben";
        public const string AllgemeineEinstellungenSchreiben = "Lohn#Einstellungen#AllgemeineEinstellungen#Schreiben";

        /// <summary>
        /// The only children of this area key in this class are the Kategorien base and Schreiben
        /// pair.
        /// </summary>
        public const string Arbeitsmittel = "Lohn#Einstellungen#Arbeitsmittel";
        public const string ArbeitsmittelKategorien = "Lohn#Einstellungen#Arbeitsmittel#Kategorien";
        public const string ArbeitsmittelKategorienSchreiben = "Lohn#Einstellungen#Arbeitsmittel#Kategorien#Schreiben";

        /// <summary>
        /// Report settings: each report below gets a base key of the form
        /// Lohn#Einstellungen#Auswertung#&lt;Report&gt; and a matching #Schreiben key. Members are
        /// sorted by name, which is why Auswertungsstammdaten and the Mitarbeiterliste variants are
        /// interleaved with the report pairs; declaration order has no effect on any constant
        /// value.
        /// </summary>
        public const string Auswertung = "Lohn#Einstellungen#Auswertung";
        public const string AuswertungArbeitsmittel = "Lohn#Einstellungen#Auswertung#Arbeitsmittel";
        public const string AuswertungArbeitsmittelSchreiben = "Lohn#Einstellungen#Auswertung#Arbeitsmittel#Schreiben";
        public const string AuswertungBetrieblicheAltersvorsorge = "Lohn#Einstellungen#Auswertung#BetrieblicheAltersvorsorge";
        public const string AuswertungBetrieblicheAltersvorsorgeSchreiben = "Lohn#Einstellungen#Auswertung#BetrieblicheAltersvorsorge#Schreiben";
        /// <summary>
        /// The string spells this segment with the letter ö, while the member name uses oe. Ordinal
        /// string comparison matches only the exact character, so a retyped value must keep the
        /// umlaut and the source file's encoding must preserve it. The same holds for the other
        /// keys with umlauts in their text, such as Urlaubsrückstellung, Ausfallschlüssel and
        /// GeräteAnzeigen.
        /// </summary>
        public const string AuswertungBetriebszugehoerigkeit = "Lohn#Einstellungen#Auswertung#Betriebszugehörigkeit";
        public const string AuswertungBetriebszugehoerigkeitSchreiben = "Lohn#Einstellungen#Auswertung#Betriebszugehörigkeit#Schreiben";
        public const string AuswertungBuchungsliste = "Lohn#Einstellungen#Auswertung#Buchungsliste";
        public const string AuswertungBuchungslisteSchreiben = "Lohn#Einstellungen#Auswertung#Buchungsliste#Schreiben";
        public const string AuswertungFibuAbstimmung = "Lohn#Einstellungen#Auswertung#FibuAbstimmung";
        public const string AuswertungFibuAbstimmungSchreiben = "Lohn#Einstellungen#Auswertung#FibuAbstimmung#Schreiben";
        public const string AuswertungFehlzeitenSonderauswertung = "Lohn#Einstellungen#Auswertung#FehlzeitenSonderauswertung";
        public const string AuswertungFehlzeitenSonderauswertungSchreiben = "Lohn#Einstellungen#Auswertung#FehlzeitenSonderauswertung#Schreiben";
        /// <summary>
        /// Each of the three Grafik keys uses a single-word segment such as GrafikAlter or
        /// GrafikBetriebszugehörigkeit. They therefore form separate nodes under Auswertung and
        /// share no prefix with the Betriebszugehörigkeit key above.
        /// </summary>
        public const string AuswertungGrafikAlter = "Lohn#Einstellungen#Auswertung#GrafikAlter";
        public const string AuswertungGrafikAlterSchreiben = "Lohn#Einstellungen#Auswertung#GrafikAlter#Schreiben";
        public const string AuswertungGrafikBetriebszugehoerigkeit = "Lohn#Einstellungen#Auswertung#GrafikBetriebszugehörigkeit";
        public const string AuswertungGrafikBetriebszugehoerigkeitSchreiben = "Lohn#Einstellungen#Auswertung#GrafikBetriebszugehörigkeit#Schreiben";
        public const string AuswertungGrafikLohnentwicklung = "Lohn#Einstellungen#Auswertung#GrafikLohnentwicklung";
        public const string AuswertungGrafikLohnentwicklungSchreiben = "Lohn#Einstellungen#Auswertung#GrafikLohnentwicklung#Schreiben";
        public const string AuswertungKrankheitstage = "Lohn#Einstellungen#Auswertung#Krankheitstage";
        public const string AuswertungKrankheitstageSchreiben = "Lohn#Einstellungen#Auswertung#Krankheitstage#Schreiben";
        public const string AuswertungLohnabweichung = "Lohn#Einstellungen#Auswertung#Lohnabweichung";
        public const string AuswertungLohnabweichungSchreiben = "Lohn#Einstellungen#Auswertung#Lohnabweichung#Schreiben";
        public const string AuswertungLohnentwicklung = "Lohn#Einstellungen#Auswertung#Lohnentwicklung";
        public const string AuswertungLohnentwicklungSchreiben = "Lohn#Einstellungen#Auswertung#Lohnentwicklung#Schreiben";
        /// <summary>
        /// Lohn#Einstellungen#Auswertung#Lohnentwicklung is a text prefix of this key and of the
        /// Pivot key below, because their segments continue as LohnentwicklungPersonalakte and
        /// LohnentwicklungPivot with no separator. A starts-with check against the shorter key
        /// matches all three unless it also tests for the '#' after the segment.
        /// </summary>
        public const string AuswertungLohnentwicklungPersonalakte = "Lohn#Einstellungen#Auswertung#LohnentwicklungPersonalakte";
        public const string AuswertungLohnentwicklungPersonalakteSchreiben = "Lohn#Einstellungen#Auswertung#LohnentwicklungPersonalakte#Schreiben";
        public const string AuswertungLohnentwicklungPivot = "Lohn#Einstellungen#Auswertung#LohnentwicklungPivot";
        public const string AuswertungLohnentwicklungPivotSchreiben = "Lohn#Einstellungen#Auswertung#LohnentwicklungPivot#Schreiben";
        public const string AuswertungLohnexport = "Lohn#Einstellungen#Auswertung#Lohnexport#Lohnexport";
        public const string AuswertungLohnexportSchreiben = "Lohn#Einstellungen#Auswertung#Lohnexport#Schreiben";
        public const string AuswertungLohnwerteInZeilen = "Lohn#Einstellungen#Auswertung#LohnwerteInZeilen";
        public const string AuswertungLohnwerteInZeilenSchreiben = "Lohn#Einstellungen#Auswertung#LohnwerteInZeilen#Schreiben";
        public const string AuswertungMitarbeiterFehlzeiten = "Lohn#Einstellungen#Auswertung#MitarbeiterFehlzeiten";
        public const string AuswertungMitarbeiterFehlzeitenSchreiben = "Lohn#Einstellungen#Auswertung#MitarbeiterFehlzeiten#Schreiben";
        public const string AuswertungMitarbeiterIndividuelleFelder = "Lohn#Einstellungen#Auswertung#MitarbeiterIndividuelleFelder";
        public const string AuswertungMitarbeiterIndividuelleFelderSchreiben = "Lohn#Einstellungen#Auswertung#MitarbeiterIndividuelleFelder#Schreiben";
        /// <summary>
        /// The MitGehaltsstammdaten pair below is declared between this key and its Schreiben
        /// partner only because of alphabetical member order. As text, this key is a prefix of the
        /// next one, but the two are separate pages under Auswertung, not parent and child.
        /// </summary>
        public const string AuswertungMitarbeiterliste = "Lohn#Einstellungen#Auswertung#Mitarbeiterliste";
        public const string AuswertungMitarbeiterlisteMitGehaltsstammdaten = "Lohn#Einstellungen#Auswertung#MitarbeiterlisteMitGehaltsstammdaten";
        public const string AuswertungMitarbeiterlisteMitGehaltsstammdatenSchreiben = "Lohn#Einstellungen#Auswertung#MitarbeiterlisteMitGehaltsstammdaten#Schreiben";
        public const string AuswertungMitarbeiterlisteSchreiben = "Lohn#Einstellungen#Auswertung#Mitarbeiterliste#Schreiben";
        public const string AuswertungReisekosten = "Lohn#Einstellungen#Auswertung#Reisekosten";
        public const string AuswertungReisekostenSchreiben = "Lohn#Einstellungen#Auswertung#Reisekosten#Schreiben";
        /// <summary>
        /// Despite its place among the report keys, this string is its own area directly under the
        /// root, not a child of Auswertung. Lohn#Einstellungen#Auswertung is still a text prefix of
        /// it. Its children are declared in other groups: Effektivkostenkorrektur, Lohnartengruppen
        /// and LohnartenUeberleitung all begin with Lohn#Einstellungen#Auswertungsstammdaten#.
        /// </summary>
        public const string Auswertungsstammdaten = "Lohn#Einstellungen#Auswertungsstammdaten";
        public const string AuswertungStatistikliste = "Lohn#Einstellungen#Auswertung#Statistikliste";
        public const string AuswertungStatistiklisteSchreiben = "Lohn#Einstellungen#Auswertung#Statistikliste#Schreiben";
        public const string AuswertungUrlaubsliste = "Lohn#Einstellungen#Auswertung#Urlaubsliste";
        public const string AuswertungUrlaubslisteSchreiben = "Lohn#Einstellungen#Auswertung#Urlaubsliste#Schreiben";
        public const string AuswertungUrlaubsrueckstellung = "Lohn#Einstellungen#Auswertung#Urlaubsrückstellung";
        public const string AuswertungUrlaubsrueckstellungSchreiben = "Lohn#Einstellungen#Auswertung#Urlaubsrückstellung#Schreiben";
        public const string AuswertungAdministration = "Lohn#Einstellungen#Auswertung#Administration";

        /// <summary>
        /// This area has two child pages, Monatskalender and StammdatenApp, each with a base and
        /// Schreiben pair. It also has a Schreiben key of its own, declared last in the group,
        /// which ends in Benutzereinstellungen#Schreiben and sits under no child page.
        /// </summary>
        public const string Benutzereinstellungen = "Lohn#Einstellungen#Benutzereinstellungen";
        public const string BenutzereinstellungenMonatskalender = "Lohn#Einstellungen#Benutzereinstellungen#Monatskalender";
        public const string BenutzereinstellungenMonatskalenderSchreiben = "Lohn#Einstellungen#Benutzereinstellungen#Monatskalender#Schreiben";
        public const string BenutzereinstellungenStammdatenApp = "Lohn#Einstellungen#Benutzereinstellungen#StammdatenApp";
        public const string BenutzereinstellungenStammdatenAppSchreiben = "Lohn#Einstellungen#Benutzereinstellungen#StammdatenApp#Schreiben";
        public const string BenutzereinstellungenSchreiben = "Lohn#Einstellungen#Benutzereinstellungen#Schreiben";

        /// <summary>
        /// Datenabgleich and the Dokumente keys share one blank-line group in the source, but their
        /// strings belong to two different areas: Lohn#Einstellungen#Datenabgleich and
        /// Lohn#Einstellungen#Dokumente.
        /// </summary>
        public const string Datenabgleich = "Lohn#Einstellungen#Datenabgleich";
        public const string DatenabgleichDatenquelle = "Lohn#Einstellungen#Datenabgleich#Datenquelle";
        public const string DatenabgleichDatenquelleSchreiben = "Lohn#Einstellungen#Datenabgleich#Datenquelle#Schreiben";
        public const string DatenabgleichDokument = "Lohn#Einstellungen#Datenabgleich#Dokument";
        public const string DatenabgleichDokumentSchreiben = "Lohn#Einstellungen#Datenabgleich#Dokument#Schreiben";
        public const string DokumenteDokumenttypgruppen = "Lohn#Einstellungen#Dokumente#Dokumenttypgruppen";
        /// <summary>
        /// A Kanzleistandard key is a named sibling of Schreiben beneath a page; here it extends
        /// the Dokumenttypgruppen path. The same form recurs for Fehlzeitenarten,
        /// Fehlzeitengruppen, Lohnartengruppen and the DatevMeldungen page of quality checks, each
        /// time as a third key beside the base and Schreiben pair.
        /// </summary>
        public const string DokumenteDokumenttypgruppenKanzleistandard = "Lohn#Einstellungen#Dokumente#Dokumenttypgruppen#Kanzleistandard";
        public const string DokumenteDokumenttypgruppenSchreiben = "Lohn#Einstellungen#Dokumente#Dokumenttypgruppen#Schreiben";
        public const string DokumenteFilter = "Lohn#Einstellungen#Dokumente#Filter";
        public const string DokumenteFilterSchreiben = "Lohn#Einstellungen#Dokumente#Filter#Schreiben";
        public const string DokumenteIndividuelleFelder = "Lohn#Einstellungen#Dokumente#IndividuelleFelder";
        public const string DokumenteIndividuelleFelderSchreiben = "Lohn#Einstellungen#Dokumente#IndividuelleFelder#Schreiben";
        public const string DokumenteOrdnerstrukur = "Lohn#Einstellungen#Dokumente#Ordnerstrukur";
        public const string DokumentePostarten = "Lohn#Einstellungen#Dokumente#Postarten";
        public const string DokumentePostartenSchreiben = "Lohn#Einstellungen#Dokumente#Postarten#Schreiben";
        public const string DokumenteSonderfunktion = "Lohn#Einstellungen#Dokumente#Sonderfunktion";
        public const string DokumenteSonderfunktionSchreiben = "Lohn#Einstellungen#Dokumente#Sonderfunktion#Schreiben";
        public const string DokumenteBetriebspruefung = "Lohn#Einstellungen#Dokumente#Betriebspruefung";
        public const string DokumenteBetriebspruefungSchreiben = "Lohn#Einstellungen#Dokumente#Betriebspruefung#Schreiben";

        /// <summary>
        /// This pair sits under Auswertungsstammdaten rather than under a segment of its own name;
        /// the full value is Lohn#Einstellungen#Auswertungsstammdaten#Effektivkostenkorrektur.
        /// Grouping by the Auswertungsstammdaten prefix therefore collects it with the
        /// Lohnartengruppen and LohnartenUeberleitung keys.
        /// </summary>
        public const string Effektivkostenkorrektur = "Lohn#Einstellungen#Auswertungsstammdaten#Effektivkostenkorrektur";
        public const string EffektivkostenkorrekturSchreiben = "Lohn#Einstellungen#Auswertungsstammdaten#Effektivkostenkorrektur#Schreiben";

        /// <summary>
        /// Absence settings. Besides the usual page pairs, this area holds matrix pages next to
        /// their list pages, and two of its pages carry a Kanzleistandard key. The Zeiterfassung
        /// group further down also places four of its keys under this area's path.
        /// </summary>
        public const string Fehlzeiten = "Lohn#Einstellungen#Fehlzeiten";
        public const string FehlzeitenAllgemeineEinstellungen = "Lohn#Einstellungen#Fehlzeiten#AllgemeineEinstellungen";
        /// <summary>
        /// A named child of AllgemeineEinstellungen that is not a Schreiben key. It stands beside
        /// Lohn#Einstellungen#Fehlzeiten#AllgemeineEinstellungen#Schreiben, not under it.
        /// </summary>
        public const string FehlzeitenAllgemeineEinstellungenGfos = "Lohn#Einstellungen#Fehlzeiten#AllgemeineEinstellungen#Gfos";
        public const string FehlzeitenAllgemeineEinstellungenSchreiben = "Lohn#Einstellungen#Fehlzeiten#AllgemeineEinstellungen#Schreiben";
        public const string FehlzeitenAusfallschluessel = "Lohn#Einstellungen#Fehlzeiten#Ausfallschlüssel";
        /// <summary>
        /// The Ausfallschlüssel key above is a text prefix of this matrix key, because the matrix
        /// segment continues as Ausfallschlüsselmatrix with no separator. The two Schreiben keys
        /// are declared crosswise, list before matrix, which does not change their values.
        /// </summary>
        public const string FehlzeitenAusfallschluesselmatrix = "Lohn#Einstellungen#Fehlzeiten#Ausfallschlüsselmatrix";
        public const string FehlzeitenAusfallschluesselSchreiben = "Lohn#Einstellungen#Fehlzeiten#Ausfallschlüssel#Schreiben";
        public const string FehlzeitenAusfallschluesselmatrixSchreiben = "Lohn#Einstellungen#Fehlzeiten#Ausfallschlüsselmatrix#Schreiben";
        public const string FehlzeitenFehlzeitenarten = "Lohn#Einstellungen#Fehlzeiten#Fehlzeitenarten";
        public const string FehlzeitenFehlzeitenartenKanzleistandard = "Lohn#Einstellungen#Fehlzeiten#Fehlzeitenarten#Kanzleistandard";
        public const string FehlzeitenFehlzeitenartenSchreiben = "Lohn#Einstellungen#Fehlzeiten#Fehlzeitenarten#Schreiben";
        public const string FehlzeitenFehlzeitengruppen = "Lohn#Einstellungen#Fehlzeiten#Fehlzeitengruppen";
        public const string FehlzeitenFehlzeitengruppenKanzleistandard = "Lohn#Einstellungen#Fehlzeiten#Fehlzeitengruppen#Kanzleistandard";
        public const string FehlzeitenFehlzeitengruppenSchreiben = "Lohn#Einstellungen#Fehlzeiten#Fehlzeitengruppen#Schreiben";
        /// <summary>
        /// The string uses FehlzeitenVerwalten with a capital V, while the member name ends in
        /// Fehlzeitenverwalten. Ordinal comparison is case-sensitive, so the value, not the member
        /// name, decides what text must match.
        /// </summary>
        public const string FehlzeitenFehlzeitenverwalten = "Lohn#Einstellungen#Fehlzeiten#FehlzeitenVerwalten";
        public const string FehlzeitenFehlzeitenverwaltenSchreiben = "Lohn#Einstellungen#Fehlzeiten#FehlzeitenVerwalten#Schreiben";
        public const string FehlzeitenFeiertage = "Lohn#Einstellungen#Fehlzeiten#Feiertage";
        public const string FehlzeitenFeiertageSchreiben = "Lohn#Einstellungen#Fehlzeiten#Feiertage#Schreiben";
        public const string FehlzeitenMandanteneinstellungen = "Lohn#Einstellungen#Fehlzeiten#Mandanteneinstellungen";
        public const string FehlzeitenMandanteneinstellungenSchreiben = "Lohn#Einstellungen#Fehlzeiten#Mandanteneinstellungen#Schreiben";
        /// <summary>
        /// The string ends in Richtlinie, singular, although the member name says Richtlinien. As
        /// text it is a prefix of the matrix key below: Lohn#Einstellungen#Fehlzeiten#Richtlinie
        /// plus nmatrix gives Lohn#Einstellungen#Fehlzeiten#Richtlinienmatrix.
        /// </summary>
        public const string FehlzeitenRichtlinien = "Lohn#Einstellungen#Fehlzeiten#Richtlinie";
        public const string FehlzeitenRichtlinienmatrix = "Lohn#Einstellungen#Fehlzeiten#Richtlinienmatrix";
        public const string FehlzeitenRichtlinienmatrixSchreiben = "Lohn#Einstellungen#Fehlzeiten#Richtlinienmatrix#Schreiben";
        public const string FehlzeitenRichtlinienSchreiben = "Lohn#Einstellungen#Fehlzeiten#Richtlinie#Schreiben";
        public const string FehlzeitenUrlaubseinstellungen = "Lohn#Einstellungen#Fehlzeiten#Urlaubseinstellungen";
        public const string FehlzeitenUrlaubseinstellungenSchreiben = "Lohn#Einstellungen#Fehlzeiten#Urlaubseinstellungen#Schreiben";
        /// <summary>
        /// No blank line separates these keys from the Fehlzeiten keys, but the strings form their
        /// own area. The area key has one child page, Buchungsbeleg, and its own Schreiben key at
        /// Lohn#Einstellungen#Finanzbuchhaltung#Schreiben.
        /// </summary>
        public const string Finanzbuchhaltung = "Lohn#Einstellungen#Finanzbuchhaltung";
        public const string FinanzbuchhaltungBuchungsbeleg = "Lohn#Einstellungen#Finanzbuchhaltung#Buchungsbeleg";
        public const string FinanzbuchhaltungBuchungsbelegSchreiben = "Lohn#Einstellungen#Finanzbuchhaltung#Buchungsbeleg#Schreiben";
        public const string FinanzbuchhaltungSchreiben = "Lohn#Einstellungen#Finanzbuchhaltung#Schreiben";

        public const string GlobaleEinstellungen = "Lohn#Einstellungen#GlobaleEinstellungen";
        public const string GlobaleEinstellungenSchreiben = "Lohn#Einstellungen#GlobaleEinstellungen#Schreiben";

        /// <summary>
        /// The Helpdesk keys name actions, not pages. Each is a single leaf directly under
        /// Lohn#Einstellungen#Helpdesk with no #Schreiben partner, so every action has exactly one
        /// key.
        /// </summary>
        public const string Helpdesk = "Lohn#Einstellungen#Helpdesk";
        public const string HelpdeskBarcodeAktivieren = "Lohn#Einstellungen#Helpdesk#BarcodeAktivieren";
        public const string HelpdeskBarcodeAusstellen = "Lohn#Einstellungen#Helpdesk#BarcodeAusstellen";
        public const string HelpdeskBarcodeLoeschen = "Lohn#Einstellungen#Helpdesk#BarcodeLoeschen";
        public const string HelpdeskBarcodeDrucken = "Lohn#Einstellungen#Helpdesk#BarcodeDrucken";
        public const string HelpdeskBenutzerEntsperren = "Lohn#Einstellungen#Helpdesk#BenutzerEntsperren";
        public const string HelpdeskBenutzerSperren = "Lohn#Einstellungen#Helpdesk#BenutzerSperren";
        public const string HelpdeskGeraeteAnzeigen = "Lohn#Einstellungen#Helpdesk#GeräteAnzeigen";
        public const string HelpdeskHandynummerAendern = "Lohn#Einstellungen#Helpdesk#HandynummerAendern";
        public const string HelpdeskHistorieAnzeigen = "Lohn#Einstellungen#Helpdesk#HistorieAnzeigen";
        /// <summary>
        /// Both reset keys share the PasswortZuruecksetzen stem and split at the next letter, C
        /// versus S, so neither is a text prefix of the other.
        /// </summary>
        public const string HelpdeskPasswortZuruecksetzenCode = "Lohn#Einstellungen#Helpdesk#PasswortZuruecksetzenCode";
        public const string HelpdeskPasswortZuruecksetzenSms = "Lohn#Einstellungen#Helpdesk#PasswortZuruecksetzenSms";
        public const string HelpdeskRegistrierungErneutVersenden = "Lohn#Einstellungen#Helpdesk#RegistrierungErneutVersenden";

        /// <summary>
        /// A plain base and Schreiben pair directly under the root, with no child pages.
        /// </summary>
        public const string Import = "Lohn#Einstellungen#Import";
        public const string ImportSchreiben = "Lohn#Einstellungen#Import#Schreiben";

        public const string IndividuelleFelderMitarbeiter = "Lohn#Einstellungen#IndividuelleFelderMitarbeiter";
        public const string IndividuelleFelderMitarbeiterSchreiben = "Lohn#Einstellungen#IndividuelleFelderMitarbeiter";


        /// <summary>
        /// Integration settings. Each connected system gets a node under
        /// Lohn#Einstellungen#Integrationen with a base and Schreiben pair. Some nodes carry an
        /// extra key, such as FehlzeitenErstbestueckung, Erstbestueckung or Kanzleifunktionen, at
        /// the same depth as Schreiben. The area also has its own Schreiben key, and
        /// Grundeinstellungen and Ueberleitungen are pages of the area itself.
        /// </summary>
        public const string Integrationen = "Lohn#Einstellungen#Integrationen";
        public const string IntegrationenAtossStaffEfficiencySuite = "Lohn#Einstellungen#Integrationen#AtossStaffEfficiencySuite";
        public const string IntegrationenAtossStaffEfficiencySuiteSchreiben = "Lohn#Einstellungen#Integrationen#AtossStaffEfficiencySuite#Schreiben";
        public const string IntegrationenAtossTimeControl = "Lohn#Einstellungen#Integrationen#AtossTimeControl";
        public const string IntegrationenAtossTimeControlSchreiben = "Lohn#Einstellungen#Integrationen#AtossTimeControl#Schreiben";
        public const string IntegrationenDayforce = "Lohn#Einstellungen#Integrationen#Dayforce";
        /// <summary>
        /// An extra key that extends the node path on the line above. It is a sibling of that
        /// node's Schreiben key, not a child of it.
        /// </summary>
        public const string IntegrationenDayforceFehlzeitenErstbestueckung = "Lohn#Einstellungen#Integrationen#Dayforce#FehlzeitenErstbestueckung";
        public const string IntegrationenDayforceSchreiben = "Lohn#Einstellungen#Integrationen#Dayforce#Schreiben";
        public const string IntegrationenDecidalo = "Lohn#Einstellungen#Integrationen#Decidalo";
        public const string IntegrationenDecidaloSchreiben = "Lohn#Einstellungen#Integrationen#Decidalo#Schreiben";
        public const string IntegrationenDvinci = "Lohn#Einstellungen#Integrationen#Dvinci";
        public const string IntegrationenDvinciSchreiben = "Lohn#Einstellungen#Integrationen#Dvinci#Schreiben";
        public const string IntegrationenGfos = "Lohn#Einstellungen#Integrationen#Gfos";
        public const string IntegrationenGfosSchreiben = "Lohn#Einstellungen#Integrationen#Gfos#Schreiben";
        /// <summary>
        /// A third key on this node besides the base and Schreiben keys, one level below the node.
        /// </summary>
        public const string IntegrationenGfosKanzleifunktionen = "Lohn#Einstellungen#Integrationen#Gfos#Kanzleifunktionen";
        public const string IntegrationenGoogle = "Lohn#Einstellungen#Integrationen#Google";
        public const string IntegrationenGoogleSchreiben = "Lohn#Einstellungen#Integrationen#Google#Schreiben";
        public const string IntegrationenGrundeinstellungen = "Lohn#Einstellungen#Integrationen#Grundeinstellungen";
        public const string IntegrationenGrundeinstellungenSchreiben = "Lohn#Einstellungen#Integrationen#Grundeinstellungen#Schreiben";
        public const string IntegrationenKerbos = "Lohn#Einstellungen#Integrationen#Kerbos";
        public const string IntegrationenKerbosSchreiben = "Lohn#Einstellungen#Integrationen#Kerbos#Schreiben";
        public const string IntegrationenOffice365 = "Lohn#Einstellungen#Integrationen#Office365";
        public const string IntegrationenOffice365Schreiben = "Lohn#Einstellungen#Integrationen#Office365#Schreiben";
        public const string IntegrationenPersonio = "Lohn#Einstellungen#Integrationen#Personio";
        public const string IntegrationenPersonioSchreiben = "Lohn#Einstellungen#Integrationen#Personio#Schreiben";
        public const string IntegrationenPersonioFehlzeitenErstbestueckung = "Lohn#Einstellungen#Integrationen#Personio#FehlzeitenErstbestueckung";
        public const string IntegrationenPlanday = "Lohn#Einstellungen#Integrationen#Planday";
        public const string IntegrationenPlandaySchreiben = "Lohn#Einstellungen#Integrationen#Planday#Schreiben";
        public const string IntegrationenPlandayErstbestueckung = "Lohn#Einstellungen#Integrationen#Planday#Erstbestueckung";
        public const string IntegrationenRecruitee = "Lohn#Einstellungen#Integrationen#Recruitee";
        public const string IntegrationenRecruiteeSchreiben = "Lohn#Einstellungen#Integrationen#Recruitee#Schreiben";
        public const string IntegrationenSapSuccessFactors = "Lohn#Einstellungen#Integrationen#SapSuccessFactors";
        public const string IntegrationenSapSuccessFactorsSchreiben = "Lohn#Einstellungen#Integrationen#SapSuccessFactors#Schreiben";
        /// <summary>
        /// The area's own Schreiben key, Lohn#Einstellungen#Integrationen#Schreiben. It sits among
        /// the system pairs only because of alphabetical member order.
        /// </summary>
        public const string IntegrationenSchreiben = "Lohn#Einstellungen#Integrationen#Schreiben";
        /// <summary>
        /// The member name ends in a number that the string does not contain; the segment in the
        /// value has no digits. Anything that builds or compares keys must use the value's
        /// spelling.
        /// </summary>
        public const string IntegrationenTimecard10 = "Lohn#Einstellungen#Integrationen#Timecard";
        public const string IntegrationenTimecard10Schreiben = "Lohn#Einstellungen#Integrationen#Timecard#Schreiben";
        public const string IntegrationenTempvision = "Lohn#Einstellungen#Integrationen#Tempvision";
        public const string IntegrationenTempvisionSchreiben = "Lohn#Einstellungen#Integrationen#Tempvision#Schreiben";
        public const string IntegrationenZep = "Lohn#Einstellungen#Integrationen#Zep";
        public const string IntegrationenZepErstbestueckung = "Lohn#Einstellungen#Integrationen#Zep#Erstbestueckung";
        public const string IntegrationenZepSchreiben = "Lohn#Einstellungen#Integrationen#Zep#Schreiben";

        /// <summary>
        /// A page of the integration area, set apart by a blank line from the system nodes, with an
        /// ordinary base and Schreiben pair.
        /// </summary>
        public const string IntegrationenUeberleitungen = "Lohn#Einstellungen#Integrationen#Ueberleitungen";
        public const string IntegrationenUeberleitungenSchreiben = "Lohn#Einstellungen#Integrationen#Ueberleitungen#Schreiben";

        /// <summary>
        /// The XsdSchemata pair nests under this area key. There is no "#Schreiben" key for the
        /// Solratia area itself.
        /// </summary>
        public const string Solratia = "Lohn#Einstellungen#Solratia";
        public const string SolratiaXsdSchemata = "Lohn#Einstellungen#Solratia#XsdSchemata";
        public const string SolratiaXsdSchemataSchreiben = "Lohn#Einstellungen#Solratia#XsdSchemata#Schreiben";

        /// <summary>
        /// Like Effektivkostenkorrektur, these keys live under
        /// Lohn#Einstellungen#Auswertungsstammdaten. Lohnartengruppen has the widest set of
        /// children in that area: Schreiben, Kanzleistandard, Kopieren and a cache recalculation
        /// key, each one level below the page.
        /// </summary>
        public const string Lohnartengruppen = "Lohn#Einstellungen#Auswertungsstammdaten#Lohnartengruppen";
        public const string LohnartengruppenSchreiben = "Lohn#Einstellungen#Auswertungsstammdaten#Lohnartengruppen#Schreiben";
        public const string LohnartengruppenKanzleistandard = "Lohn#Einstellungen#Auswertungsstammdaten#Lohnartengruppen#Kanzleistandard";
        public const string LohnartengruppenKopieren = "Lohn#Einstellungen#Auswertungsstammdaten#Lohnartengruppen#Kopieren";
        public const string LohnartengruppenRecalcDatevCache = "Lohn#Einstellungen#Auswertungsstammdaten#Lohnartengruppen#RecalcDatevCache";
        /// <summary>
        /// A separate page from Lohnartengruppen; the two segments split after Lohnarten, so
        /// neither key is a text prefix of the other.
        /// </summary>
        public const string LohnartenUeberleitung = "Lohn#Einstellungen#Auswertungsstammdaten#LohnartenUeberleitung";
        public const string LohnartenUeberleitungSchreiben = "Lohn#Einstellungen#Auswertungsstammdaten#LohnartenUeberleitung#Schreiben";

        /// <summary>
        /// A single page pair under a Mitarbeiterportal segment; no other key in this class uses
        /// that path.
        /// </summary>
        public const string MitarbeiterportalDokumenteScannen = "Lohn#Einstellungen#Mitarbeiterportal#DokumenteScannen";
        public const string MitarbeiterportalDokumenteScannenSchreiben = "Lohn#Einstellungen#Mitarbeiterportal#DokumenteScannen#Schreiben";

        /// <summary>
        /// Mitarbeitergruppen is an area directly under the root. The Zugriffsrechte group has a
        /// key with the same last segment, but its string is
        /// Lohn#Einstellungen#Zugriffsrechte#Mitarbeitergruppen, so the two never compare equal.
        /// </summary>
        public const string Mitarbeitergruppen = "Lohn#Einstellungen#Mitarbeitergruppen";
        public const string MitarbeitergruppenSchreiben = "Lohn#Einstellungen#Mitarbeitergruppen#Schreiben";

        /// <summary>
        /// Monthly-data settings. The Betriebsveranstaltungen pair has member names ending in
        /// Template, but their strings do not: MonatsdatenBetriebsveranstaltungenTemplate holds
        /// Lohn#Einstellungen#Monatsdaten#Betriebsveranstaltungen. A search by string has to use
        /// the value.
        /// </summary>
        public const string Monatsdaten = "Lohn#Einstellungen#Monatsdaten";
        public const string MonatsdatenBetriebsveranstaltungenTemplate = "Lohn#Einstellungen#Monatsdaten#Betriebsveranstaltungen";
        public const string MonatsdatenBetriebsveranstaltungenTemplateSchreiben = "Lohn#Einstellungen#Monatsdaten#Betriebsveranstaltungen#Schreiben";
        public const string MonatsdatenIndividuelleStammdaten = "Lohn#Einstellungen#Monatsdaten#IndividuelleStammdaten";
        public const string MonatsdatenIndividuelleStammdatenSchreiben = "Lohn#Einstellungen#Monatsdaten#IndividuelleStammdaten#Schreiben";
        public const string MonatsdatenMappeTemplate = "Lohn#Einstellungen#Monatsdaten#MappeTemplate";
        public const string MonatsdatenMappeTemplateSchreiben = "Lohn#Einstellungen#Monatsdaten#MappeTemplate#Schreiben";
        public const string MonatsdatenTemplateNeuanlageMitarbeiter = "Lohn#Einstellungen#Monatsdaten#TemplateNeuanlageMitarbeiter";
        public const string MonatsdatenTemplateNeuanlageMitarbeiterSchreiben = "Lohn#Einstellungen#Monatsdaten#TemplateNeuanlageMitarbeiter#Schreiben";
        /// <summary>
        /// The string repeats the area inside the segment, as
        /// Monatsdaten#MonatsdatenVorerfassungFelder. The key on the next line adds a Details child
        /// one level below it.
        /// </summary>
        public const string MonatsdatenVorerfassungFelder = "Lohn#Einstellungen#Monatsdaten#MonatsdatenVorerfassungFelder";
        public const string MonatsdatenVorerfassungFelderDetails = "Lohn#Einstellungen#Monatsdaten#MonatsdatenVorerfassungFelder#Details";
        public const string MonatsdatenSfnAusgleichFehlzeiten = "Lohn#Einstellungen#Monatsdaten#SfnAusgleichFehlzeiten";
        public const string MonatsdatenSfnAusgleichFehlzeitenSchreiben = "Lohn#Einstellungen#Monatsdaten#SfnAusgleichFehlzeiten#Schreiben";
        /// <summary>
        /// Vorerfassung and the VorerfassungFelder key above are separate pages, with segments
        /// Vorerfassung and MonatsdatenVorerfassungFelder. Besides Schreiben, Vorerfassung has an
        /// AbrufZuordnen key at the same depth.
        /// </summary>
        public const string MonatsdatenVorerfassung = "Lohn#Einstellungen#Monatsdaten#Vorerfassung";
        public const string MonatsdatenVorerfassungAbrufZuordnen = "Lohn#Einstellungen#Monatsdaten#Vorerfassung#AbrufZuordnen";
        public const string MonatsdatenVorerfassungSchreiben = "Lohn#Einstellungen#Monatsdaten#Vorerfassung#Schreiben";

        /// <summary>
        /// Monatswerte is an area of its own, distinct from Monatsdaten. The segments split after
        /// Monats, d versus w, so neither key is a text prefix of the other.
        /// </summary>
        public const string Monatswerte = "Lohn#Einstellungen#Monatswerte";
        public const string MonatswerteSchreiben = "Lohn#Einstellungen#Monatswerte#Schreiben";

        /// <summary>
        /// The area key is followed by five child pages, each with a base and Schreiben pair
        /// directly under Lohn#Einstellungen#OnboardingBetrieb.
        /// </summary>
        public const string OnboardingBetrieb = "Lohn#Einstellungen#OnboardingBetrieb";
        public const string OnboardingBetriebGfos = "Lohn#Einstellungen#OnboardingBetrieb#Gfos";
        public const string OnboardingBetriebGfosSchreiben = "Lohn#Einstellungen#OnboardingBetrieb#Gfos#Schreiben";
        public const string OnboardingBetriebLohnarten = "Lohn#Einstellungen#OnboardingBetrieb#Lohnarten";
        public const string OnboardingBetriebLohnartenSchreiben = "Lohn#Einstellungen#OnboardingBetrieb#Lohnarten#Schreiben";
        public const string OnboardingBetriebMitarbeiter = "Lohn#Einstellungen#OnboardingBetrieb#Mitarbeiter";
        public const string OnboardingBetriebMitarbeiterSchreiben = "Lohn#Einstellungen#OnboardingBetrieb#Mitarbeiter#Schreiben";
        public const string OnboardingBetriebPersonalakte = "Lohn#Einstellungen#OnboardingBetrieb#Personalakte";
        public const string OnboardingBetriebPersonalakteSchreiben = "Lohn#Einstellungen#OnboardingBetrieb#Personalakte#Schreiben";
        public const string OnboardingBetriebStamm = "Lohn#Einstellungen#OnboardingBetrieb#Stamm";
        public const string OnboardingBetriebStammSchreiben = "Lohn#Einstellungen#OnboardingBetrieb#Stamm#Schreiben";

        /// <summary>
        /// Planning settings: two child pages, each with a base and Schreiben pair under
        /// Lohn#Einstellungen#Planung.
        /// </summary>
        public const string Planung = "Lohn#Einstellungen#Planung";
        public const string PlanungLohnartenkorrektur = "Lohn#Einstellungen#Planung#Lohnartenkorrektur";
        public const string PlanungLohnartenkorrekturSchreiben = "Lohn#Einstellungen#Planung#Lohnartenkorrektur#Schreiben";
        public const string PlanungModelleGehaltsplanung = "Lohn#Einstellungen#Planung#ModelleGehaltsplanung";
        public const string PlanungModelleGehaltsplanungSchreiben = "Lohn#Einstellungen#Planung#ModelleGehaltsplanung#Schreiben";


        /// <summary>
        /// Quality-check settings. The area has its own Schreiben key, and one of its page segments
        /// begins with another's full text: the first key below is a text prefix of the second.
        /// Regeln and Regelmatrix split at the letter after Regel, so they do not overlap this way.
        /// </summary>
        public const string Qualitaetssicherung = "Lohn#Einstellungen#Qualitaetssicherung";
        public const string QualitaetssicherungDatev = "Lohn#Einstellungen#Qualitaetssicherung#Datev";
        public const string QualitaetssicherungDatevMeldungen = "Lohn#Einstellungen#Qualitaetssicherung#DatevMeldungen";
        public const string QualitaetssicherungDatevMeldungenKanzleistandard = "Lohn#Einstellungen#Qualitaetssicherung#DatevMeldungen#Kanzleistandard";
        public const string QualitaetssicherungDatevMeldungenSchreiben = "Lohn#Einstellungen#Qualitaetssicherung#DatevMeldungen#Schreiben";
        public const string QualitaetssicherungDatevSchreiben = "Lohn#Einstellungen#Qualitaetssicherung#Datev#Schreiben";
        public const string QualitaetssicherungSchreiben = "Lohn#Einstellungen#Qualitaetssicherung#Schreiben";
        public const string QualitaetssicherungGrundeinstellungen = "Lohn#Einstellungen#Qualitaetssicherung#Grundeinstellungen";
        public const string QualitaetssicherungGrundeinstellungenSchreiben = "Lohn#Einstellungen#Qualitaetssicherung#Grundeinstellungen#Schreiben";
        public const string QualitaetssicherungRegeln = "Lohn#Einstellungen#Qualitaetssicherung#Regeln";
        public const string QualitaetssicherungRegelnSchreiben = "Lohn#Einstellungen#Qualitaetssicherung#Regeln#Schreiben";
        public const string QualitaetssicherungRegelmatrix = "Lohn#Einstellungen#Qualitaetssicherung#Regelmatrix";
        public const string QualitaetssicherungRegelmatrixSchreiben = "Lohn#Einstellungen#Qualitaetssicherung#Regelmatrix#Schreiben";


        /// <summary>
        /// Travel-cost settings: a long run of page pairs, each
        /// Lohn#Einstellungen#Reisekosten#&lt;Page&gt; followed by the same text plus #Schreiben.
        /// Values here write ae and ue, as in Reiselaender, Waehrungen and Autovervollstaendigen,
        /// so the ASCII spelling in the string is what must match.
        /// </summary>
        public const string Reisekosten = "Lohn#Einstellungen#Reisekosten";
        public const string ReisekostenAutovervollstaendigen = "Lohn#Einstellungen#Reisekosten#Autovervollstaendigen";
        public const string ReisekostenAutovervollstaendigenSchreiben = "Lohn#Einstellungen#Reisekosten#Autovervollstaendigen#Schreiben";
        public const string ReisekostenExternePersonen = "Lohn#Einstellungen#Reisekosten#ExternePersonen";
        public const string ReisekostenExternePersonenSchreiben = "Lohn#Einstellungen#Reisekosten#ExternePersonen#Schreiben";
        public const string ReisekostenFinanzbuchhaltung = "Lohn#Einstellungen#Reisekosten#Finanzbuchhaltung";
        public const string ReisekostenFinanzbuchhaltungSchreiben = "Lohn#Einstellungen#Reisekosten#Finanzbuchhaltung#Schreiben";
        public const string ReisekostenGenehmigungsrichtlinien = "Lohn#Einstellungen#Reisekosten#Genehmigungsrichtlinien";
        public const string ReisekostenGenehmigungsrichtlinienSchreiben = "Lohn#Einstellungen#Reisekosten#Genehmigungsrichtlinien#Schreiben";
        public const string ReisekostenKostenarten = "Lohn#Einstellungen#Reisekosten#Kostenarten";
        public const string ReisekostenKostenartenSchreiben = "Lohn#Einstellungen#Reisekosten#Kostenarten#Schreiben";
        public const string ReisekostenKostengruppen = "Lohn#Einstellungen#Reisekosten#Kostengruppen";
        public const string ReisekostenKostengruppenSchreiben = "Lohn#Einstellungen#Reisekosten#Kostengruppen#Schreiben";
        public const string ReisekostenKostenstellen = "Lohn#Einstellungen#Reisekosten#Kostenstellen";
        public const string ReisekostenKostenstellenSchreiben = "Lohn#Einstellungen#Reisekosten#Kostenstellen#Schreiben";
        public const string ReisekostenKunden = "Lohn#Einstellungen#Reisekosten#Kunden";
        public const string ReisekostenKundenSchreiben = "Lohn#Einstellungen#Reisekosten#Kunden#Schreiben";
        public const string ReisekostenLieferanten = "Lohn#Einstellungen#Reisekosten#Lieferanten";
        public const string ReisekostenLieferantenSchreiben = "Lohn#Einstellungen#Reisekosten#Lieferanten#Schreiben";
        public const string ReisekostenLohnarten = "Lohn#Einstellungen#Reisekosten#Lohnarten";
        public const string ReisekostenLohnartenSchreiben = "Lohn#Einstellungen#Reisekosten#Lohnarten#Schreiben";
        public const string ReisekostenMitarbeiterstammdaten = "Lohn#Einstellungen#Reisekosten#Mitarbeiterstammdaten";
        public const string ReisekostenMitarbeiterstammdatenSchreiben = "Lohn#Einstellungen#Reisekosten#Mitarbeiterstammdaten#Schreiben";
        public const string ReisekostenProjekte = "Lohn#Einstellungen#Reisekosten#Projekte";
        public const string ReisekostenProjekteSchreiben = "Lohn#Einstellungen#Reisekosten#Projekte#Schreiben";
        public const string ReisekostenReiseart = "Lohn#Einstellungen#Reisekosten#Reiseart";
        public const string ReisekostenReiseartSchreiben = "Lohn#Einstellungen#Reisekosten#Reiseart#Schreiben";
        public const string ReisekostenReisekostenpauschalen = "Lohn#Einstellungen#Reisekosten#Reisekostenpauschalen";
        public const string ReisekostenReisekostenpauschalenSchreiben = "Lohn#Einstellungen#Reisekosten#Reisekostenpauschalen#Schreiben";
        public const string ReisekostenReiselaender = "Lohn#Einstellungen#Reisekosten#Reiselaender";
        public const string ReisekostenReiselaenderSchreiben = "Lohn#Einstellungen#Reisekosten#Reiselaender#Schreiben";
        public const string ReisekostenReisekostenrichtlinien = "Lohn#Einstellungen#Reisekosten#Reisekostenrichtlinien";
        public const string ReisekostenReisekostenrichtlinienSchreiben = "Lohn#Einstellungen#Reisekosten#Reisekostenrichtlinien#Schreiben";
        /// <summary>
        /// Reiseziele and Reisezielgruppe share the stem Reiseziel and split at the next letter, e
        /// versus g, so neither key is a text prefix of the other.
        /// </summary>
        public const string ReisekostenReiseziele = "Lohn#Einstellungen#Reisekosten#Reiseziele";
        public const string ReisekostenReisezieleSchreiben = "Lohn#Einstellungen#Reisekosten#Reiseziele#Schreiben";
        public const string ReisekostenReisezielgruppe = "Lohn#Einstellungen#Reisekosten#Reisezielgruppe";
        public const string ReisekostenReisezielgruppeSchreiben = "Lohn#Einstellungen#Reisekosten#Reisezielgruppe#Schreiben";
        public const string ReisekostenSonderpauschalen = "Lohn#Einstellungen#Reisekosten#Sonderpauschalen";
        public const string ReisekostenSonderpauschalenSchreiben = "Lohn#Einstellungen#Reisekosten#Sonderpauschalen#Schreiben";
        public const string ReisekostenWaehrungen = "Lohn#Einstellungen#Reisekosten#Waehrungen";
        public const string ReisekostenWaehrungenSchreiben = "Lohn#Einstellungen#Reisekosten#Waehrungen#Schreiben";
        public const string ReisekostenWechselkurse = "Lohn#Einstellungen#Reisekosten#Wechselkurse";


        /// <summary>
        /// Workflow settings. The area has its own Schreiben key, and most page segments repeat the
        /// member name, as in WorkflowStammAufgaben. The Termintyp pair at the end does not.
        /// </summary>
        public const string Workflow = "Lohn#Einstellungen#Workflow";
        public const string WorkflowKonfigurieren = "Lohn#Einstellungen#Workflow#WorkflowKonfigurieren";
        public const string WorkflowKonfigurierenSchreiben = "Lohn#Einstellungen#Workflow#WorkflowKonfigurieren#Schreiben";
        public const string WorkflowSchreiben = "Lohn#Einstellungen#Workflow#Schreiben";
        public const string WorkflowStammAction = "Lohn#Einstellungen#Workflow#WorkflowStammAction";
        public const string WorkflowStammActionSchreiben = "Lohn#Einstellungen#Workflow#WorkflowStammAction#Schreiben";
        public const string WorkflowStammAufgaben = "Lohn#Einstellungen#Workflow#WorkflowStammAufgaben";
        public const string WorkflowStammAufgabenSchreiben = "Lohn#Einstellungen#Workflow#WorkflowStammAufgaben#Schreiben";
        public const string WorkflowStammFilterPreset = "Lohn#Einstellungen#Workflow#WorkflowStammFilterPreset";
        public const string WorkflowStammFilterPresetSchreiben = "Lohn#Einstellungen#Workflow#WorkflowStammFilterPreset#Schreiben";
        /// <summary>
        /// The member name starts with WorkflowStamm, but the string segment is only Termintyp; the
        /// value is Lohn#Einstellungen#Workflow#Termintyp.
        /// </summary>
        public const string WorkflowStammTermintyp = "Lohn#Einstellungen#Workflow#Termintyp";
        public const string WorkflowStammTermintypSchreiben = "Lohn#Einstellungen#Workflow#Termintyp#Schreiben";

        /// <summary>
        /// Time-recording settings. Most keys follow the page pair pattern under
        /// Lohn#Einstellungen#Zeiterfassung, but a block of four keys in this group takes its path
        /// from the Fehlzeiten area.
        /// </summary>
        public const string Zeiterfassung = "Lohn#Einstellungen#Zeiterfassung";
        public const string ZeiterfassungAusfallschluessel = "Lohn#Einstellungen#Zeiterfassung#Ausfallschlüssel";
        public const string ZeiterfassungAusfallschluesselSchreiben = "Lohn#Einstellungen#Zeiterfassung#Ausfallschlüssel#Schreiben";
        public const string ZeiterfassungGateway = "Lohn#Einstellungen#Zeiterfassung#Gateway";
        public const string ZeiterfassungGatewaySchreiben = "Lohn#Einstellungen#Zeiterfassung#Gateway#Schreiben";
        /// <summary>
        /// This key and the three after it are grouped and named under Zeiterfassung, but their
        /// path is Lohn#Einstellungen#Fehlzeiten#..., so anything that groups keys by their third
        /// segment files them with the absence settings. The Buchungsschluessel key is not a child
        /// of this one; its segment continues without a '#', which makes this string a text prefix
        /// of it.
        /// </summary>
        public const string ZeiterfassungGfosEinstellungen = "Lohn#Einstellungen#Fehlzeiten#GfosEinstellungen";
        public const string ZeiterfassungGfosEinstellungenBuchungsschluessel = "Lohn#Einstellungen#Fehlzeiten#GfosEinstellungenBuchungsschluessel";
        public const string ZeiterfassungGfosEinstellungenBuchungsschluesselSchreiben = "Lohn#Einstellungen#Fehlzeiten#GfosEinstellungenBuchungsschluessel#Schreiben";
        public const string ZeiterfassungGfosEinstellungenSchreiben = "Lohn#Einstellungen#Fehlzeiten#GfosEinstellungen#Schreiben";
        public const string ZeiterfassungKalenderzeiterfassung = "Lohn#Einstellungen#Zeiterfassung#Kalenderzeiterfassung";
        public const string ZeiterfassungKalenderzeiterfassungSchreiben = "Lohn#Einstellungen#Zeiterfassung#Kalenderzeiterfassung#Schreiben";
        public const string ZeiterfassungLohnarten = "Lohn#Einstellungen#Zeiterfassung#Lohnarten";
        public const string ZeiterfassungLohnartenSchreiben = "Lohn#Einstellungen#Zeiterfassung#Lohnarten#Schreiben";
        public const string ZeiterfassungModelle = "Lohn#Einstellungen#Zeiterfassung#Modelle";
        public const string ZeiterfassungModelleSchreiben = "Lohn#Einstellungen#Zeiterfassung#Modelle#Schreiben";
        public const string ZeiterfassungNfcToken = "Lohn#Einstellungen#Zeiterfassung#NfcToken";
        public const string ZeiterfassungNfcTokenSchreiben = "Lohn#Einstellungen#Zeiterfassung#NfcToken#Schreiben";
        public const string ZeiterfassungParameter = "Lohn#Einstellungen#Zeiterfassung#Parameter";
        public const string ZeiterfassungParameterSchreiben = "Lohn#Einstellungen#Zeiterfassung#Parameter#Schreiben";
        /// <summary>
        /// Lohn#Einstellungen#Zeiterfassung#Terminal is a text prefix of both the
        /// Terminalkonfiguration and Terminalmatrix keys, because those segments continue without a
        /// separator. The matrix value writes matrix in lower case, unlike the member name
        /// TerminalMatrix.
        /// </summary>
        public const string ZeiterfassungTerminal = "Lohn#Einstellungen#Zeiterfassung#Terminal";
        public const string ZeiterfassungTerminalSchreiben = "Lohn#Einstellungen#Zeiterfassung#Terminal#Schreiben";
        public const string ZeiterfassungTerminalkonfiguration = "Lohn#Einstellungen#Zeiterfassung#Terminalkonfiguration";
        public const string ZeiterfassungTerminalkonfigurationSchreiben = "Lohn#Einstellungen#Zeiterfassung#Terminalkonfiguration#Schreiben";
        public const string ZeiterfassungTerminalMatrix = "Lohn#Einstellungen#Zeiterfassung#Terminalmatrix";
        public const string ZeiterfassungTerminalMatrixSchreiben = "Lohn#Einstellungen#Zeiterfassung#Terminalmatrix#Schreiben";
        public const string ZeiterfassungVariablen = "Lohn#Einstellungen#Zeiterfassung#Variablen";
        public const string ZeiterfassungVariablenSchreiben = "Lohn#Einstellungen#Zeiterfassung#Variablen#Schreiben";


        /// <summary>
        /// Access-rights settings, all under Lohn#Einstellungen#Zugriffsrechte. The Benutzer page
        /// has several named keys beside its Schreiben key: AdminRollen, Barcode, DongleLoeschen
        /// and Rollen. Its Rollen key is a different string from the Rollen page further down.
        /// </summary>
        public const string ZugriffsrechteBenutzer = "Lohn#Einstellungen#Zugriffsrechte#Benutzer";
        public const string ZugriffsrechteBenutzerAdminRollen = "Lohn#Einstellungen#Zugriffsrechte#Benutzer#AdminRollen";
        public const string ZugriffsrechteBenutzerBarcode = "Lohn#Einstellungen#Zugriffsrechte#Benutzer#Barcode";
        public const string ZugriffsrechteBenutzerDongleLoeschen = "Lohn#Einstellungen#Zugriffsrechte#Benutzer#DongleLoeschen";
        public const string ZugriffsrechteBenutzerRollen = "Lohn#Einstellungen#Zugriffsrechte#Benutzer#Rollen";
        public const string ZugriffsrechteBenutzerSchreiben = "Lohn#Einstellungen#Zugriffsrechte#Benutzer#Schreiben";
        public const string ZugriffsrechteBetriebsveranstaltungTemplate = "Lohn#Einstellungen#Zugriffsrechte#BetriebsveranstaltungTemplate";
        public const string ZugriffsrechteBetriebsveranstaltungTemplateSchreiben = "Lohn#Einstellungen#Zugriffsrechte#BetriebsveranstaltungTemplate#Schreiben";
        public const string ZugriffsrechteDokumenttypgruppen = "Lohn#Einstellungen#Zugriffsrechte#Dokumenttypgruppen";
        public const string ZugriffsrechteDokumenttypgruppenSchreiben = "Lohn#Einstellungen#Zugriffsrechte#Dokumenttypgruppen#Schreiben";
        /// <summary>
        /// Funktionsmatrix has three named children besides Schreiben, GruppenVerwalten, Header and
        /// TeamsVerwalten, all one level below the page.
        /// </summary>
        public const string ZugriffsrechteFunktionsmatrix = "Lohn#Einstellungen#Zugriffsrechte#Funktionsmatrix";
        public const string ZugriffsrechteFunktionsmatrixGruppenVerwalten = "Lohn#Einstellungen#Zugriffsrechte#Funktionsmatrix#GruppenVerwalten";
        public const string ZugriffsrechteFunktionsmatrixHeader = "Lohn#Einstellungen#Zugriffsrechte#Funktionsmatrix#Header";
        /// <summary>
        /// The member name begins with Zugriffsrecht, one letter shorter than its neighbours, so a
        /// search for members named ZugriffsrechteFunktionsmatrix misses it. The string itself
        /// follows the same Funktionsmatrix#Schreiben form.
        /// </summary>
        public const string ZugriffsrechtFunktionsmatrixSchreiben = "Lohn#Einstellungen#Zugriffsrechte#Funktionsmatrix#Schreiben";
        public const string ZugriffsrechteFunktionsmatrixTeamsVerwalten = "Lohn#Einstellungen#Zugriffsrechte#Funktionsmatrix#TeamsVerwalten";
        public const string ZugriffsrechteGrundeinstellungen = "Lohn#Einstellungen#Zugriffsrechte#Grundeinstellungen";
        public const string ZugriffsrechteGrundeinstellungenSchreiben = "Lohn#Einstellungen#Zugriffsrechte#Grundeinstellungen#Schreiben";
        public const string ZugriffsrechteLohnauswertungen = "Lohn#Einstellungen#Zugriffsrechte#Lohnauswertungen";
        public const string ZugriffsrechteLohnauswertungenSchreiben = "Lohn#Einstellungen#Zugriffsrechte#Lohnauswertungen#Schreiben";
        public const string ZugriffsrechteMappen = "Lohn#Einstellungen#Zugriffsrechte#Mappen";
        public const string ZugriffsrechteMappenSchreiben = "Lohn#Einstellungen#Zugriffsrechte#Mappen#Schreiben";
        public const string ZugriffsrechteMitarbeitergruppen = "Lohn#Einstellungen#Zugriffsrechte#Mitarbeitergruppen";
        public const string ZugriffsrechteMitarbeitergruppenSchreiben = "Lohn#Einstellungen#Zugriffsrechte#Mitarbeitergruppen#Schreiben";
        public const string ZugriffsrechteMitarbeiterNeuanlage = "Lohn#Einstellungen#Zugriffsrechte#MitarbeiterNeuanlage";
        public const string ZugriffsrechteMitarbeiterNeuanlageSchreiben = "Lohn#Einstellungen#Zugriffsrechte#MitarbeiterNeuanlage#Schreiben";
        /// <summary>
        /// The Rollen page has a Kopieren key beside its Schreiben key.
        /// Lohn#Einstellungen#Zugriffsrechte#Rollen differs from the Benutzer#Rollen key above in
        /// its path, not in its last segment.
        /// </summary>
        public const string ZugriffsrechteRollen = "Lohn#Einstellungen#Zugriffsrechte#Rollen";
        public const string ZugriffsrechteRollenKopieren = "Lohn#Einstellungen#Zugriffsrechte#Rollen#Kopieren";
        public const string ZugriffsrechteRollenSchreiben = "Lohn#Einstellungen#Zugriffsrechte#Rollen#Schreiben";
        /// <summary>
        /// The last pair in the class, a plain base and Schreiben pair under the access-rights
        /// area.
        /// </summary>
        public const string ZugriffsrechteTickets = "Lohn#Einstellungen#Zugriffsrechte#Tickets";
        public const string ZugriffsrechteTicketsSchreiben = "Lohn#Einstellungen#Zugriffsrechte#Tickets#Schreiben";
    }
}
