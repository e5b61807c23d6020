/*
 * Defines the fixed catalogue of entries for a settings navigation tree and turns each entry into
 * a Telerik tree node. Each entry records its own menu key, the key of its parent group (Keiner
 * for a top-level group), an already translated header, and one of two access descriptions: a list
 * of module values, or a '#'-separated right name. The static Menupunkte property builds every
 * entry from scratch on each read and returns them in a dictionary keyed by menu key.
 * AsTreeViewItem turns one entry into a new RadTreeViewItem whose Tag carries that key. Nesting is
 * not built here, so a caller links nodes through MenupunktParent.
 */
using Telerik.Windows.Controls;
using privoRo.Global;
using System.Collections.Generic;

namespace drateTro.LohnEinstellungenModel
{
    /// <summary>
    /// One entry of the settings tree. Its fields are public and mutable, and instances come either
    /// from the constructors directly or from the catalogue that Menupunkte builds.
    /// </summary>
    public class DataRadTreeViewItem
    {
        /// <summary>
        /// Keys for every menu entry, used both as dictionary keys in Menupunkte and as the Tag of
        /// the generated tree node. Integer values follow declaration order starting at 0 with
        /// Keiner, so inserting a member anywhere but the end renumbers every later member. The
        /// name prefixes roughly mirror the groups, but the actual parent of each entry is set only
        /// in Menupunkte.
        /// </summary>
        public enum eMenupunkt
        {
            /// <summary>
            /// Default for both key fields, and the parent value that marks a top-level entry.
            /// Menupunkte never builds an entry keyed Keiner, so it is never a key of the returned
            /// dictionary.
            /// </summary>
            Keiner,
            /// <summary>
            /// Menupunkte builds no entry for this key, so Menupunkte[StammdatenFelder] throws
            /// KeyNotFoundException and TryGetValue returns false.
            /// </summary>
            StammdatenFelder,
            MonatserfassungVorerfassungFelder,

            Arbeitsmittel,
            ArbeitsmittelKategorien,

            Auswertungsstammdaten,
            AuswertungsstammdatenFehlzeitengruppen,
            AuswertungsstammdatenAggregationen,
            AuswertungsstammdatenFiktiveLohnartenVerwalten,
            AuswertungsstammdatenLohnartenUeberleitung,

            Abwesenheiten,
            AbwesenheitenAusfallschluessel,
            AbwesenheitenAusfallschluesselmatrix,
            AbwesenheitenFehlzeitenarten,
            AbwesenheitenFeiertage,
            AbwesenheitenFehlzeitenVerwalten,
            AbwesenheitenGrundeinstellungen,
            AbwesenheitenRichtlinie,
            AbwesenheitenUrlaubseinstellungen,

            Allgemein,
            AllgemeinFarbePalette,

            Auswertungen,
            /// <summary>
            /// A top-level group separate from Auswertungen: in Menupunkte every
            /// Auswertung/Auswertungen child hangs under Auswertungen2, while Auswertungen is built
            /// as a top-level entry without children.
            /// </summary>
            Auswertungen2,
            AuswertungFehlzeitenSonderauswertung,
            AuswertungenFibuAbstimmung,
            AuswertungGrafikLohnentwicklung,
            AuswertungenLohnabweichung,
            AuswertungenLohnentwicklungPersonalakte,
            /// <summary>
            /// Like StammdatenFelder, this key gets no entry in Menupunkte, so looking it up in the
            /// returned dictionary with the indexer throws KeyNotFoundException.
            /// </summary>
            AuswertungReisekostenAllgemein,
            AuswertungenUrlaubsrueckstellung,

            Benutzereinstellungen,
            BenutzereinstellungenMonatskalender,
            BenutzereinstellungenStammdatenApp,

            Datenabgleich,
            DatenabgleichDatenquelle,
            DatenabgleichDokumente,

            Dokumente,
            DokumenteDokumenttypen,
            DokumenteDokumenttypgruppen,
            DokumenteOrdnerstruktur,
            DokumenteFiltern,
            DokumenteIndividuelleFelderDokumentvorlagen,

            Finanzbuchhaltung,
            FinanzbuchhaltungBuchungsbeleg,

            Integrationen,
            IntegrationenAtossStaffEfficiencySuite,
            IntegrationenAtossTimeControl,
            IntegrationenDayforce,
            IntegrationenDecidalo,
            IntegrationenDvinci,
            IntegrationenGfos,
            IntegrationenGoogle,
            IntegrationenGrundeinstellungen,
            IntegrationenKerbos,
            IntegrationenOffice365,
            IntegrationenPersonio,
            IntegrationenPlanday,
            IntegrationenRecruitee,
            IntegrationenSapSuccessFactors,
            IntegrationenTempvision,
            IntegrationenTimecard10,
            IntegrationenUeberleitungen,
            IntegrationenZep,

            Mitarbeiterportal,
            Mitarbeitergruppen,

            MonatserfassungAllgemein,
            MonatserfassungImport,
            MonatsdatenIndividuelleStammdaten,
            MonatserfassungMitarbeiterBetriebsveranstaltungTemplate,
            MonatserfassungMitarbeiterMappeTemplate,
            MonatserfassungMitarbeiterNeuanlageTemplate,
            MonatserfassungSfnAusgleichFehlzeiten,

            MonatswerteAllgemein,

            OnboardingBetrieb,
            OnboardingBetriebLohnarten,
            OnboardingGfos,
            OnboardingPersonalakte,

            Planung,
            PlanungModelleGehaltsplanung,
            PlanungLohnartenkorrektur,

            Qualitaetssicherung,
            QualitaetssicherungDatevMeldungen,
            QualitaetssicherungRegeln,
            QualitaetssicherungRegelmatrix,

            Reisekosten,
            ReisekostenAutovervollstaendigen,
            ReisekostenFibu,
            ReisekostenLohnarten,
            ReisekostenExternePersonen,
            ReisekostenReisearten,
            ReisekostenReisekostenarten,
            ReisekostenReisekostengruppen,
            ReisekostenReisekostenKostenstellen,
            ReisekostenReisekostenKunden,
            ReisekostenReisekostenLieferanten,
            ReisekostenReisekostenpauschalen,
            ReisekostenReisekostenProjekte,
            ReisekostenReisekostenrichtlinien,
            ReisekostenReiselaender,
            ReisekostenReiseziele,
            ReisekostenReisezielgruppe,
            ReisekostenSonderpauschalen,
            ReisekostenWaehrungen,
            ReisekostenWechselkurse,

            Workflow,
            WorkflowKonfigurieren,
            WorkflowStammAction,
            WorkflowStammFilterPreset,
            WorkflowStammAufgaben,
            WorkflowTermintypKonfigurieren,

            Zeiterfassung,
            ZeiterfassungGateway,
            ZeiterfassungGFOSEinstellungen,
            ZeiterfassungGFOSEinstellungenBuchungsschluessel,
            ZeiterfassungKalenderzeiterfassung,
            ZeiterfassungModelle,
            ZeiterfassungParameter,
            ZeiterfassungNfcToken,
            ZeiterfassungTerminal,
            ZeiterfassungTerminalKonfiguration,
            ZeiterfassungTerminalMatrix,
            ZeiterfassungVariablen,

            Zugriffsrechte,
            ZugriffsrechteBenutzer,
            ZugriffsrechteDokumenttypgruppen,
            ZugriffsrechteFunktionsmatrix,
            ZugriffsrechteGrundeinstellungen,
            ZugriffsrechteHelpdesk,
            ZugriffsrechteLizenzen,
            ZugriffsrechteLohnauswertungen,
            ZugriffsrechteMappeTemplates,
            ZugriffsrechteBetriebsveranstaltungTemplate,
            ZugriffsrechteMitarbeitergruppen,
            ZugriffsrechteMitarbeiterNeuanlage,
            ZugriffsrechteProfile,
            ZugriffsrechteRollen,
            ZugriffsrechteTickets,
            ZugriffsrechteVorerfassungen
        }

        /// <summary>
        /// Identity of the entry. Within one Menupunkte result it is unique, because the dictionary
        /// is filled with Add, which rejects a repeated key.
        /// </summary>
        public eMenupunkt Menupunkt = eMenupunkt.Keiner;
        /// <summary>
        /// Parent group key, or Keiner for a top-level entry. In the built catalogue every parent
        /// is itself a top-level entry, so the tree is exactly two levels deep.
        /// </summary>
        public eMenupunkt MenupunktParent = eMenupunkt.Keiner;
        /// <summary>
        /// Module list that gates the entry. Only the first constructor fills it; entries from the
        /// second constructor keep this fresh empty list, so the field is not null for constructed
        /// instances. The list is stored by reference, so entries built from the same local list in
        /// Menupunkte share one list object.
        /// </summary>
        public List<MyGlobal.eModul> ZugriffLesend = new();
        /// <summary>
        /// Holds display text already run through GetTranslation, not the translation key. The
        /// parameterless constructor leaves it empty.
        /// </summary>
        public string Header= "";
        /// <summary>
        /// '#'-separated right path such as "Lohn#Einstellungen#Reisekosten#Waehrungen". It is
        /// empty for entries built with the module-list constructor, and every entry built in
        /// Menupunkte has exactly one of this field or ZugriffLesend filled.
        /// </summary>
        public string NameZugriffsrecht = "";


        /// <summary>
        /// Leaves every field at its initializer: both keys Keiner, an empty module list and empty
        /// Header and right name. No translation is looked up.
        /// </summary>
        public DataRadTreeViewItem() { }
        /// <summary>
        /// Builds an entry gated by a module list. The list reference is kept as passed, so later
        /// changes to the caller's list show up in this entry, and NameZugriffsrecht stays "".
        /// </summary>
        public DataRadTreeViewItem(eMenupunkt menupunkt, eMenupunkt menupunktParent, List<MyGlobal.eModul> zugriffLesend, string headerKey)
        {
            Menupunkt = menupunkt;
            MenupunktParent = menupunktParent;
            ZugriffLesend = zugriffLesend;
            // Translation happens once, at construction. Header stores the resulting string, so
            // later calls to GetTranslation do not change this instance, and only a new read of
            // Menupunkte translates again.
            Header = Global.MyGlobal.GetTranslation(headerKey);
        }
        /// <summary>
        /// Builds an entry gated by a right name. ZugriffLesend keeps the empty list from its field
        /// initializer.
        /// </summary>
        public DataRadTreeViewItem(eMenupunkt menupunkt, eMenupunkt menupunktParent, string headerKey, string nameZugriffsrecht = "")
        {
            Menupunkt = menupunkt;
            MenupunktParent = menupunktParent;
            Header = Global.MyGlobal.GetTranslation(headerKey);
            // With the optional argument omitted, the right name stays "", the same as the field
            // default.
            NameZugriffsrecht = nameZugriffsrecht;
        }


        /// <summary>
        /// Rebuilds the whole catalogue on every read: it creates each entry, calls GetTranslation
        /// once per entry and fills a new dictionary. Code that looks up several keys should read
        /// the property once and keep the result instead of calling Menupunkte[...] repeatedly.
        /// </summary>
        public static Dictionary<eMenupunkt, DataRadTreeViewItem> Menupunkte
        {
            // The four local module lists are created once per read. zugriffZugRechte is passed to
            // Zugriffsrechte, ZugriffsrechteLizenzen, ZugriffsrechteMitarbeitergruppen,
            // ZugriffsrechteProfile and ZugriffsrechteVorerfassungen, so those five entries share
            // one list object within a single result. zugriffProgrammierer and zugriffSchreibend
            // hold the same module value but are separate objects.
            get
            {
                // 1.) Zugriffsrechte
                List<MyGlobal.eModul> zugriffZugRechte = new() { MyGlobal.eModul.ZugriffsrechteAdmin };

                // 2.) Lohn_Client_Einstellungenfenster_Auswertung_Alle
                List<MyGlobal.eModul> zugriffAuswertungAllesAnzeigen = new() { MyGlobal.eModul.LohnKanzleidatenAdmin, MyGlobal.eModul.LohnAuswertungenAdmin, MyGlobal.eModul.ZugriffsrechteAdmin };

                // 3.) Lohn_Einstellungen_Programmierer
                List<MyGlobal.eModul> zugriffProgrammierer = new() { MyGlobal.eModul.LohnKanzleidatenAdmin };

                // 4.) Schreibrechte
                List<MyGlobal.eModul> zugriffSchreibend = new() { MyGlobal.eModul.LohnKanzleidatenAdmin };

                // This local shadows the property's own name inside the getter. Every Add below
                // therefore goes to this list and does not recurse into the property. Parents are
                // added before their children, though the keyed dictionary built at the end does
                // not depend on that order.
                List<DataRadTreeViewItem> Menupunkte= new();
                // Pattern for most entries: key, parent key, translation key for the header and a
                // right path, using the second constructor. The group entry takes Keiner as its
                // parent and each child names the group entry.
                Menupunkte.Add(new(eMenupunkt.Allgemein, eMenupunkt.Keiner, "GlobalHeader-Allgemein", "Lohn#Einstellungen#Allgemein"));
                Menupunkte.Add(new(eMenupunkt.AllgemeinFarbePalette, eMenupunkt.Allgemein, "GlobalHeader-FarbpalettenVerwalten", "Lohn#Einstellungen#AllgemeineEinstellungen#Farbpaletten"));

                // The Abwesenheiten group uses "Fehlzeiten" wording in both its header key and its
                // right paths. Header keys and right paths are matched to entries here, not
                // derived from the enum names.
                Menupunkte.Add(new(eMenupunkt.Abwesenheiten, eMenupunkt.Keiner, "GlobalHeader-Fehlzeiten", "Lohn#Einstellungen#Fehlzeiten"));
                Menupunkte.Add(new(eMenupunkt.AbwesenheitenRichtlinie, eMenupunkt.Abwesenheiten, "GlobalHeader-FehlzeitenrichtlinieVerwalten", "Lohn#Einstellungen#Fehlzeiten#Richtlinie"));
                Menupunkte.Add(new(eMenupunkt.AbwesenheitenAusfallschluessel, eMenupunkt.Abwesenheiten, "GlobalHeader-Ausfallschluessel", "Lohn#Einstellungen#Fehlzeiten#Ausfallschlüssel"));
                Menupunkte.Add(new(eMenupunkt.AbwesenheitenAusfallschluesselmatrix, eMenupunkt.Abwesenheiten, "GlobalHeader-Ausfallschluesselmatrix", "Lohn#Einstellungen#Fehlzeiten#Ausfallschlüsselmatrix"));
                Menupunkte.Add(new(eMenupunkt.AbwesenheitenFehlzeitenarten, eMenupunkt.Abwesenheiten, "GlobalHeader-Fehlzeitenarten", "Lohn#Einstellungen#Fehlzeiten#Fehlzeitenarten"));
                Menupunkte.Add(new(eMenupunkt.AbwesenheitenFehlzeitenVerwalten, eMenupunkt.Abwesenheiten, "GlobalHeader-FehlzeitenVerwalten", "Lohn#Einstellungen#Fehlzeiten#FehlzeitenVerwalten"));
                Menupunkte.Add(new(eMenupunkt.AbwesenheitenFeiertage, eMenupunkt.Abwesenheiten, "GlobalHeader-Feiertage", "Lohn#Einstellungen#Fehlzeiten#Feiertage"));
                Menupunkte.Add(new(eMenupunkt.AbwesenheitenGrundeinstellungen, eMenupunkt.Abwesenheiten, "GlobalHeader-Grundeinstellungen", "Lohn#Einstellungen#Fehlzeiten#AllgemeineEinstellungen"));
                Menupunkte.Add(new(eMenupunkt.AbwesenheitenUrlaubseinstellungen, eMenupunkt.Abwesenheiten, "GlobalHeader-Urlaubseinstellungen", "Lohn#Einstellungen#Fehlzeiten#Urlaubseinstellungen"));

                Menupunkte.Add(new(eMenupunkt.Arbeitsmittel, eMenupunkt.Keiner, "GlobalHeader-Arbeitsmittel", "Lohn#Einstellungen#Arbeitsmittel"));
                Menupunkte.Add(new(eMenupunkt.ArbeitsmittelKategorien, eMenupunkt.Arbeitsmittel, "GlobalHeader-ArbeitsmittelKategorien", "Lohn#Einstellungen#Arbeitsmittel#Kategorien"));

                Menupunkte.Add(new(eMenupunkt.Auswertungsstammdaten, eMenupunkt.Keiner, "GlobalHeader-Auswertungsstammdaten", "Lohn#Einstellungen#Auswertungsstammdaten"));
                // The parent placement and the right path are independent. This entry sits under
                // Auswertungsstammdaten in the tree while its right path lies in the Fehlzeiten
                // branch.
                Menupunkte.Add(new(eMenupunkt.AuswertungsstammdatenFehlzeitengruppen, eMenupunkt.Auswertungsstammdaten, "GlobalHeader-Fehlzeitengruppen", "Lohn#Einstellungen#Fehlzeiten#Fehlzeitengruppen"));
                Menupunkte.Add(new(eMenupunkt.AuswertungsstammdatenAggregationen, eMenupunkt.Auswertungsstammdaten, "GlobalHeader-LohnartengruppenVerwalten", "Lohn#Einstellungen#Auswertungsstammdaten#Lohnartengruppen"));
                Menupunkte.Add(new(eMenupunkt.AuswertungsstammdatenLohnartenUeberleitung, eMenupunkt.Auswertungsstammdaten, "GlobalHeader-LohnartUeberleitungen", "Lohn#Einstellungen#Auswertungsstammdaten#LohnartenUeberleitung"));
                Menupunkte.Add(new(eMenupunkt.AuswertungsstammdatenFiktiveLohnartenVerwalten, eMenupunkt.Auswertungsstammdaten, "GlobalHeader-FiktiveLohnarten", "Lohn#Einstellungen#Auswertungsstammdaten#Effektivkostenkorrektur"));
                
                Menupunkte.Add(new(eMenupunkt.Auswertungen, eMenupunkt.Keiner, "GlobalHeader-Auswertungen", "Lohn#Einstellungen#Auswertung"));
                // Gated by the shared zugriffAuswertungAllesAnzeigen list instead of a right name.
                // Its children below each carry their own right path, and nothing in this getter
                // makes a child take over its parent's access data.
                Menupunkte.Add(new(eMenupunkt.Auswertungen2, eMenupunkt.Keiner, zugriffAuswertungAllesAnzeigen, "GlobalHeader-AuswertungenNeu"));
                Menupunkte.Add(new(eMenupunkt.AuswertungFehlzeitenSonderauswertung, eMenupunkt.Auswertungen2, "GlobalHeader-AuswertungenFehlzeitenSonderauswertung", "Lohn#Einstellungen#Auswertung#FehlzeitenSonderauswertung"));
                Menupunkte.Add(new(eMenupunkt.AuswertungenFibuAbstimmung, eMenupunkt.Auswertungen2, "GlobalHeader-AuswertungenFibuAbstimmung", "Lohn#Einstellungen#Auswertung#FibuAbstimmung"));
                Menupunkte.Add(new(eMenupunkt.AuswertungGrafikLohnentwicklung, eMenupunkt.Auswertungen2, "GlobalHeader-AuswertungenGrafikLohnentwicklung", "Lohn#Einstellungen#Auswertung#GrafikLohnentwicklung"));
                Menupunkte.Add(new(eMenupunkt.AuswertungenLohnabweichung, eMenupunkt.Auswertungen2, "GlobalHeader-AuswertungenLohnabweichung", "Lohn#Einstellungen#Auswertung#Lohnabweichung"));
                Menupunkte.Add(new(eMenupunkt.AuswertungenLohnentwicklungPersonalakte, eMenupunkt.Auswertungen2, "GlobalHeader-AuswertungenMitarbeiterLohnentwicklung", "Lohn#Einstellungen#Auswertung#LohnentwicklungPersonalakte"));
                Menupunkte.Add(new(eMenupunkt.AuswertungenUrlaubsrueckstellung, eMenupunkt.Auswertungen2, "GlobalHeader-AuswertungUrlaubsrueckstellung", "Lohn#Einstellungen#Auswertung#Urlaubsrückstellung"));

                Menupunkte.Add(new(eMenupunkt.Benutzereinstellungen, eMenupunkt.Keiner, "GlobalHeader-Benutzereinstellungen", "Lohn#Einstellungen#Benutzereinstellungen"));
                Menupunkte.Add(new(eMenupunkt.BenutzereinstellungenMonatskalender, eMenupunkt.Benutzereinstellungen, "GlobalHeader-Monatskalender", "Lohn#Einstellungen#Benutzereinstellungen#Monatskalender"));
                Menupunkte.Add(new(eMenupunkt.BenutzereinstellungenStammdatenApp, eMenupunkt.Benutzereinstellungen, "GlobalHeader-StammdatenpflegeMitarbeiter", "Lohn#Einstellungen#Benutzereinstellungen#StammdatenApp"));

                Menupunkte.Add(new(eMenupunkt.Datenabgleich, eMenupunkt.Keiner, "GlobalHeader-Datenabgleich", "Lohn#Einstellungen#Datenabgleich"));
                Menupunkte.Add(new(eMenupunkt.DatenabgleichDatenquelle, eMenupunkt.Datenabgleich, "GlobalHeader-Datenquelle", "Lohn#Einstellungen#Datenabgleich#Datenquelle"));
                // The header key "GlobalHeader-Dokumente" is also used by the Dokumente group
                // below. Other header keys repeat too, such as Grundeinstellungen,
                // Finanzbuchhaltung, BetriebsveranstaltungTemplates and Mitarbeitergruppen, so
                // nodes must be told apart by Menupunkt or Tag, not by Header.
                Menupunkte.Add(new(eMenupunkt.DatenabgleichDokumente, eMenupunkt.Datenabgleich, "GlobalHeader-Dokumente", "Lohn#Einstellungen#Datenabgleich#Dokument"));

                // The Dokumente group and DokumenteOrdnerstruktur receive the same
                // zugriffProgrammierer list object.
                Menupunkte.Add(new(eMenupunkt.Dokumente, eMenupunkt.Keiner, zugriffProgrammierer, "GlobalHeader-Dokumente"));
                Menupunkte.Add(new(eMenupunkt.DokumenteFiltern, eMenupunkt.Dokumente, "GlobalHeader-DokumenteFiltern", "Lohn#Einstellungen#Dokumente#Filter"));
                Menupunkte.Add(new(eMenupunkt.DokumenteDokumenttypen, eMenupunkt.Dokumente, "GlobalHeader-Dokumenttypen", "Lohn#Einstellungen#Dokumente#Postarten"));
                // Receives the same list object as Auswertungen2, so both entries of one result
                // point at one list.
                Menupunkte.Add(new(eMenupunkt.DokumenteDokumenttypgruppen, eMenupunkt.Dokumente, zugriffAuswertungAllesAnzeigen, "GlobalHeader-Dokumenttypgruppen"));
                Menupunkte.Add(new(eMenupunkt.DokumenteOrdnerstruktur, eMenupunkt.Dokumente, zugriffProgrammierer, "GlobalHeader-Ordnerstruktur"));
                Menupunkte.Add(new(eMenupunkt.DokumenteIndividuelleFelderDokumentvorlagen, eMenupunkt.Dokumente, "GlobalHeader-IndividuelleFelderDokumentvorlagen", "Lohn#Einstellungen#Dokumente#IndividuelleFelder"));
                
                Menupunkte.Add(new(eMenupunkt.Finanzbuchhaltung, eMenupunkt.Keiner, "GlobalHeader-Finanzbuchhaltung", "Lohn#Einstellungen#Finanzbuchhaltung"));
                Menupunkte.Add(new(eMenupunkt.FinanzbuchhaltungBuchungsbeleg, eMenupunkt.Finanzbuchhaltung, "GlobalHeader-Buchungsbeleg", "Lohn#Einstellungen#Finanzbuchhaltung#Buchungsbeleg"));

                // The largest fixed block of children. Each integration has its own right path
                // under Lohn#Einstellungen#Integrationen, and its header key follows the enum
                // name, except the Timecard entry, whose right path omits the "10".
                Menupunkte.Add(new(eMenupunkt.Integrationen, eMenupunkt.Keiner, "GlobalHeader-Integrationen", "Lohn#Einstellungen#Integrationen"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenGrundeinstellungen, eMenupunkt.Integrationen, "GlobalHeader-Grundeinstellungen", "Lohn#Einstellungen#Integrationen#Grundeinstellungen"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenAtossStaffEfficiencySuite, eMenupunkt.Integrationen, "GlobalHeader-AtossStaffEfficiencySuite", "Lohn#Einstellungen#Integrationen#AtossStaffEfficiencySuite"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenAtossTimeControl, eMenupunkt.Integrationen, "GlobalHeader-AtossTimeControl", "Lohn#Einstellungen#Integrationen#AtossTimeControl"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenDayforce, eMenupunkt.Integrationen, "GlobalHeader-Dayforce", "Lohn#Einstellungen#Integrationen#Dayforce"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenDecidalo, eMenupunkt.Integrationen, "GlobalHeader-Decidalo", "Lohn#Einstellungen#Integrationen#Decidalo"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenDvinci, eMenupunkt.Integrationen, "GlobalHeader-Dvinci", "Lohn#Einstellungen#Integrationen#Dvinci"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenGfos, eMenupunkt.Integrationen, "GlobalHeader-Gfos", "Lohn#Einstellungen#Integrationen#Gfos"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenGoogle, eMenupunkt.Integrationen, "GlobalHeader-Google", "Lohn#Einstellungen#Integrationen#Google"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenKerbos, eMenupunkt.Integrationen, "GlobalHeader-Kerbos", "Lohn#Einstellungen#Integrationen#Kerbos"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenOffice365, eMenupunkt.Integrationen, "GlobalHeader-Office365", "Lohn#Einstellungen#Integrationen#Office365"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenPersonio, eMenupunkt.Integrationen, "GlobalHeader-Personio", "Lohn#Einstellungen#Integrationen#Personio"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenPlanday, eMenupunkt.Integrationen, "GlobalHeader-Planday", "Lohn#Einstellungen#Integrationen#Planday"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenRecruitee, eMenupunkt.Integrationen, "GlobalHeader-Recruitee", "Lohn#Einstellungen#Integrationen#Recruitee"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenSapSuccessFactors, eMenupunkt.Integrationen, "GlobalHeader-SapSuccessFactors", "Lohn#Einstellungen#Integrationen#SapSuccessFactors"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenTempvision, eMenupunkt.Integrationen, "GlobalHeader-Tempvision", "Lohn#Einstellungen#Integrationen#Tempvision"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenTimecard10, eMenupunkt.Integrationen, "GlobalHeader-Timecard10", "Lohn#Einstellungen#Integrationen#Timecard"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenZep, eMenupunkt.Integrationen, "GlobalHeader-Zep", "Lohn#Einstellungen#Integrationen#Zep"));
                Menupunkte.Add(new(eMenupunkt.IntegrationenUeberleitungen, eMenupunkt.Integrationen, "GlobalHeader-Ueberleitungen", "Lohn#Einstellungen#Integrationen#Ueberleitungen"));
                
                // Built as a top-level entry with no children, separate from
                // ZugriffsrechteMitarbeitergruppen, which lives under Zugriffsrechte and is gated
                // by modules instead.
                Menupunkte.Add(new(eMenupunkt.Mitarbeitergruppen, eMenupunkt.Keiner, "GlobalHeader-Mitarbeitergruppen", "Lohn#Einstellungen#Mitarbeitergruppen"));
                
                Menupunkte.Add(new(eMenupunkt.Mitarbeiterportal, eMenupunkt.Keiner, "GlobalHeader-Mitarbeiterportal", "Lohn#Einstellungen#Zugriffsrechte#Mitarbeitergruppen"));
                
                // Parent for every Monatserfassung-prefixed child, and also for
                // MonatserfassungVorerfassungFelder and MonatsdatenIndividuelleStammdaten. The
                // parent is chosen here, not by prefix.
                Menupunkte.Add(new(eMenupunkt.MonatserfassungAllgemein, eMenupunkt.Keiner, "GlobalHeader-Monatsdaten", "Lohn#Einstellungen#Monatsdaten#Vorerfassung"));
                Menupunkte.Add(new(eMenupunkt.MonatserfassungVorerfassungFelder, eMenupunkt.MonatserfassungAllgemein, "GlobalHeader-FelderVorerfassung", "Lohn#Einstellungen#Monatsdaten#MonatsdatenVorerfassungFelder"));
                // The only entry built from zugriffSchreibend, so it has a module list and no
                // right name.
                Menupunkte.Add(new(eMenupunkt.MonatserfassungImport, eMenupunkt.MonatserfassungAllgemein, zugriffSchreibend, "GlobalHeader-Importeinstellungen"));
                Menupunkte.Add(new(eMenupunkt.MonatserfassungMitarbeiterBetriebsveranstaltungTemplate, eMenupunkt.MonatserfassungAllgemein, "GlobalHeader-BetriebsveranstaltungTemplates", "Lohn#Einstellungen#Monatsdaten#Betriebsveranstaltungen"));
                Menupunkte.Add(new(eMenupunkt.MonatserfassungSfnAusgleichFehlzeiten, eMenupunkt.MonatserfassungAllgemein, "GlobalHeader-SfnAusgleichFehlzeiten", "Lohn#Einstellungen#Monatsdaten#SfnAusgleichFehlzeiten"));
                Menupunkte.Add(new(eMenupunkt.MonatserfassungMitarbeiterMappeTemplate, eMenupunkt.MonatserfassungAllgemein, "GlobalHeader-MonatserfassungMitarbeiterMappeTemplate", "Lohn#Einstellungen#Monatsdaten#MappeTemplate"));
                Menupunkte.Add(new(eMenupunkt.MonatserfassungMitarbeiterNeuanlageTemplate, eMenupunkt.MonatserfassungAllgemein, "GlobalHeader-MonatserfassungMitarbeiterNeuanlageTemplate", "Lohn#Einstellungen#Monatsdaten#TemplateNeuanlageMitarbeiter"));
                Menupunkte.Add(new(eMenupunkt.MonatsdatenIndividuelleStammdaten, eMenupunkt.MonatserfassungAllgemein, "GlobalHeader-IndividuelleStammdaten", "Lohn#Einstellungen#Monatsdaten#IndividuelleStammdaten"));
                
                // Top-level entry with no children in this catalogue.
                Menupunkte.Add(new(eMenupunkt.MonatswerteAllgemein, eMenupunkt.Keiner, "GlobalHeader-Monatswerte", "Lohn#Einstellungen#Monatswerte"));
                
                // OnboardingBetrieb is both a group and the parent of OnboardingGfos,
                // OnboardingPersonalakte and OnboardingBetriebLohnarten. Its own entry is gated by
                // its right path like the children.
                Menupunkte.Add(new(eMenupunkt.OnboardingBetrieb, eMenupunkt.Keiner, "GlobalHeader-OnboardingBetrieb", "Lohn#Einstellungen#OnboardingBetrieb"));
                Menupunkte.Add(new(eMenupunkt.OnboardingGfos, eMenupunkt.OnboardingBetrieb, "GlobalHeader-OnboardingBetriebGfos", "Lohn#Einstellungen#OnboardingBetrieb#Gfos"));
                Menupunkte.Add(new(eMenupunkt.OnboardingPersonalakte, eMenupunkt.OnboardingBetrieb, "GlobalHeader-DokumentePersonalakte", "Lohn#Einstellungen#OnboardingBetrieb#Personalakte"));
                Menupunkte.Add(new(eMenupunkt.OnboardingBetriebLohnarten, eMenupunkt.OnboardingBetrieb, "GlobalHeader-Lohnarten", "Lohn#Einstellungen#OnboardingBetrieb#Lohnarten"));
                
                Menupunkte.Add(new(eMenupunkt.Planung, eMenupunkt.Keiner, "GlobalHeader-Planung", "Lohn#Einstellungen#Planung"));
                Menupunkte.Add(new(eMenupunkt.PlanungModelleGehaltsplanung, eMenupunkt.Planung, "GlobalHeader-GehaltsplanungModelle", "Lohn#Einstellungen#Planung#ModelleGehaltsplanung"));
                Menupunkte.Add(new(eMenupunkt.PlanungLohnartenkorrektur, eMenupunkt.Planung, "GlobalHeader-GehaltsplanungLohnartenkorrektur", "Lohn#Einstellungen#Planung#Lohnartenkorrektur"));

                Menupunkte.Add(new(eMenupunkt.Qualitaetssicherung, eMenupunkt.Keiner, "GlobalHeader-Qualitaetssicherung", "Lohn#Einstellungen#Qualitaetssicherung"));
                Menupunkte.Add(new(eMenupunkt.QualitaetssicherungDatevMeldungen, eMenupunkt.Qualitaetssicherung, "GlobalHeader-QualitaetssicherungDatevMeldungen", "Lohn#Einstellungen#Qualitaetssicherung#DatevMeldungen"));
                Menupunkte.Add(new(eMenupunkt.QualitaetssicherungRegeln, eMenupunkt.Qualitaetssicherung, "GlobalHeader-QualitaetssicherungRegeln", "Lohn#Einstellungen#Qualitaetssicherung#Regeln"));
                Menupunkte.Add(new(eMenupunkt.QualitaetssicherungRegelmatrix, eMenupunkt.Qualitaetssicherung, "GlobalHeader-QualitaetssicherungRegelmatrix", "Lohn#Einstellungen#Qualitaetssicherung#Regelmatrix"));
                
                // Reisekosten has the most children of any group, and each carries a right path
                // under Lohn#Einstellungen#Reisekosten. ReisekostenFibu reuses the
                // Finanzbuchhaltung header key of the top-level group.
                Menupunkte.Add(new(eMenupunkt.Reisekosten, eMenupunkt.Keiner, "GlobalHeader-Reisekosten", "Lohn#Einstellungen#Reisekosten"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenAutovervollstaendigen, eMenupunkt.Reisekosten, "GlobalHeader-Autovervollstaendigen", "Lohn#Einstellungen#Reisekosten#Autovervollstaendigen"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenExternePersonen, eMenupunkt.Reisekosten, "GlobalHeader-ExternePersonenVerwalten", "Lohn#Einstellungen#Reisekosten#ExternePersonen"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenFibu, eMenupunkt.Reisekosten, "GlobalHeader-Finanzbuchhaltung", "Lohn#Einstellungen#Reisekosten#Finanzbuchhaltung"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenReisekostenarten, eMenupunkt.Reisekosten, "GlobalHeader-Reisekostenarten", "Lohn#Einstellungen#Reisekosten#Kostenarten"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenReisekostengruppen, eMenupunkt.Reisekosten, "GlobalHeader-Reisekostengruppen", "Lohn#Einstellungen#Reisekosten#Kostengruppen"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenReisekostenKostenstellen, eMenupunkt.Reisekosten, "GlobalHeader-ReisekostenKostenstellen", "Lohn#Einstellungen#Reisekosten#Kostenstellen"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenReisekostenKunden, eMenupunkt.Reisekosten, "GlobalHeader-ReisekostenKunden", "Lohn#Einstellungen#Reisekosten#Kunden"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenReisekostenLieferanten, eMenupunkt.Reisekosten, "GlobalHeader-ReisekostenLieferanten", "Lohn#Einstellungen#Reisekosten#Lieferanten"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenLohnarten, eMenupunkt.Reisekosten, "GlobalHeader-ReisekostenLohnarten", "Lohn#Einstellungen#Reisekosten#Lohnarten"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenReisekostenProjekte, eMenupunkt.Reisekosten, "GlobalHeader-ReisekostenProjekte", "Lohn#Einstellungen#Reisekosten#Projekte"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenReisearten, eMenupunkt.Reisekosten, "GlobalHeader-Reisearten", "Lohn#Einstellungen#Reisekosten#Reiseart"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenReisekostenpauschalen, eMenupunkt.Reisekosten, "GlobalHeader-Reisekostenpauschalen", "Lohn#Einstellungen#Reisekosten#Reisekostenpauschalen"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenReisekostenrichtlinien, eMenupunkt.Reisekosten, "GlobalHeader-Reisekostenrichtlinien", "Lohn#Einstellungen#Reisekosten#Reisekostenrichtlinien"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenReiselaender, eMenupunkt.Reisekosten, "GlobalHeader-Reiselaender", "Lohn#Einstellungen#Reisekosten#Reiselaender"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenReiseziele, eMenupunkt.Reisekosten, "GlobalHeader-Reiseziele", "Lohn#Einstellungen#Reisekosten#Reiseziele"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenReisezielgruppe, eMenupunkt.Reisekosten, "GlobalHeader-Reisezielgruppen", "Lohn#Einstellungen#Reisekosten#Reisezielgruppe"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenSonderpauschalen, eMenupunkt.Reisekosten, "GlobalHeader-Sonderpauschalen", "Lohn#Einstellungen#Reisekosten#Sonderpauschalen"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenWaehrungen, eMenupunkt.Reisekosten, "GlobalHeader-Waehrungen", "Lohn#Einstellungen#Reisekosten#Waehrungen"));
                Menupunkte.Add(new(eMenupunkt.ReisekostenWechselkurse, eMenupunkt.Reisekosten, "GlobalHeader-Wechselkurse", "Lohn#Einstellungen#Reisekosten#Wechselkurse"));

                // Workflow children are added in an order that differs from the enum declaration.
                // Order is irrelevant once the entries go into the dictionary.
                Menupunkte.Add(new(eMenupunkt.Workflow, eMenupunkt.Keiner, "GlobalHeader-Workflow", "Lohn#Einstellungen#Workflow"));
                Menupunkte.Add(new(eMenupunkt.WorkflowStammAufgaben, eMenupunkt.Workflow, "GlobalHeader-WorkflowStammAufgaben", "Lohn#Einstellungen#Workflow#WorkflowStammAufgaben"));
                Menupunkte.Add(new(eMenupunkt.WorkflowStammAction, eMenupunkt.Workflow, "GlobalHeader-WorkflowStammAction", "Lohn#Einstellungen#Workflow#WorkflowStammAction"));
                Menupunkte.Add(new(eMenupunkt.WorkflowStammFilterPreset, eMenupunkt.Workflow, "GlobalHeader-WorkflowStammFilterPreset", "Lohn#Einstellungen#Workflow#WorkflowStammFilterPreset"));
                Menupunkte.Add(new(eMenupunkt.WorkflowKonfigurieren, eMenupunkt.Workflow, "GlobalHeader-WorkflowsKonfigurieren", "Lohn#Einstellungen#Workflow#WorkflowKonfigurieren"));
                Menupunkte.Add(new(eMenupunkt.WorkflowTermintypKonfigurieren, eMenupunkt.Workflow, "GlobalHeader-Termintyp", "Lohn#Einstellungen#Workflow#Termintyp"));

                // The GFOS entries below sit under Zeiterfassung in the tree, but their right
                // paths lie under the Fehlzeiten branch.
                Menupunkte.Add(new(eMenupunkt.Zeiterfassung, eMenupunkt.Keiner, "GlobalHeader-MenueZeiterfassung", "Lohn#Einstellungen#Zeiterfassung"));
                Menupunkte.Add(new(eMenupunkt.ZeiterfassungGateway, eMenupunkt.Zeiterfassung, "GlobalHeader-ZeiterfassungGateway", "Lohn#Einstellungen#Zeiterfassung#Gateway"));
                Menupunkte.Add(new(eMenupunkt.ZeiterfassungGFOSEinstellungen, eMenupunkt.Zeiterfassung, "GlobalHeader-GfosEinstellungen", "Lohn#Einstellungen#Fehlzeiten#GfosEinstellungen"));
                Menupunkte.Add(new(eMenupunkt.ZeiterfassungGFOSEinstellungenBuchungsschluessel, eMenupunkt.Zeiterfassung, "GlobalHeader-GfosBuchungsschluessel", "Lohn#Einstellungen#Fehlzeiten#GfosEinstellungenBuchungsschluessel"));
                Menupunkte.Add(new(eMenupunkt.ZeiterfassungKalenderzeiterfassung, eMenupunkt.Zeiterfassung, "GlobalHeader-ZeiterfassungKalenderzeiterfassung", "Lohn#Einstellungen#Zeiterfassung#Kalenderzeiterfassung"));
                Menupunkte.Add(new(eMenupunkt.ZeiterfassungModelle, eMenupunkt.Zeiterfassung, "GlobalHeader-ZeiterfassungModelle", "Lohn#Einstellungen#Zeiterfassung#Modelle"));
                Menupunkte.Add(new(eMenupunkt.ZeiterfassungParameter, eMenupunkt.Zeiterfassung, "GlobalHeader-ZeiterfassungParameter", "Lohn#Einstellungen#Zeiterfassung#Parameter"));
                Menupunkte.Add(new(eMenupunkt.ZeiterfassungNfcToken, eMenupunkt.Zeiterfassung, "GlobalHeader-NFCToken", "Lohn#Einstellungen#Zeiterfassung#NfcToken"));
                Menupunkte.Add(new(eMenupunkt.ZeiterfassungTerminal, eMenupunkt.Zeiterfassung, "GlobalHeader-Terminals", "Lohn#Einstellungen#Zeiterfassung#Terminal"));
                Menupunkte.Add(new(eMenupunkt.ZeiterfassungTerminalKonfiguration, eMenupunkt.Zeiterfassung, "GlobalHeader-TerminalKonfiguration", "Lohn#Einstellungen#Zeiterfassung#Terminalkonfiguration"));
                Menupunkte.Add(new(eMenupunkt.ZeiterfassungTerminalMatrix, eMenupunkt.Zeiterfassung, "GlobalHeader-TerminalMatrix", "Lohn#Einstellungen#Zeiterfassung#Terminalmatrix"));
                Menupunkte.Add(new(eMenupunkt.ZeiterfassungVariablen, eMenupunkt.Zeiterfassung, "GlobalHeader-ZeiterfassungVariablen", "Lohn#Einstellungen#Zeiterfassung#Variablen"));

                // The Zugriffsrechte group is module-gated with the shared zugriffZugRechte list,
                // while its children mix module lists and right paths.
                Menupunkte.Add(new(eMenupunkt.Zugriffsrechte, eMenupunkt.Keiner, zugriffZugRechte, "GlobalHeader-Zugriffsrechte"));
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteGrundeinstellungen, eMenupunkt.Zugriffsrechte, "GlobalHeader-ZugriffsrechteGrundeinstellungen", "Lohn#Einstellungen#Zugriffsrechte#Grundeinstellungen"));
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteBenutzer, eMenupunkt.Zugriffsrechte, "GlobalHeader-Benutzer", "Lohn#Einstellungen#Zugriffsrechte#Benutzer"));
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteBetriebsveranstaltungTemplate, eMenupunkt.Zugriffsrechte, "GlobalHeader-BetriebsveranstaltungTemplates", "Lohn#Einstellungen#Zugriffsrechte#BetriebsveranstaltungTemplate#Schreiben"));
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteDokumenttypgruppen, eMenupunkt.Zugriffsrechte, "GlobalHeader-ZugriffDokumenttypgruppen", "Lohn#Einstellungen#Zugriffsrechte#Dokumenttypgruppen"));
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteHelpdesk, eMenupunkt.Zugriffsrechte, "GlobalHeader-Helpdesk", "Lohn#Einstellungen#Helpdesk"));
                // Module-gated children of Zugriffsrechte (Lizenzen, Mitarbeitergruppen, Profile,
                // Vorerfassungen) all receive the same zugriffZugRechte object as the group entry.
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteLizenzen, eMenupunkt.Zugriffsrechte, zugriffZugRechte, "GlobalHeader-LizenzenBearbeiten"));
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteLohnauswertungen, eMenupunkt.Zugriffsrechte, "GlobalHeader-Lohnauswertungen", "Lohn#Einstellungen#Zugriffsrechte#Lohnauswertungen"));
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteMitarbeitergruppen, eMenupunkt.Zugriffsrechte, zugriffZugRechte, "GlobalHeader-Mitarbeitergruppen"));
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteProfile, eMenupunkt.Zugriffsrechte, zugriffZugRechte, "GlobalHeader-Profile"));
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteRollen, eMenupunkt.Zugriffsrechte, "GlobalHeader-Rollen", "Lohn#Einstellungen#Zugriffsrechte#Rollen"));
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteTickets, eMenupunkt.Zugriffsrechte, "GlobalHeader-Tickets", "Lohn#Einstellungen#Zugriffsrechte#Tickets"));
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteVorerfassungen, eMenupunkt.Zugriffsrechte, zugriffZugRechte, "GlobalHeader-Vorerfassung"));
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteMappeTemplates, eMenupunkt.Zugriffsrechte, "GlobalHeader-MappenTemplates", "Lohn#Einstellungen#Zugriffsrechte#Mappen#Schreiben"));
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteMitarbeiterNeuanlage, eMenupunkt.Zugriffsrechte, "GlobalHeader-MitarbeiterNeuanlageTemplate", "Lohn#Einstellungen#Zugriffsrechte#MitarbeiterNeuanlage"));

                // Last entry added. Any new entry must use an enum key not yet added above, or the
                // conversion below fails.
                Menupunkte.Add(new(eMenupunkt.ZugriffsrechteFunktionsmatrix, eMenupunkt.Zugriffsrechte, "GlobalHeader-Funktionsmatrix", "Lohn#Einstellungen#Zugriffsrechte#Funktionsmatrix"));

                // Dictionary.Add throws ArgumentException on a repeated key. For example, adding a
                // second entry keyed ReisekostenWaehrungen would make every read of Menupunkte
                // throw, not just lookups of that key.
                Dictionary<eMenupunkt, DataRadTreeViewItem> MenupunkteDic=new Dictionary<eMenupunkt, DataRadTreeViewItem>();
                // Each list entry becomes one dictionary pair keyed by its own Menupunkt, so the
                // dictionary and the list hold the same entry instances.
                foreach(DataRadTreeViewItem item in Menupunkte)
                {
                    MenupunkteDic.Add(item.Menupunkt, item);
                }
                // A new dictionary comes back on every read, so changes a caller makes to it or to
                // its entries do not carry into later reads. Keiner, StammdatenFelder and
                // AuswertungReisekostenAllgemein are not keys of it.
                return MenupunkteDic;
            }
        }

        /// <summary>
        /// Creates a new RadTreeViewItem on every access. Only Tag (the menu key) and the already
        /// translated Header are copied; the parent link and both access fields are not. Children
        /// are not attached, so a caller building the tree must nest nodes itself using
        /// MenupunktParent and can map a clicked node back to its entry through Tag.
        /// </summary>
        public RadTreeViewItem AsTreeViewItem => new RadTreeViewItem() { Tag = Menupunkt, Header = Header };



    }


}
