/*
 * Holds a flat data record of about two hundred bindable values: keys, contact and family data,
 * exit and status codes, Etrl figures, headcounts and numbered free slots, each kept in a private
 * field and written through SetProperty or SetPropertyEx from BindableBase. The constructor calls
 * Clear, so a new instance starts with the defaults Clear writes. CopyFrom overwrites the current
 * values from another instance and falls back to Clear when it gets null. Three enum properties
 * have an Enum-typed twin that reads and writes the same field and is skipped by Newtonsoft.Json.
 * Static Table properties build fresh choice lists that pair each nested enum code with a
 * BezeichnungKey.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn
{
    /// <summary>
    /// None of the setters in this class checks a value against another property or limits it to a
    /// range. Any string, including null, and any enum number is stored as given. The only coupling
    /// between properties is storage shared by the Enum twins, so a write through one is at once
    /// what the other returns.
    /// </summary>
    public class DataLohnMandantMitarbeiterStamm : BindableBase
    {
        /// <summary>
        /// The constructor delegates to Clear, so construction and reset give the same state. The
        /// fields without initializers, such as _mitarbeiternummerZeiterfassungAbweichend,
        /// _krankenkasseNameAbweichend, _weitereBeschaeftigungBeschreibung and _zepUserId, would
        /// otherwise start as null. Clear turns them into empty strings before the constructor
        /// returns. Clear also sets Headcount and Vollzeitaequivalent to 1 and Sprache to deutsch,
        /// none of which is a field's zero value.
        /// </summary>
        public DataLohnMandantMitarbeiterStamm()
        {
            Clear();
        }


        /// <summary>
        /// Clear writes a neutral value through the public setter of each property it names: 0 for
        /// numbers and keys, "" for strings, false for flags, DateTime.MinValue for dates and the
        /// member numbered 0 for most enums. The exceptions are Headcount and Vollzeitaequivalent,
        /// which get 1, and Sprache, which gets MyGlobal.eSprache.deutsch. Because the writes go
        /// through the setters, they take the same SetProperty path as any other assignment.
        /// CopyFrom also calls this method when its source is null.
        /// </summary>
        public void Clear()
        {
            // The row number and the three foreign keys drop to 0, so a cleared record no longer
            // carries the identity or links of what it held before.
            InternetMandantMitarbeiterStammLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr = 0;

            // Each Unbekannt member used in this block is declared as 0 in its enum. A cleared
            // value therefore equals a zero-initialized field and matches the first entry of the
            // corresponding Table list.
            Austrittsgrund = eAustrittsgrund.Unbekannt;
            AusweisArt = eAusweisArt.Unbekannt;
            AusweisNummer = "";
            BeschaeftigungsstatusMitarbeiterAbweichend = eBeschaeftigungsstatusMitarbeiter.Unbekannt;
            BetriebsnummerKrankenkasseA1Abweichend = 0;
            DurchwahlBetrieb = "";
            // DateTime is a value type and cannot be null, so every date in this record uses
            // DateTime.MinValue (1 January of year 1) as its "no date" value after Clear.
            EintrittAbweichend = DateTime.MinValue;
            EintrittAbweichendUrlaub = DateTime.MinValue;
            EmailAdresse = "";
            EmailAdressePrivat = "";
            EndeProbezeit = DateTime.MinValue;
            // The Etrl values come in two parallel sets, one per gender suffix: median, average
            // and Fte are decimals, while the Anzahl count is an int. All eight reset to 0.
            EtrlMedianWeiblich = 0;
            EtrlDurchschnittWeiblich = 0;
            EtrlFteWeiblich = 0;
            EtrlAnzahlWeiblich = 0;
            EtrlMedianMaennlich = 0;
            EtrlDurchschnittMaennlich = 0;
            EtrlFteMaennlich = 0;
            EtrlAnzahlMaennlich = 0;
            FamilieGeschiedenSeit = DateTime.MinValue;
            FamiliePartnerGeburtstag = DateTime.MinValue;
            FamiliePartnerGeschlechtLfdNr = 0;
            FamiliePartnerName = "";
            FamiliePartnerVorname = "";
            FamilieVerheiratetSeit = DateTime.MinValue;
            GemeindeGewSt = "";
            GfosOrganisationseinheitAbweichend = "";
            GfosPersonalnummerKopiervorlage = "";
            // The ten Gruppe slots are plain strings numbered 01 to 10 and reset to "".
            Gruppe01 = "";
            Gruppe02 = "";
            Gruppe03 = "";
            Gruppe04 = "";
            Gruppe05 = "";
            Gruppe06 = "";
            Gruppe07 = "";
            Gruppe08 = "";
            Gruppe09 = "";
            Gruppe10 = "";
            Handynummer = "";
            HandynummerPrivat = "";
            // Headcount starts at 1 while the ten numbered Headcount slots start at 0. A cleared
            // record therefore reads Headcount = 1 and Headcount01 to Headcount10 = 0. All eleven
            // are decimals, so fractional values such as 0.5 can be stored.
            Headcount = 1;
            Headcount01 = 0;
            Headcount02 = 0;
            Headcount03 = 0;
            Headcount04 = 0;
            Headcount05 = 0;
            Headcount06 = 0;
            Headcount07 = 0;
            Headcount08 = 0;
            Headcount09 = 0;
            Headcount10 = 0;
            // All six Is flags reset to false. The seventh flag, IsKeineZeiterfassung, is reset
            // further down with the newer fields.
            IsAenderungenGesellschafterbeschluss = false;
            IsAlleinerziehend = false;
            IsKeineFehlzeitenverwaltung = false;
            IsKeinKrankengeldInDenErstenVierWochen = false;
            IsKeineAbrechnungsdatenAusZeiterfassungUebernehmen = false;
            IsKeineSynchronisationFehlzeitenMitZeiterfassung = false;
            // Mitarbeiterfoto is the only value Clear sets to null rather than to an empty value.
            // Code reading the photo after a reset gets null, not a zero-length array.
            Mitarbeiterfoto = null;
            MitarbeitergruppeJahresabschlussAnhang = eMitarbeitergruppeHgb.Unbekannt;
            MitarbeiterKuerzel = "";
            MitarbeiternummerZeiterfassungAbweichend = "";
            Notfallkontakt1Bemerkung = "";
            Notfallkontakt1Erreichbarkeit1 = "";
            Notfallkontakt1Erreichbarkeit2 = "";
            Notfallkontakt1Name = "";
            Notfallkontakt2Bemerkung = "";
            Notfallkontakt2Erreichbarkeit1 = "";
            Notfallkontakt2Erreichbarkeit2 = "";
            Notfallkontakt2Name = "";
            // StatusMitarbeiter gets AktiverMitarbeiter, the member numbered 0 in
            // eStatusMitarbeiter, because that enum has no Unbekannt member. Sprache gets deutsch
            // from the MyGlobal.eSprache enum.
            Sprache = MyGlobal.eSprache.deutsch;
            StatusMitarbeiter = eStatusMitarbeiter.AktiverMitarbeiter;
            TelefonPrivat = "";
            // Vollzeitaequivalent resets to 1, the same starting value as Headcount, not 0.
            Vollzeitaequivalent = 1;
            // The generic Wert slots are ten bools, five dates, twenty decimals and twenty
            // strings. They reset to false, DateTime.MinValue, 0 and "" in that order of blocks.
            WertBool01 = false;
            WertBool02 = false;
            WertBool03 = false;
            WertBool04 = false;
            WertBool05 = false;
            WertBool06 = false;
            WertBool07 = false;
            WertBool08 = false;
            WertBool09 = false;
            WertBool10 = false;
            WertDateTime01 = DateTime.MinValue;
            WertDateTime02 = DateTime.MinValue;
            WertDateTime03 = DateTime.MinValue;
            WertDateTime04 = DateTime.MinValue;
            WertDateTime05 = DateTime.MinValue;
            WertDecimal01 = 0;
            WertDecimal02 = 0;
            WertDecimal03 = 0;
            WertDecimal04 = 0;
            WertDecimal05 = 0;
            WertDecimal06 = 0;
            WertDecimal07 = 0;
            WertDecimal08 = 0;
            WertDecimal09 = 0;
            WertDecimal10 = 0;
            WertDecimal11 = 0;
            WertDecimal12 = 0;
            WertDecimal13 = 0;
            WertDecimal14 = 0;
            WertDecimal15 = 0;
            WertDecimal16 = 0;
            WertDecimal17 = 0;
            WertDecimal18 = 0;
            WertDecimal19 = 0;
            WertDecimal20 = 0;
            WertString01 = "";
            WertString02 = "";
            WertString03 = "";
            WertString04 = "";
            WertString05 = "";
            WertString06 = "";
            WertString07 = "";
            WertString08 = "";
            WertString09 = "";
            WertString10 = "";
            WertString11 = "";
            WertString12 = "";
            WertString13 = "";
            WertString14 = "";
            WertString15 = "";
            WertString16 = "";
            WertString17 = "";
            WertString18 = "";
            WertString19 = "";
            WertString20 = "";
            // The Dokument slots form a separate and smaller set of five strings, five decimals
            // and ten bools. They are reset and copied like the Wert slots but are distinct
            // fields.
            DokumentWertString01 = "";
            DokumentWertString02 = "";
            DokumentWertString03 = "";
            DokumentWertString04 = "";
            DokumentWertString05 = "";
            DokumentWertDecimal01 = 0;
            DokumentWertDecimal02 = 0;
            DokumentWertDecimal03 = 0;
            DokumentWertDecimal04 = 0;
            DokumentWertDecimal05 = 0;
            DokumentWertBool01 = false;
            DokumentWertBool02 = false;
            DokumentWertBool03 = false;
            DokumentWertBool04 = false;
            DokumentWertBool05 = false;
            DokumentWertBool06 = false;
            DokumentWertBool07 = false;
            DokumentWertBool08 = false;
            DokumentWertBool09 = false;
            DokumentWertBool10 = false;
            // The five Unterschrift LfdNr keys are ints and reset to 0 like the other LfdNr keys.
            DokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr = 0;
            DokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr = 0; 
            DokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr = 0;
            DokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr = 0; 
            DokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr = 0;
            WhatsappNummer = "";

            // eZahlungsform has no Unbekannt member, so the reset value is Ueberweisung, which is
            // numbered 0. A cleared record and a zero-initialized field agree on it.
            Zahlungsform = eZahlungsform.Ueberweisung;
            // StatusDerAushilfe and ArtKrankenversicherung both reset to their Unbekannt member,
            // numbered 0, which is also the first entry of their Table lists.
            StatusDerAushilfe = eStatusDerAushilfe.Unbekannt;
            ArtKrankenversicherung = eArtKrankenversicherung.Unbekannt;
            KrankenkasseNameAbweichend = "";

            // WeitereBeschaeftigungBeschreibung and ZepUserId have no field initializer, so this
            // is where they first become "" instead of null. PersonioId is an int and resets to 0.
            WeitereBeschaeftigungBeschreibung = "";
            IsBefreiungsantragRentenversicherung = false;
            PersonioId = 0;
            ZepUserId = "";

            IsKeineZeiterfassung = false;
            GfosOrganisationseinheitAbweichend = "";
            GfosPersonalnummerKopiervorlage = "";
        }




        /// <summary>
        /// CopyFrom copies the source value by value through the public setters, so each assignment
        /// goes through SetProperty or SetPropertyEx just as a direct edit would. Value-type
        /// properties end up as independent copies. Strings are shared, which has no visible effect
        /// because .NET strings are immutable. The byte array in Mitarbeiterfoto is the exception
        /// described below. Calling it with the instance itself writes each value back onto itself.
        /// </summary>
        public void CopyFrom(DataLohnMandantMitarbeiterStamm source)
        {
            // A null source resets the target to the Clear defaults and returns without throwing,
            // so the target holds no old values either way.
            if (source == null)
            {
                Clear();
                return;
            }


            // The row number and foreign keys are copied as well, so the target takes on the
            // source's identity. For example, a source with InternetMandantMitarbeiterStammLfdNr
            // 42 leaves the target with 42 too.
            InternetMandantMitarbeiterStammLfdNr = source.InternetMandantMitarbeiterStammLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr = source.FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr;
            // Enum values are copied as plain values. Austrittsgrund's setter uses SetPropertyEx,
            // so this assignment takes that path rather than SetProperty.
            Austrittsgrund = source.Austrittsgrund;
            AusweisArt = source.AusweisArt;
            AusweisNummer = source.AusweisNummer;
            BeschaeftigungsstatusMitarbeiterAbweichend = source.BeschaeftigungsstatusMitarbeiterAbweichend;
            BetriebsnummerKrankenkasseA1Abweichend = source.BetriebsnummerKrankenkasseA1Abweichend;
            DurchwahlBetrieb = source.DurchwahlBetrieb;
            EintrittAbweichend = source.EintrittAbweichend;
            EintrittAbweichendUrlaub = source.EintrittAbweichendUrlaub;
            EmailAdresse = source.EmailAdresse;
            EmailAdressePrivat = source.EmailAdressePrivat;
            EndeProbezeit = source.EndeProbezeit;
            EtrlMedianWeiblich = source.EtrlMedianWeiblich;
            EtrlDurchschnittWeiblich = source.EtrlDurchschnittWeiblich;
            EtrlFteWeiblich = source.EtrlFteWeiblich;
            EtrlAnzahlWeiblich = source.EtrlAnzahlWeiblich;
            EtrlMedianMaennlich = source.EtrlMedianMaennlich;
            EtrlDurchschnittMaennlich = source.EtrlDurchschnittMaennlich;
            EtrlFteMaennlich = source.EtrlFteMaennlich;
            EtrlAnzahlMaennlich = source.EtrlAnzahlMaennlich;
            FamilieGeschiedenSeit = source.FamilieGeschiedenSeit;
            FamiliePartnerGeburtstag = source.FamiliePartnerGeburtstag;
            FamiliePartnerGeschlechtLfdNr = source.FamiliePartnerGeschlechtLfdNr;
            FamiliePartnerName = source.FamiliePartnerName;
            FamiliePartnerVorname = source.FamiliePartnerVorname;
            FamilieVerheiratetSeit = source.FamilieVerheiratetSeit;
            GemeindeGewSt = source.GemeindeGewSt;
            GfosOrganisationseinheitAbweichend = source.GfosOrganisationseinheitAbweichend;
            GfosPersonalnummerKopiervorlage = source.GfosPersonalnummerKopiervorlage;
            Gruppe01 = source.Gruppe01;
            Gruppe02 = source.Gruppe02;
            Gruppe03 = source.Gruppe03;
            Gruppe04 = source.Gruppe04;
            Gruppe05 = source.Gruppe05;
            Gruppe06 = source.Gruppe06;
            Gruppe07 = source.Gruppe07;
            Gruppe08 = source.Gruppe08;
            Gruppe09 = source.Gruppe09;
            Gruppe10 = source.Gruppe10;
            Handynummer = source.Handynummer;
            HandynummerPrivat = source.HandynummerPrivat;
            // The decimal headcounts copy exactly with no rounding. A source Headcount of 0.75
            // stays 0.75 in the target.
            Headcount = source.Headcount;
            Headcount01 = source.Headcount01;
            Headcount02 = source.Headcount02;
            Headcount03 = source.Headcount03;
            Headcount04 = source.Headcount04;
            Headcount05 = source.Headcount05;
            Headcount06 = source.Headcount06;
            Headcount07 = source.Headcount07;
            Headcount08 = source.Headcount08;
            Headcount09 = source.Headcount09;
            Headcount10 = source.Headcount10;
            IsAenderungenGesellschafterbeschluss = source.IsAenderungenGesellschafterbeschluss;
            IsAlleinerziehend = source.IsAlleinerziehend;
            IsKeineFehlzeitenverwaltung = source.IsKeineFehlzeitenverwaltung;
            IsKeinKrankengeldInDenErstenVierWochen = source.IsKeinKrankengeldInDenErstenVierWochen;
            IsKeineAbrechnungsdatenAusZeiterfassungUebernehmen = source.IsKeineAbrechnungsdatenAusZeiterfassungUebernehmen;
            IsKeineSynchronisationFehlzeitenMitZeiterfassung = source.IsKeineSynchronisationFehlzeitenMitZeiterfassung;
            // Mitarbeiterfoto is a byte array, so this assignment copies the reference, not the
            // bytes. After the copy both instances point to the same array, and changing a byte in
            // one shows up in the other. Replacing the whole array in one instance does not affect
            // the other.
            Mitarbeiterfoto = source.Mitarbeiterfoto;
            // The assignment goes through the typed property. Its Enum twin
            // MitarbeitergruppeJahresabschlussAnhang2 reads the same field, so it returns the
            // copied value as well.
            MitarbeitergruppeJahresabschlussAnhang = source.MitarbeitergruppeJahresabschlussAnhang;
            MitarbeiterKuerzel = source.MitarbeiterKuerzel;
            MitarbeiternummerZeiterfassungAbweichend = source.MitarbeiternummerZeiterfassungAbweichend;
            Notfallkontakt1Bemerkung = source.Notfallkontakt1Bemerkung;
            Notfallkontakt1Erreichbarkeit1 = source.Notfallkontakt1Erreichbarkeit1;
            Notfallkontakt1Erreichbarkeit2 = source.Notfallkontakt1Erreichbarkeit2;
            Notfallkontakt1Name = source.Notfallkontakt1Name;
            Notfallkontakt2Bemerkung = source.Notfallkontakt2Bemerkung;
            Notfallkontakt2Erreichbarkeit1 = source.Notfallkontakt2Erreichbarkeit1;
            Notfallkontakt2Erreichbarkeit2 = source.Notfallkontakt2Erreichbarkeit2;
            Notfallkontakt2Name = source.Notfallkontakt2Name;
            Sprache = source.Sprache;
            // StatusMitarbeiter is copied through its typed setter, which uses SetPropertyEx and
            // names StatusMitarbeiter2. The twin therefore needs no copy of its own.
            StatusMitarbeiter = source.StatusMitarbeiter;
            TelefonPrivat = source.TelefonPrivat;
            Vollzeitaequivalent = source.Vollzeitaequivalent;
            WertBool01 = source.WertBool01;
            WertBool02 = source.WertBool02;
            WertBool03 = source.WertBool03;
            WertBool04 = source.WertBool04;
            WertBool05 = source.WertBool05;
            WertBool06 = source.WertBool06;
            WertBool07 = source.WertBool07;
            WertBool08 = source.WertBool08;
            WertBool09 = source.WertBool09;
            WertBool10 = source.WertBool10;
            WertDateTime01 = source.WertDateTime01;
            WertDateTime02 = source.WertDateTime02;
            WertDateTime03 = source.WertDateTime03;
            WertDateTime04 = source.WertDateTime04;
            WertDateTime05 = source.WertDateTime05;
            WertDecimal01 = source.WertDecimal01;
            WertDecimal02 = source.WertDecimal02;
            WertDecimal03 = source.WertDecimal03;
            WertDecimal04 = source.WertDecimal04;
            WertDecimal05 = source.WertDecimal05;
            WertDecimal06 = source.WertDecimal06;
            WertDecimal07 = source.WertDecimal07;
            WertDecimal08 = source.WertDecimal08;
            WertDecimal09 = source.WertDecimal09;
            WertDecimal10 = source.WertDecimal10;
            WertDecimal11 = source.WertDecimal11;
            WertDecimal12 = source.WertDecimal12;
            WertDecimal13 = source.WertDecimal13;
            WertDecimal14 = source.WertDecimal14;
            WertDecimal15 = source.WertDecimal15;
            WertDecimal16 = source.WertDecimal16;
            WertDecimal17 = source.WertDecimal17;
            WertDecimal18 = source.WertDecimal18;
            WertDecimal19 = source.WertDecimal19;
            WertDecimal20 = source.WertDecimal20;
            WertString01 = source.WertString01;
            WertString02 = source.WertString02;
            WertString03 = source.WertString03;
            WertString04 = source.WertString04;
            WertString05 = source.WertString05;
            WertString06 = source.WertString06;
            WertString07 = source.WertString07;
            WertString08 = source.WertString08;
            WertString09 = source.WertString09;
            WertString10 = source.WertString10;
            WertString11 = source.WertString11;
            WertString12 = source.WertString12;
            WertString13 = source.WertString13;
            WertString14 = source.WertString14;
            WertString15 = source.WertString15;
            WertString16 = source.WertString16;
            WertString17 = source.WertString17;
            WertString18 = source.WertString18;
            WertString19 = source.WertString19;
            WertString20 = source.WertString20;
            DokumentWertString01 = source.DokumentWertString01;
            DokumentWertString02 = source.DokumentWertString02;
            DokumentWertString03 = source.DokumentWertString03;
            DokumentWertString04 = source.DokumentWertString04;
            DokumentWertString05 = source.DokumentWertString05;
            DokumentWertDecimal01 = source.DokumentWertDecimal01;
            DokumentWertDecimal02 = source.DokumentWertDecimal02;
            DokumentWertDecimal03 = source.DokumentWertDecimal03;
            DokumentWertDecimal04 = source.DokumentWertDecimal04;
            DokumentWertDecimal05 = source.DokumentWertDecimal05;
            DokumentWertBool01 = source.DokumentWertBool01;
            DokumentWertBool02 = source.DokumentWertBool02;
            DokumentWertBool03 = source.DokumentWertBool03;
            DokumentWertBool04 = source.DokumentWertBool04;
            DokumentWertBool05 = source.DokumentWertBool05;
            DokumentWertBool06 = source.DokumentWertBool06;
            DokumentWertBool07 = source.DokumentWertBool07;
            DokumentWertBool08 = source.DokumentWertBool08;
            DokumentWertBool09 = source.DokumentWertBool09;
            DokumentWertBool10 = source.DokumentWertBool10;
            DokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr;
            DokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr;
            DokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr;
            DokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr;
            DokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr = source.DokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr;
            WhatsappNummer = source.WhatsappNummer;
            // The payment form, the Aushilfe status and the health insurance type are copied as
            // enum values. KrankenkasseNameAbweichend follows as a string reference.
            Zahlungsform = source.Zahlungsform;
            StatusDerAushilfe = source.StatusDerAushilfe;
            ArtKrankenversicherung = source.ArtKrankenversicherung;
            KrankenkasseNameAbweichend = source.KrankenkasseNameAbweichend;
            WeitereBeschaeftigungBeschreibung = source.WeitereBeschaeftigungBeschreibung;
            IsBefreiungsantragRentenversicherung = source.IsBefreiungsantragRentenversicherung;
            PersonioId = source.PersonioId;
            ZepUserId = source.ZepUserId;
            IsKeineZeiterfassung = source.IsKeineZeiterfassung;
            GfosOrganisationseinheitAbweichend = source.GfosOrganisationseinheitAbweichend;
        }





        #region member

        /// <summary>
        /// The flags keep their default of false until set. Clear writes false explicitly through
        /// the properties.
        /// </summary>
        private bool _isAenderungenGesellschafterbeschluss;
        private bool _isAlleinerziehend;
        private bool _isKeineFehlzeitenverwaltung;
        private bool _isKeinKrankengeldInDenErstenVierWochen;
        private bool _isKeineSynchronisationFehlzeitenMitZeiterfassung;
        private bool _isKeineAbrechnungsdatenAusZeiterfassungUebernehmen;

        /// <summary>
        /// Ten numbered bool slots back WertBool01 to WertBool10.
        /// </summary>
        private bool _wertBool01;
        private bool _wertBool02;
        private bool _wertBool03;
        private bool _wertBool04;
        private bool _wertBool05;
        private bool _wertBool06;
        private bool _wertBool07;
        private bool _wertBool08;
        private bool _wertBool09;
        private bool _wertBool10;

        /// <summary>
        /// default(DateTime) is already DateTime.MinValue (zero ticks), so these fields start in
        /// the same "no date" state that Clear writes.
        /// </summary>
        private DateTime _eintrittAbweichend;
        private DateTime _eintrittAbweichendUrlaub;
        private DateTime _endeProbezeit;
        private DateTime _familieGeschiedenSeit;
        private DateTime _familiePartnerGeburtstag;
        private DateTime _familieVerheiratetSeit;
        private DateTime _wertDateTime01;
        private DateTime _wertDateTime02;
        private DateTime _wertDateTime03;
        private DateTime _wertDateTime04;
        private DateTime _wertDateTime05;

        /// <summary>
        /// The Etrl median, average and Fte values are decimals. Their counts are ints further down
        /// among the int fields.
        /// </summary>
        private decimal _etrlMedianWeiblich;
        private decimal _etrlDurchschnittWeiblich;
        private decimal _etrlFteWeiblich;

        private decimal _etrlMedianMaennlich;
        private decimal _etrlDurchschnittMaennlich;
        private decimal _etrlFteMaennlich;      
        /// <summary>
        /// These fields start at 0 as decimals. The constructor's call to Clear then sets
        /// _headcount to 1 through the property, while the ten numbered slots stay 0.
        /// </summary>
        private decimal _headcount;
        private decimal _headcount01;
        private decimal _headcount02;
        private decimal _headcount03;
        private decimal _headcount04;
        private decimal _headcount05;
        private decimal _headcount06;
        private decimal _headcount07;
        private decimal _headcount08;
        private decimal _headcount09;
        private decimal _headcount10;       
        
       
        /// <summary>
        /// This field starts at 0 but holds 1 once the constructor has run Clear.
        /// </summary>
        private decimal _vollzeitaequivalent;

        private decimal _wertDecimal01;
        private decimal _wertDecimal02;
        private decimal _wertDecimal03;
        private decimal _wertDecimal04;
        private decimal _wertDecimal05;
        private decimal _wertDecimal06;
        private decimal _wertDecimal07;
        private decimal _wertDecimal08;
        private decimal _wertDecimal09;
        private decimal _wertDecimal10;
        private decimal _wertDecimal11;
        private decimal _wertDecimal12;
        private decimal _wertDecimal13;
        private decimal _wertDecimal14;
        private decimal _wertDecimal15;
        private decimal _wertDecimal16;
        private decimal _wertDecimal17;
        private decimal _wertDecimal18;
        private decimal _wertDecimal19;
        private decimal _wertDecimal20;

        /// <summary>
        /// Each enum field starts as the member numbered 0. For _statusMitarbeiter that member is
        /// AktiverMitarbeiter; for the other nested enums here it is Unbekannt.
        /// </summary>
        private eAnstellungsartMitarbeiter _anstellungsartAbweichend;
        private eAustrittsgrund _austrittsgrund;
        private eAusweisArt _ausweisArt;
        private eBeschaeftigungsstatusMitarbeiter _beschaeftigungsstatusMitarbeiterAbweichend;
        private eMitarbeitergruppeHgb _mitarbeitergruppeJahresabschlussAnhang;
        private MyGlobal.eSprache _sprache;
        private eStatusMitarbeiter _statusMitarbeiter;

        /// <summary>
        /// The int keys and counts start at 0, the same value Clear assigns.
        /// </summary>
        private int _betriebsnummerKrankenkasseA1Abweichend;
        private int _etrlAnzahlWeiblich;
        private int _etrlAnzahlMaennlich;
        private int _familiePartnerGeschlechtLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr;
        private int _fkMandantLfdNr;
        private int _internetMandantMitarbeiterStammLfdNr;

        /// <summary>
        /// The five Dokument decimals back DokumentWertDecimal01 to DokumentWertDecimal05.
        /// </summary>
        private decimal _dokumentWertDecimal01;
        private decimal _dokumentWertDecimal02;
        private decimal _dokumentWertDecimal03;
        private decimal _dokumentWertDecimal04;
        private decimal _dokumentWertDecimal05;

        /// <summary>
        /// The ten Dokument bools back DokumentWertBool01 to DokumentWertBool10.
        /// </summary>
        private bool _dokumentWertBool01;
        private bool _dokumentWertBool02;
        private bool _dokumentWertBool03;
        private bool _dokumentWertBool04;
        private bool _dokumentWertBool05;
        private bool _dokumentWertBool06;
        private bool _dokumentWertBool07;
        private bool _dokumentWertBool08;
        private bool _dokumentWertBool09;
        private bool _dokumentWertBool10;

        /// <summary>
        /// The five Unterschrift keys are ints and start at 0.
        /// </summary>
        private int _dokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr;
        private int _dokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr;
        private int _dokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr;
        private int _dokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr;
        private int _dokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr;
   

        /// <summary>
        /// Most string fields are initialized to "" at declaration, so they are never null before
        /// Clear runs. Later writes can still store null, since the setters accept any string.
        /// </summary>
        private string _ausweisNummer = "";
        private string _durchwahlBetrieb = "";
        private string _eMailAdresse = "";
        private string _eMailAdressePrivat = "";
        private string _familiePartnerName = "";
        private string _familiePartnerVorname = "";
        private string _gemeindeGewSt = "";
        private string _gruppe01 = "";
        private string _gruppe02 = "";
        private string _gruppe03 = "";
        private string _gruppe04 = "";
        private string _gruppe05 = "";
        private string _gruppe06 = "";
        private string _gruppe07 = "";
        private string _gruppe08 = "";
        private string _gruppe09 = "";
        private string _gruppe10 = "";
        /// <summary>
        /// This field has no initializer and is null until the constructor's call to Clear sets it
        /// to "".
        /// </summary>
        private string _mitarbeiternummerZeiterfassungAbweichend;
        private string _handynummer = "";
        private string _handynummerPrivat = "";
        private string _mitarbeiterKuerzel = "";
        private string _notfallkontakt1Bemerkung = "";
        private string _notfallkontakt1Erreichbarkeit1 = "";
        private string _notfallkontakt1Erreichbarkeit2 = "";
        private string _notfallkontakt1Name = "";
        private string _notfallkontakt2Bemerkung = "";
        private string _notfallkontakt2Erreichbarkeit1 = "";
        private string _notfallkontakt2Erreichbarkeit2 = "";
        private string _notfallkontakt2Name = "";
        private string _telefonPrivat = "";
        private string _wertString01 = "";
        private string _wertString02 = "";
        private string _wertString03 = "";
        private string _wertString04 = "";
        private string _wertString05 = "";
        private string _wertString06 = "";
        private string _wertString07 = "";
        private string _wertString08 = "";
        private string _wertString09 = "";
        private string _wertString10 = "";
        private string _wertString11 = "";
        private string _wertString12 = "";
        private string _wertString13 = "";
        private string _wertString14 = "";
        private string _wertString15 = "";
        private string _wertString16 = "";
        private string _wertString17 = "";
        private string _wertString18 = "";
        private string _wertString19 = "";
        private string _wertString20 = "";
        private string _dokumentWertString01 = "";
        private string _dokumentWertString02 = "";
        private string _dokumentWertString03 = "";
        private string _dokumentWertString04 = "";
        private string _dokumentWertString05 = "";      
        private string _whatsappNummer = "";

        /// <summary>
        /// _zahlungsform starts at 0, which is Ueberweisung, so it needs no initializer to hold the
        /// same value Clear writes.
        /// </summary>
        private eZahlungsform _zahlungsform;
        private eStatusDerAushilfe _statusDerAushilfe;
        private eArtKrankenversicherung _artKrankenversicherung;
        /// <summary>
        /// _krankenkasseNameAbweichend has no initializer and is null until Clear runs.
        /// </summary>
        private string _krankenkasseNameAbweichend;

        /// <summary>
        /// These fields have no initializers. The strings are null and the int and bool are 0 and
        /// false until Clear runs.
        /// </summary>
        private string _weitereBeschaeftigungBeschreibung;
        private bool _isBefreiungsantragRentenversicherung;
        private int _personioId;
        private string _zepUserId;
        private bool _isKeineZeiterfassung;

        /// <summary>
        /// Both Gfos strings are initialized to "" here and are reset to "" again by Clear.
        /// </summary>
        private string _gfosOrganisationseinheitAbweichend = "";
        private string _gfosPersonalnummerKopiervorlage = "";
        #endregion

        #region properties

        /// <summary>
        /// The properties in this region share one pattern: the getter returns the private field,
        /// and the setter passes that field by ref together with the new value to SetProperty or
        /// SetPropertyEx from BindableBase. Some calls also pass the name of another property.
        /// </summary>
        public int InternetMandantMitarbeiterStammLfdNr
        {
            get { return _internetMandantMitarbeiterStammLfdNr; }
            set { SetProperty(ref _internetMandantMitarbeiterStammLfdNr, value); }
        }
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }   
        }
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); } 
        }
        /// <summary>
        /// This key is an int like the other LfdNr keys and is 0 after Clear.
        /// </summary>
        public int FkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungMitarbeiterNeuanlageTemplateLfdNr, value); }
        }
        /// <summary>
        /// A value of DateTime.MinValue here is the reset state written by Clear.
        /// </summary>
        public DateTime EndeProbezeit
        {
            get { return _endeProbezeit; }
            set { SetProperty(ref _endeProbezeit, value); }
        }


        public DateTime EintrittAbweichend
        {
            get { return _eintrittAbweichend; }
            set { SetProperty(ref _eintrittAbweichend, value); }
        }
        public DateTime EintrittAbweichendUrlaub
        {
            get { return _eintrittAbweichendUrlaub; }
            set { SetProperty(ref _eintrittAbweichendUrlaub, value); }
        }
        /// <summary>
        /// The backing field is spelled _eMailAdresse with different casing, so searching for the
        /// property name alone will not find where it is stored.
        /// </summary>
        public string EmailAdresse
        {
            get { return _eMailAdresse; }
            set { SetProperty(ref _eMailAdresse, value); } 
        }
        /// <summary>
        /// The private address is backed by _eMailAdressePrivat, which uses the same casing as
        /// _eMailAdresse.
        /// </summary>
        public string EmailAdressePrivat
        {
            get { return _eMailAdressePrivat; }
            set { SetProperty(ref _eMailAdressePrivat, value); } 
        }


        /// <summary>
        /// The Weiblich and Maennlich Etrl properties mirror each other, four per suffix, with the
        /// same types and the same reset to 0.
        /// </summary>
        public decimal EtrlMedianWeiblich
        {
            get { return _etrlMedianWeiblich; }
            set { SetProperty(ref _etrlMedianWeiblich, value); } 
        }
        public decimal EtrlDurchschnittWeiblich
        {
            get { return _etrlDurchschnittWeiblich; }
            set { SetProperty(ref _etrlDurchschnittWeiblich, value); } 
        }
        public decimal EtrlFteWeiblich
        {
            get { return _etrlFteWeiblich; }
            set { SetProperty(ref _etrlFteWeiblich, value); } 
        }
        /// <summary>
        /// The count is an int while its three companion Etrl values are decimals, so mixing them
        /// in arithmetic promotes the count to decimal.
        /// </summary>
        public int EtrlAnzahlWeiblich
        {
            get { return _etrlAnzahlWeiblich; }
            set { SetProperty(ref _etrlAnzahlWeiblich, value); } 
        }



        public decimal EtrlMedianMaennlich
        {
            get { return _etrlMedianMaennlich; }
            set { SetProperty(ref _etrlMedianMaennlich, value); } 
        }
        public decimal EtrlDurchschnittMaennlich
        {
            get { return _etrlDurchschnittMaennlich; }
            set { SetProperty(ref _etrlDurchschnittMaennlich, value); } 
        }
        public decimal EtrlFteMaennlich
        {
            get { return _etrlFteMaennlich; }
            set { SetProperty(ref _etrlFteMaennlich, value); } 
        }
        public int EtrlAnzahlMaennlich
        {
            get { return _etrlAnzahlMaennlich; }
            set { SetProperty(ref _etrlAnzahlMaennlich, value); } 
        }
        /// <summary>
        /// The phone-like values, Handynummer, HandynummerPrivat, WhatsappNummer, TelefonPrivat and
        /// DurchwahlBetrieb, are stored as free strings with no format check in the setter.
        /// </summary>
        public string Handynummer
        {
            get { return _handynummer; }
            set { SetProperty(ref _handynummer, value); } 
        }
        public string HandynummerPrivat
        {
            get { return _handynummerPrivat; }
            set { SetProperty(ref _handynummerPrivat, value); } 
        }
        public string WhatsappNummer
        {
            get { return _whatsappNummer; }
            set { SetProperty(ref _whatsappNummer, value); } 
        }
        public string TelefonPrivat
        {
            get { return _telefonPrivat; }
            set { SetProperty(ref _telefonPrivat, value); } 
        }
        public string DurchwahlBetrieb
        {
            get { return _durchwahlBetrieb; }
            set { SetProperty(ref _durchwahlBetrieb, value); } 
        }
        public string GemeindeGewSt
        {
            get { return _gemeindeGewSt; }
            set { SetProperty(ref _gemeindeGewSt, value); } 
        }
        public string FamiliePartnerVorname
        {
            get { return _familiePartnerVorname; }
            set { SetProperty(ref _familiePartnerVorname, value); } 
        }
        public string FamiliePartnerName
        {
            get { return _familiePartnerName; }
            set { SetProperty(ref _familiePartnerName, value); } 
        }
        public string MitarbeiterKuerzel
        {
            get { return _mitarbeiterKuerzel; }
            set { SetProperty(ref _mitarbeiterKuerzel, value); } 
        }
        /// <summary>
        /// The partner's gender is stored as an int LfdNr, not typed as the nested eGeschlecht
        /// enum, so no enum conversion happens on read or write.
        /// </summary>
        public int FamiliePartnerGeschlechtLfdNr
        {
            get { return _familiePartnerGeschlechtLfdNr; }
            set { SetProperty(ref _familiePartnerGeschlechtLfdNr, value); } 
        }
        public DateTime FamiliePartnerGeburtstag
        {
            get { return _familiePartnerGeburtstag; }
            set { SetProperty(ref _familiePartnerGeburtstag, value); } 
    }


        /// <summary>
        /// The two family dates use DateTime.MinValue, as written by Clear, for "no date".
        /// </summary>
        public DateTime FamilieVerheiratetSeit
        {
            get { return _familieVerheiratetSeit; }
            set { SetProperty(ref _familieVerheiratetSeit, value); }
        }
        public DateTime FamilieGeschiedenSeit
        {
            get { return _familieGeschiedenSeit; }
            set { SetProperty(ref _familieGeschiedenSeit, value); }
        }


        /// <summary>
        /// Vollzeitaequivalent is a decimal that is 1 after Clear, so fractions such as 0.5 can be
        /// stored.
        /// </summary>
        public decimal Vollzeitaequivalent
        {
            get { return _vollzeitaequivalent; }
            set { SetProperty(ref _vollzeitaequivalent, value); } 
        }
        /// <summary>
        /// This number is an int and is 0 after Clear.
        /// </summary>
        public int BetriebsnummerKrankenkasseA1Abweichend
        {
            get { return _betriebsnummerKrankenkasseA1Abweichend; }
            set { SetProperty(ref _betriebsnummerKrankenkasseA1Abweichend, value); } 
        }
        /// <summary>
        /// Sprache is written through SetPropertyEx with no second property name. Its type is the
        /// eSprache enum nested in MyGlobal from privoRo.Global.
        /// </summary>
        public MyGlobal.eSprache Sprache
        {
            get { return (_sprache); }
            set { SetPropertyEx(ref _sprache, value); }
        }
        /// <summary>
        /// The typed setter uses SetPropertyEx and names its Enum twin
        /// MitarbeitergruppeJahresabschlussAnhang2 in the call. The twin shares the field, so it
        /// changes at the same moment.
        /// </summary>
        public eMitarbeitergruppeHgb MitarbeitergruppeJahresabschlussAnhang
        {
            get { return _mitarbeitergruppeJahresabschlussAnhang; }
            set { SetPropertyEx(ref _mitarbeitergruppeJahresabschlussAnhang, value, "MitarbeitergruppeJahresabschlussAnhang2"); }
        }
        /// <summary>
        /// Newtonsoft.Json skips this property on both serialization and deserialization, so JSON
        /// carries the value only once, under MitarbeitergruppeJahresabschlussAnhang. The twin
        /// exposes the same field typed as System.Enum, which matches the Wert type of the
        /// DataCombobox&lt;Enum&gt; items in TableMitarbeitergruppeHgb.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Enum MitarbeitergruppeJahresabschlussAnhang2
        {
            // The cast is to the field's own type, so the getter returns the stored value boxed as
            // Enum. A stored Auszubildende (4) comes back as that boxed member.
            get { return (eMitarbeitergruppeHgb)_mitarbeitergruppeJahresabschlussAnhang; }
            // A null value is stored as Unbekannt (0). Any other value is unboxed to
            // eMitarbeitergruppeHgb and stored. Setting the boxed Geschaeftsfuehrung stores 1, and
            // the typed property then reads Geschaeftsfuehrung. The call uses SetPropertyEx and
            // names the typed property in return.
            set { SetPropertyEx(ref _mitarbeitergruppeJahresabschlussAnhang, (value == null ? eMitarbeitergruppeHgb.Unbekannt : (eMitarbeitergruppeHgb)(object)value), "MitarbeitergruppeJahresabschlussAnhang"); }
        }
        public string Notfallkontakt1Name
        {
            get { return _notfallkontakt1Name; }
            set { SetProperty(ref _notfallkontakt1Name, value); }
        }
        public string Notfallkontakt1Bemerkung
        {
            get { return _notfallkontakt1Bemerkung; }
            set { SetProperty(ref _notfallkontakt1Bemerkung, value); } 
        }
        public string Notfallkontakt1Erreichbarkeit1
        {
            get { return _notfallkontakt1Erreichbarkeit1; }
            set { SetProperty(ref _notfallkontakt1Erreichbarkeit1, value); }
        }
        public string Notfallkontakt1Erreichbarkeit2
        {
            get { return _notfallkontakt1Erreichbarkeit2; }
            set { SetProperty(ref _notfallkontakt1Erreichbarkeit2, value); }
        }
        public string Notfallkontakt2Name
        {
            get { return _notfallkontakt2Name; }
            set { SetProperty(ref _notfallkontakt2Name, value); }
        }
        public string Notfallkontakt2Bemerkung
        {
            get { return _notfallkontakt2Bemerkung; }
            set { SetProperty(ref _notfallkontakt2Bemerkung, value); }
        }
        public string Notfallkontakt2Erreichbarkeit1
        {
            get { return _notfallkontakt2Erreichbarkeit1; }
            set { SetProperty(ref _notfallkontakt2Erreichbarkeit1, value); }
        }
        public string Notfallkontakt2Erreichbarkeit2
        {
            get { return _notfallkontakt2Erreichbarkeit2; }
            set { SetProperty(ref _notfallkontakt2Erreichbarkeit2, value); }
        }
        /// <summary>
        /// The ID document number is a free string, and AusweisArt below holds its type.
        /// </summary>
        public string AusweisNummer
        {
            get { return _ausweisNummer; }
            set { SetProperty(ref _ausweisNummer, value); }
        }

        /// <summary>
        /// This string field has no initializer and is "" only because the constructor's call to
        /// Clear assigns it.
        /// </summary>
        public string MitarbeiternummerZeiterfassungAbweichend
        {
            get { return _mitarbeiternummerZeiterfassungAbweichend; }
            set { SetProperty(ref _mitarbeiternummerZeiterfassungAbweichend, value); } 
        }
        /// <summary>
        /// The typed setter uses SetPropertyEx and names the twin AusweisArt2, which reads and
        /// writes the same field.
        /// </summary>
        public eAusweisArt AusweisArt
        {
            get { return _ausweisArt; }
            set { SetPropertyEx(ref _ausweisArt, value, "AusweisArt2"); }
        }
        /// <summary>
        /// Newtonsoft.Json skips this twin, so only AusweisArt is serialized. It exposes the field
        /// as Enum, matching TableAusweisArt.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Enum AusweisArt2
        {
            get { return (eAusweisArt)_ausweisArt; }
            // A null value is stored as Unbekannt (0). Any other value is unboxed to eAusweisArt.
            // Unlike the Hgb twin, this setter goes through SetProperty rather than SetPropertyEx
            // and names AusweisArt.
            set { SetProperty(ref _ausweisArt, (value == null ? eAusweisArt.Unbekannt : (eAusweisArt)(object)value), "AusweisArt"); }
        }
        /// <summary>
        /// The typed setter uses SetPropertyEx and names StatusMitarbeiter2, the twin over the same
        /// field.
        /// </summary>
        public eStatusMitarbeiter StatusMitarbeiter
        {
            get { return _statusMitarbeiter; }
            set { SetPropertyEx(ref _statusMitarbeiter, value, "StatusMitarbeiter2"); }
        }
        /// <summary>
        /// Austrittsgrund uses SetPropertyEx with no twin name, and no Enum twin exists for it in
        /// this class.
        /// </summary>
        public eAustrittsgrund Austrittsgrund
        {
            get { return _austrittsgrund; }
            set { SetPropertyEx(ref _austrittsgrund, value); }
        }
        /// <summary>
        /// This status uses plain SetProperty and has no Enum twin, even though
        /// TableBeschaeftigungsstatusMitarbeiter is typed as DataCombobox&lt;Enum&gt;.
        /// </summary>
        public eBeschaeftigungsstatusMitarbeiter BeschaeftigungsstatusMitarbeiterAbweichend
        {
            get { return _beschaeftigungsstatusMitarbeiterAbweichend; }
            set { SetProperty(ref _beschaeftigungsstatusMitarbeiterAbweichend, value); }
        }
        /// <summary>
        /// Newtonsoft.Json skips this twin, so only StatusMitarbeiter appears in JSON.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public Enum StatusMitarbeiter2
        {
            get { return (eStatusMitarbeiter)_statusMitarbeiter; }
            // A null value maps to AktiverMitarbeiter, which is numbered 0 in eStatusMitarbeiter.
            // Null therefore stores the same number as in the other twins but means the active
            // status rather than Unbekannt. Any other value is unboxed to eStatusMitarbeiter
            // through SetProperty, which names StatusMitarbeiter.
            set { SetProperty(ref _statusMitarbeiter, (value == null ? eStatusMitarbeiter.AktiverMitarbeiter : (eStatusMitarbeiter)(object)value), "StatusMitarbeiter"); }
        }
        /// <summary>
        /// The flags below are plain bools written through SetProperty and are false after Clear.
        /// </summary>
        public bool IsAenderungenGesellschafterbeschluss
        {
            get { return _isAenderungenGesellschafterbeschluss; }
            set { SetProperty(ref _isAenderungenGesellschafterbeschluss, value); }
        }
        public bool IsAlleinerziehend
        {
            get { return _isAlleinerziehend; }
            set { SetProperty(ref _isAlleinerziehend, value); }
        }

        public bool IsKeinKrankengeldInDenErstenVierWochen
        {
            get { return _isKeinKrankengeldInDenErstenVierWochen; }
            set { SetProperty(ref _isKeinKrankengeldInDenErstenVierWochen, value); } 
        }
        public bool IsKeineAbrechnungsdatenAusZeiterfassungUebernehmen
        {
            get { return _isKeineAbrechnungsdatenAusZeiterfassungUebernehmen; }
            set { SetProperty(ref _isKeineAbrechnungsdatenAusZeiterfassungUebernehmen, value); } 
        }
        public bool IsKeineSynchronisationFehlzeitenMitZeiterfassung
        {
            get { return _isKeineSynchronisationFehlzeitenMitZeiterfassung; }
            set { SetProperty(ref _isKeineSynchronisationFehlzeitenMitZeiterfassung, value); } 
        }
        public bool IsKeineFehlzeitenverwaltung
        {
            get { return _isKeineFehlzeitenverwaltung; }
            set { SetProperty(ref _isKeineFehlzeitenverwaltung, value); }
        }
        /// <summary>
        /// IsKeineZeiterfassung is reset and copied at the end of Clear and CopyFrom, together with
        /// the newer fields.
        /// </summary>
        public bool IsKeineZeiterfassung
        {
            get { return _isKeineZeiterfassung; }
            set { SetProperty(ref _isKeineZeiterfassung, value); }
        }
        /// <summary>
        /// The ten Gruppe slots follow the same string pattern and are "" after Clear.
        /// </summary>
        public string Gruppe01
        {
            get { return _gruppe01; }
            set { SetProperty(ref _gruppe01, value); } 
        }
        public string Gruppe02
        {
            get { return _gruppe02; }
            set { SetProperty(ref _gruppe02, value); } 
        }
        public string Gruppe03
        {
            get { return _gruppe03; }
            set { SetProperty(ref _gruppe03, value); } 
        }
        public string Gruppe04
        {
            get { return _gruppe04; }
            set { SetProperty(ref _gruppe04, value); } 
        }
        public string Gruppe05
        {
            get { return _gruppe05; }
            set { SetProperty(ref _gruppe05, value); } 
        }
        public string Gruppe06
        {
            get { return _gruppe06; }
            set { SetProperty(ref _gruppe06, value); } 
        }
        public string Gruppe07
        {
            get { return _gruppe07; }
            set { SetProperty(ref _gruppe07, value); } 
        }
        public string Gruppe08
        {
            get { return _gruppe08; }
            set { SetProperty(ref _gruppe08, value); } 
        }
        public string Gruppe09
        {
            get { return _gruppe09; }
            set { SetProperty(ref _gruppe09, value); } 
        }
        public string Gruppe10
        {
            get { return _gruppe10; }
            set { SetProperty(ref _gruppe10, value); } 
        }
        /// <summary>
        /// Headcount is a decimal and is 1 after Clear, while the numbered Headcount slots below
        /// are 0.
        /// </summary>
        public decimal Headcount
        {
            get { return _headcount; }
            set { SetProperty(ref _headcount, value); } 
        }
        /// <summary>
        /// Headcount01 to Headcount10 are decimals that start at 0 after Clear and are copied one
        /// by one in CopyFrom.
        /// </summary>
        public decimal Headcount01
        {
            get { return _headcount01; }
            set { SetProperty(ref _headcount01, value); } 
        }
        public decimal Headcount02
        {
            get { return _headcount02; }
            set{ SetProperty(ref _headcount02, value); } 
        }
        public decimal Headcount03
        {
            get { return _headcount03; }
            set { SetProperty(ref _headcount03, value); } 
        }
        public decimal Headcount04
        {
            get { return _headcount04; }
            set { SetProperty(ref _headcount04, value); } 
        }
        public decimal Headcount05
        {
            get { return _headcount05; }
            set { SetProperty(ref _headcount05, value); } 
        }
        public decimal Headcount06
        {
            get { return _headcount06; }
            set{ SetProperty(ref _headcount06, value); } 
        }
        public decimal Headcount07
        {
            get { return _headcount07; }
            set { SetProperty(ref _headcount07, value); } 
        }
        public decimal Headcount08
        {
            get { return _headcount08; }
            set { SetProperty(ref _headcount08, value); } 
        }
        public decimal Headcount09
        {
            get { return _headcount09; }
            set { SetProperty(ref _headcount09, value); } 
        }
        public decimal Headcount10
        {
            get { return _headcount10; }
            set { SetProperty(ref _headcount10, value); } 
        }

        /// <summary>
        /// The twenty WertDecimal slots are independent decimals, 0 after Clear. Nothing in this
        /// class sums or validates them.
        /// </summary>
        public decimal WertDecimal01
        {
            get { return _wertDecimal01; }
            set { SetProperty(ref _wertDecimal01, value); } 
         }
        public decimal WertDecimal02
        {
            get { return _wertDecimal02; }
            set { SetProperty(ref _wertDecimal02, value); } 
         }
        public decimal WertDecimal03
        {
            get { return _wertDecimal03; }
            set { SetProperty(ref _wertDecimal03, value); } 
         }
        public decimal WertDecimal04
        {
            get { return _wertDecimal04; }
            set { SetProperty(ref _wertDecimal04, value); } 
        }
        public decimal WertDecimal05
        {
            get { return _wertDecimal05; }
            set { SetProperty(ref _wertDecimal05, value); } 
         }
        public decimal WertDecimal06
        {
            get { return _wertDecimal06; }
            set { SetProperty(ref _wertDecimal06, value); } 
         }
        public decimal WertDecimal07
        {
            get { return _wertDecimal07; }
            set { SetProperty(ref _wertDecimal07, value); } 
         }
        public decimal WertDecimal08
        {
            get { return _wertDecimal08; }
            set { SetProperty(ref _wertDecimal08, value); } 
         }
        public decimal WertDecimal09
        {
            get { return _wertDecimal09; }
            set { SetProperty(ref _wertDecimal09, value); } 
         }
        public decimal WertDecimal10
        {
            get { return _wertDecimal10; }
            set { SetProperty(ref _wertDecimal10, value); } 
         }
        public decimal WertDecimal11
        {
            get { return _wertDecimal11; }
            set { SetProperty(ref _wertDecimal11, value); } 
        }
        public decimal WertDecimal12
        {
            get { return _wertDecimal12; }
            set { SetProperty(ref _wertDecimal12, value); } 
         }
        public decimal WertDecimal13
        {
            get { return _wertDecimal13; }
            set { SetProperty(ref _wertDecimal13, value); } 
         }
        public decimal WertDecimal14
        {
            get { return _wertDecimal14; }
            set { SetProperty(ref _wertDecimal14, value); } 
         }
        public decimal WertDecimal15
        {
            get { return _wertDecimal15; }
            set { SetProperty(ref _wertDecimal15, value); } 
         }
        public decimal WertDecimal16
        {
            get { return _wertDecimal16; }
            set { SetProperty(ref _wertDecimal16, value); } 
         }
        public decimal WertDecimal17
        {
            get { return _wertDecimal17; }
            set { SetProperty(ref _wertDecimal17, value); } 
         }
        public decimal WertDecimal18
        {
            get { return _wertDecimal18; }
            set { SetProperty(ref _wertDecimal18, value); } 
         }
        public decimal WertDecimal19
        {
            get { return _wertDecimal19; }
            set { SetProperty(ref _wertDecimal19, value); } 
         }
        public decimal WertDecimal20
        {
            get { return _wertDecimal20; }
            set { SetProperty(ref _wertDecimal20, value); } 
        }
        /// <summary>
        /// The five WertDateTime slots use DateTime.MinValue, as written by Clear, for "no date".
        /// </summary>
        public DateTime WertDateTime01
        {
            get { return _wertDateTime01; }
            set { SetProperty(ref _wertDateTime01, value); } 
        }
        public DateTime WertDateTime02
        {
            get { return _wertDateTime02; }
            set { SetProperty(ref _wertDateTime02, value); } 
        }
        public DateTime WertDateTime03
        {
            get { return _wertDateTime03; }
            set { SetProperty(ref _wertDateTime03, value); } 
        }
        public DateTime WertDateTime04
        {
            get { return _wertDateTime04; }
            set { SetProperty(ref _wertDateTime04, value); } 
        }
        public DateTime WertDateTime05
        {
            get { return _wertDateTime05; }
            set { SetProperty(ref _wertDateTime05, value); } 
        }
        /// <summary>
        /// The twenty WertString slots are "" after Clear but accept null through the setter.
        /// </summary>
        public string WertString01
        {
            get { return _wertString01; }
            set { SetProperty(ref _wertString01, value); }
        }
        public string WertString02
        {
            get { return _wertString02; }
            set { SetProperty(ref _wertString02, value); }
        }
        public string WertString03
        {
            get { return _wertString03; }
            set { SetProperty(ref _wertString03, value); }
        }
        public string WertString04
        {
            get { return _wertString04; }
            set { SetProperty(ref _wertString04, value); }
        }
        public string WertString05
        {
            get { return _wertString05; }
            set { SetProperty(ref _wertString05, value); }
        }
        public string WertString06
        {
            get { return _wertString06; }
            set { SetProperty(ref _wertString06, value); }
        }
        public string WertString07
        {
            get { return _wertString07; }
            set { SetProperty(ref _wertString07, value); }
        }
        public string WertString08
        {
            get { return _wertString08; }
            set { SetProperty(ref _wertString08, value); }
        }
        public string WertString09
        {
            get { return _wertString09; }
            set { SetProperty(ref _wertString09, value); }
        }
        public string WertString10
        {
            get { return _wertString10; }
            set { SetProperty(ref _wertString10, value); }
        }
        public string WertString11
        {
            get { return _wertString11; }
            set { SetProperty(ref _wertString11, value); } 
        }
        public string WertString12
        {
            get { return _wertString12; }
            set { SetProperty(ref _wertString12, value); } 
        }
        public string WertString13
        {
            get { return _wertString13; }
            set { SetProperty(ref _wertString13, value); } 
        }
        public string WertString14
        {
            get { return _wertString14; }
            set { SetProperty(ref _wertString14, value); } 
        }
        public string WertString15
        {
            get { return _wertString15; }
            set { SetProperty(ref _wertString15, value); } 
        }
        public string WertString16
        {
            get { return _wertString16; }
            set { SetProperty(ref _wertString16, value); } 
        }
        public string WertString17
        {
            get { return _wertString17; }
            set { SetProperty(ref _wertString17, value); } 
        }
        public string WertString18
        {
            get { return _wertString18; }
            set { SetProperty(ref _wertString18, value); } 
        }
        public string WertString19
        {
            get { return _wertString19; }
            set { SetProperty(ref _wertString19, value); } 
        }
        public string WertString20
        {
            get { return _wertString20; }
            set { SetProperty(ref _wertString20, value); } 
        }
        /// <summary>
        /// The ten WertBool slots are false after Clear.
        /// </summary>
        public bool WertBool01
        {
            get { return _wertBool01; }
            set { SetProperty(ref _wertBool01, value); } 
        }
        public bool WertBool02
        {
            get { return _wertBool02; }
            set { SetProperty(ref _wertBool02, value); } 
        }
        public bool WertBool03
        {
            get { return _wertBool03; }
            set { SetProperty(ref _wertBool03, value); } 
        }
        public bool WertBool04
        {
            get { return _wertBool04; }
            set { SetProperty(ref _wertBool04, value); } 
        }
        public bool WertBool05
        {
            get { return _wertBool05; }
            set { SetProperty(ref _wertBool05, value); } 
        }
        public bool WertBool06
        {
            get { return _wertBool06; }
            set { SetProperty(ref _wertBool06, value); } 
        }
        public bool WertBool07
        {
            get { return _wertBool07; }
            set { SetProperty(ref _wertBool07, value); } 
        }
        public bool WertBool08
        {
            get { return _wertBool08; }
            set { SetProperty(ref _wertBool08, value); } 
        }
        public bool WertBool09
        {
            get { return _wertBool09; }
            set { SetProperty(ref _wertBool09, value); } 
        }
        public bool WertBool10
        {
            get { return _wertBool10; }
            set { SetProperty(ref _wertBool10, value); } 
        }

        /// <summary>
        /// The Dokument string slots are five values separate from the twenty WertString slots.
        /// </summary>
        public string DokumentWertString01
        {
            get { return _dokumentWertString01; }
            set { SetProperty(ref _dokumentWertString01, value); } 
        }
        public string DokumentWertString02
        {
            get { return _dokumentWertString02; }
            set { SetProperty(ref _dokumentWertString02, value); } 
        }
        public string DokumentWertString03
        {
            get { return _dokumentWertString03; }
            set { SetProperty(ref _dokumentWertString03, value); } 
        }
        public string DokumentWertString04
        {
            get { return _dokumentWertString04; }
            set { SetProperty(ref _dokumentWertString04, value); } 
        }
        public string DokumentWertString05
        {
            get { return _dokumentWertString05; }
            set { SetProperty(ref _dokumentWertString05, value); }
        }
        /// <summary>
        /// The five Dokument decimals are 0 after Clear.
        /// </summary>
        public decimal DokumentWertDecimal01
        {
            get { return _dokumentWertDecimal01; }
            set { SetProperty(ref _dokumentWertDecimal01, value); }
        }
        public decimal DokumentWertDecimal02
        {
            get { return _dokumentWertDecimal02; }
            set { SetProperty(ref _dokumentWertDecimal02, value); }
        }
        public decimal DokumentWertDecimal03
        {
            get { return _dokumentWertDecimal03; }
            set { SetProperty(ref _dokumentWertDecimal03, value); }
        }
        public decimal DokumentWertDecimal04
        {
            get { return _dokumentWertDecimal04; }
            set { SetProperty(ref _dokumentWertDecimal04, value); }
        }
        public decimal DokumentWertDecimal05
        {
            get { return _dokumentWertDecimal05; }
            set { SetProperty(ref _dokumentWertDecimal05, value); }
        }
        /// <summary>
        /// The ten Dokument flags are false after Clear.
        /// </summary>
        public bool DokumentWertBool01
        {
            get { return _dokumentWertBool01; }
            set { SetProperty(ref _dokumentWertBool01, value); }
        }
        public bool DokumentWertBool02
        {
            get { return _dokumentWertBool02; }
            set { SetProperty(ref _dokumentWertBool02, value); }
        }
        public bool DokumentWertBool03
        {
            get { return _dokumentWertBool03; }
            set { SetProperty(ref _dokumentWertBool03, value); }
        }
        public bool DokumentWertBool04
        {
            get { return _dokumentWertBool04; }
            set { SetProperty(ref _dokumentWertBool04, value); }
        }
        public bool DokumentWertBool05
        {
            get { return _dokumentWertBool05; }
            set { SetProperty(ref _dokumentWertBool05, value); }
        }
        public bool DokumentWertBool06
        {
            get { return _dokumentWertBool06; }
            set { SetProperty(ref _dokumentWertBool06, value); }
        }
        public bool DokumentWertBool07
        {
            get { return _dokumentWertBool07; }
            set { SetProperty(ref _dokumentWertBool07, value); }
        }
        public bool DokumentWertBool08
        {
            get { return _dokumentWertBool08; }
            set { SetProperty(ref _dokumentWertBool08, value); }
        }
        public bool DokumentWertBool09
        {
            get { return _dokumentWertBool09; }
            set { SetProperty(ref _dokumentWertBool09, value); }
        }
        public bool DokumentWertBool10
        {
            get { return _dokumentWertBool10; }
            set { SetProperty(ref _dokumentWertBool10, value); }
        }
        /// <summary>
        /// The Unterschrift keys are ints numbered 1 to 5 and are 0 after Clear.
        /// </summary>
        public int DokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr
        {
            get { return _dokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr; }
            set { SetProperty(ref _dokumentInternetMandantLohnMitarbeiterUnterschrift1LfdNr, value); } 
        }
        public int DokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr
        {
            get { return _dokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr; }
            set { SetProperty(ref _dokumentInternetMandantLohnMitarbeiterUnterschrift2LfdNr, value); } 
        }
        public int DokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr
        {
            get { return _dokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr; }
            set { SetProperty(ref _dokumentInternetMandantLohnMitarbeiterUnterschrift3LfdNr, value); } 
        }
        public int DokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr
        {
            get { return _dokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr; }
            set { SetProperty(ref _dokumentInternetMandantLohnMitarbeiterUnterschrift4LfdNr, value); } 
        }
        public int DokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr
        {
            get { return _dokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr; }
            set { SetProperty(ref _dokumentInternetMandantLohnMitarbeiterUnterschrift5LfdNr, value); } 
        }

        /// <summary>
        /// Its field has no initializer, so a new instance reads Unbekannt here, the member
        /// numbered 0.
        /// </summary>
        public eAnstellungsartMitarbeiter AnstellungsartAbweichend
        {
            get { return _anstellungsartAbweichend; }
            set { SetProperty(ref _anstellungsartAbweichend, value); } 
        }

        /// <summary>
        /// Zahlungsform has a typed choice list, TableZahlungsform, so no Enum twin is needed for
        /// it.
        /// </summary>
        public eZahlungsform Zahlungsform
        {
            get { return _zahlungsform; }
            set { SetProperty(ref _zahlungsform, value); } 
        }
        /// <summary>
        /// The value is Unbekannt (0) after Clear. TableStatusDerAushilfe lists all thirteen
        /// members.
        /// </summary>
        public eStatusDerAushilfe StatusDerAushilfe
        {
            get { return _statusDerAushilfe; }
            set { SetProperty(ref _statusDerAushilfe, value); } 
        }
        /// <summary>
        /// The backing field has no initializer and holds "" only after Clear.
        /// </summary>
        public string KrankenkasseNameAbweichend
        {
            get { return _krankenkasseNameAbweichend; }
            set { SetProperty(ref _krankenkasseNameAbweichend, value); }
        }
        public string WeitereBeschaeftigungBeschreibung
        {
            get { return _weitereBeschaeftigungBeschreibung; }
            set { SetProperty(ref _weitereBeschaeftigungBeschreibung, value); } 
        }
        public eArtKrankenversicherung ArtKrankenversicherung
        {
            get { return _artKrankenversicherung; }
            set { SetProperty(ref _artKrankenversicherung, value); } 
        }
        public bool IsBefreiungsantragRentenversicherung
        {
            get { return _isBefreiungsantragRentenversicherung; }
            set { SetProperty(ref _isBefreiungsantragRentenversicherung, value); } 
        }
        /// <summary>
        /// PersonioId is an int and is 0 after Clear.
        /// </summary>
        public int PersonioId
        {
            get { return _personioId; }
            set { SetProperty(ref _personioId, value); }
        }
        /// <summary>
        /// ZepUserId is stored as a string, unlike the int PersonioId, so no numeric conversion
        /// happens here.
        /// </summary>
        public string ZepUserId
        {
            get { return _zepUserId; }
            set { SetProperty(ref _zepUserId, value); }
        }

        /// <summary>
        /// Both Gfos strings start as "" from their field initializers and are reset to "" by
        /// Clear.
        /// </summary>
        public string GfosOrganisationseinheitAbweichend
        {
            get { return _gfosOrganisationseinheitAbweichend; }
            set { SetProperty(ref _gfosOrganisationseinheitAbweichend, value); }
        }

        public string GfosPersonalnummerKopiervorlage
        {
            get { return _gfosPersonalnummerKopiervorlage; }
            set { SetProperty(ref _gfosPersonalnummerKopiervorlage, value); }
        }

        /// <summary>
        /// Unlike every other property here, this is an auto-property, so writes to it do not go
        /// through SetProperty. It holds the raw bytes, is null after Clear, and is shared by
        /// reference after CopyFrom.
        /// </summary>
        public byte[] Mitarbeiterfoto { get; set; }
        #endregion



        #region enum

        /// <summary>
        /// The members run from 0 to 8 with explicit values, so the stored number for a member is
        /// fixed even if members are reordered.
        /// </summary>
        public enum eAnstellungsartMitarbeiter
        {
            Unbekannt = 0,
            Vollzeit = 1,
            Teilzeit = 2,
            GeringfuegigEntlohnt = 3,
            Kurzfristig = 4,
            Werkstudent = 5,
            Betriebsrentner = 6,
            Praktikant = 7,
            Auszubildender = 8
        }

        /// <summary>
        /// Unbekannt is 0, the reset value. The four other members are numbered 1 to 4.
        /// </summary>
        public enum eArtKrankenversicherung
        {
            Unbekannt = 0,
            GesetzlichKrankenversichert = 1,
            FreiwilligGesetzlichVersichert = 2,
            Familienversichert = 3,
            PrivatKrankenversichert = 4
        }

        /// <summary>
        /// Befristung has no explicit value, so it takes the next number after
        /// KuendigungDurchArbeitnehmer (2), making it 3; Rentner is then set explicitly to 4.
        /// Inserting a member before Befristung without a value would shift it.
        /// </summary>
        public enum eAustrittsgrund
        { 
            Unbekannt = 0,
            KuendigungDurchArbeitgeber = 1, 
            KuendigungDurchArbeitnehmer = 2, 
            Befristung, 
            Rentner = 4
        }
        /// <summary>
        /// The three members are numbered 0, 1 and 2. The trailing comma after Reisepass is allowed
        /// by C#.
        /// </summary>
        public enum eAusweisArt
        {
            Unbekannt = 0,
            Personalausweis = 1, 
            Reisepass = 2,
        }
        /// <summary>
        /// The seven members are numbered 0 to 6 in declaration order, the same order
        /// TableBeschaeftigungsstatusMitarbeiter uses.
        /// </summary>
        public enum eBeschaeftigungsstatusMitarbeiter
        { 
            Unbekannt = 0, 
            AktiverMitarbeiter = 1, 
            AusgeschiedenerMitarbeiter = 2, 
            Betriebsrentner = 3, 
            Elternzeit = 4, 
            Langzeiterkrankung = 5, 
            UnbezahlterUrlaub = 6
        };
        /// <summary>
        /// The values run from 0 to 3, with Unbekannt as 0.
        /// </summary>
        public enum eGeschlecht
        {
            Unbekannt= 0,
            Maennlich = 1,
            Weiblich = 2, 
            Divers=3
        }

        /// <summary>
        /// The numbers are not in the order of TableMitarbeitergruppeHgb: Auszubildende is 4, but
        /// the list places it after the two Minijob members numbered 5 and 6.
        /// </summary>
        public enum eMitarbeitergruppeHgb
        {
            Unbekannt = 0,
            Geschaeftsfuehrung = 1, 
            GewerblicheMitarbeiter = 2, 
            KaufmaennischeMitarbeiter = 3, 
            Auszubildende = 4, 
            GewerblicheMitarbeiterMinijob = 5, 
            KaufmaennischeMitarbeiterMinijob = 6
        }
        /// <summary>
        /// The members run from 0 to 12. TableStatusDerAushilfe lists them with Unbekannt first and
        /// then in name order, not in numeric order.
        /// </summary>
        public enum eStatusDerAushilfe
        {
            Unbekannt = 0,
            Arbeitslos = 1,
            Beamter = 2,
            Schueler=3,
            Selbststaendig=4,
            Asylsuchender =5,
            Buergergeld=6,
            HausfrauHausmann=7,
            Rentner=8,
            Student=9,
            Arbeitnehmer=10,
            Elternzeit=11,
            WehrdienstZivildienst=12
        }

        /// <summary>
        /// This enum has no Unbekannt member, and AktiverMitarbeiter is 0. A zero-initialized
        /// field, a Clear and a null written through StatusMitarbeiter2 all yield the active
        /// status.
        /// </summary>
        public enum eStatusMitarbeiter
        { 
            AktiverMitarbeiter = 0,
            FiktiverMitarbeiterOhneLohnabrechnung = 1,
            Ausgeschieden = 2,
            RuhenderMitarbeiter = 3,
            OnboardingGesperrt = 4,
            Betriebsrentner = 5,
            Standby = 6
        };
        /// <summary>
        /// There are only two members, with Ueberweisung as 0. That is why Clear's default and a
        /// fresh field agree on it.
        /// </summary>
        public enum eZahlungsform
        {
            Ueberweisung = 0,
            Barzahlung = 1
        }
        #endregion

        #region tables

        /// <summary>
        /// Each get builds and returns a new list, so every access allocates, and changing the
        /// returned list has no effect on the next caller. Every member of eMitarbeitergruppeHgb
        /// appears exactly once. A list position is not the enum number: index 4 holds
        /// GewerblicheMitarbeiterMinijob (5) and index 6 holds Auszubildende (4).
        /// </summary>
        public static List<DataCombobox<Enum>> TableMitarbeitergruppeHgb
        {
            get
            {
                return new List<DataCombobox<Enum>>
                {
                    new DataCombobox<Enum>
                    {
                        // Wert is typed Enum here, so each member is stored boxed. That matches
                        // what MitarbeitergruppeJahresabschlussAnhang2 returns and accepts.
                        Wert = eMitarbeitergruppeHgb.Unbekannt,
                        BezeichnungKey ="Combobox-Unbekannt"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eMitarbeitergruppeHgb.Geschaeftsfuehrung,
                        BezeichnungKey ="Combobox-Geschaeftsfuehrung"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eMitarbeitergruppeHgb.GewerblicheMitarbeiter,
                        BezeichnungKey ="Combobox-GewerblicheMitarbeiter"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eMitarbeitergruppeHgb.KaufmaennischeMitarbeiter,
                        BezeichnungKey ="Combobox-KaufmaennischeMitarbeiter"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eMitarbeitergruppeHgb.GewerblicheMitarbeiterMinijob,
                        BezeichnungKey ="Combobox-GewerblicheMitarbeiterMinijob"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eMitarbeitergruppeHgb.KaufmaennischeMitarbeiterMinijob,
                        BezeichnungKey ="Combobox-KaufmaennischeMitarbeiterMinijob"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eMitarbeitergruppeHgb.Auszubildende,
                        BezeichnungKey ="Combobox-Auszubildende"
                    }
                };
            }
        }

        /// <summary>
        /// A new list of all three eAusweisArt members is built on each access. They are listed in
        /// numeric order, so index equals value: 0, 1, 2.
        /// </summary>
        public static List<DataCombobox<Enum>> TableAusweisArt
        {
            get
            {
                return new List<DataCombobox<Enum>>
                {
                    new DataCombobox<Enum>
                    {
                        Wert = eAusweisArt.Unbekannt,
                        BezeichnungKey ="Combobox-Unbekannt"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eAusweisArt.Personalausweis,
                        BezeichnungKey ="Combobox-Personalausweis"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eAusweisArt.Reisepass,
                        BezeichnungKey ="Combobox-Reisepass"
                    }
                };
            }
        }

        /// <summary>
        /// A new list of all seven eStatusMitarbeiter members is built on each access, with
        /// AktiverMitarbeiter (0) first. The order is not numeric: Ausgeschieden (2) is at index 1
        /// and FiktiverMitarbeiterOhneLohnabrechnung (1) is at index 2. OnboardingGesperrt uses the
        /// key "Combobox-StatusMitarbeiterOnboarding" rather than one built from its member name.
        /// </summary>
        public static List<DataCombobox<Enum>> TableStatusMitarbeiter
        {
            get
            {
                return new List<DataCombobox<Enum>>
                {
                    new DataCombobox<Enum>
                    {
                        Wert = eStatusMitarbeiter.AktiverMitarbeiter,
                        BezeichnungKey ="Combobox-AktiverMitarbeiter"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eStatusMitarbeiter.Ausgeschieden,
                        BezeichnungKey ="Combobox-Ausgeschieden"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eStatusMitarbeiter.FiktiverMitarbeiterOhneLohnabrechnung,
                        BezeichnungKey ="Combobox-FiktiverMitarbeiterOhneLohnabrechnung"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eStatusMitarbeiter.RuhenderMitarbeiter,
                        BezeichnungKey ="Combobox-RuhenderMitarbeiter"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eStatusMitarbeiter.OnboardingGesperrt,
                        BezeichnungKey ="Combobox-StatusMitarbeiterOnboarding"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eStatusMitarbeiter.Betriebsrentner,
                        BezeichnungKey ="Combobox-Betriebsrentner"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eStatusMitarbeiter.Standby,
                        BezeichnungKey ="Combobox-Standby"
                    }

                };
            }
        }

        /// <summary>
        /// The choices of BeschaeftigungsstatusMitarbeiterAbweichend, one per status.
        /// </summary>
        public static List<DataCombobox<Enum>> TableBeschaeftigungsstatusMitarbeiter
        {
            // Each access builds a new list in numeric order, so index equals the enum value from
            // Unbekannt (0) to UnbezahlterUrlaub (6). The trailing comma after the last item is
            // valid C#.
            get
            {
                return new List<DataCombobox<Enum>>
                {
                    new DataCombobox<Enum>
                    {
                        Wert = eBeschaeftigungsstatusMitarbeiter.Unbekannt,
                        BezeichnungKey ="Combobox-Unbekannt"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eBeschaeftigungsstatusMitarbeiter.AktiverMitarbeiter,
                        BezeichnungKey ="Combobox-AktiverMitarbeiter"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eBeschaeftigungsstatusMitarbeiter.AusgeschiedenerMitarbeiter,
                        BezeichnungKey ="Combobox-AusgeschiedenerMitarbeiter"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eBeschaeftigungsstatusMitarbeiter.Betriebsrentner,
                        BezeichnungKey ="Combobox-Betriebsrentner"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eBeschaeftigungsstatusMitarbeiter.Elternzeit,
                        BezeichnungKey ="Combobox-Elternzeit"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eBeschaeftigungsstatusMitarbeiter.Langzeiterkrankung,
                        BezeichnungKey ="Combobox-Langzeiterkrankung"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eBeschaeftigungsstatusMitarbeiter.UnbezahlterUrlaub,
                        BezeichnungKey ="Combobox-UnbezahlterUrlaub"
                    },
                };
            }
        }

        /// <summary>
        /// A new list of all five eAustrittsgrund members is built on each access.
        /// KuendigungDurchArbeitnehmer (2) comes before KuendigungDurchArbeitgeber (1), so indexes
        /// 1 and 2 hold values 2 and 1. Befristung is at index 3, matching its implicit value 3.
        /// </summary>
        public static List<DataCombobox<Enum>> TableAustrittsgrund
        {
            get
            {
                return new List<DataCombobox<Enum>>
                {
                    new DataCombobox<Enum>
                    {
                        Wert = eAustrittsgrund.Unbekannt,
                        BezeichnungKey ="Combobox-Unbekannt"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eAustrittsgrund.KuendigungDurchArbeitnehmer,
                        BezeichnungKey ="Combobox-KuendigungDurchArbeitnehmer"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eAustrittsgrund.KuendigungDurchArbeitgeber,
                        BezeichnungKey ="Combobox-KuendigungDurchArbeitgeber"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eAustrittsgrund.Befristung,
                        BezeichnungKey ="Combobox-Befristung"
                    },
                    new DataCombobox<Enum>
                    {
                        Wert = eAustrittsgrund.Rentner,
                        BezeichnungKey ="Combobox-Rentner"
                    }

                };
            }
        }

        /// <summary>
        /// This list is typed DataCombobox&lt;eZahlungsform&gt;, so Wert holds the enum directly
        /// with no boxing into Enum. Barzahlung (1) comes first even though Ueberweisung (0) is the
        /// default Clear writes. There is no Unbekannt entry because the enum has none.
        /// </summary>
        public static List<DataCombobox<eZahlungsform>> TableZahlungsform
        {
            get
            {
                return new List<DataCombobox<eZahlungsform>>
                {
                    new DataCombobox<eZahlungsform>
                    {
                        Wert = eZahlungsform.Barzahlung,
                        BezeichnungKey ="Combobox-Barzahlung"
                    },
                    new DataCombobox<eZahlungsform>
                    {
                        Wert = eZahlungsform.Ueberweisung,
                        BezeichnungKey ="Combobox-Ueberweisung"
                    }
                };
            }
        }
        /// <summary>
        /// A new, strongly typed list of all thirteen members is built on each access. Unbekannt
        /// comes first and the other twelve follow sorted by member name. For example, Arbeitnehmer
        /// (10) is at index 1 and Arbeitslos (1) at index 2, so index and value differ for most
        /// entries.
        /// </summary>
        public static List<DataCombobox<eStatusDerAushilfe>> TableStatusDerAushilfe
        {
            get
            {
                return new List<DataCombobox<eStatusDerAushilfe>>
                {
                    new DataCombobox<eStatusDerAushilfe>
                    {
                        Wert = eStatusDerAushilfe.Unbekannt,
                        BezeichnungKey ="Combobox-Unbekannt"
                    },
                    new DataCombobox<eStatusDerAushilfe>
                    {
                        Wert = eStatusDerAushilfe.Arbeitnehmer,
                        BezeichnungKey ="Combobox-Arbeitnehmer"
                    },
                    new DataCombobox<eStatusDerAushilfe>
                    {
                        Wert = eStatusDerAushilfe.Arbeitslos,
                        BezeichnungKey ="Combobox-Arbeitslos"
                    },
                    new DataCombobox<eStatusDerAushilfe>
                    {
                        Wert = eStatusDerAushilfe.Asylsuchender,
                        BezeichnungKey ="Combobox-Asylsuchender"
                    },
                    new DataCombobox<eStatusDerAushilfe>
                    {
                        Wert = eStatusDerAushilfe.Beamter,
                        BezeichnungKey ="Combobox-Beamter"
                    },
                    new DataCombobox<eStatusDerAushilfe>
                    {
                        Wert = eStatusDerAushilfe.Buergergeld,
                        BezeichnungKey ="Combobox-Buergergeld"
                    },
                    new DataCombobox<eStatusDerAushilfe>
                    {
                        Wert = eStatusDerAushilfe.Elternzeit,
                        BezeichnungKey ="Combobox-Elternzeit"
                    },
                    new DataCombobox<eStatusDerAushilfe>
                    {
                        Wert = eStatusDerAushilfe.HausfrauHausmann,
                        BezeichnungKey ="Combobox-HausfrauHausmann"
                    },
                    new DataCombobox<eStatusDerAushilfe>
                    {
                        Wert = eStatusDerAushilfe.Rentner,
                        BezeichnungKey ="Combobox-Rentner"
                    },
                    new DataCombobox<eStatusDerAushilfe>
                    {
                        Wert = eStatusDerAushilfe.Schueler,
                        BezeichnungKey ="Combobox-Schueler"
                    },
                    new DataCombobox<eStatusDerAushilfe>
                    {
                        Wert = eStatusDerAushilfe.Selbststaendig,
                        BezeichnungKey ="Combobox-Selbststaendig"
                    },
                    new DataCombobox<eStatusDerAushilfe>
                    {
                        Wert = eStatusDerAushilfe.Student,
                        BezeichnungKey ="Combobox-Student"
                    },
                    new DataCombobox<eStatusDerAushilfe>
                    {
                        Wert = eStatusDerAushilfe.WehrdienstZivildienst,
                        BezeichnungKey ="Combobox-WehrdienstZivildienst"
                    },
                };
            }
        }
        /// <summary>
        /// A new, strongly typed list is built on each access, with Unbekannt (0) first and the
        /// other four members sorted by name. GesetzlichKrankenversichert (1) therefore sits at
        /// index 3, and PrivatKrankenversichert (4) is last.
        /// </summary>
        public static List<DataCombobox<eArtKrankenversicherung>> TableArtKrankenversicherung
        {
            get
            {
                return new List<DataCombobox<eArtKrankenversicherung>>
                {
                    new DataCombobox<eArtKrankenversicherung>
                    {
                        Wert = eArtKrankenversicherung.Unbekannt,
                        BezeichnungKey ="Combobox-Unbekannt"
                    },
                    new DataCombobox<eArtKrankenversicherung>
                    {
                        Wert = eArtKrankenversicherung.Familienversichert,
                        BezeichnungKey ="Combobox-Familienversichert"
                    },
                    new DataCombobox<eArtKrankenversicherung>
                    {
                        Wert = eArtKrankenversicherung.FreiwilligGesetzlichVersichert,
                        BezeichnungKey ="Combobox-FreiwilligGesetzlichVersichert"
                    },
                    new DataCombobox<eArtKrankenversicherung>
                    {
                        Wert = eArtKrankenversicherung.GesetzlichKrankenversichert,
                        BezeichnungKey ="Combobox-GesetzlichKrankenversichert"
                    },
                    new DataCombobox<eArtKrankenversicherung>
                    {
                        Wert = eArtKrankenversicherung.PrivatKrankenversichert,
                        BezeichnungKey ="Combobox-PrivatKrankenversichert"
                    }
                };
            }
        }



        #endregion
    }
}
