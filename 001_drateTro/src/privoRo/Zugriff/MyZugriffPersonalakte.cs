/*
 * Holds the permission keys for the personnel file area as string constants. Each key is a path of
 * segments joined by '#', and a child key is its parent's value plus one more segment; for
 * example, ArbeitsmittelSchreiben is Arbeitsmittel followed by "#Schreiben". Because the members
 * are const, their values are copied into every assembly that references them at compile time, so
 * a changed value only takes effect where those callers are rebuilt.
 */
using System;

namespace privoRo.Zugriff
{
    /// <summary>
    /// Holds only constants and no state. Each value must stay unique, since two members with equal
    /// strings cannot be told apart by comparing values.
    /// </summary>
    public class MyZugriffPersonalakte
    {
        /// <summary>
        /// Every other key in this class starts with this value followed by '#', except the two
        /// Enterprise keys, which branch off directly under "Lohn".
        /// </summary>
        public const String All = "Lohn#Personalakte";
        public const String A1Bescheinigung = "Lohn#Personalakte#A1Bescheinigung";
        /// <summary>
        /// Three segments below "Lohn": the write key for A1 certificates sits under
        /// A1Bescheinigung, which in turn sits under All.
        /// </summary>
        public const String A1BescheinigungSchreiben = "Lohn#Personalakte#A1Bescheinigung#Schreiben";
        /// <summary>
        /// The value spells the segment with the character 'ä', unlike the member name. Any stored
        /// or sent copy of this key must keep that exact character to equal it, and the same holds
        /// for the two keys derived from it.
        /// </summary>
        public const String Arbeitsunfaehigkeit = "Lohn#Personalakte#Arbeitsunfähigkeit";
        public const String Arbeitsmittel = "Lohn#Personalakte#Arbeitsmittel";
        public const String ArbeitsmittelSchreiben = "Lohn#Personalakte#Arbeitsmittel#Schreiben";
        /// <summary>
        /// Extends Arbeitsunfähigkeit with a deletion segment rather than a write segment, so it is
        /// a sibling of ArbeitsunfaehigkeitSchreiben, not its child.
        /// </summary>
        public const String ArbeitsunfaehigkeitFestgeschriebenLoeschen = "Lohn#Personalakte#Arbeitsunfähigkeit#FestgeschriebenLoeschen";
        public const String ArbeitsunfaehigkeitSchreiben = "Lohn#Personalakte#Arbeitsunfähigkeit#Schreiben";
        public const String Aufgabenuebersicht = "Lohn#Personalakte#Aufgabenuebersicht";
        /// <summary>
        /// Both Aufgabenuebersicht keys here add one segment to Aufgabenuebersicht, so they are
        /// siblings of each other.
        /// </summary>
        public const String AufgabenuebersichtAlleAufgabenAnzeigen = "Lohn#Personalakte#Aufgabenuebersicht#AlleAufgabenAnzeigen";
        public const String AufgabenuebersichtFreieAufgabeErstellen = "Lohn#Personalakte#Aufgabenuebersicht#FreieAufgabeErstellen";
        public const String Berechnungstools = "Lohn#Personalakte#Berechnungstools";
        /// <summary>
        /// Child of Berechnungstools; no write variant of this key exists in this class.
        /// </summary>
        public const String BerechnungstoolsProbeabrechnung = "Lohn#Personalakte#Berechnungstools#Probeabrechnung";
        public const String Compliance = "Lohn#Personalakte#Compliance";
        public const String ComplianceSchreiben = "Lohn#Personalakte#Compliance#Schreiben";
        /// <summary>
        /// Both Dokumente keys extend "Lohn#Personalakte#Dokumente", a parent value that no member
        /// of this class holds.
        /// </summary>
        public const String DokumenteEntwicklung = "Lohn#Personalakte#Dokumente#Entwicklung";
        public const String DokumenteSchreiben = "Lohn#Personalakte#Dokumente#Schreiben";
        public const String Dokumentvorlagen = "Lohn#Personalakte#Dokumentvorlagen";
        public const String DokumentvorlagenArbeitsvertrag = "Lohn#Personalakte#Dokumentvorlagen#Arbeitsvertrag";
        public const String DokumentvorlagenAnschreibenUrlaub = "Lohn#Personalakte#Dokumentvorlagen#AnschreibenUrlaub";
        public const String DokumentvorlagenAnschreibenMitarbeiter = "Lohn#Personalakte#Dokumentvorlagen#AnschreibenMitarbeiter";
        /// <summary>
        /// Sits four segments below "Lohn": VorlagenVerwalten sits under AnschreibenMitarbeiter,
        /// which sits under Dokumentvorlagen. The Arbeitsvertrag, AnschreibenUrlaub and
        /// OnboardingEmail template keys follow the same shape.
        /// </summary>
        public const String DokumentvorlagenAnschreibenMitarbeiterVorlagenVerwalten = "Lohn#Personalakte#Dokumentvorlagen#AnschreibenMitarbeiter#VorlagenVerwalten";
        public const String DokumentvorlagenArbeitsvertragVorlagenVerwalten = "Lohn#Personalakte#Dokumentvorlagen#Arbeitsvertrag#VorlagenVerwalten";
        public const String DokumentvorlagenAnschreibenUrlaubVorlagenVerwalten = "Lohn#Personalakte#Dokumentvorlagen#AnschreibenUrlaub#VorlagenVerwalten";
        public const String DokumentvorlagenIndividuelleFelder = "Lohn#Personalakte#Dokumentvorlagen#IndividuelleFelder";
        public const String DokumentvorlagenIndividuelleFelderSchreiben = "Lohn#Personalakte#Dokumentvorlagen#IndividuelleFelder#Schreiben";
        public const String DokumentvorlagenOnboardingEmail = "Lohn#Personalakte#Dokumentvorlagen#OnboardingEmail";
        public const String DokumentvorlagenOnboardingEmailVorlagenVerwalten = "Lohn#Personalakte#Dokumentvorlagen#OnboardingEmail#VorlagenVerwalten";
        /// <summary>
        /// Write key for the Dokumentvorlagen node itself, separate from the per-template
        /// VorlagenVerwalten keys above.
        /// </summary>
        public const String DokumentvorlagenSchreiben = "Lohn#Personalakte#Dokumentvorlagen#Schreiben";
        public const String Effektivkostenkorrektur = "Lohn#Personalakte#Effektivkostenkorrektur";
        public const String EffektivkostenkorrekturSchreiben = "Lohn#Personalakte#Effektivkostenkorrektur#Schreiben";
        public const String Entlohnung = "Lohn#Personalakte#Entlohnung";
        /// <summary>
        /// Enterprise keys lie outside the Personalakte branch: their values begin with
        /// "Lohn#Enterprise", so they do not start with the value of All.
        /// </summary>
        public const String Enterprise = "Lohn#Enterprise";
        public const String EnterpriseMitarbeiterliste = "Lohn#Enterprise#Mitarbeiterliste";
        public const String Fahrtkosten = "Lohn#Personalakte#Fahrtkosten";
        public const String FahrtkostenSchreiben = "Lohn#Personalakte#Fahrtkosten#Schreiben";
        public const String Fehlzeiten = "Lohn#Personalakte#Fehlzeiten";
        /// <summary>
        /// The keys from here through FehlzeitenSchreiben are four children of Fehlzeiten, each one
        /// segment deeper.
        /// </summary>
        public const String FehlzeitenGenehmigungStellvertretung = "Lohn#Personalakte#Fehlzeiten#GenehmigungStellvertretung";
        public const String FehlzeitenGfos = "Lohn#Personalakte#Fehlzeiten#Gfos";
        public const String FehlzeitenKindKrankBeta = "Lohn#Personalakte#Fehlzeiten#KindKrankBeta";
        public const String FehlzeitenSchreiben = "Lohn#Personalakte#Fehlzeiten#Schreiben";
        public const String Lohnentwicklung = "Lohn#Personalakte#Lohnentwicklung";
        public const String Monatskalender = "Lohn#Personalakte#Monatskalender";
        public const String MonatskalenderSchreiben = "Lohn#Personalakte#Monatskalender#Schreiben";
        public const String Monatswerte = "Lohn#Personalakte#Monatswerte";
        public const String MonatswerteSchreiben = "Lohn#Personalakte#Monatswerte#Schreiben";
        public const String NeuerMitarbeiter = "Lohn#Personalakte#NeuerMitarbeiter";
        public const String Onboarding = "Lohn#Personalakte#Onboarding";
        /// <summary>
        /// The keys from here through OnboardingRecruitee are six children of Onboarding, each
        /// adding one segment.
        /// </summary>
        public const String OnboardingBarcodeVerschicken = "Lohn#Personalakte#Onboarding#BarcodeVerschicken";
        public const String OnboardingBatch = "Lohn#Personalakte#Onboarding#Batch";
        public const String OnboardingDayforce = "Lohn#Personalakte#Onboarding#Dayforce";
        public const String OnboardingDvinci = "Lohn#Personalakte#Onboarding#Dvinci";
        public const String OnboardingPersonio = "Lohn#Personalakte#Onboarding#Personio";
        public const String OnboardingRecruitee = "Lohn#Personalakte#Onboarding#Recruitee";
        public const String Reisekosten = "Lohn#Personalakte#Reisekosten";
        public const String ReisekostenSchreiben = "Lohn#Personalakte#Reisekosten#Schreiben";
        public const String Sofortmeldung = "Lohn#Personalakte#Sofortmeldung";
        /// <summary>
        /// Master data keys use their own segment, such as StammdatenFahrtkosten, rather than a
        /// child segment under Fahrtkosten, so they do not start with the value of Fahrtkosten.
        /// </summary>
        public const String StammdatenFahrtkosten = "Lohn#Personalakte#StammdatenFahrtkosten";
        public const String StammdatenFahrtkostenSchreiben = "Lohn#Personalakte#StammdatenFahrtkosten#Schreiben";
        public const String StammdatenFehlzeiten = "Lohn#Personalakte#StammdatenFehlzeiten";
        public const String StammdatenFehlzeitenGfos = "Lohn#Personalakte#StammdatenFehlzeiten#Gfos";
        /// <summary>
        /// Four segments deep: write access extending StammdatenFehlzeitenGfos, itself a child of
        /// StammdatenFehlzeiten.
        /// </summary>
        public const String StammdatenFehlzeitenGfosSchreiben = "Lohn#Personalakte#StammdatenFehlzeiten#Gfos#Schreiben";
        public const String StammdatenFehlzeitenSchreiben = "Lohn#Personalakte#StammdatenFehlzeiten#Schreiben";
        public const String StammdatenReisekosten = "Lohn#Personalakte#StammdatenReisekosten";
        public const String StammdatenReisekostenSchreiben = "Lohn#Personalakte#StammdatenReisekosten#Schreiben";
        /// <summary>
        /// The next five keys, through StammdatenSeite1Entwicklung, each add one segment to this
        /// value.
        /// </summary>
        public const String StammdatenSeite1 = "Lohn#Personalakte#StammdatenSeite1";
        public const String StammdatenSeite1Arbeitszeit = "Lohn#Personalakte#StammdatenSeite1#Arbeitszeit";
        public const String StammdatenSeite1Loeschen = "Lohn#Personalakte#StammdatenSeite1#Loeschen";
        public const String StammdatenSeite1Schreiben = "Lohn#Personalakte#StammdatenSeite1#Schreiben";
        public const String StammdatenSeite1SchreibenAktivieren = "Lohn#Personalakte#StammdatenSeite1#SchreibenAktivieren";
        public const String StammdatenSeite1Entwicklung = "Lohn#Personalakte#StammdatenSeite1#Entwicklung";
        public const String StammdatenSeiteFamilie = "Lohn#Personalakte#StammdatenSeiteFamilie";
        public const String StammdatenSeiteFamilieSchreiben = "Lohn#Personalakte#StammdatenSeiteFamilie#Schreiben";
        public const String StammdatenSeiteFamilieKinder = "Lohn#Personalakte#StammdatenSeiteFamilie#Kinder";
        /// <summary>
        /// Extends StammdatenSeiteFamilieKinder, which is itself a child of StammdatenSeiteFamilie,
        /// so this key has four segments after "Lohn".
        /// </summary>
        public const String StammdatenSeiteFamilieKinderSchreiben = "Lohn#Personalakte#StammdatenSeiteFamilie#Kinder#Schreiben";
        public const String StammdatenSeiteGehalt = "Lohn#Personalakte#StammdatenGehalt";
        public const String StammdatenSeiteGehaltSchreiben = "Lohn#Personalakte#StammdatenGehalt#Schreiben";
        public const String StammdatenZeiterfassung = "Lohn#Personalakte#StammdatenZeiterfassung";
        public const String StammdatenZeiterfassungSchreiben = "Lohn#Personalakte#StammdatenZeiterfassung#Schreiben";
        /// <summary>
        /// Its value is the parent of StammdatenZeiterfassungGatewaySchreiben, whose value extends
        /// this exact string.
        /// </summary>
        public const String StammdatenZeiterfassungGateway = "Lohn#Personalakte#StmmdatenZeiterfassungGateway";
        public const String StammdatenZeiterfassungGatewaySchreiben = "Lohn#Personalakte#StmmdatenZeiterfassungGateway#Schreiben";
        /// <summary>
        /// WorkflowZuweisenSchreiben below is its only child in this class.
        /// </summary>
        public const String WorkflowZuweisen = "Lohn#Personalakte#WorkflowZuweisen";
        public const String WorkflowZuweisenSchreiben = "Lohn#Personalakte#WorkflowZuweisen#Schreiben";
        /// <summary>
        /// Unlike its master data counterpart, this key has no write child defined here.
        /// </summary>
        public const String ZeiterfassungGateway = "Lohn#Personalakte#ZeiterfassungGateway";

    }
}
