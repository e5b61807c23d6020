/*
 * Copies the full state of one DataLohnAuswertungFelderMitarbeiterBase instance into another, so
 * an existing instance, possibly bound to a view, takes over another record's values in place. The
 * virtual CopyFrom assigns each scalar property from the source through its setter. It then copies
 * the three calculated-value buffers element by element and rebuilds the Children list and the six
 * statistics dictionaries from the source's contents. The list overload uses only the first
 * element of a list and passes it to the same copy. A null source, or a null or empty list, resets
 * the target through Clear() instead. The file also declares MsAnstellungsartAbweichend together
 * with its evaluation-column attribute.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn.Auswertungen.Auswertungen
{
    public partial class DataLohnAuswertungFelderMitarbeiterBase : BindableBase
    {
        /// <summary>
        /// Makes this instance mirror the source. Scalar properties are assigned one by one through
        /// their setters, the calculated buffers are filled element by element, and the collections
        /// are emptied and refilled. Plain property assignment does no per-property cloning here,
        /// so any reference-type value ends up shared by source and target. A property not listed
        /// below keeps the target's previous value after the call, so a newly added field or slot
        /// needs its own line here. Because the method is virtual, an override can copy extra
        /// members and call this base version for the rest.
        /// </summary>
        public virtual void CopyFrom(DataLohnAuswertungFelderMitarbeiterBase source)
        {
            // A null source does not throw; the target is handed to Clear() and nothing is copied,
            // so callers may pass a missing row to reset the target.
            if (source == null)
            {
                Clear();
                return;
            }

            // Identity and row-type values come first. Afterwards source and target carry the same
            // Id, so code that matches rows by Id will treat them as the same record.
            Id = source.Id;
            AuswertungsintervallListen = source.AuswertungsintervallListen;
            AuswertungZeilenart = source.AuswertungZeilenart;

            // The key values and the reference date are copied as they are. The target then refers
            // to the same client, employee records and key date as the source.
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkInternetMandantMitarbeiterStammLfdNr = source.FkInternetMandantMitarbeiterStammLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            StichtagDaten = source.StichtagDaten;
            PersonioId = source.PersonioId;

            // The grouping and sorting hashes are copied, not recomputed. Wherever these hashes
            // are used, the copy lands in the same groups and the same sort position as the
            // source.
            Gruppierung01Hash = source.Gruppierung01Hash;
            Gruppierung02Hash = source.Gruppierung02Hash;
            SortierungHash = source.SortierungHash;

            // Calc-prefixed values are taken over exactly as the source last computed them.
            // Nothing is recalculated during the copy, so the target shows the source's results
            // even before any calculation runs on the target.
            CalcAlter = source.CalcAlter;
            CalcAnstellungsartMitarbeiter = source.CalcAnstellungsartMitarbeiter;
            CalcAnzahlKinder = source.CalcAnzahlKinder;
            CalcAnzahlKinderUnter12 = source.CalcAnzahlKinderUnter12;
            CalcAnzahlKinderUnter18 = source.CalcAnzahlKinderUnter18;
            CalcAnzahlKinderUnter25 = source.CalcAnzahlKinderUnter25;
            CalcAnzahlKinderRueckmeldung = source.CalcAnzahlKinderRueckmeldung;
            CalcAnzahlKinderAbweichung = source.CalcAnzahlKinderAbweichung;

            // Status, length of service and the three turnover values also come over unchanged.
            // They stay consistent with the entry and exit dates copied further down only if the
            // source itself was consistent.
            CalcBeschaeftigungsstatusMitarbeiter = source.CalcBeschaeftigungsstatusMitarbeiter;
            CalcBetriebszugehoerigkeit = source.CalcBetriebszugehoerigkeit;

            CalcFluktuationAustritt = source.CalcFluktuationAustritt;
            CalcFluktuationBeschaeftigung = source.CalcFluktuationBeschaeftigung;
            CalcFluktuationEintritt = source.CalcFluktuationEintritt;

            // Both FTE values are copied separately, so a target keeps whatever difference the
            // source had between the plain and the active figure.
            CalcFte = source.CalcFte;
            CalcFteAktiv = source.CalcFteAktiv;

            CalcGeburtsjahr = source.CalcGeburtsjahr;
            // These are the bounds of the evaluation period the source's values were computed for.
            // Copying them keeps the calculated values above paired with the period they belong
            // to.
            CalcAuswertungVon = source.CalcAuswertungVon;
            CalcAuswertungBis = source.CalcAuswertungBis;

            CalcIsKinderVorhanden = source.CalcIsKinderVorhanden;
            // There are four quarter counts plus four Alle variants, one pair per quarter. Each of
            // the eight is copied on its own line.
            CalcAnzahlAnhangHgbQuartal1 = source.CalcAnzahlAnhangHgbQuartal1;
            CalcAnzahlAnhangHgbQuartal2 = source.CalcAnzahlAnhangHgbQuartal2;
            CalcAnzahlAnhangHgbQuartal3 = source.CalcAnzahlAnhangHgbQuartal3;
            CalcAnzahlAnhangHgbQuartal4 = source.CalcAnzahlAnhangHgbQuartal4;
            CalcAnzahlAnhangHgbQuartal1Alle = source.CalcAnzahlAnhangHgbQuartal1Alle;
            CalcAnzahlAnhangHgbQuartal2Alle = source.CalcAnzahlAnhangHgbQuartal2Alle;
            CalcAnzahlAnhangHgbQuartal3Alle = source.CalcAnzahlAnhangHgbQuartal3Alle;
            CalcAnzahlAnhangHgbQuartal4Alle = source.CalcAnzahlAnhangHgbQuartal4Alle;

            // There are six age-interval counters, numbered Jahr1 through Jahr6. All six are
            // copied.
            CalcAnzahlAlterIntervallJahr1 = source.CalcAnzahlAlterIntervallJahr1;
            CalcAnzahlAlterIntervallJahr2 = source.CalcAnzahlAlterIntervallJahr2;
            CalcAnzahlAlterIntervallJahr3 = source.CalcAnzahlAlterIntervallJahr3;
            CalcAnzahlAlterIntervallJahr4 = source.CalcAnzahlAlterIntervallJahr4;
            CalcAnzahlAlterIntervallJahr5 = source.CalcAnzahlAlterIntervallJahr5;
            CalcAnzahlAlterIntervallJahr6 = source.CalcAnzahlAlterIntervallJahr6;

            // The active-on-key-date flag and the two absence values are copied together with
            // StichtagDaten above, so they keep describing the same key date.
            CalcIsMitarbeiterAktivStichtag = source.CalcIsMitarbeiterAktivStichtag;

            CalcFehlzeitStichtag1 = source.CalcFehlzeitStichtag1;
            CalcFehlzeitStichtag2 = source.CalcFehlzeitStichtag2;


            // These are preformatted display values (entry date, postcode and town, name, street).
            // Copying them avoids rebuilding the text on the target.
            CalcEintritt = source.CalcEintritt;
            CalcPlzOrt = source.CalcPlzOrt;
            CalcNameVorname = source.CalcNameVorname;
            CalcStrasseHausnummer = source.CalcStrasseHausnummer;

            Gruppierung01Hash = source.Gruppierung01Hash;
            Gruppierung02Hash = source.Gruppierung02Hash;

            // IsZeileAnzeigen is copied as well, so the target is shown or hidden exactly like the
            // source wherever this flag is evaluated.
            IsMitarbeiterBeschaeftigt = source.IsMitarbeiterBeschaeftigt;

            IsZeileAnzeigen = source.IsZeileAnzeigen;

            // Client name and number are copied together with FkMandantLfdNr above, which keeps
            // the displayed client in line with the key.
            Mandantenname = source.Mandantenname;
            Mandantennummer = source.Mandantennummer;

            // The Ms-prefixed block starts here. Each property is assigned from the source's
            // property of the same name.
            MsAusweisArt = source.MsAusweisArt;
            MsAusweisNummer = source.MsAusweisNummer;

            MsAnstellungsartAbweichend = source.MsAnstellungsartAbweichend;
            MsBeschaeftigungsstatusMitarbeiterAbweichend = source.MsBeschaeftigungsstatusMitarbeiterAbweichend;
            MsBetriebsnummerKrankenkasseA1Abweichend = source.MsBetriebsnummerKrankenkasseA1Abweichend;
            MsBetriebsnummerKrankenkasseA1AbweichendBezeichnung = source.MsBetriebsnummerKrankenkasseA1AbweichendBezeichnung;

            MsDurchwahlBetrieb = source.MsDurchwahlBetrieb;
            MsEintrittAbweichend = source.MsEintrittAbweichend;
            MsEintrittAbweichendUrlaub = source.MsEintrittAbweichendUrlaub;
            MsEmailAdresse = source.MsEmailAdresse;
            MsEmailAdressePrivat = source.MsEmailAdressePrivat;

            MsEndeProbezeit = source.MsEndeProbezeit;

            // Four female and four male values with matching suffixes (median, average, FTE,
            // count). All eight are copied so both sides stay complete.
            MsEtrlMedianWeiblich = source.MsEtrlMedianWeiblich;
            MsEtrlDurchschnittWeiblich = source.MsEtrlDurchschnittWeiblich;
            MsEtrlFteWeiblich = source.MsEtrlFteWeiblich;
            MsEtrlAnzahlWeiblich = source.MsEtrlAnzahlWeiblich;

            MsEtrlMedianMaennlich = source.MsEtrlMedianMaennlich;
            MsEtrlDurchschnittMaennlich = source.MsEtrlDurchschnittMaennlich;
            MsEtrlFteMaennlich = source.MsEtrlFteMaennlich;
            MsEtrlAnzahlMaennlich = source.MsEtrlAnzahlMaennlich;

            // The partner and family values are copied as one set, so the target never mixes one
            // source's partner data with another's.
            MsFamilieGeschiedenSeit = source.MsFamilieGeschiedenSeit;
            MsFamiliePartnerGeburtstag = source.MsFamiliePartnerGeburtstag;
            MsFamiliePartnerGeschlechtLfdNr = source.MsFamiliePartnerGeschlechtLfdNr;
            MsFamiliePartnerName = source.MsFamiliePartnerName;
            MsFamiliePartnerVorname = source.MsFamiliePartnerVorname;
            MsFamilieVerheiratetSeit = source.MsFamilieVerheiratetSeit;

            MsGemeindeGewSt = source.MsGemeindeGewSt;
            MsGfosOrganisationseinheitAbweichend = source.MsGfosOrganisationseinheitAbweichend;

            // There are ten numbered group slots, MsGruppe01 to MsGruppe10. A new slot needs its
            // own line here, otherwise it keeps the target's old value.
            MsGruppe01 = source.MsGruppe01;
            MsGruppe02 = source.MsGruppe02;
            MsGruppe03 = source.MsGruppe03;
            MsGruppe04 = source.MsGruppe04;
            MsGruppe05 = source.MsGruppe05;
            MsGruppe06 = source.MsGruppe06;
            MsGruppe07 = source.MsGruppe07;
            MsGruppe08 = source.MsGruppe08;
            MsGruppe09 = source.MsGruppe09;
            MsGruppe10 = source.MsGruppe10;

            MsHandynummer = source.MsHandynummer;
            MsHandynummerPrivat = source.MsHandynummerPrivat;
            // The unnumbered MsHeadcount is copied alongside its ten numbered variants 01 to 10.
            MsHeadcount = source.MsHeadcount;
            MsHeadcount01 = source.MsHeadcount01;
            MsHeadcount02 = source.MsHeadcount02;
            MsHeadcount03 = source.MsHeadcount03;
            MsHeadcount04 = source.MsHeadcount04;
            MsHeadcount05 = source.MsHeadcount05;
            MsHeadcount06 = source.MsHeadcount06;
            MsHeadcount07 = source.MsHeadcount07;
            MsHeadcount08 = source.MsHeadcount08;
            MsHeadcount09 = source.MsHeadcount09;
            MsHeadcount10 = source.MsHeadcount10;

            // The Ms boolean flags are copied directly; a default value on the source is carried
            // over like any other value.
            MsIsAenderungenGesellschafterbeschluss = source.MsIsAenderungenGesellschafterbeschluss;
            MsIsAlleinerziehend = source.MsIsAlleinerziehend;
            MsIsKeineFehlzeitenverwaltung = source.MsIsKeineFehlzeitenverwaltung;
            MsIsKeineZeiterfassung = source.MsIsKeineZeiterfassung;
            MsIsKeinKrankengeldInDenErstenVierWochen = source.MsIsKeinKrankengeldInDenErstenVierWochen;

            // MsMitarbeiterfoto is assigned by plain assignment like the rest, with no cloning in
            // this method.
            MsMitarbeiterfoto = source.MsMitarbeiterfoto;
            MsMitarbeitergruppeJahresabschlussAnhang = source.MsMitarbeitergruppeJahresabschlussAnhang;
            MsMitarbeiterKuerzel = source.MsMitarbeiterKuerzel;
            MsMitarbeiternummerZeiterfassungAbweichend = source.MsMitarbeiternummerZeiterfassungAbweichend;

            // Each of the two emergency contacts has four values: remark, two reachability entries
            // and name. Both sets are copied completely.
            MsNotfallkontakt1Bemerkung = source.MsNotfallkontakt1Bemerkung;
            MsNotfallkontakt1Erreichbarkeit1 = source.MsNotfallkontakt1Erreichbarkeit1;
            MsNotfallkontakt1Erreichbarkeit2 = source.MsNotfallkontakt1Erreichbarkeit2;
            MsNotfallkontakt1Name = source.MsNotfallkontakt1Name;

            MsNotfallkontakt2Bemerkung = source.MsNotfallkontakt2Bemerkung;
            MsNotfallkontakt2Erreichbarkeit1 = source.MsNotfallkontakt2Erreichbarkeit1;
            MsNotfallkontakt2Erreichbarkeit2 = source.MsNotfallkontakt2Erreichbarkeit2;
            MsNotfallkontakt2Name = source.MsNotfallkontakt2Name;

            MsSprache = source.MsSprache;

            MsStatusDerAushilfeBezeichnung = source.MsStatusDerAushilfeBezeichnung;
            MsStatusMitarbeiter = source.MsStatusMitarbeiter;
            MsStatusMitarbeiterBezeichnung = source.MsStatusMitarbeiterBezeichnung;

            MsTelefonPrivat = source.MsTelefonPrivat;

            MsVollzeitaequivalent = source.MsVollzeitaequivalent;

            // The generic value slots follow in fixed counts: 10 bool, 5 DateTime, 20 decimal and
            // 20 string. The loop over _calcWertDecimal, _calcWertString and _calcWertDateTime
            // further down is a separate mechanism from these named slots.
            MsWertBool01 = source.MsWertBool01;
            MsWertBool02 = source.MsWertBool02;
            MsWertBool03 = source.MsWertBool03;
            MsWertBool04 = source.MsWertBool04;
            MsWertBool05 = source.MsWertBool05;
            MsWertBool06 = source.MsWertBool06;
            MsWertBool07 = source.MsWertBool07;
            MsWertBool08 = source.MsWertBool08;
            MsWertBool09 = source.MsWertBool09;
            MsWertBool10 = source.MsWertBool10;

            MsWertDateTime01 = source.MsWertDateTime01;
            MsWertDateTime02 = source.MsWertDateTime02;
            MsWertDateTime03 = source.MsWertDateTime03;
            MsWertDateTime04 = source.MsWertDateTime04;
            MsWertDateTime05 = source.MsWertDateTime05;

            MsWertDecimal01 = source.MsWertDecimal01;
            MsWertDecimal02 = source.MsWertDecimal02;
            MsWertDecimal03 = source.MsWertDecimal03;
            MsWertDecimal04 = source.MsWertDecimal04;
            MsWertDecimal05 = source.MsWertDecimal05;
            MsWertDecimal06 = source.MsWertDecimal06;
            MsWertDecimal07 = source.MsWertDecimal07;
            MsWertDecimal08 = source.MsWertDecimal08;
            MsWertDecimal09 = source.MsWertDecimal09;
            MsWertDecimal10 = source.MsWertDecimal10;
            MsWertDecimal11 = source.MsWertDecimal11;
            MsWertDecimal12 = source.MsWertDecimal12;
            MsWertDecimal13 = source.MsWertDecimal13;
            MsWertDecimal14 = source.MsWertDecimal14;
            MsWertDecimal15 = source.MsWertDecimal15;
            MsWertDecimal16 = source.MsWertDecimal16;
            MsWertDecimal17 = source.MsWertDecimal17;
            MsWertDecimal18 = source.MsWertDecimal18;
            MsWertDecimal19 = source.MsWertDecimal19;
            MsWertDecimal20 = source.MsWertDecimal20;

            MsWertString01 = source.MsWertString01;
            MsWertString02 = source.MsWertString02;
            MsWertString03 = source.MsWertString03;
            MsWertString04 = source.MsWertString04;
            MsWertString05 = source.MsWertString05;
            MsWertString06 = source.MsWertString06;
            MsWertString07 = source.MsWertString07;
            MsWertString08 = source.MsWertString08;
            MsWertString09 = source.MsWertString09;
            MsWertString10 = source.MsWertString10;
            MsWertString11 = source.MsWertString11;
            MsWertString12 = source.MsWertString12;
            MsWertString13 = source.MsWertString13;
            MsWertString14 = source.MsWertString14;
            MsWertString15 = source.MsWertString15;
            MsWertString16 = source.MsWertString16;
            MsWertString17 = source.MsWertString17;
            MsWertString18 = source.MsWertString18;
            MsWertString19 = source.MsWertString19;
            MsWertString20 = source.MsWertString20;

            MsWhatsappNummer = source.MsWhatsappNummer;

            // The document slots have their own counts: 5 string, 5 decimal and 10 bool, each
            // copied individually.
            MsDokumentWertString01 = source.MsDokumentWertString01;
            MsDokumentWertString02 = source.MsDokumentWertString02;
            MsDokumentWertString03 = source.MsDokumentWertString03;
            MsDokumentWertString04 = source.MsDokumentWertString04;
            MsDokumentWertString05 = source.MsDokumentWertString05;

            MsDokumentWertDecimal01 = source.MsDokumentWertDecimal01;
            MsDokumentWertDecimal02 = source.MsDokumentWertDecimal02;
            MsDokumentWertDecimal03 = source.MsDokumentWertDecimal03;
            MsDokumentWertDecimal04 = source.MsDokumentWertDecimal04;
            MsDokumentWertDecimal05 = source.MsDokumentWertDecimal05;

            MsDokumentWertBool01 = source.MsDokumentWertBool01;
            MsDokumentWertBool02 = source.MsDokumentWertBool02;
            MsDokumentWertBool03 = source.MsDokumentWertBool03;
            MsDokumentWertBool04 = source.MsDokumentWertBool04;
            MsDokumentWertBool05 = source.MsDokumentWertBool05;
            MsDokumentWertBool06 = source.MsDokumentWertBool06;
            MsDokumentWertBool07 = source.MsDokumentWertBool07;
            MsDokumentWertBool08 = source.MsDokumentWertBool08;
            MsDokumentWertBool09 = source.MsDokumentWertBool09;
            MsDokumentWertBool10 = source.MsDokumentWertBool10;

            SortierungHash = source.SortierungHash;

            // The Vms-prefixed block starts here. Numbers and their Bezeichnung texts are copied
            // as pairs, so a code and its label stay matched on the target.
            VmsAbteilungBezeichnung = source.VmsAbteilungBezeichnung;
            VmsAbteilungsnummer = source.VmsAbteilungsnummer;
            VmsAkademischerGrad = source.VmsAkademischerGrad;
            VmsArbeitgeberkennzeichenLfdNr = source.VmsArbeitgeberkennzeichenLfdNr;
            VmsArbeitgeberkennzeichenBezeichnung = source.VmsArbeitgeberkennzeichenBezeichnung;
            VmsArbeitnehmertypBezeichnung = source.VmsArbeitnehmertypBezeichnung;

            VmsArtKinderAbweichendVerwenden = source.VmsArtKinderAbweichendVerwenden;
            VmsArtKinderAbweichendVerwendenBezeichnung = source.VmsArtKinderAbweichendVerwendenBezeichnung;
            VmsArbeitnehmerueberlassung = source.VmsArbeitnehmerueberlassung;
            VmsArbeitnehmerueberlassungBezeichnung = source.VmsArbeitnehmerueberlassungBezeichnung;
            VmsArtKinderAbweichendVerwendenBezeichnung = source.VmsArtKinderAbweichendVerwendenBezeichnung;

            // All seven weekday working times are copied, plus the full-time and weekly values
            // right after them.
            VmsArbeitszeitDienstag = source.VmsArbeitszeitDienstag;
            VmsArbeitszeitDonnerstag = source.VmsArbeitszeitDonnerstag;
            VmsArbeitszeitFreitag = source.VmsArbeitszeitFreitag;
            VmsArbeitszeitMittwoch = source.VmsArbeitszeitMittwoch;
            VmsArbeitszeitMontag = source.VmsArbeitszeitMontag;
            VmsArbeitszeitSamstag = source.VmsArbeitszeitSamstag;
            VmsArbeitszeitSonntag = source.VmsArbeitszeitSonntag;

            VmsArbeitszeitVollzeit = source.VmsArbeitszeitVollzeit;
            VmsArbeitszeitWoche = source.VmsArbeitszeitWoche;
            VmsAusgeuebteTaetigkeitLfdNrBezeichnung = source.VmsAusgeuebteTaetigkeitLfdNrBezeichnung;

            // The exit date, bank details and later dates come over unchanged. Any values derived
            // from them above were already copied as the source had them.
            VmsAustritt = source.VmsAustritt;
            VmsBankverbindungBankname = source.VmsBankverbindungBankname;
            VmsBankverbindungBic = source.VmsBankverbindungBic;
            VmsBankverbindungIban = source.VmsBankverbindungIban;
            VmsBankverbindungInhaber = source.VmsBankverbindungInhaber;

            VmsBefristung = source.VmsBefristung;
            VmsBeginnAusbildung = source.VmsBeginnAusbildung;
            // There are four contribution group keys, AV, KV, PV and RV. Each is copied on its own
            // line.
            VmsBeitragsgruppenschluesselAv = source.VmsBeitragsgruppenschluesselAv;
            VmsBeitragsgruppenschluesselKv = source.VmsBeitragsgruppenschluesselKv;
            VmsBeitragsgruppenschluesselPv = source.VmsBeitragsgruppenschluesselPv;
            VmsBeitragsgruppenschluesselRv = source.VmsBeitragsgruppenschluesselRv;

            VmsBerufsbezeichnung = source.VmsBerufsbezeichnung;
            VmsBerufsgenossenschaftStrukturschluessel1 = source.VmsBerufsgenossenschaftStrukturschluessel1;
            VmsBerufsgenossenschaftStrukturschluessel2 = source.VmsBerufsgenossenschaftStrukturschluessel2;
            VmsBetrieblichePersonalnummer = source.VmsBetrieblichePersonalnummer;
            VmsBetriebsstaetteBetriebsnummer = source.VmsBetriebsstaetteBetriebsnummer;
            VmsBetriebsstaetteBezeichnung = source.VmsBetriebsstaetteBezeichnung;
            VmsBundeslandnummer = source.VmsBundeslandnummer;
            VmsBundeslandnummerBezeichnung = source.VmsBundeslandnummerBezeichnung;

            // Expiry dates of certificates and permits are copied as they are, so any check
            // against them on the target sees the same limits as the source.
            VmsDatumA1BescheinigungBis = source.VmsDatumA1BescheinigungBis;
            VmsArbeitserlaubnisBis = source.VmsArbeitserlaubnisBis;
            VmsAufenthaltserlaubnisBis = source.VmsAufenthaltserlaubnisBis;

            VmsEintritt = source.VmsEintritt;

            VmsEndeAusbildung = source.VmsEndeAusbildung;
            VmsStudienbescheinigungBis = source.VmsStudienbescheinigungBis;
            VmsEntgeltgruppe = source.VmsEntgeltgruppe;
            VmsErsteintrittsdatum = source.VmsErsteintrittsdatum;
            VmsFamilienname = source.VmsFamilienname;
            VmsFamilienstandNummer = source.VmsFamilienstandNummer;
            VmsFamilienstandNummerBezeichnung = source.VmsFamilienstandNummerBezeichnung;
            VmsFibugruppeBezeichnung = source.VmsFibugruppeBezeichnung;
            VmsFinanzamtnummer = source.VmsFinanzamtnummer;
            VmsGeburtsdatum = source.VmsGeburtsdatum;
            VmsGeburtslandIso3166Kz3stellig = source.VmsGeburtslandIso3166Kz3stellig;
            VmsGeburtslandLfdNr = source.VmsGeburtslandLfdNr;
            VmsGeburtslandLfdNrBezeichnung = source.VmsGeburtslandLfdNrBezeichnung;
            VmsGeburtsname = source.VmsGeburtsname;
            VmsGeburtsort = source.VmsGeburtsort;
            VmsGeschlecht = source.VmsGeschlecht;
            VmsGeschlechtBezeichnung = source.VmsGeschlechtBezeichnung;
            VmsGruppennummerFibu = source.VmsGruppennummerFibu;

            VmsHauptbetriebBetriebsnummer = source.VmsHauptbetriebBetriebsnummer;
            VmsHauptbetriebLfdNr = source.VmsHauptbetriebLfdNr;
            VmsHausnummer = source.VmsHausnummer;
            VmsHoechsteBerufsausbildung = source.VmsHoechsteBerufsausbildung;
            VmsHoechsteBerufsausbildungBezeichnung = source.VmsHoechsteBerufsausbildungBezeichnung;

            // The tax identification number is copied like any other value; it is not validated or
            // reformatted here.
            VmsIdentifikationsnummer = source.VmsIdentifikationsnummer;

            VmsIsHauptbeschaeftigung = source.VmsIsHauptbeschaeftigung;
            VmsIsKeinZusatzbeitragPflegeversicherung = source.VmsIsKeinZusatzbeitragPflegeversicherung;

            VmsIsKinderAbweichendVerwenden = source.VmsIsKinderAbweichendVerwenden;
            VmsIsPrivatversichert = source.VmsIsPrivatversichert;

            VmsIsVersorgungsbezugsempfaenger = source.VmsIsVersorgungsbezugsempfaenger;
            VmsArtKrankenversicherung = source.VmsArtKrankenversicherung;

            // The disability flag, grade and validity range are copied together, so the grade
            // always comes with the date range it belongs to.
            VmsIsSchwerbehindert = source.VmsIsSchwerbehindert;
            VmsGradSchwerbehinderung = source.VmsGradSchwerbehinderung;
            VmsSchwerbehinderungGueltigAb = source.VmsSchwerbehinderungGueltigAb;
            VmsSchwerbehinderungGueltigBis = source.VmsSchwerbehinderungGueltigBis;

            VmsPgsSchwerbehinderung = source.VmsPgsSchwerbehinderung;
            VmsPgsSchwerbehinderungNummer = source.VmsPgsSchwerbehinderungNummer;

            VmsIsUnstaendigeBeschaeftigung = source.VmsIsUnstaendigeBeschaeftigung;
            VmsIsZusatzbeitragPflegeversicherung = source.VmsIsZusatzbeitragPflegeversicherung;
            VmsKinderfreibetrag = source.VmsKinderfreibetrag;
            VmsKonfessionNummerEhegatte = source.VmsKonfessionNummerEhegatte;
            VmsKonfessionNummerEhegatteBezeichnung = source.VmsKonfessionNummerEhegatteBezeichnung;
            VmsKonfessionNummerMitarbeiter = source.VmsKonfessionNummerMitarbeiter;
            VmsKonfessionNummerMitarbeiterBezeichnung = source.VmsKonfessionNummerMitarbeiterBezeichnung;
            VmsKostenstelleBezeichnung = source.VmsKostenstelleBezeichnung;
            VmsKostenstelleNummer = source.VmsKostenstelleNummer;
            VmsKostenstellenverteilungsbezeichnung = source.VmsKostenstellenverteilungsbezeichnung;
            VmsKostenstellenverteilungsdetails = source.VmsKostenstellenverteilungsdetails;
            VmsKostentraegerBezeichnung = source.VmsKostentraegerBezeichnung;
            VmsKostentraegerNummer = source.VmsKostentraegerNummer;
            // The health-insurance values, for both the primary and the main insurance, are copied
            // field by field.
            VmsKrankenkasseBeitragskontonummer = source.VmsKrankenkasseBeitragskontonummer;
            VmsKrankenkasseBetriebsnummer = source.VmsKrankenkasseBetriebsnummer;
            VmsKrankenkasseBezeichnung = source.VmsKrankenkasseBezeichnung;
            VmsKrankenkasseGeschaeftsstelle = source.VmsKrankenkasseGeschaeftsstelle;
            VmsKrankenkasseHauptversicherungBetriebsnummer = source.VmsKrankenkasseHauptversicherungBetriebsnummer;
            VmsKrankenkasseHauptversicherungBezeichnung = source.VmsKrankenkasseHauptversicherungBezeichnung;

            VmsLohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr = source.VmsLohnMonatsdatenVorerfassungMitarbeiterStammdatenLfdNr;

            VmsMitarbeitergruppeBezeichnung = source.VmsMitarbeitergruppeBezeichnung;
            VmsMitarbeitergruppennnummer = source.VmsMitarbeitergruppennnummer;
            VmsMitarbeiternummer = source.VmsMitarbeiternummer;
            VmsNamenszusatzBezeichnung = source.VmsNamenszusatzBezeichnung;
            VmsNamenszusatzGeburtsnameBezeichnung = source.VmsNamenszusatzGeburtsnameBezeichnung;

            // For nationality and residence country, the LfdNr, number, label and ISO code are all
            // copied, so every representation of a country matches.
            VmsNationNummerStaatsangehoerigkeitBezeichnung = source.VmsNationNummerStaatsangehoerigkeitBezeichnung;
            VmsNationNummerStaatsangehoerigkeitLfdNr = source.VmsNationNummerStaatsangehoerigkeitLfdNr;
            VmsNationNummerStaatsangehoerigkeitNummer = source.VmsNationNummerStaatsangehoerigkeitNummer;
            VmsNationNummerWohnort = source.VmsNationNummerWohnort;
            VmsNationNummerWohnortBezeichnung = source.VmsNationNummerWohnortBezeichnung;
            VmsNationWohnortIso3166Kz3stellig = source.VmsNationWohnortIso3166Kz3stellig;
            VmsOrganisationseinheitNummer = source.VmsOrganisationseinheitNummer;
            VmsOrt = source.VmsOrt;

            VmsPersonengruppenschluessel = source.VmsPersonengruppenschluessel;
            VmsPersonengruppenschluesselBezeichnung = source.VmsPersonengruppenschluesselBezeichnung;

            VmsPostleitzahl = source.VmsPostleitzahl;
            VmsSchulabschluss = source.VmsSchulabschluss;
            VmsSchulabschlussBezeichnung = source.VmsSchulabschlussBezeichnung;
            VmsSozialversicherungsnummer = source.VmsSozialversicherungsnummer;
            VmsStandardentlohnungBezeichnung = source.VmsStandardentlohnungBezeichnung;
            // The tax class and its factor are copied together, keeping the factor paired with its
            // class.
            VmsSteuerklasse = source.VmsSteuerklasse;
            VmsSteuerklasseFaktor = source.VmsSteuerklasseFaktor;
            VmsStrassePostfach = source.VmsStrassePostfach;
            VmsTaetigkeitsschluesselNummerBezeichnung = source.VmsTaetigkeitsschluesselNummerBezeichnung;
            VmsUrlaubsanspruchTageVollesJahr = source.VmsUrlaubsanspruchTageVollesJahr;

            VmsVertragsformBezeichnung = source.VmsVertragsformBezeichnung;
            VmsVoraussichtlichesEndeAusbildung = source.VmsVoraussichtlichesEndeAusbildung;
            VmsVorname = source.VmsVorname;
            VmsVorsatzwortBezeichnung = source.VmsVorsatzwortBezeichnung;
            VmsVorsatzwortGeburtsnameBezeichnung = source.VmsVorsatzwortGeburtsnameBezeichnung;
            VmsVorsatzwortNummer = source.VmsVorsatzwortNummer;
            VmsWeiteresArbeitsverhaeltnis = source.VmsWeiteresArbeitsverhaeltnis;

            // This is the last property of the Vms block before the travel-expense and related
            // values.
            VmsZahlungsart = source.VmsZahlungsart;

            // Reisekosten-Abrechnung
            MsIsReisekostenAbrechnen = source.MsIsReisekostenAbrechnen;
            // Travel-expense defaults and the policy label are copied with
            // MsIsReisekostenAbrechnen just above, so the flag and its settings stay in step.
            MsVorgabeKostenstelleReisekosten = source.MsVorgabeKostenstelleReisekosten;
            MsVorgabeKreditorReisekosten = source.MsVorgabeKreditorReisekosten;
            MsReisekostenrichtlinieStammBezeichnung = source.MsReisekostenrichtlinieStammBezeichnung;

            // There are two PKV values, the basic cover and the total contribution. Both are
            // copied.
            VmsPkvBasisabsicherung = source.VmsPkvBasisabsicherung;
            VmsPkvGesamtbeitrag = source.VmsPkvGesamtbeitrag;

            // Lohnbescheinigungen Datum
            LbDatumLohnPersonalakteStichwortPostart1LfdNr = source.LbDatumLohnPersonalakteStichwortPostart1LfdNr;
            // There are five postal-type LfdNr values, numbered 1 to 5. All five are copied.
            LbDatumLohnPersonalakteStichwortPostart2LfdNr = source.LbDatumLohnPersonalakteStichwortPostart2LfdNr;
            LbDatumLohnPersonalakteStichwortPostart3LfdNr = source.LbDatumLohnPersonalakteStichwortPostart3LfdNr;
            LbDatumLohnPersonalakteStichwortPostart4LfdNr = source.LbDatumLohnPersonalakteStichwortPostart4LfdNr;
            LbDatumLohnPersonalakteStichwortPostart5LfdNr = source.LbDatumLohnPersonalakteStichwortPostart5LfdNr;

            // The copy goes element by element into this instance's existing buffer, so the target
            // never shares the source's buffer object. The loop bound is _anzahlWertDecimal, so
            // both this buffer and the source's must hold at least that many elements, or the
            // indexing fails.
            for (var idx = 0; idx < _anzahlWertDecimal; idx++)
            {
                _calcWertDecimal[idx] = source._calcWertDecimal[idx];
            }

            // Same element-wise copy for the string buffer, bounded by _anzahlWertString. For
            // example, with a count of 3, elements 0, 1 and 2 are overwritten.
            for (var idx = 0; idx < _anzahlWertString; idx++)
            {
                _calcWertString[idx] = source._calcWertString[idx];
            }

            // Same element-wise copy for the DateTime buffer, bounded by _anzahlWertDateTime.
            for (var idx = 0; idx < _anzahlWertDateTime; idx++)
            {
                _calcWertDateTime[idx] = source._calcWertDateTime[idx];
            }

            // Children is emptied before the source's entries are added. The target ends with
            // exactly the source's children instead of a merge. The entries are added as they are,
            // so each child is reachable from both instances.
            Children.Clear();
            Children.AddRange(source.Children);

            // Each dictionary is cleared before it is refilled, so no key from the target's
            // earlier state remains. Refilling from a single source dictionary then adds each key
            // once.
            DictAnzahl.Clear();
            foreach (var item in source.DictAnzahl)
            {
                DictAnzahl.Add(item.Key, item.Value);
            }

            // The percentage entries are rebuilt the same way: cleared, then refilled from the
            // source.
            DictProzent.Clear();
            foreach (var item in source.DictProzent)
            {
                DictProzent.Add(item.Key, item.Value);
            }

            // The sum entries are rebuilt the same way.
            DictSumme.Clear();
            foreach (var item in source.DictSumme)
            {
                DictSumme.Add(item.Key, item.Value);
            }

            // The average entries are rebuilt the same way.
            DictDurchschnitt.Clear();
            foreach (var item in source.DictDurchschnitt)
            {
                DictDurchschnitt.Add(item.Key, item.Value);
            }

            // The median entries are rebuilt the same way.
            DictMedian.Clear();
            foreach (var item in source.DictMedian)
            {
                DictMedian.Add(item.Key, item.Value);
            }

            // DictAlleWerte is the only dictionary whose values are duplicated. Each key gets a
            // new List<decimal> holding the source's numbers, so adding to a target list leaves
            // the source's list untouched.
            DictAlleWerte.Clear();
            foreach (var item in source.DictAlleWerte)
            {
                DictAlleWerte.Add(item.Key, new List<decimal>(item.Value));
            }
        }

        /// <summary>
        /// Copies from the first element of the list only. For a list of three rows, liste[0] is
        /// copied and the other two are ignored. A null or empty list resets the target through
        /// Clear().
        /// </summary>
        public void CopyFrom(List<DataLohnAuswertungFelderMitarbeiterBase> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // liste[0] is typed as DataLohnAuswertungFelderMitarbeiterBase, so this call resolves
            // to the virtual single-object overload, not back to this method. A null first element
            // therefore also ends in Clear().
            CopyFrom(liste[0]);
        }

        /// <summary>
        /// The attribute registers MsAnstellungsartAbweichend as an evaluation column. It gives the
        /// column's name, its header and tooltip resource keys, Text formatting, the
        /// StammdatenMitarbeiter category, no display settings, an unknown individual-field kind
        /// and no parameters. The setter passes through SetProperty of BindableBase, which stores
        /// the enum value and raises a change notification when the value differs.
        /// </summary>
        [DataLohnAuswertungAttributeAuswertung("MsAnstellungsartAbweichend", "GlobalHeader-AnstellungsartAbweichend", "Tooltip-AnstellungsartAbweichend", 120, 3000, eSpalteFormatierung.Text, DataLohnAuswertungAttributeAuswertung.eKategorie.StammdatenMitarbeiter, DataLohnAuswertungAttributeAuswertung.eEinstellungenAnzeigen.Keine, eIndividuellesFeld.Unbekannt, DataLohnAuswertungAttributeAuswertung.eParameter.Keine, "", "")]
        public DataLohnMandantMitarbeiterStamm.eAnstellungsartMitarbeiter MsAnstellungsartAbweichend { get { return _msAnstellungsartAbweichend; } set { SetProperty(ref _msAnstellungsartAbweichend, value); } }
    }
}
