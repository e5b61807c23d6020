/*
 * Holds one workflow task as a bindable record: its kind, its dates, whether it is done, many
 * integer references to related records, free-form parameters and a few texts. Newtonsoft.Json
 * serializes it, and the kind travels as text through ArtString, so an unknown name survives a
 * round trip as ParserError plus the raw text. The constructor runs Clear to reset the fields.
 * CopyFrom fills an instance from another one, or from the first element of a list, and falls back
 * to Clear on null or empty input. A static constructor builds a fixed map from task kind to
 * category and its inverse lookup, while two static properties build fresh combobox lists of
 * categories with text keys.
 */
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.Linq;
using Newtonsoft.Json.Linq;

namespace privoRo.WorkflowsShared
{
    /// <summary>
    /// Derives from BindableBaseBezeichnung; Clear ends by calling ClearBezeichnung and CopyFrom
    /// starts with base.CopyFrom, so the inherited part is reset and copied together with the task
    /// fields.
    /// </summary>
    public class DataWorkflowAufgabe : BindableBaseBezeichnung
    {
        /// <summary>
        /// Shared by all instances and filled once by the static constructor. Keys are only the
        /// eAufgabeArt members that have a case there, and the map is wrapped read-only so no
        /// caller can change it.
        /// </summary>
        public static IReadOnlyDictionary<eAufgabeArt, eAufgabeKategorie> DictAufgabeKategorie { get; }

        /// <summary>
        /// Inverse of DictAufgabeKategorie, grouping kinds by category; no kind maps to Alle, so
        /// LookupKategorieAufgabe[Alle] yields an empty sequence instead of throwing, while
        /// LookupKategorieAufgabe[Reisekosten] yields the three Reisekosten kinds.
        /// </summary>
        public static ILookup<eAufgabeKategorie, eAufgabeArt> LookupKategorieAufgabe { get; }

        /// <summary>
        /// Numbers are fixed explicitly, but JSON carries the member name through ArtString, so
        /// renaming a member changes the written text, and text holding the old name then reads
        /// back as ParserError.
        /// </summary>
        public enum eAufgabeArt
        {
            /// <summary>
            /// Zero value: the state after Clear and the result of setting ArtString to blank text.
            /// </summary>
            Unbekannt = 0,
            FehlzeitenGenehmigung1 = 1,
            FehlzeitenGenehmigung2 = 2,
            FehlzeitenGenehmigungVertretung = 3,
            FehlzeitenZurKenntnis = 4,
            FehlzeitenVertretungZurKenntnis = 5,
            FehlzeitenBeginDerVertretungZurKenntnis = 6,
            FehlzeitenGeloescht = 7,
            ArbeitsunfaehigGenehmigung1 = 8,
            ArbeitsunfaehigGenehmigungVertretung = 9,
            ArbeitsunfaehigZurKenntnis = 10,
            ArbeitsunfaehigAuFehlt = 11,
            ArbeitsunfaehigEauRueckmeldung = 12,
            ArbeitsunfaehigStatusUngueltig = 13,
            AblageFile = 14,
            A1ZurKenntnis = 15,
            A1Rueckmeldung = 16,
            EauRueckmeldung = 17,
            ComplianceDocumentErledigen = 18,
            ComplianceDokumenteErzeugen = 19,
            DebugFehlermeldung = 20,
            MitteilungMitarbeiterDatum = 21,
            PersonalfragebogenAusfuellen = 22,
            PersonalfragebogenAusgefuelltStammdaten = 23,
            PersonalfragebogenAusgefuelltDokumente = 24,
            PersonalfragebogenMinijobAusfuellen = 25,
            ReisekostenstammdatenEditieren = 26,
            ArbeitsmittelLohnarchiv = 27,
            ZustaendigkeitsFunktionsmatrix = 28,
            MitarbeiterportalDokumentPosteingangZurkenntnis = 29,
            MitarbeiterportalDokumentPosteingangGeloescht = 30,
            MitarbeiterstammdatenAdresseGeaendert = 31,
            MitarbeiterstammdatenBankverbindungGeaendert = 32,
            MitarbeiterstammdatenKommunikationsdatenGeaendert = 33,
            MitarbeiterstammdatenKrankenkasseGeaendert = 34,
            MitarbeiterstammdatenNotfallkontaktGeaendert = 35,

            /// <summary>
            /// Kept in the enum so stored text with this name still parses to it; removing the
            /// member would turn such text into ParserError.
            /// </summary>
            [Obsolete]
            MitarbeiterstammdatenArbeitszeitAenderung = 36,
            MitarbeiterstammdatenKinderAenderung = 37,
            MitarbeiterstammdatenAenderungRueckmeldung = 38,
            MitarbeiterstammdatenAenderungA1StammdatenGeaendert = 39,
            AufgabenlisteBearbeiten = 40,
            PersonalabteilungPersonalfragebogenErgaenzen = 41,
            PersonalabteilungStammdatenA1Erfassen = 42,
            SolratiaFormularZurkenntnis = 43,
            SolratiaFormularRueckmeldung = 44,
            MonatsfreigabePersonalabteilungZurkenntnis = 45,
            MonatsfreigabeMitarbeiterZurkenntnis = 46,
            MitarbeiterstammdatenAenderungKinderGeaendert = 47,
            SofortmeldungGesendet = 48,
            SofortmeldungFehler = 49,
            SofortmeldungRueckmeldung = 50,
            SofortmeldungRueckmeldungFehler = 51,
            FreieAufgabe = 52,
            UnterschriftsmappeDokumentZurUnterschrift = 53,
            ArbeitsunfaehigVorerkrankungAbfragen = 54,

            [Obsolete]
            ArbeitsunfaehigVorerkrankungPruefen = 55,
            ReisekostenReiseGenehmigen = 56,
            ReisekostenReiseFehlerkorrektur = 57,
            DokumentZurUnterschrift = 58,
            DokumentUnterschriebenZurkenntnis = 59,
            VorerkrankungVersand = 60,
            VorerkrankungRueckmeldung = 61,
            EndeDerEntgeltersatzleistungVersand = 62,
            EndeDerEntgeltersatzleistungRueckmeldung = 63,
            /// <summary>
            /// Set by the ArtString setter when the incoming text does not parse; the raw text is
            /// then kept in _artName so it is written back unchanged.
            /// </summary>
            ParserError = 64,
            FreieAufgabeDokumentRueckmeldung = 65,
            AufgabeTicketStandard = 66,
            FragebogenArbeitsvertragArbeitgeber = 67,
            ZeitkorrekturGenehmigung1 = 68,
            ZeitkorrekturGenehmigung2 = 69,
            AntragUeberstundenauszahlungGenehmigung1 = 70,
            AntragUeberstundenauszahlungGenehmigung2 = 71,
            MitarbeiterstammdatenIndividuelleFelderGeaendert = 72,
            AufgabeTicketAntwort = 73,
            NachrichtAnMitarbeiterZurKenntnis = 74
        }

        /// <summary>
        /// No explicit numbers, so Unbekannt is 0 and Zeiterfassung is 11. Alle serves as a filter
        /// entry in the combobox tables, and no task kind maps to it.
        /// </summary>
        public enum eAufgabeKategorie
        {
            Unbekannt,
            Alle,
            A1Bescheinigung,
            Abwesenheit,
            Krankheit,
            Reisekosten,
            Dokumente,
            Stammdaten,
            Aktionen,
            Sonstiges,
            IndividuelleAufgaben,
            Zeiterfassung
        }

        /// <summary>
        /// Running Clear here gives a new instance an empty GlobalParameters list instead of null
        /// and the kind Unbekannt. Because Clear is virtual, a derived override runs before the
        /// derived constructor's own body.
        /// </summary>
        public DataWorkflowAufgabe()
        {
            Clear();
        }

        /// <summary>
        /// Resets numbers to 0, dates to DateTime.MinValue, flags to false, and strings and
        /// AbfrageVorerkrankung to null. It gives GlobalParameters a new empty list and then resets
        /// the inherited part. Setting Art to Unbekannt through its setter also drops any raw text
        /// kept for ParserError.
        /// </summary>
        public virtual void Clear()
        {
            WorkflowAufgabeLfdNr = 0;
            Art = eAufgabeArt.Unbekannt;
            // new DateTime() equals DateTime.MinValue, 0001-01-01 00:00; the same value is used
            // for the other dates below.
            DatumAufgabe = new DateTime();
            DatumFertigstellung = new DateTime();
            FkFertigstellungInternetMandantMitarbeiterLfdNr = 0;
            DatumFrist = new DateTime();
            FkMandantLfdNr = 0;
            FkWorkflowLfdNr = 0;
            FkWorkflowSnapshotLfdNr = 0;
            WorkflowFunktionsmatrixGruppeIndex = 0;
            FkWorkflowInstanceLfdNr = 0;
            FkWorkflowStepLfdNr = 0;
            FkZugriffReadMandantLfdNr = 0;
            FkZugriffReadLanterelMandantGruppeLfdNr = 0;
            FkZugriffReadInternetLohnMitarbeiterLfdNr = 0;
            FkZugriffReadBridalorFunktionmatrixTeamLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            IsErledigt = false;
            LastUpdate = new DateTime();
            FkAblageFileLfdNr = 0;
            FkFehlzeitenAntragFehlzeitLfdNr = 0;
            FkSolratiaA1EntsendungLfdNr = 0;
            FkSolratiaA1EntsendungProtokollLfdNr = 0;
            FkFehlzeitenArbeitsunfaehigLfdNr = 0;
            FkFehlzeitenArbeitsunfaehigZeileLfdNr = 0;
            FkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr = 0;
            FkSolratiaEauLfdNr = 0;
            FkSolratiaEauFormularLfdNr = 0;
            FkReisekostenReiseStammLfdNr = 0;
            FkComplianceDokumentAblageFileLfdNr = 0;
            FkMitarbeiterportalDokumentPosteingangLfdNr = 0;
            FkEmployeeSelfServiceMitarbeiterStammLfdNr = 0;
            FkWorkflowMandantGruppeAufgabenlisteLfdNr = 0;

            WorkflowAufgabeKey = null;
            // A new list per reset, so a cleared instance never shares its parameter list with
            // another one.
            GlobalParameters = new List<DataParameter>();

            DokumenteVorhanden = false;
            Erledigungsgrund = null;
            IsZombie = false;

            FkWorkflowServerLogLfdNr = 0;
            FkSolratiaFormularOwnerLfdNr = 0;
            FkSolratiaFormularLfdNr = 0;

            FormularCode = null;
            FormularBereichCode = null;
            Hinweis = null;
            FkBridalorFreieAufgabeLfdNr = 0;
            FkAblageFileElektronischeUnterschriftLfdNr = 0;
            FkZeiterfassungAntragBuchungLfdNr = 0;
            AbfrageVorerkrankung = null;

            // Called last, so the inherited fields are reset after the task fields.
            ClearBezeichnung();
        }

        /// <summary>
        /// Copies field by field through the property setters. A null source leaves this instance
        /// as if newly built, not unchanged. Scalars and strings are assigned directly.
        /// GlobalParameters is the one member rebuilt from cloned elements, so editing a parameter
        /// afterwards does not affect the source.
        /// </summary>
        public void CopyFrom(DataWorkflowAufgabe source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The inherited part is copied first, before any task field.
            base.CopyFrom(source);
            WorkflowAufgabeLfdNr = source.WorkflowAufgabeLfdNr;
            // Assigns the enum only, so if the source holds ParserError with raw text, this
            // instance gets ParserError and its ArtString reads "ParserError", not the source's
            // raw text.
            Art = source.Art;
            DatumAufgabe = source.DatumAufgabe;
            DatumFertigstellung = source.DatumFertigstellung;
            FkFertigstellungInternetMandantMitarbeiterLfdNr = source.FkFertigstellungInternetMandantMitarbeiterLfdNr;
            DatumFrist = source.DatumFrist;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkWorkflowLfdNr = source.FkWorkflowLfdNr;
            FkWorkflowSnapshotLfdNr = source.FkWorkflowSnapshotLfdNr;
            WorkflowFunktionsmatrixGruppeIndex = source.WorkflowFunktionsmatrixGruppeIndex;
            FkWorkflowInstanceLfdNr = source.FkWorkflowInstanceLfdNr;
            FkWorkflowStepLfdNr = source.FkWorkflowStepLfdNr;
            StepNotificationId = source.StepNotificationId;
            FkZugriffReadMandantLfdNr = source.FkZugriffReadMandantLfdNr;
            FkZugriffReadLanterelMandantGruppeLfdNr = source.FkZugriffReadLanterelMandantGruppeLfdNr;
            FkZugriffReadInternetLohnMitarbeiterLfdNr = source.FkZugriffReadInternetLohnMitarbeiterLfdNr;
            FkZugriffReadBridalorFunktionmatrixTeamLfdNr = source.FkZugriffReadBridalorFunktionmatrixTeamLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkReisekostenReiseStammLfdNr = source.FkReisekostenReiseStammLfdNr;
            IsErledigt = source.IsErledigt;
            LastUpdate = source.LastUpdate;
            FkAblageFileLfdNr = source.FkAblageFileLfdNr;
            FkFehlzeitenAntragFehlzeitLfdNr = source.FkFehlzeitenAntragFehlzeitLfdNr;
            FkSolratiaA1EntsendungLfdNr = source.FkSolratiaA1EntsendungLfdNr;
            FkSolratiaA1EntsendungProtokollLfdNr = source.FkSolratiaA1EntsendungProtokollLfdNr;
            FkFehlzeitenArbeitsunfaehigLfdNr = source.FkFehlzeitenArbeitsunfaehigLfdNr;
            FkFehlzeitenArbeitsunfaehigZeileLfdNr = source.FkFehlzeitenArbeitsunfaehigZeileLfdNr;
            FkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr = source.FkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr;
            FkSolratiaEauLfdNr = source.FkSolratiaEauLfdNr;
            FkSolratiaEauFormularLfdNr = source.FkSolratiaEauFormularLfdNr;
            FkComplianceDokumentAblageFileLfdNr = source.FkComplianceDokumentAblageFileLfdNr;
            FkMitarbeiterportalDokumentPosteingangLfdNr = source.FkMitarbeiterportalDokumentPosteingangLfdNr;
            FkEmployeeSelfServiceMitarbeiterStammLfdNr = source.FkEmployeeSelfServiceMitarbeiterStammLfdNr;
            FkWorkflowMandantGruppeAufgabenlisteLfdNr = source.FkWorkflowMandantGruppeAufgabenlisteLfdNr;
            WorkflowAufgabeKey = source.WorkflowAufgabeKey;
            // Example: the source list [p1, null, p2] gives a new list [clone of p1, clone of p2].
            // The null entry is dropped, and a null source list gives an empty list, so this
            // instance never ends up with a null list.
            GlobalParameters = source.GlobalParameters?.Select(i => i?.Clone()).Where(i => i != null).ToList() ?? Enumerable.Empty<DataParameter>().ToList();
            DokumenteVorhanden = source.DokumenteVorhanden;
            FkWorkflowServerLogLfdNr = source.FkWorkflowServerLogLfdNr;
            Erledigungsgrund = source.Erledigungsgrund;
            IsZombie = source.IsZombie;
            FkSolratiaFormularOwnerLfdNr = source.FkSolratiaFormularOwnerLfdNr;
            FkSolratiaFormularLfdNr = source.FkSolratiaFormularLfdNr;
            FormularCode = source.FormularCode;
            FormularBereichCode = source.FormularBereichCode;
            Hinweis = source.Hinweis;
            FkBridalorFreieAufgabeLfdNr = source.FkBridalorFreieAufgabeLfdNr;
            FkAblageFileElektronischeUnterschriftLfdNr = source.FkAblageFileElektronischeUnterschriftLfdNr;
            FkZeiterfassungAntragBuchungLfdNr = source.FkZeiterfassungAntragBuchungLfdNr;
            AbfrageVorerkrankung = source.AbfrageVorerkrankung;
        }

        /// <summary>
        /// Only the first element is used and the rest of the list is ignored; for example, a list
        /// of three tasks copies liste[0] alone.
        /// </summary>
        public void CopyFrom(List<DataWorkflowAufgabe> liste)
        {
            // A null or empty list clears this instance rather than leaving the old values.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // If liste[0] is itself null, the single-item overload takes its null branch and
            // clears.
            CopyFrom(liste[0]);
        }

        #region Property

        /// <summary>
        /// Backing field; like the other backing fields below it changes only through SetProperty
        /// in its property setter.
        /// </summary>
        private int _workflowAufgabeLfdNr;

        /// <summary>
        /// Include forces the value to be written even when it is 0, overriding any serializer-wide
        /// DefaultValueHandling. The same holds for the other properties marked Include, so an
        /// unset reference appears in JSON as 0.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int WorkflowAufgabeLfdNr
        {
            get { return _workflowAufgabeLfdNr; }

            set { SetProperty<int>(ref _workflowAufgabeLfdNr, value); }
        }

        /// <summary>
        /// _art is the parsed kind. _artName holds raw text that could not be parsed, and it is
        /// non-null only while _art is ParserError.
        /// </summary>
        private eAufgabeArt _art;
        private string _artName;

        /// <summary>
        /// Not serialized by itself; JSON reads and writes the kind through ArtString under the
        /// name "Art".
        /// </summary>
        [JsonIgnore]
        public eAufgabeArt Art
        {
            get { return _art; }

            set
            {
                // When SetProperty reports false, the setter returns early, so any raw text in
                // _artName stays and no ArtString notification is raised.
                if (!SetProperty<eAufgabeArt>(ref _art, value))
                {
                    return;
                }

                // The kept raw text belongs only to the old value, so it is dropped; ArtString is
                // then signalled because its text comes from Art.
                _artName = null;
                OnPropertyChanged(nameof(ArtString));
            }
        }

        /// <summary>
        /// Carries the kind in JSON under the name "Art"; EditorBrowsable Never hides it from
        /// IntelliSense so code uses Art instead.
        /// </summary>
        [JsonProperty("Art")]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ArtString
        {
            get
            {
                // Example: with Art set to FreieAufgabe this returns "FreieAufgabe"; after
                // ArtString was set to "Foo", Art is ParserError and this returns "Foo", so the
                // unknown text is written back as read.
                return _artName ?? Art.ToString();
            }

            set
            {
                // The old text is taken before Art changes, because the Art setter clears _artName
                // and the comparison below must see the text from before this call.
                var oldName = ArtString;
                // Null, empty or whitespace-only text all become Unbekannt with no raw text, so
                // such input reads back as "Unbekannt".
                if (string.IsNullOrWhiteSpace(value))
                {
                    Art = eAufgabeArt.Unbekannt;
                    _artName = null;
                }
                else
                {
                    // The generic Enum.TryParse matches names case-sensitively and also accepts
                    // numeric text. For example, "52" gives FreieAufgabe and then reads back as
                    // "FreieAufgabe", and "999" parses to a value with no member, which reads back
                    // as "999".
                    if (!Enum.TryParse(value, out eAufgabeArt newArt))
                    {
                        // Art is set before _artName because the Art setter clears _artName; the
                        // reverse order would lose the raw text.
                        Art = eAufgabeArt.ParserError;
                        _artName = value;
                    }
                    else
                    {
                        Art = newArt;
                        _artName = null;
                    }
                }

                // Needed because going from one unknown text to another, such as "Foo" to "Bar",
                // leaves Art at ParserError, so the Art setter raises nothing although ArtString
                // changed. When Art did change, the Art setter has already raised ArtString once
                // with intermediate text, and this raises it again with the final text.
                if (oldName != ArtString)
                {
                    OnPropertyChanged(nameof(ArtString));
                }
            }
        }

        private DateTime _datumAufgabe;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public DateTime DatumAufgabe
        {
            get { return _datumAufgabe; }

            set { SetProperty<DateTime>(ref _datumAufgabe, value); }
        }

        private DateTime _datumFertigstellung;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public DateTime DatumFertigstellung
        {
            get { return _datumFertigstellung; }

            set { SetProperty<DateTime>(ref _datumFertigstellung, value); }
        }

        private int _fkFertigstellungInternetMandantMitarbeiterLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkFertigstellungInternetMandantMitarbeiterLfdNr
        {
            get { return _fkFertigstellungInternetMandantMitarbeiterLfdNr; }

            set { SetProperty<int>(ref _fkFertigstellungInternetMandantMitarbeiterLfdNr, value); }
        }

        private DateTime _datumFrist;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public DateTime DatumFrist
        {
            get { return _datumFrist; }

            set { SetProperty<DateTime>(ref _datumFrist, value); }
        }

        private bool _isErledigt;

        /// <summary>
        /// Ignore leaves the property out of JSON while it is false, so an open task is written
        /// without IsErledigt; text without it leaves the value a new instance starts with, false
        /// after Clear.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool IsErledigt
        {
            get { return _isErledigt; }

            set { SetProperty<bool>(ref _isErledigt, value); }
        }

        private bool _dokumenteVorhanden;

        /// <summary>
        /// Same handling as IsErledigt: false is omitted from JSON and only true is written.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public bool DokumenteVorhanden
        {
            get { return _dokumenteVorhanden; }

            set { SetProperty<bool>(ref _dokumenteVorhanden, value); }
        }

        private int _fkMandantLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }

            set { SetProperty<int>(ref _fkMandantLfdNr, value); }
        }

        private int _fkWorkflowInstanceLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkWorkflowInstanceLfdNr
        {
            get { return _fkWorkflowInstanceLfdNr; }

            set { SetProperty<int>(ref _fkWorkflowInstanceLfdNr, value); }
        }

        private int _fkWorkflowLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkWorkflowLfdNr
        {
            get { return _fkWorkflowLfdNr; }

            set { SetProperty<int>(ref _fkWorkflowLfdNr, value); }
        }

        private int _fkWorkflowSnapshotLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkWorkflowSnapshotLfdNr
        {
            get { return _fkWorkflowSnapshotLfdNr; }

            set { SetProperty<int>(ref _fkWorkflowSnapshotLfdNr, value); }
        }

        private int _fkWorkflowServerLogLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkWorkflowServerLogLfdNr
        {
            get { return _fkWorkflowServerLogLfdNr; }

            set { SetProperty<int>(ref _fkWorkflowServerLogLfdNr, value); }
        }

        /// <summary>
        /// Index-Nummer der Funktionmatrix-Gruppe, die für die Aufgabe verantwortlich ist.
        /// </summary>
        private int _workflowFunktionsmatrixGruppeIndex;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int WorkflowFunktionsmatrixGruppeIndex
        {
            get { return _workflowFunktionsmatrixGruppeIndex; }

            set { SetProperty<int>(ref _workflowFunktionsmatrixGruppeIndex, value); }
        }

        private int _fkInternetMandantMitarbeiterLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }

            set { SetProperty<int>(ref _fkInternetMandantMitarbeiterLfdNr, value); }
        }

        private int _fkWorkflowStepLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkWorkflowStepLfdNr
        {
            get { return _fkWorkflowStepLfdNr; }

            set { SetProperty<int>(ref _fkWorkflowStepLfdNr, value); }
        }

        /// <summary>
        /// Guid.Empty is written too because of Include; Clear does not set this field, and
        /// CopyFrom copies it from the source.
        /// </summary>
        private Guid _stepNotificationId;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public Guid StepNotificationId
        {
            get { return _stepNotificationId; }

            set { SetProperty<Guid>(ref _stepNotificationId, value); }
        }

        private int _fkZugriffReadMandantLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkZugriffReadMandantLfdNr
        {
            get { return _fkZugriffReadMandantLfdNr; }

            set { SetProperty<int>(ref _fkZugriffReadMandantLfdNr, value); }
        }

        private int _fkZugriffReadLanterelMandantGruppeLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkZugriffReadLanterelMandantGruppeLfdNr
        {
            get { return _fkZugriffReadLanterelMandantGruppeLfdNr; }

            set { SetProperty<int>(ref _fkZugriffReadLanterelMandantGruppeLfdNr, value); }
        }

        private int _fkZugriffReadInternetLohnMitarbeiterLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkZugriffReadInternetLohnMitarbeiterLfdNr
        {
            get { return _fkZugriffReadInternetLohnMitarbeiterLfdNr; }

            set { SetProperty<int>(ref _fkZugriffReadInternetLohnMitarbeiterLfdNr, value); }
        }

        private int _fkZugriffReadBridalorFunktionmatrixTeamLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkZugriffReadBridalorFunktionmatrixTeamLfdNr
        {
            get { return _fkZugriffReadBridalorFunktionmatrixTeamLfdNr; }

            set { SetProperty<int>(ref _fkZugriffReadBridalorFunktionmatrixTeamLfdNr, value); }
        }

        /// <summary>
        /// A plain auto-property, unlike its neighbours, so assignments here do not go through
        /// SetProperty.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public DateTime LastUpdate { get; set; }

        private int _fkFehlzeitenAntragFehlzeitLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkFehlzeitenAntragFehlzeitLfdNr
        {
            get { return _fkFehlzeitenAntragFehlzeitLfdNr; }

            set { SetProperty<int>(ref _fkFehlzeitenAntragFehlzeitLfdNr, value); }
        }

        private int _fkAblageFileLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkAblageFileLfdNr
        {
            get { return _fkAblageFileLfdNr; }

            set { SetProperty<int>(ref _fkAblageFileLfdNr, value); }
        }

        private int _fkSolratiaA1EntsendungLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkSolratiaA1EntsendungLfdNr
        {
            get { return _fkSolratiaA1EntsendungLfdNr; }

            set { SetProperty<int>(ref _fkSolratiaA1EntsendungLfdNr, value); }
        }

        private int _fkSolratiaA1EntsendungProtokollLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkSolratiaA1EntsendungProtokollLfdNr
        {
            get { return _fkSolratiaA1EntsendungProtokollLfdNr; }

            set { SetProperty<int>(ref _fkSolratiaA1EntsendungProtokollLfdNr, value); }
        }

        private int _fkFehlzeitenArbeitsunfaehigLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkFehlzeitenArbeitsunfaehigLfdNr
        {
            get { return _fkFehlzeitenArbeitsunfaehigLfdNr; }

            set { SetProperty<int>(ref _fkFehlzeitenArbeitsunfaehigLfdNr, value); }
        }

        private int _fkFehlzeitenArbeitsunfaehigZeileLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkFehlzeitenArbeitsunfaehigZeileLfdNr
        {
            get { return _fkFehlzeitenArbeitsunfaehigZeileLfdNr; }

            set { SetProperty<int>(ref _fkFehlzeitenArbeitsunfaehigZeileLfdNr, value); }
        }

        private int _fkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr
        {
            get { return _fkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr; }

            set { SetProperty<int>(ref _fkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr, value); }
        }

        private int _fkSolratiaEauLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkSolratiaEauLfdNr
        {
            get { return _fkSolratiaEauLfdNr; }

            set { SetProperty<int>(ref _fkSolratiaEauLfdNr, value); }
        }

        private int _fkSolratiaEauFormularLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkSolratiaEauFormularLfdNr
        {
            get { return _fkSolratiaEauFormularLfdNr; }

            set { SetProperty<int>(ref _fkSolratiaEauFormularLfdNr, value); }
        }

        private int _fkComplianceDokumentAblageFileLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkComplianceDokumentAblageFileLfdNr
        {
            get { return _fkComplianceDokumentAblageFileLfdNr; }

            set { SetProperty<int>(ref _fkComplianceDokumentAblageFileLfdNr, value); }
        }

        private int _fkBridalorFreieAufgabeLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkBridalorFreieAufgabeLfdNr
        {
            get { return _fkBridalorFreieAufgabeLfdNr; }

            set { SetProperty<int>(ref _fkBridalorFreieAufgabeLfdNr, value); }
        }

        private int _fkZeiterfassungAntragBuchungLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkZeiterfassungAntragBuchungLfdNr
        {
            get { return _fkZeiterfassungAntragBuchungLfdNr; }

            set { SetProperty<int>(ref _fkZeiterfassungAntragBuchungLfdNr, value); }
        }

        private int _fkWorkflowMandantGruppeAufgabenlisteLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkWorkflowMandantGruppeAufgabenlisteLfdNr
        {
            get { return _fkWorkflowMandantGruppeAufgabenlisteLfdNr; }

            set { SetProperty<int>(ref _fkWorkflowMandantGruppeAufgabenlisteLfdNr, value); }
        }

        private int _fkMitarbeiterportalDokumentPosteingangLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkMitarbeiterportalDokumentPosteingangLfdNr
        {
            get { return _fkMitarbeiterportalDokumentPosteingangLfdNr; }

            set { SetProperty<int>(ref _fkMitarbeiterportalDokumentPosteingangLfdNr, value); }
        }

        private int _fkEmployeeSelfServiceMitarbeiterStammLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkEmployeeSelfServiceMitarbeiterStammLfdNr
        {
            get { return _fkEmployeeSelfServiceMitarbeiterStammLfdNr; }

            set { SetProperty<int>(ref _fkEmployeeSelfServiceMitarbeiterStammLfdNr, value); }
        }

        /// <summary>
        /// Include together with the default null handling writes a null key as an explicit JSON
        /// null.
        /// </summary>
        private string _workflowAufgabeKey;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string WorkflowAufgabeKey
        {
            get { return _workflowAufgabeKey; }

            set { SetProperty<string>(ref _workflowAufgabeKey, value); }
        }

        private string _erledigungsgrund;

        /// <summary>
        /// NullValueHandling.Ignore leaves the key out of JSON while it is null; an empty string is
        /// still written.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include, NullValueHandling = NullValueHandling.Ignore)]
        public string Erledigungsgrund
        {
            get { return _erledigungsgrund; }

            set { SetProperty<string>(ref _erledigungsgrund, value); }
        }

        private bool _isZombie;

        /// <summary>
        /// Unlike IsErledigt, false is written here because of Include.
        /// </summary>
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public bool IsZombie
        {
            get { return _isZombie; }

            set { SetProperty<bool>(ref _isZombie, value); }
        }

        /// <summary>
        /// The list instance itself is the property value. SetProperty sees only a replacement of
        /// the whole list, not items added to or removed from it.
        /// </summary>
        private List<DataParameter> _globalParameters;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public List<DataParameter> GlobalParameters
        {
            get { return _globalParameters; }

            set { SetProperty<List<DataParameter>>(ref _globalParameters, value); }
        }

        /// <summary>
        /// Newtonsoft calls ShouldSerialize plus the property name before writing it. A null list
        /// gives null &gt; 0 and an empty list gives 0 &gt; 0, both false, so the key appears only
        /// when there is at least one parameter.
        /// </summary>
        public bool ShouldSerializeGlobalParameters()
        {
            return GlobalParameters?.Count > 0;
        }

        private int _fkSolratiaFormularOwnerLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkSolratiaFormularOwnerLfdNr
        {
            get { return _fkSolratiaFormularOwnerLfdNr; }

            set { SetProperty<int>(ref _fkSolratiaFormularOwnerLfdNr, value); }
        }

        private int _fkSolratiaFormularLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkSolratiaFormularLfdNr
        {
            get { return _fkSolratiaFormularLfdNr; }

            set { SetProperty<int>(ref _fkSolratiaFormularLfdNr, value); }
        }

        private int _fkReisekostenReiseStammLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkReisekostenReiseStammLfdNr
        {
            get { return _fkReisekostenReiseStammLfdNr; }

            set { SetProperty<int>(ref _fkReisekostenReiseStammLfdNr, value); }
        }

        /// <summary>
        /// Unlike most neighbours, this property and FormularBereichCode carry no JsonProperty
        /// attribute, so the serializer's own settings decide how they are written.
        /// </summary>
        private string _formularCode;

        public string FormularCode
        {
            get { return _formularCode; }

            set { SetProperty<string>(ref _formularCode, value); }
        }

        private string _formularBereichCode;

        public string FormularBereichCode
        {
            get { return _formularBereichCode; }

            set { SetProperty<string>(ref _formularBereichCode, value); }
        }

        private string _hinweis;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public string Hinweis
        {
            get { return _hinweis; }

            set { SetProperty<string>(ref _hinweis, value); }
        }

        private int _fkAblageFileElektronischeUnterschriftLfdNr;

        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        public int FkAblageFileElektronischeUnterschriftLfdNr
        {
            get { return _fkAblageFileElektronischeUnterschriftLfdNr; }

            set { SetProperty<int>(ref _fkAblageFileElektronischeUnterschriftLfdNr, value); }
        }

        private DataAbfrageVorerkrankungRequest _abfrageVorerkrankung;

        /// <summary>
        /// Left out of JSON while null, which is its state after Clear.
        /// </summary>
        [JsonProperty(NullValueHandling = NullValueHandling.Ignore)]
        public DataAbfrageVorerkrankungRequest AbfrageVorerkrankung
        {
            get => _abfrageVorerkrankung;
            set => SetProperty(ref _abfrageVorerkrankung, value);
        }

        /// <summary>
        /// One named parameter with every part, including its value and value type, held as a
        /// string.
        /// </summary>
        public class DataParameter
        {
            public string Name { get; set; }
            public string ValueType { get; set; }
            public string Value { get; set; }
            public string Description { get; set; }

            /// <summary>
            /// MemberwiseClone makes a shallow copy; since every member is a string and strings are
            /// immutable, a clone can be changed without touching the original.
            /// </summary>
            public DataParameter Clone()
            {
                return (DataParameter) this.MemberwiseClone();
            }
        }

        #endregion


        #region ComboBoxWerte

        /// <summary>
        /// Builds a new list on every get, so a caller can change its copy without affecting anyone
        /// else. Alle comes first and Unbekannt is left out; BezeichnungKey holds a text key, not
        /// display text.
        /// </summary>
        public static List<DataCombobox<eAufgabeKategorie>> TableAufgabeKategorie
        {
            get
            {
                List<DataCombobox<eAufgabeKategorie>> AufgabeKategorie = new List<DataCombobox<eAufgabeKategorie>>()
                {
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Alle, BezeichnungKey = "Combobox-Alle"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.A1Bescheinigung, BezeichnungKey = "Combobox-A1Bescheinigungen"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Abwesenheit, BezeichnungKey = "Combobox-Abwesenheiten"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Krankheit, BezeichnungKey = "Combobox-Arbeitsunfaehigkeiten"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Reisekosten, BezeichnungKey = "Combobox-Reisekosten"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Dokumente, BezeichnungKey = "Combobox-Dokumente"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Stammdaten, BezeichnungKey = "Combobox-Stammdaten"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Aktionen, BezeichnungKey = "Combobox-Aktionen"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Sonstiges, BezeichnungKey = "Combobox-Sonstiges"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.IndividuelleAufgaben, BezeichnungKey = "Combobox-IndividuelleAufgaben"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Zeiterfassung, BezeichnungKey = "Combobox-Zeiterfassung"}
                };

                return AufgabeKategorie;
            }
        }


        /// <summary>
        /// Same categories in the same order as TableAufgabeKategorie, with keys that add
        /// "Abkuerzung", so index i in both lists names the same category. A new category needs an
        /// entry in both.
        /// </summary>
        public static List<DataCombobox<eAufgabeKategorie>> TableAufgabeKategorieAbkuerzung
        {
            get
            {
                List<DataCombobox<eAufgabeKategorie>> AufgabeKategorieAbkuerzung = new List<DataCombobox<eAufgabeKategorie>>()
                {
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Alle, BezeichnungKey = "Combobox-AbkuerzungAlle"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.A1Bescheinigung, BezeichnungKey = "Combobox-AbkuerzungA1Bescheinigungen"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Abwesenheit, BezeichnungKey = "Combobox-AbkuerzungAbwesenheiten"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Krankheit, BezeichnungKey = "Combobox-AbkuerzungArbeitsunfaehigkeiten"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Reisekosten, BezeichnungKey = "Combobox-AbkuerzungReisekosten"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Dokumente, BezeichnungKey = "Combobox-AbkuerzungDokumente"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Stammdaten, BezeichnungKey = "Combobox-AbkuerzungStammdaten"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Aktionen, BezeichnungKey = "Combobox-AbkuerzungAktionen"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Sonstiges, BezeichnungKey = "Combobox-AbkuerzungSonstiges"},
                    new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.IndividuelleAufgaben, BezeichnungKey = "Combobox-AbkuerzungIndividuelleAufgaben"},
    				new DataCombobox<eAufgabeKategorie>{Wert = eAufgabeKategorie.Zeiterfassung, BezeichnungKey = "Combobox-AbkuerzungZeiterfassung"}
                };

                return AufgabeKategorieAbkuerzung;
            }
        }
        #endregion

        /// <summary>
        /// Runs once before the first use of the type and fills both static members. A kind must be
        /// listed under a case to get a category; for example, ArbeitsunfaehigVorerkrankungAbfragen
        /// (54) maps to Abwesenheit, not Krankheit, and SofortmeldungGesendet (48) maps to
        /// Stammdaten.
        /// </summary>
        static DataWorkflowAufgabe()
        {
            var dictAufgabeKategorie = new Dictionary<eAufgabeArt, eAufgabeKategorie>();

            // Enum.GetValues includes the [Obsolete] members as well, so they reach the switch
            // like any other member.
            foreach (eAufgabeArt art in Enum.GetValues(typeof(eAufgabeArt)))
            {
                eAufgabeKategorie kategorie;
                switch (art)
                {
                    case eAufgabeArt.Unbekannt:
                        kategorie = eAufgabeKategorie.Unbekannt;
                        break;
                    case eAufgabeArt.A1ZurKenntnis:
                    case eAufgabeArt.A1Rueckmeldung:
                        kategorie = eAufgabeKategorie.A1Bescheinigung;
                        break;
                    case eAufgabeArt.FehlzeitenGenehmigung1:
                    case eAufgabeArt.FehlzeitenGenehmigung2:
                    case eAufgabeArt.FehlzeitenGenehmigungVertretung:
                    case eAufgabeArt.FehlzeitenZurKenntnis:
                    case eAufgabeArt.FehlzeitenVertretungZurKenntnis:
                    case eAufgabeArt.FehlzeitenBeginDerVertretungZurKenntnis:
                    case eAufgabeArt.FehlzeitenGeloescht:
                        kategorie = eAufgabeKategorie.Abwesenheit;
                        break;
                    case eAufgabeArt.MitteilungMitarbeiterDatum:
                    case eAufgabeArt.AufgabenlisteBearbeiten:
                        kategorie = eAufgabeKategorie.Aktionen;
                        break;
                    case eAufgabeArt.AblageFile:
                    case eAufgabeArt.ComplianceDocumentErledigen:
                    case eAufgabeArt.ComplianceDokumenteErzeugen:
                    case eAufgabeArt.MitarbeiterportalDokumentPosteingangZurkenntnis:
                    case eAufgabeArt.MitarbeiterportalDokumentPosteingangGeloescht:
                    case eAufgabeArt.UnterschriftsmappeDokumentZurUnterschrift:
                    case eAufgabeArt.DokumentZurUnterschrift:
                    case eAufgabeArt.DokumentUnterschriebenZurkenntnis:
                    case eAufgabeArt.FragebogenArbeitsvertragArbeitgeber:
                        kategorie = eAufgabeKategorie.Dokumente;
                        break;
                    case eAufgabeArt.ArbeitsunfaehigGenehmigung1:
                    case eAufgabeArt.ArbeitsunfaehigGenehmigungVertretung:
                    case eAufgabeArt.ArbeitsunfaehigZurKenntnis:
                    case eAufgabeArt.ArbeitsunfaehigAuFehlt:
                    case eAufgabeArt.ArbeitsunfaehigEauRueckmeldung:
                    case eAufgabeArt.ArbeitsunfaehigStatusUngueltig:
                    case eAufgabeArt.EauRueckmeldung:
                        kategorie = eAufgabeKategorie.Krankheit;
                        break;
                    case eAufgabeArt.PersonalfragebogenAusfuellen:
                    case eAufgabeArt.PersonalfragebogenAusgefuelltStammdaten:
                    case eAufgabeArt.PersonalfragebogenAusgefuelltDokumente:
                    case eAufgabeArt.PersonalfragebogenMinijobAusfuellen:
                    case eAufgabeArt.SofortmeldungGesendet:
                    case eAufgabeArt.SofortmeldungFehler:
                        kategorie = eAufgabeKategorie.Stammdaten;
                        break;
                    case eAufgabeArt.ReisekostenstammdatenEditieren:
                    case eAufgabeArt.ReisekostenReiseGenehmigen:
                    case eAufgabeArt.ReisekostenReiseFehlerkorrektur:
                        kategorie = eAufgabeKategorie.Reisekosten;
                        break;
                    case eAufgabeArt.DebugFehlermeldung:
                    case eAufgabeArt.ArbeitsmittelLohnarchiv:
                    case eAufgabeArt.MonatsfreigabePersonalabteilungZurkenntnis:
                    case eAufgabeArt.MonatsfreigabeMitarbeiterZurkenntnis:
                        kategorie = eAufgabeKategorie.Sonstiges;
                        break;
                    case eAufgabeArt.ZustaendigkeitsFunktionsmatrix:
                    case eAufgabeArt.MitarbeiterstammdatenAdresseGeaendert:
                    case eAufgabeArt.MitarbeiterstammdatenBankverbindungGeaendert:
                    case eAufgabeArt.MitarbeiterstammdatenKommunikationsdatenGeaendert:
                    case eAufgabeArt.MitarbeiterstammdatenKrankenkasseGeaendert:
                    case eAufgabeArt.MitarbeiterstammdatenNotfallkontaktGeaendert:
                    case eAufgabeArt.MitarbeiterstammdatenKinderAenderung:
                    case eAufgabeArt.MitarbeiterstammdatenAenderungRueckmeldung:
                    case eAufgabeArt.MitarbeiterstammdatenAenderungA1StammdatenGeaendert:
                    case eAufgabeArt.PersonalabteilungPersonalfragebogenErgaenzen:
                    case eAufgabeArt.PersonalabteilungStammdatenA1Erfassen:
                    case eAufgabeArt.MitarbeiterstammdatenAenderungKinderGeaendert:
                    case eAufgabeArt.MitarbeiterstammdatenIndividuelleFelderGeaendert:
                        kategorie = eAufgabeKategorie.Stammdaten;
                        break;
                    case eAufgabeArt.FreieAufgabe:
                        kategorie = eAufgabeKategorie.IndividuelleAufgaben;
                        break;
                    case eAufgabeArt.ArbeitsunfaehigVorerkrankungAbfragen:
                    case eAufgabeArt.VorerkrankungVersand:
                    case eAufgabeArt.VorerkrankungRueckmeldung:
                    case eAufgabeArt.EndeDerEntgeltersatzleistungVersand:
                    case eAufgabeArt.EndeDerEntgeltersatzleistungRueckmeldung:
                        kategorie = eAufgabeKategorie.Abwesenheit;
                        break;
                    case eAufgabeArt.ZeitkorrekturGenehmigung1:
                    case eAufgabeArt.ZeitkorrekturGenehmigung2:
                    case eAufgabeArt.AntragUeberstundenauszahlungGenehmigung1:
                    case eAufgabeArt.AntragUeberstundenauszahlungGenehmigung2:
                        kategorie = eAufgabeKategorie.Zeiterfassung;
                        break;

                    // Every member not listed above gets no entry at all. This includes
                    // ParserError, both [Obsolete] members, SofortmeldungRueckmeldung,
                    // SolratiaFormular*, AufgabeTicket* and NachrichtAnMitarbeiterZurKenntnis. Readers
                    // of DictAufgabeKategorie must therefore use TryGetValue, and a new
                    // eAufgabeArt member stays uncategorized until it is added to a case here.
                    default:
                        // continue skips the dictionary assignment, so no placeholder category is
                        // stored for these kinds.
                        continue;
                }

                // The indexer overwrites instead of throwing on a repeated key; each enum value
                // arrives once, so each kind is set once.
                dictAufgabeKategorie[art] = kategorie;
            }

            // The local dictionary is referenced only through this wrapper after this point, so
            // the published map cannot change.
            DictAufgabeKategorie = new ReadOnlyDictionary<eAufgabeArt, eAufgabeKategorie>(dictAufgabeKategorie);

            // Built from the finished map, so both static members always agree; for example,
            // LookupKategorieAufgabe[Zeiterfassung] yields the four kinds numbered 68 to 71.
            LookupKategorieAufgabe = DictAufgabeKategorie.ToLookup(i => i.Value, i => i.Key);
        }
    }
}
