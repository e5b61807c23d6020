/*
 * Puts one employee row of a payroll evaluation back into its starting state by assigning a fixed
 * default to every scalar property. Most properties go to a neutral value: empty string, zero,
 * false, Guid.Empty, DateTime.MinValue or an Unbekannt enum member. A few get working defaults
 * instead: Parent as row kind, a headcount and full-time equivalent of 1, German as language,
 * active employee as status, and main employment set to true. After the scalars, three internal
 * calculation arrays are overwritten element by element up to their count fields. Then the child
 * rows and the per-column result dictionaries are emptied in place rather than replaced with new
 * objects.
 */
using privoRo.Global;
using System;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {
        #region Methoden
        /// <summary>
        /// Virtual, so a derived row type can override it to reset its own extra state as well.
        /// Assignments go through the properties rather than the backing fields, so any logic in
        /// the setters runs during a reset.
        /// </summary>
        public virtual void Clear()
        {
            // Guid.Empty leaves the row with no identity until a new id is assigned.
            Id = Guid.Empty;
            // Unbekannt is the neutral member for the interval, so a cleared row has no evaluation
            // interval.
            AuswertungsintervallListen = MyGlobalEnums.eAuswertungsintervallListen.Unbekannt;
            // The row kind is not reset to a neutral value. A cleared row always starts as a
            // Parent row, so code that builds child or total rows must set the kind again after
            // calling Clear.
            AuswertungZeilenart = MyGlobalEnums.eAuswertungZeilenart.Parent;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkInternetMandantMitarbeiterStammLfdNr = 0;
            FkMandantLfdNr = 0;
            // DateTime.MinValue is the "no date" marker for the reference date here and for every
            // other date in this method, since the properties are not nullable.
            StichtagDaten = DateTime.MinValue;

            // The Calc properties hold derived values such as age, FTE and the fluctuation
            // counters. Each one goes back to zero, false, an empty string, MinValue or Unbekannt,
            // so nothing computed for a previous employee survives the reset.
            CalcAlter = 0m;
            CalcAnstellungsartMitarbeiter = DataLohnMandantMitarbeiterStamm.eAnstellungsartMitarbeiter.Unbekannt;
            CalcAnzahlKinder = 0;
            CalcAnzahlKinderUnter12 = 0;
            CalcAnzahlKinderUnter18 = 0;
            CalcAnzahlKinderUnter25 = 0;
            CalcAnzahlKinderRueckmeldung = 0;
            // The child deviation is a string, so it is reset to "" rather than 0. Text properties
            // are set to empty strings throughout, never to null.
            CalcAnzahlKinderAbweichung = "";
            CalcBeschaeftigungsstatusMitarbeiter = DataLohnMandantMitarbeiterStamm.eBeschaeftigungsstatusMitarbeiter.Unbekannt;
            CalcBetriebszugehoerigkeit = 0;
            CalcFluktuationAustritt = 0;
            CalcFluktuationBeschaeftigung = 0;
            CalcFluktuationEintritt = 0;
            CalcFte = 0;
            CalcFteAktiv = 0;
            CalcGeburtsjahr = 0;
            // Both ends of the evaluation range become MinValue. A cleared row therefore has an
            // empty range until the caller sets a new one.
            CalcAuswertungVon = DateTime.MinValue;
            CalcAuswertungBis = DateTime.MinValue;
            CalcIsKinderVorhanden = false;
            CalcAnzahlAnhangHgbQuartal1 = 0;
            CalcAnzahlAnhangHgbQuartal2 = 0;
            CalcAnzahlAnhangHgbQuartal3 = 0;
            CalcAnzahlAnhangHgbQuartal4 = 0;
            CalcAnzahlAnhangHgbQuartal1Alle = 0;
            CalcAnzahlAnhangHgbQuartal2Alle = 0;
            CalcAnzahlAnhangHgbQuartal3Alle = 0;
            CalcAnzahlAnhangHgbQuartal4Alle = 0;
            CalcEintritt = DateTime.MinValue;
            CalcAnzahlAlterIntervallJahr1 = 0;
            CalcAnzahlAlterIntervallJahr2 = 0;
            CalcAnzahlAlterIntervallJahr3 = 0;
            CalcAnzahlAlterIntervallJahr4 = 0;
            CalcAnzahlAlterIntervallJahr5 = 0;
            CalcAnzahlAlterIntervallJahr6 = 0;
            CalcIsMitarbeiterAktivStichtag = false;
            CalcFehlzeitStichtag1 = "";
            CalcFehlzeitStichtag2 = "";
            CalcPlzOrt = "";
            CalcNameVorname = "";
            CalcStrasseHausnummer = "";
            // The two grouping hashes are emptied here, and SortierungHash further down. Until
            // they are recomputed, a cleared row does not fall into any group or sort position.
            Gruppierung01Hash = "";
            Gruppierung02Hash = "";
            IsMitarbeiterBeschaeftigt = false;
            // The row is hidden by default and has to be switched to visible explicitly.
            IsZeileAnzeigen = false;

            Mandantenname = "";
            Mandantennummer = 0;

            // Unlike most Ms values, the ID type goes back to its Unbekannt member rather than a
            // numeric zero.
            MsAusweisArt = DataLohnMandantMitarbeiterStamm.eAusweisArt.Unbekannt;
            MsAusweisNummer = "";

            MsBeschaeftigungsstatusMitarbeiterAbweichend = DataLohnMandantMitarbeiterStamm.eBeschaeftigungsstatusMitarbeiter.Unbekannt;

            MsBetriebsnummerKrankenkasseA1Abweichend = 0;
            MsDurchwahlBetrieb = "";
            MsEintrittAbweichend = DateTime.MinValue;
            MsEintrittAbweichendUrlaub = DateTime.MinValue;
            MsEmailAdresse = "";
            MsEmailAdressePrivat = "";
            MsEndeProbezeit = DateTime.MinValue;

            //MS: Etrl  
            MsEtrlMedianWeiblich = 0;
            MsEtrlDurchschnittWeiblich = 0;
            MsEtrlFteWeiblich = 0;
            MsEtrlAnzahlWeiblich = 0;
            MsEtrlMedianMaennlich = 0;
            MsEtrlDurchschnittMaennlich = 0;
            MsEtrlFteMaennlich = 0;
            MsEtrlAnzahlMaennlich = 0;


            MsFamilieGeschiedenSeit = DateTime.MinValue;
            MsFamiliePartnerGeburtstag = DateTime.MinValue;
            MsFamiliePartnerGeschlechtLfdNr = 0;
            MsFamiliePartnerName = "";
            MsFamiliePartnerVorname = "";
            MsFamilieVerheiratetSeit = DateTime.MinValue;
            MsGemeindeGewSt = "";
            MsGfosOrganisationseinheitAbweichend = "";

            //MS: Dimensionen
            MsGruppe01 = "";
            MsGruppe02 = "";
            MsGruppe03 = "";
            MsGruppe04 = "";
            MsGruppe05 = "";
            MsGruppe06 = "";
            MsGruppe07 = "";
            MsGruppe08 = "";
            MsGruppe09 = "";
            MsGruppe10 = "";

            MsHandynummer = "";
            MsHandynummerPrivat = "";

            //MS: Headcount 
            MsHeadcount = 1;
            MsHeadcount01 = 0;
            MsHeadcount02 = 0;
            MsHeadcount03 = 0;
            MsHeadcount04 = 0;
            MsHeadcount05 = 0;
            MsHeadcount06 = 0;
            MsHeadcount07 = 0;
            MsHeadcount08 = 0;
            MsHeadcount09 = 0;
            MsHeadcount10 = 0;

            MsIsAenderungenGesellschafterbeschluss = false;
            MsIsAlleinerziehend = false;
            MsIsKeineFehlzeitenverwaltung = false;
            MsIsKeineZeiterfassung = false;
            MsIsKeinKrankengeldInDenErstenVierWochen = false;
            // The photo is the only property in this method reset to null. Code reading it after a
            // Clear must handle the null case.
            MsMitarbeiterfoto = null;
            MsMitarbeitergruppeJahresabschlussAnhang = DataLohnMandantMitarbeiterStamm.eMitarbeitergruppeHgb.Unbekannt;
            MsMitarbeiterKuerzel = "";
            MsMitarbeiternummerZeiterfassungAbweichend = "";
            MsNotfallkontakt1Bemerkung = "";
            MsNotfallkontakt1Erreichbarkeit1 = "";
            MsNotfallkontakt1Erreichbarkeit2 = "";
            MsNotfallkontakt1Name = "";
            MsNotfallkontakt2Bemerkung = "";
            MsNotfallkontakt2Erreichbarkeit1 = "";
            MsNotfallkontakt2Erreichbarkeit2 = "";
            MsNotfallkontakt2Name = "";
            // The language is reset to German and the status to active employee, not to an unknown
            // value. A freshly cleared row therefore reads as an active, German-speaking employee.
            MsSprache = MyGlobal.eSprache.deutsch;
            MsStatusMitarbeiter = DataLohnMandantMitarbeiterStamm.eStatusMitarbeiter.AktiverMitarbeiter;
            MsTelefonPrivat = "";
            // The full-time equivalent defaults to 1m, meaning a full-time position, and is the
            // companion of the headcount of 1 above. If a FTE sum is taken over cleared rows, each
            // one adds 1, not 0.
            MsVollzeitaequivalent = 1m;

            //WertBool
            MsWertBool01 = false;
            MsWertBool02 = false;
            MsWertBool03 = false;
            MsWertBool04 = false;
            MsWertBool05 = false;
            MsWertBool06 = false;
            MsWertBool07 = false;
            MsWertBool08 = false;
            MsWertBool09 = false;
            MsWertBool10 = false;

            //WertDateTime
            MsWertDateTime01 = DateTime.MinValue;
            MsWertDateTime02 = DateTime.MinValue;
            MsWertDateTime03 = DateTime.MinValue;
            MsWertDateTime04 = DateTime.MinValue;
            MsWertDateTime05 = DateTime.MinValue;

            //WertDecimal
            MsWertDecimal01 = 0m;
            MsWertDecimal02 = 0m;
            MsWertDecimal03 = 0m;
            MsWertDecimal04 = 0m;
            MsWertDecimal05 = 0m;
            MsWertDecimal06 = 0m;
            MsWertDecimal07 = 0m;
            MsWertDecimal08 = 0m;
            MsWertDecimal09 = 0m;
            MsWertDecimal10 = 0m;
            MsWertDecimal11 = 0m;
            MsWertDecimal12 = 0m;
            MsWertDecimal13 = 0m;
            MsWertDecimal14 = 0m;
            MsWertDecimal15 = 0m;
            MsWertDecimal16 = 0m;
            MsWertDecimal17 = 0m;
            MsWertDecimal18 = 0m;
            MsWertDecimal19 = 0m;
            MsWertDecimal20 = 0m;

            //WertString
            MsWertString01 = "";
            MsWertString02 = "";
            MsWertString03 = "";
            MsWertString04 = "";
            MsWertString05 = "";
            MsWertString06 = "";
            MsWertString07 = "";
            MsWertString08 = "";
            MsWertString09 = "";
            MsWertString10 = "";
            MsWertString11 = "";
            MsWertString12 = "";
            MsWertString13 = "";
            MsWertString14 = "";
            MsWertString15 = "";
            MsWertString16 = "";
            MsWertString17 = "";
            MsWertString18 = "";
            MsWertString19 = "";
            MsWertString20 = "";

            //Dokumente Str
            MsDokumentWertString01 = "";
            MsDokumentWertString02 = "";
            MsDokumentWertString03 = "";
            MsDokumentWertString04 = "";
            MsDokumentWertString05 = "";

            //Dokumente Dec
            MsDokumentWertDecimal01 = 0m;
            MsDokumentWertDecimal02 = 0m;
            MsDokumentWertDecimal03 = 0m;
            MsDokumentWertDecimal04 = 0m;
            MsDokumentWertDecimal05 = 0m;

            //Dokumente Bool
            MsDokumentWertBool01 = false;
            MsDokumentWertBool02 = false;
            MsDokumentWertBool03 = false;
            MsDokumentWertBool04 = false;
            MsDokumentWertBool05 = false;
            MsDokumentWertBool06 = false;
            MsDokumentWertBool07 = false;
            MsDokumentWertBool08 = false;
            MsDokumentWertBool09 = false;
            MsDokumentWertBool10 = false;

            MsWhatsappNummer = "";
            PersonioId = 0;
            SortierungHash = "";

            //Vms
            VmsAbteilungBezeichnung = "";
            VmsAbteilungsnummer = "";
            VmsAkademischerGrad = "";
            VmsArbeitnehmerueberlassung = 0;
            VmsArbeitszeitDienstag = 0m;
            VmsArbeitszeitDonnerstag = 0m;
            VmsArbeitszeitFreitag = 0m;
            VmsArbeitszeitMittwoch = 0m;
            VmsArbeitszeitMontag = 0m;
            VmsArbeitszeitSamstag = 0m;
            VmsArbeitszeitSonntag = 0m;
            VmsArbeitszeitVollzeit = 0m;
            VmsArtKinderAbweichendVerwenden = 0;
            VmsArtKinderAbweichendVerwendenBezeichnung = "";
            // These two status labels belong to the Ms group even though they are reset inside the
            // Vms block.
            MsStatusMitarbeiterBezeichnung = "";
            MsStatusDerAushilfeBezeichnung = "";
            VmsArbeitszeitWoche = 0m;
            VmsAustritt = DateTime.MinValue;
            VmsBankverbindungBankname = "";
            VmsBankverbindungBic = "";
            VmsBankverbindungIban = "";
            VmsBankverbindungInhaber = "";
            VmsBefristung = 0;
            VmsBeginnAusbildung = DateTime.MinValue;
            VmsBerufsbezeichnung = "";
            VmsBerufsgenossenschaftStrukturschluessel1 = "";
            VmsBerufsgenossenschaftStrukturschluessel2 = "";

            VmsBetrieblichePersonalnummer = "";
            VmsBetriebsstaetteBetriebsnummer = 0;

            VmsBundeslandnummer = 0;
            VmsDatumA1BescheinigungBis = DateTime.MinValue;
            VmsArbeitserlaubnisBis = DateTime.MinValue;
            VmsAufenthaltserlaubnisBis = DateTime.MinValue;
            VmsEintritt = DateTime.MinValue;
            VmsEndeAusbildung = DateTime.MinValue;
            VmsStudienbescheinigungBis = DateTime.MinValue;

            VmsEntgeltgruppe = "";

            VmsErsteintrittsdatum = DateTime.MinValue;

            VmsFamilienname = "";
            VmsFamilienstandNummer = 0;
            VmsFibugruppeBezeichnung = "";
            VmsMitarbeitergruppeBezeichnung = "";

            VmsFinanzamtnummer = "";
            VmsGeburtsdatum = DateTime.MinValue;
            VmsGeburtslandIso3166Kz3stellig = "";
            VmsGeburtslandLfdNr = 0;

            VmsGeburtsname = "";
            VmsGeburtsort = "";
            VmsGeschlecht = 0;
            VmsGruppennummerFibu = 0;
            VmsHauptbetriebBetriebsnummer = 0;
            VmsHauptbetriebLfdNr = 0;
            VmsHausnummer = "";
            VmsHoechsteBerufsausbildung = 0;
            VmsIdentifikationsnummer = "";
            // This is the only boolean set to true in the whole method. A cleared row is treated
            // as a main employment, not a secondary one.
            VmsIsHauptbeschaeftigung = true;
            VmsIsKeinZusatzbeitragPflegeversicherung = false;
            VmsIsKinderAbweichendVerwenden = false;
            VmsIsPrivatversichert = false;

            VmsArtKrankenversicherung = "";

            // The severe disability flag, degree, PGS values and validity range are all reset
            // together. This keeps them consistent, so a row never carries a grade or a date range
            // without the flag.
            VmsIsVersorgungsbezugsempfaenger = false;
            VmsIsSchwerbehindert = false;
            VmsGradSchwerbehinderung = 0m;
            VmsPgsSchwerbehinderung = "";
            VmsPgsSchwerbehinderungNummer = 0;
            VmsSchwerbehinderungGueltigAb = DateTime.MinValue;
            VmsSchwerbehinderungGueltigBis = DateTime.MinValue;

            VmsIsUnstaendigeBeschaeftigung = false;
            VmsIsZusatzbeitragPflegeversicherung = false;
            VmsKinderfreibetrag = 0m;
            VmsKonfessionNummerEhegatte = 0;
            VmsKonfessionNummerMitarbeiter = 0;
            VmsKonfessionNummerMitarbeiterBezeichnung = "";
            VmsKostenstelleBezeichnung = "";
            VmsKostenstelleNummer = "";
            VmsKostenstellenverteilungsbezeichnung = "";
            VmsKostenstellenverteilungsdetails = "";
            VmsKostentraegerBezeichnung = "";
            VmsKostentraegerNummer = "";
            VmsKrankenkasseBeitragskontonummer = "";
            VmsKrankenkasseBetriebsnummer = 0;
            VmsKrankenkasseBezeichnung = "";
            VmsKrankenkasseGeschaeftsstelle = 0;
            VmsKrankenkasseHauptversicherungBetriebsnummer = 0;
            VmsKrankenkasseHauptversicherungBezeichnung = "";
            VmsLohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr = 0;
            VmsMitarbeitergruppennnummer = 0;
            VmsNamenszusatzBezeichnung = "";
            VmsNamenszusatzGeburtsnameBezeichnung = "";
            VmsNationWohnortIso3166Kz3stellig = "";
            VmsPersonengruppenschluessel = 0;
            VmsPersonengruppenschluesselBezeichnung = "";
            VmsStandardentlohnungBezeichnung = "";
            VmsVorsatzwortBezeichnung = "";
            VmsVorsatzwortGeburtsnameBezeichnung = "";

            //Reisekosten
            MsIsReisekostenAbrechnen = false;
            MsVorgabeKostenstelleReisekosten = "";
            MsReisekostenrichtlinieStammBezeichnung = "";
            MsVorgabeKreditorReisekosten = 0;

            //Krankenversicherung mit PKV
            VmsPkvGesamtbeitrag = 0m;
            VmsPkvBasisabsicherung = 0m;

            //LbStichwoerter
            LbDatumLohnPersonalakteStichwortPostart1LfdNr = DateTime.MinValue;
            LbDatumLohnPersonalakteStichwortPostart2LfdNr = DateTime.MinValue;
            LbDatumLohnPersonalakteStichwortPostart3LfdNr = DateTime.MinValue;
            LbDatumLohnPersonalakteStichwortPostart4LfdNr = DateTime.MinValue;
            LbDatumLohnPersonalakteStichwortPostart5LfdNr = DateTime.MinValue;

            // Each loop is bounded by its count field, not by the array's Length. Every array must
            // therefore hold at least that many elements, or the loop throws
            // IndexOutOfRangeException. The arrays themselves are kept, and only their elements
            // are overwritten.
            for (int i = 0; i < _anzahlWertDecimal; i++)
            {
                _calcWertDecimal[i] = 0;
            }

            // The same pattern applies to the date slots, where MinValue again means no date.
            for (int i = 0; i < _anzahlWertDateTime; i++)
            {
                _calcWertDateTime[i] = DateTime.MinValue;
            }

            // The string slots are set to "" rather than null, consistent with the string
            // properties above.
            for (int i = 0; i < _anzahlWertString; i++)
            {
                _calcWertString[i] = "";
            }

            // Only the collection of child rows is emptied. The child objects are not cleared
            // themselves, so if a caller still holds a reference to one, it keeps its old values.
            Children.Clear();

            //Zeilen - Spalten
            DictAnzahl.Clear();
            DictProzent.Clear();
            DictSumme.Clear();
            DictDurchschnitt.Clear();
            DictMedian.Clear();

            // All collected single values are dropped as well. Medians and averages computed later
            // start from an empty list and do not mix with earlier data.
            DictAlleWerte.Clear();
        }
        #endregion
    }
}
