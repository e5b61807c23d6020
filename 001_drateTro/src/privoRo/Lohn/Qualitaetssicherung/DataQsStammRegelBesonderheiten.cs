/*
 * Holds a fixed set of severity settings, one eArtHinweis value per named situation plus a single
 * integer limit, and exposes each one as a property whose setter passes through SetProperty from
 * BindableBase. The constructor calls Clear, so a new instance starts with Ignorieren for every
 * setting and 0 for the limit. Clear and both CopyFrom overloads assign through the public
 * properties, not the backing fields, so each change goes through the same setter path. CopyFrom
 * takes values from another instance, or from the first entry of a list, and falls back to Clear
 * when given null. TableArtHinweis supplies the three severity levels as combobox entries.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Qualitaetssicherung
{
    /// <summary>
    /// Each eArtHinweis property is an independent setting, and no shown member derives one setting
    /// from another. Adding a setting takes four edits kept in step: a backing field, a property, a
    /// line in Clear and a line in CopyFrom. If the Clear or CopyFrom line is missing, resets or
    /// copies silently skip that setting.
    /// </summary>
    public class DataQsStammRegelBesonderheiten : BindableBase
    {
        /// <summary>
        /// The levels have implicit values Ignorieren = 0, Warnung = 1 and Fehler = 2, so numeric
        /// comparison follows declaration order, with Fehler &gt; Warnung &gt; Ignorieren. Because
        /// 0 is Ignorieren, a field that was never assigned also reads as Ignorieren. Inserting or
        /// reordering members shifts these numbers for any code that stores or compares them as
        /// integers.
        /// </summary>
        public enum eArtHinweis
        {
            Ignorieren,
            Warnung,
            Fehler,
        }

        /// <summary>
        /// Backing fields for the severity properties below. In this class they are written only
        /// inside the matching setters, by ref through SetProperty.
        /// </summary>
        private eArtHinweis _eintrittImMonat;
        private eArtHinweis _austrittImMonat;
        private eArtHinweis _austrittUndBav;
        private eArtHinweis _austrittUndDarlehen;
        private eArtHinweis _pfaendungEndet;
        /// <summary>
        /// Two separate fields, so the case ohne Unterbrechnung and the case mit Unterbrechung can
        /// carry different severities.
        /// </summary>
        private eArtHinweis _mitarbeiterOhneGesamtbruttoOhneUnterbrechnung;
        private eArtHinweis _mitarbeiterOhneGesamtbruttoMitUnterbrechung;
        private eArtHinweis _minijobMitSteuerklasse;
        private eArtHinweis _statusOnboardingTrotzEintritt;
        private eArtHinweis _statusOnboardingUndWerte;
        private eArtHinweis _ueberzahlung;
        private eArtHinweis _rueckkehrAusUnterbrechnung;
        private eArtHinweis _ersterMonatTeilunterbrechnung;
        private eArtHinweis _teilUnterbrechnungMitAuto;
        private eArtHinweis _teilUnterbrechnungMitBav;
        private eArtHinweis _teilUnterbrechnungMitFirmenrad;
        private eArtHinweis _adresseHatSichGeandert;
        private eArtHinweis _adresseHatSichGeandertUndPkwOderFahrtkosten;
        private eArtHinweis _bankverbindungMitarbeiterFehlt;
        private eArtHinweis _mitarbeiterHatSteuerklasse6;
        private eArtHinweis _umlagenPasstNichtZuBeitragsgruppenschluessel;
        private eArtHinweis _kurzfristigeBeschaeftigungZuLang;
        private eArtHinweis _zuLangeBefristung;
        private eArtHinweis _steuerklasse6UndGleitzoneUnlogisch;
        private eArtHinweis _bankverbindungVlFehlt;
        private eArtHinweis _bankverbindungBavFehlt;
        private eArtHinweis _bankverbindungKrankenkasseFehlt;
        private eArtHinweis _elstamAnmeldungAbgelehnt;
        private eArtHinweis _arbeitszeitaenderungOhneGehaltsanpassung;
        private eArtHinweis _kinderHabenGleichenVornamenUndGleichesGeburtsdatum;
        private eArtHinweis _unvollstaendigeWerteBeiPkvFuerAktuellesJahrVorhanden;
        private eArtHinweis _kalenderMussFuerJedenArbeitstagGefuelltSein;
        private eArtHinweis _pkwMehrerenBeschaeftigtenZugewiesen;
        private eArtHinweis _pkwNiemandemZugewiesen;
        private eArtHinweis _zuweisungFunktionsmatrixFehlt;
        private eArtHinweis _mutterschutzendeOhneElternzeit;
        private eArtHinweis _minijobMonatsgrenzeUeberschritten;
        private eArtHinweis _minijobDoppelteGrenzeUeberschritten;
        private eArtHinweis _minijobDurchschnittUeberschritten;
        private eArtHinweis _beitragsgruppenschluesselAuffaellig;
        private eArtHinweis _steuerabzugsmerkmaleGeaendert;
        private eArtHinweis _krankengeldunterbrechung;
        private eArtHinweis _fehlzeitVorerkrankungenPruefen;
        private eArtHinweis _minijobMehrAls3MonateInaktiv;
        private eArtHinweis _neueKrankenkasseBeiSchaetzung;
        private eArtHinweis _schwerbehinderungLaeuftAus;
        private eArtHinweis _ersteZweiMonateNachEintrittUndPkvBmgUnterschritten;
        private eArtHinweis _arbeitserlaubnisLaeuftAus;

        /// <summary>
        /// The one numeric setting, separate from the severity fields. Clear sets it to 0, and its
        /// setter stores any Int32 it receives, including zero or negative values.
        /// </summary>
        private Int32 _grenzeSvTageTeilunterbrechnung;

        /// <summary>
        /// Routes the initial values through the same setters used later, so a fresh instance is in
        /// exactly the state Clear defines.
        /// </summary>
        public DataQsStammRegelBesonderheiten()
        {
            Clear();
        }

        /// <summary>
        /// Resets this object to its baseline: every one of the 48 eArtHinweis properties becomes
        /// Ignorieren and GrenzeSvTageTeilunterbrechnung becomes 0. Both CopyFrom overloads fall
        /// back to this same baseline, for a null source or, when requested, an empty list. Any
        /// setting left out here would keep its old value after a reset.
        /// </summary>
        public void Clear()
        {
            EintrittImMonat = eArtHinweis.Ignorieren;
            AustrittImMonat = eArtHinweis.Ignorieren;
            AustrittUndBav = eArtHinweis.Ignorieren;
            AustrittUndDarlehen = eArtHinweis.Ignorieren;
            PfaendungEndet = eArtHinweis.Ignorieren;
            MitarbeiterOhneGesamtbruttoOhneUnterbrechnung = eArtHinweis.Ignorieren;
            MitarbeiterOhneGesamtbruttoMitUnterbrechung = eArtHinweis.Ignorieren;
            MinijobMitSteuerklasse = eArtHinweis.Ignorieren;
            StatusOnboardingTrotzEintritt = eArtHinweis.Ignorieren;
            StatusOnboardingUndWerte = eArtHinweis.Ignorieren;
            Ueberzahlung = eArtHinweis.Ignorieren;
            RueckkehrAusUnterbrechnung = eArtHinweis.Ignorieren;
            ErsterMonatTeilunterbrechnung = eArtHinweis.Ignorieren;
            TeilUnterbrechnungMitAuto = eArtHinweis.Ignorieren;
            TeilUnterbrechnungMitBav = eArtHinweis.Ignorieren;
            TeilUnterbrechnungMitFirmenrad = eArtHinweis.Ignorieren;
            AdresseHatSichGeandert = eArtHinweis.Ignorieren;
            AdresseHatSichGeandertUndPkwOderFahrtkosten = eArtHinweis.Ignorieren;
            BankverbindungMitarbeiterFehlt = eArtHinweis.Ignorieren;
            MitarbeiterHatSteuerklasse6 = eArtHinweis.Ignorieren;
            UmlagenPasstNichtZuBeitragsgruppenschluessel = eArtHinweis.Ignorieren;
            KurzfristigeBeschaeftigungZuLang = eArtHinweis.Ignorieren;
            Steuerklasse6UndGleitzoneUnlogisch = eArtHinweis.Ignorieren;
            BankverbindungVlFehlt = eArtHinweis.Ignorieren;
            BankverbindungBavFehlt = eArtHinweis.Ignorieren;
            BankverbindungKrankenkasseFehlt = eArtHinweis.Ignorieren;
            ElstamAnmeldungAbgelehnt = eArtHinweis.Ignorieren;
            ZuLangeBefristung = eArtHinweis.Ignorieren;
            UnvollstaendigeWerteBeiPkvFuerAktuellesJahrVorhanden = eArtHinweis.Ignorieren;
            ArbeitszeitaenderungOhneGehaltsanpassung = eArtHinweis.Ignorieren;
            KinderHabenGleichenVornamenUndGleichesGeburtsdatum = eArtHinweis.Ignorieren;
            KalenderMussFuerJedenArbeitstagGefuelltSein = eArtHinweis.Ignorieren;
            PkwMehrerenBeschaeftigtenZugewiesen = eArtHinweis.Ignorieren;
            PkwNiemandemZugewiesen = eArtHinweis.Ignorieren;
            ZuweisungFunktionsmatrixFehlt = eArtHinweis.Ignorieren;
            MutterschutzendeOhneElternzeit = eArtHinweis.Ignorieren;
            MinijobMonatsgrenzeUeberschritten = eArtHinweis.Ignorieren;
            MinijobDoppelteGrenzeUeberschritten = eArtHinweis.Ignorieren;
            MinijobDurchschnittUeberschritten = eArtHinweis.Ignorieren;
            BeitragsgruppenschluesselAuffaellig = eArtHinweis.Ignorieren;
            Krankengeldunterbrechung = eArtHinweis.Ignorieren;
            SteuerabzugsmerkmaleGeaendert = eArtHinweis.Ignorieren;
            FehlzeitVorerkrankungenPruefen = eArtHinweis.Ignorieren;
            MinijobMehrAls3MonateInaktiv = eArtHinweis.Ignorieren;
            NeueKrankenkasseBeiSchaetzung = eArtHinweis.Ignorieren;
            SchwerbehinderungLaeuftAus = eArtHinweis.Ignorieren;
            ErsteZweiMonateNachEintrittUndPkvBmgUnterschritten = eArtHinweis.Ignorieren;
            ArbeitserlaubnisLaeuftAus = eArtHinweis.Ignorieren;
            // The integer limit resets to 0, the only non-enum value in the baseline.
            GrenzeSvTageTeilunterbrechnung = 0;
        }

        /// <summary>
        /// Copies each setting from source onto this instance through the setters, so this object
        /// keeps its identity and only its values change. Every copied value is an enum or an
        /// Int32, both value types. Afterwards the two instances share no state, and later edits to
        /// source do not show up here.
        /// </summary>
        public void CopyFrom(DataQsStammRegelBesonderheiten source)
        {
            // A null source resets to the Clear baseline instead of throwing. For example,
            // CopyFrom(null) on an object set to Fehler everywhere with a limit of 5 leaves it at
            // Ignorieren everywhere with a limit of 0.
            if (source == null)
            {
                Clear();
                return;
            }

            EintrittImMonat = source.EintrittImMonat;
            AustrittImMonat = source.AustrittImMonat;
            AustrittUndBav = source.AustrittUndBav;
            AustrittUndDarlehen = source.AustrittUndDarlehen;
            PfaendungEndet = source.PfaendungEndet;
            MitarbeiterOhneGesamtbruttoOhneUnterbrechnung = source.MitarbeiterOhneGesamtbruttoOhneUnterbrechnung;
            MitarbeiterOhneGesamtbruttoMitUnterbrechung = source.MitarbeiterOhneGesamtbruttoMitUnterbrechung;
            MinijobMitSteuerklasse = source.MinijobMitSteuerklasse;
            StatusOnboardingTrotzEintritt = source.StatusOnboardingTrotzEintritt;
            StatusOnboardingUndWerte = source.StatusOnboardingUndWerte;
            Ueberzahlung = source.Ueberzahlung;
            RueckkehrAusUnterbrechnung = source.RueckkehrAusUnterbrechnung;
            ErsterMonatTeilunterbrechnung = source.ErsterMonatTeilunterbrechnung;
            TeilUnterbrechnungMitAuto = source.TeilUnterbrechnungMitAuto;
            TeilUnterbrechnungMitBav = source.TeilUnterbrechnungMitBav;
            TeilUnterbrechnungMitFirmenrad = source.TeilUnterbrechnungMitFirmenrad;
            // The limit sits in the middle of the copy sequence. Each line here assigns only its
            // own property, so reordering these lines does not change which values are copied.
            GrenzeSvTageTeilunterbrechnung = source.GrenzeSvTageTeilunterbrechnung;
            AdresseHatSichGeandert = source.AdresseHatSichGeandert;
            AdresseHatSichGeandertUndPkwOderFahrtkosten = source.AdresseHatSichGeandertUndPkwOderFahrtkosten;
            BankverbindungMitarbeiterFehlt = source.BankverbindungMitarbeiterFehlt;
            MitarbeiterHatSteuerklasse6 = source.MitarbeiterHatSteuerklasse6;
            UmlagenPasstNichtZuBeitragsgruppenschluessel = source.UmlagenPasstNichtZuBeitragsgruppenschluessel;
            KurzfristigeBeschaeftigungZuLang = source.KurzfristigeBeschaeftigungZuLang;
            Steuerklasse6UndGleitzoneUnlogisch = source.Steuerklasse6UndGleitzoneUnlogisch;
            BankverbindungVlFehlt = source.BankverbindungVlFehlt;
            BankverbindungBavFehlt = source.BankverbindungBavFehlt;
            BankverbindungKrankenkasseFehlt = source.BankverbindungKrankenkasseFehlt;
            ElstamAnmeldungAbgelehnt = source.ElstamAnmeldungAbgelehnt;
            ZuLangeBefristung = source.ZuLangeBefristung;
            UnvollstaendigeWerteBeiPkvFuerAktuellesJahrVorhanden = source.UnvollstaendigeWerteBeiPkvFuerAktuellesJahrVorhanden;
            ArbeitszeitaenderungOhneGehaltsanpassung = source.ArbeitszeitaenderungOhneGehaltsanpassung;
            KinderHabenGleichenVornamenUndGleichesGeburtsdatum = source.KinderHabenGleichenVornamenUndGleichesGeburtsdatum;
            KalenderMussFuerJedenArbeitstagGefuelltSein = source.KalenderMussFuerJedenArbeitstagGefuelltSein;
            PkwMehrerenBeschaeftigtenZugewiesen = source.PkwMehrerenBeschaeftigtenZugewiesen;
            PkwNiemandemZugewiesen = source.PkwNiemandemZugewiesen;
            ZuweisungFunktionsmatrixFehlt = source.ZuweisungFunktionsmatrixFehlt;
            MutterschutzendeOhneElternzeit = source.MutterschutzendeOhneElternzeit;
            MinijobMonatsgrenzeUeberschritten = source.MinijobMonatsgrenzeUeberschritten;
            MinijobDoppelteGrenzeUeberschritten = source.MinijobDoppelteGrenzeUeberschritten;
            MinijobDurchschnittUeberschritten = source.MinijobDurchschnittUeberschritten;
            BeitragsgruppenschluesselAuffaellig = source.BeitragsgruppenschluesselAuffaellig;
            Krankengeldunterbrechung = source.Krankengeldunterbrechung;
            SteuerabzugsmerkmaleGeaendert = source.SteuerabzugsmerkmaleGeaendert;
            FehlzeitVorerkrankungenPruefen = source.FehlzeitVorerkrankungenPruefen;
            MinijobMehrAls3MonateInaktiv = source.MinijobMehrAls3MonateInaktiv;
            NeueKrankenkasseBeiSchaetzung = source.NeueKrankenkasseBeiSchaetzung;
            SchwerbehinderungLaeuftAus = source.SchwerbehinderungLaeuftAus;
            ArbeitserlaubnisLaeuftAus = source.ArbeitserlaubnisLaeuftAus;
            // Final copied setting. The assignment is split over two lines, which makes no
            // difference to behaviour.
            ErsteZweiMonateNachEintrittUndPkvBmgUnterschritten =
                source.ErsteZweiMonateNachEintrittUndPkvBmgUnterschritten;
        }

        /// <summary>
        /// Uses only the first list entry and ignores any further ones. For a null or empty list,
        /// isClearOnEmpty decides the outcome: true, the default, resets via Clear, and false
        /// leaves the current values untouched. Example: a three-element list copies liste[0] only,
        /// while an empty list with isClearOnEmpty = false changes nothing.
        /// </summary>
        public void CopyFrom(List<DataQsStammRegelBesonderheiten> liste, bool isClearOnEmpty = true)
        {
            // The null test comes first and || short-circuits, so Count is never read on a null
            // list. Count < 1 covers the empty list.
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                {
                    Clear();
                }
            }
            else
            {
                // Delegates to the single-instance overload. A list whose first element is null
                // therefore still ends in Clear, even when isClearOnEmpty is false, because the
                // flag only governs a null or empty list.
                CopyFrom(liste[0]);
            }
        }

        /// <summary>
        /// This property shows the pattern every property below follows: the getter returns the
        /// backing field, and the setter passes that field by ref to SetProperty, the only place
        /// the field is written.
        /// </summary>
        public eArtHinweis EintrittImMonat
        {
            get => _eintrittImMonat;
            set => SetProperty(ref _eintrittImMonat, value);
        }

        public eArtHinweis AustrittImMonat
        {
            get => _austrittImMonat;
            set => SetProperty(ref _austrittImMonat, value);
        }

        public eArtHinweis AustrittUndBav
        {
            get => _austrittUndBav;
            set => SetProperty(ref _austrittUndBav, value);
        }

        public eArtHinweis AustrittUndDarlehen
        {
            get => _austrittUndDarlehen;
            set => SetProperty(ref _austrittUndDarlehen, value);
        }

        public eArtHinweis PfaendungEndet
        {
            get => _pfaendungEndet;
            set => SetProperty(ref _pfaendungEndet, value);
        }

        /// <summary>
        /// Paired with the next property: one severity for the case without Unterbrechnung and one
        /// for the case with Unterbrechung, each reset and copied on its own.
        /// </summary>
        public eArtHinweis MitarbeiterOhneGesamtbruttoOhneUnterbrechnung
        {
            get => _mitarbeiterOhneGesamtbruttoOhneUnterbrechnung;
            set => SetProperty(ref _mitarbeiterOhneGesamtbruttoOhneUnterbrechnung, value);
        }

        public eArtHinweis MitarbeiterOhneGesamtbruttoMitUnterbrechung
        {
            get => _mitarbeiterOhneGesamtbruttoMitUnterbrechung;
            set => SetProperty(ref _mitarbeiterOhneGesamtbruttoMitUnterbrechung, value);
        }

        public eArtHinweis MinijobMitSteuerklasse
        {
            get => _minijobMitSteuerklasse;
            set => SetProperty(ref _minijobMitSteuerklasse, value);
        }

        public eArtHinweis StatusOnboardingTrotzEintritt
        {
            get => _statusOnboardingTrotzEintritt;
            set => SetProperty(ref _statusOnboardingTrotzEintritt, value);
        }

        public eArtHinweis StatusOnboardingUndWerte
        {
            get => _statusOnboardingUndWerte;
            set => SetProperty(ref _statusOnboardingUndWerte, value);
        }

        public eArtHinweis Ueberzahlung
        {
            get => _ueberzahlung;
            set => SetProperty(ref _ueberzahlung, value);
        }

        public eArtHinweis RueckkehrAusUnterbrechnung
        {
            get => _rueckkehrAusUnterbrechnung;
            set => SetProperty(ref _rueckkehrAusUnterbrechnung, value);
        }

        /// <summary>
        /// ErsterMonatTeilunterbrechnung and the three TeilUnterbrechnung properties after it are
        /// separate severities. The integer GrenzeSvTageTeilunterbrechnung is stored on its own,
        /// and no shown member links it to them.
        /// </summary>
        public eArtHinweis ErsterMonatTeilunterbrechnung
        {
            get => _ersterMonatTeilunterbrechnung;
            set => SetProperty(ref _ersterMonatTeilunterbrechnung, value);
        }

        public eArtHinweis TeilUnterbrechnungMitAuto
        {
            get => _teilUnterbrechnungMitAuto;
            set => SetProperty(ref _teilUnterbrechnungMitAuto, value);
        }

        public eArtHinweis TeilUnterbrechnungMitBav
        {
            get => _teilUnterbrechnungMitBav;
            set => SetProperty(ref _teilUnterbrechnungMitBav, value);
        }

        public eArtHinweis TeilUnterbrechnungMitFirmenrad
        {
            get => _teilUnterbrechnungMitFirmenrad;
            set => SetProperty(ref _teilUnterbrechnungMitFirmenrad, value);
        }

        /// <summary>
        /// Its position among the properties differs from its field's position. Clear and CopyFrom
        /// still assign it, so property placement has no effect on behaviour.
        /// </summary>
        public eArtHinweis FehlzeitVorerkrankungenPruefen
        {
            get => _fehlzeitVorerkrankungenPruefen;
            set => SetProperty(ref _fehlzeitVorerkrankungenPruefen, value);
        }

        public eArtHinweis AdresseHatSichGeandert
        {
            get => _adresseHatSichGeandert;
            set => SetProperty(ref _adresseHatSichGeandert, value);
        }

        public eArtHinweis AdresseHatSichGeandertUndPkwOderFahrtkosten
        {
            get => _adresseHatSichGeandertUndPkwOderFahrtkosten;
            set => SetProperty(ref _adresseHatSichGeandertUndPkwOderFahrtkosten, value);
        }

        /// <summary>
        /// First of four separate Bankverbindung settings (Mitarbeiter, Vl, Bav, Krankenkasse),
        /// each with its own field, reset and copy line.
        /// </summary>
        public eArtHinweis BankverbindungMitarbeiterFehlt
        {
            get => _bankverbindungMitarbeiterFehlt;
            set => SetProperty(ref _bankverbindungMitarbeiterFehlt, value);
        }

        public eArtHinweis MitarbeiterHatSteuerklasse6
        {
            get => _mitarbeiterHatSteuerklasse6;
            set => SetProperty(ref _mitarbeiterHatSteuerklasse6, value);
        }

        public eArtHinweis UmlagenPasstNichtZuBeitragsgruppenschluessel
        {
            get => _umlagenPasstNichtZuBeitragsgruppenschluessel;
            set => SetProperty(ref _umlagenPasstNichtZuBeitragsgruppenschluessel, value);
        }

        public eArtHinweis KurzfristigeBeschaeftigungZuLang
        {
            get => _kurzfristigeBeschaeftigungZuLang;
            set => SetProperty(ref _kurzfristigeBeschaeftigungZuLang, value);
        }

        public eArtHinweis Steuerklasse6UndGleitzoneUnlogisch
        {
            get => _steuerklasse6UndGleitzoneUnlogisch;
            set => SetProperty(ref _steuerklasse6UndGleitzoneUnlogisch, value);
        }

        public eArtHinweis BankverbindungVlFehlt
        {
            get => _bankverbindungVlFehlt;
            set => SetProperty(ref _bankverbindungVlFehlt, value);
        }

        public eArtHinweis BankverbindungBavFehlt
        {
            get => _bankverbindungBavFehlt;
            set => SetProperty(ref _bankverbindungBavFehlt, value);
        }

        public eArtHinweis BankverbindungKrankenkasseFehlt
        {
            get => _bankverbindungKrankenkasseFehlt;
            set => SetProperty(ref _bankverbindungKrankenkasseFehlt, value);
        }

        public eArtHinweis ElstamAnmeldungAbgelehnt
        {
            get => _elstamAnmeldungAbgelehnt;
            set => SetProperty(ref _elstamAnmeldungAbgelehnt, value);
        }

        public eArtHinweis ZuLangeBefristung
        {
            get => _zuLangeBefristung;
            set => SetProperty(ref _zuLangeBefristung, value);
        }

        public eArtHinweis UnvollstaendigeWerteBeiPkvFuerAktuellesJahrVorhanden
        {
            get => _unvollstaendigeWerteBeiPkvFuerAktuellesJahrVorhanden;
            set => SetProperty(ref _unvollstaendigeWerteBeiPkvFuerAktuellesJahrVorhanden, value);
        }

        public eArtHinweis ArbeitszeitaenderungOhneGehaltsanpassung
        {
            get => _arbeitszeitaenderungOhneGehaltsanpassung;
            set => SetProperty(ref _arbeitszeitaenderungOhneGehaltsanpassung, value);
        }

        public eArtHinweis KinderHabenGleichenVornamenUndGleichesGeburtsdatum
        {
            get => _kinderHabenGleichenVornamenUndGleichesGeburtsdatum;
            set => SetProperty(ref _kinderHabenGleichenVornamenUndGleichesGeburtsdatum, value);
        }

        public eArtHinweis KalenderMussFuerJedenArbeitstagGefuelltSein
        {
            get => _kalenderMussFuerJedenArbeitstagGefuelltSein;
            set => SetProperty(ref _kalenderMussFuerJedenArbeitstagGefuelltSein, value);
        }

        public eArtHinweis PkwMehrerenBeschaeftigtenZugewiesen
        {
            get => _pkwMehrerenBeschaeftigtenZugewiesen;
            set => SetProperty(ref _pkwMehrerenBeschaeftigtenZugewiesen, value);
        }

        public eArtHinweis PkwNiemandemZugewiesen
        {
            get => _pkwNiemandemZugewiesen;
            set => SetProperty(ref _pkwNiemandemZugewiesen, value);
        }

        public eArtHinweis ZuweisungFunktionsmatrixFehlt
        {
            get => _zuweisungFunktionsmatrixFehlt;
            set => SetProperty(ref _zuweisungFunktionsmatrixFehlt, value);
        }

        public eArtHinweis MutterschutzendeOhneElternzeit
        {
            get => _mutterschutzendeOhneElternzeit;
            set => SetProperty(ref _mutterschutzendeOhneElternzeit, value);
        }

        /// <summary>
        /// The three Minijob threshold settings that start here are independent, so one can be
        /// Fehler while another stays Ignorieren.
        /// </summary>
        public eArtHinweis MinijobMonatsgrenzeUeberschritten
        {
            get => _minijobMonatsgrenzeUeberschritten;
            set => SetProperty(ref _minijobMonatsgrenzeUeberschritten, value);
        }

        public eArtHinweis MinijobDoppelteGrenzeUeberschritten
        {
            get => _minijobDoppelteGrenzeUeberschritten;
            set => SetProperty(ref _minijobDoppelteGrenzeUeberschritten, value);
        }

        public eArtHinweis MinijobDurchschnittUeberschritten
        {
            get => _minijobDurchschnittUeberschritten;
            set => SetProperty(ref _minijobDurchschnittUeberschritten, value);
        }

        public eArtHinweis BeitragsgruppenschluesselAuffaellig
        {
            get => _beitragsgruppenschluesselAuffaellig;
            set => SetProperty(ref _beitragsgruppenschluesselAuffaellig, value);
        }

        public eArtHinweis Krankengeldunterbrechung
        {
            get => _krankengeldunterbrechung;
            set => SetProperty(ref _krankengeldunterbrechung, value);
        }

        public eArtHinweis SteuerabzugsmerkmaleGeaendert
        {
            get => _steuerabzugsmerkmaleGeaendert;
            set => SetProperty(ref _steuerabzugsmerkmaleGeaendert, value);
        }

        public eArtHinweis MinijobMehrAls3MonateInaktiv
        {
            get => _minijobMehrAls3MonateInaktiv;
            set => SetProperty(ref _minijobMehrAls3MonateInaktiv, value);
        }

        public eArtHinweis NeueKrankenkasseBeiSchaetzung
        {
            get => _neueKrankenkasseBeiSchaetzung;
            set => SetProperty(ref _neueKrankenkasseBeiSchaetzung, value);
        }

        public eArtHinweis SchwerbehinderungLaeuftAus
        {
            get => _schwerbehinderungLaeuftAus;
            set => SetProperty(ref _schwerbehinderungLaeuftAus, value);
        }

        public eArtHinweis ErsteZweiMonateNachEintrittUndPkvBmgUnterschritten
        {
            get => _ersteZweiMonateNachEintrittUndPkvBmgUnterschritten;
            set => SetProperty(ref _ersteZweiMonateNachEintrittUndPkvBmgUnterschritten, value);
        }

        public eArtHinweis ArbeitserlaubnisLaeuftAus
        {
            get => _arbeitserlaubnisLaeuftAus;
            set => SetProperty(ref _arbeitserlaubnisLaeuftAus, value);
        }

        /// <summary>
        /// This setter performs no range check before SetProperty. A value of 0 is also what Clear
        /// and the null cases of CopyFrom leave behind, so 0 cannot be told apart from a reset
        /// state.
        /// </summary>
        public Int32 GrenzeSvTageTeilunterbrechnung
        {
            get => _grenzeSvTageTeilunterbrechnung;
            set => SetProperty(ref _grenzeSvTageTeilunterbrechnung, value);
        }

        /// <summary>
        /// The expression body runs new() on every read, so each access returns a freshly built
        /// list. A caller can add, remove or edit entries without affecting other readers, at the
        /// cost of one allocation per access. The list holds one entry per eArtHinweis member, each
        /// pairing Wert with a BezeichnungKey string.
        /// </summary>
        public static List<DataCombobox<eArtHinweis>> TableArtHinweis => new()
        {
            new DataCombobox<eArtHinweis>
            {
                // Entries follow the enum's numeric order 0, 1, 2, so list index equals (int)Wert
                // for all three. An enum member added without a matching entry here would be
                // missing from the choices.
                Wert = eArtHinweis.Ignorieren,
                BezeichnungKey = "Combobox-Ignorieren"
            },
            new DataCombobox<eArtHinweis>
            {
                Wert = eArtHinweis.Warnung,
                BezeichnungKey = "Combobox-Warnung"
            },
            new DataCombobox<eArtHinweis>
            {
                Wert = eArtHinweis.Fehler,
                BezeichnungKey = "Combobox-Fehler"
            },
        };
    }
}
