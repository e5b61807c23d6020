/*
 * Holds one workflow trigger definition as a bindable record. It stores the trigger kind, a
 * sub-kind for dates, employee requests, chat and sick notes, and a date recurrence: pattern,
 * interval, weekday flags, day or week in the month, month, series start and series end. The
 * constructor calls Clear, so a new instance starts with zeros, empty strings, Unbekannt enums and
 * DateTime.MinValue dates. CopyFrom overwrites every field from another instance, or from the
 * first element of a list, and falls back to Clear on null or empty input. Enum properties
 * serialize with Json.NET as member names and are omitted while Unbekannt. Static Table*
 * properties build fresh DataCombobox lists, one entry per enum member in numeric order.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System.Collections.Generic;
using System.ComponentModel;
using System;
using System.Resources;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Workflow
{
    /// <summary>
    /// Derives from BindableBaseBezeichnung. Clear and CopyFrom first pass null or the source to
    /// the base CopyFrom, and only then set the fields declared here, so the inherited part is
    /// handled before this class's own state on every reset or copy.
    /// </summary>
    public class DataBridalorTriggerStamm : BindableBaseBezeichnung
    {
        /// <summary>
        /// Top-level trigger kind stored in ArtTrigger, numbered without gaps from 0 to 15. In JSON
        /// the member name is written, not the number. Renaming a member therefore changes the
        /// serialized text, and Json.NET's StringEnumConverter will fail to convert JSON that still
        /// holds the old name.
        /// </summary>
        public enum eArtTrigger
        {
            /// <summary>
            /// Unbekannt = 0 is also default(eArtTrigger). That is the value Clear assigns and the
            /// value DefaultValueHandling.Ignore drops from JSON output; the same holds for the
            /// Unbekannt member of every enum in this class.
            /// </summary>
            Unbekannt = 0,
            Zeitgesteuert = 1,
            Datum = 2,
            Onboarding = 3,
            Offboarding = 4,
            BewerbungErhalten = 5,
            WhistleblowerNachrichtErhalten = 6,
            CreateKrankmeldung = 7,
            CreateAntragMitarbeiter = 8,
            CreateChatNachricht = 9,
            CreateDokumentPersonalabteilung = 10,
            CreateAufgabePersonalabteilungFuerMitarbeiter = 11,
            Monatsfreigabe = 12,
            ProbeabrechnungenErstellt = 13,
            AbrechnungenErstellt = 14,
            WebhookEingehend = 15
        }

        /// <summary>
        /// Date sub-kind stored in ArtTriggerDatum. TableArtTriggerDatum lists the same 22 members
        /// in the same order, from 0 to 21.
        /// </summary>
        public enum eArtTriggerDatum
        {
            Unbekannt = 0,
            Eintritt = 1,
            Austritt = 2,
            EndeBefristung = 3,
            Probezeit = 4,
            Geburtstag = 5,
            EintrittBetriebszugehoerigkeit = 6,
            EndeAufenthaltserlaubnis = 7,
            EndeA1Bescheinigung = 8,
            EndeStudienbescheinigung = 9,
            EndeSchwerbehinderung = 10,
            EndeAusbildung = 11,
            BeginnElternzeit = 12,
            EndeElternzeit = 13,
            BeginnMutterschutz = 14,
            EndeMutterschutz = 15,
            EndeGueltigkeitDokument = 16,
            BeginnFehlzeit = 17,
            EndeFehlzeit = 18,
            TerminierteStammdatenaenderung = 19,
            Todestag = 20,
            SolratiaRueckmeldungSonstiges = 21
        }

        /// <summary>
        /// Sub-kind stored in ArtTriggerAntragMitarbeiter, with 16 members numbered 0 to 15 and
        /// listed in the same order by TableArtTriggerAntragMitarbeiter.
        /// </summary>
        public enum eArtTriggerAntragMitarbeiter
        {
            Unbekannt = 0,
            A1Bescheinigung = 1,
            StammdatenaenderungAdresse = 2,
            StammdatenaenderungBankverbindung = 3,
            StammdatenaenderungNotfallkontakt = 4,
            StammdatenaenderungKrankenkasse = 5,
            StammdatenaenderungKinder = 6,
            StammdatenaenderungA1Stammdaten = 7,
            StammdatenaenderungIndividuelleFelder = 8,
            Formular = 9,
            DienstreiseBeantragen = 10,
            DienstreiseAuszahlen = 11,
            Fehlzeit = 12,
            Zeitkorrektur = 13,
            DokumentUpload = 14,
            MonatskalenderFreigabe = 15
        }

        /// <summary>
        /// Has only Unbekannt. ArtTriggerChat set from a named member therefore always equals its
        /// default, is left out of serialized JSON, and TableArtTriggerChat offers a single entry.
        /// </summary>
        public enum eArtTriggerChat
        {
            Unbekannt = 0
        }

        /// <summary>
        /// Sub-kind stored in ArtTriggerKrankmeldung, with six members numbered 0 to 5.
        /// </summary>
        public enum eArtTriggerKrankmeldung
        {
            Unbekannt = 0,
            Krankmeldung = 1,
            RueckmeldungVorerkrankung = 2,
            RueckmeldungEau = 3,
            ErreichenK6 = 4,
            SchwelleKindKrank = 5
        }

        /// <summary>
        /// Recurrence pattern stored in TriggerDatumArtSerienmuster. Unbekannt (0) is the cleared
        /// state, and Taeglich through Jaehrlich run from 1 to 4.
        /// </summary>
        public enum eArtSerienmuster
        {
            Unbekannt = 0,
            Taeglich = 1,
            Woechentlich = 2,
            Monatlich = 3,
            Jaehrlich = 4
        }

        /// <summary>
        /// Choice stored in TriggerDatumArtSerientermin. This class does not tie it to the related
        /// fields: TriggerDatumTagImMonat, TriggerDatumWocheImMonat and TriggerDatumWochentag are
        /// all stored and copied whichever member is set.
        /// </summary>
        public enum eArtSerientermin
        {
            Unbekannt = 0,
            TagImMonat = 1,
            WochentagImMonat = 2
        }

        /// <summary>
        /// Occurrence within a month, numbered 1 to 4 for Erste to Vierte. Value 5 is named Letzte;
        /// no member is named for a fifth occurrence as such.
        /// </summary>
        public enum eWocheImMonat
        {
            Unbekannt = 0,
            Erste = 1,
            Zweite = 2,
            Dritte = 3,
            Vierte = 4,
            Letzte = 5
        }

        /// <summary>
        /// Numbers run from Montag = 1 to Sonntag = 7, unlike System.DayOfWeek where Sunday is 0
        /// and Monday is 1. A direct cast maps Monday through Saturday correctly, but turns
        /// DayOfWeek.Sunday (0) into Unbekannt and eWochentag.Sonntag (7) into an undefined
        /// DayOfWeek value.
        /// </summary>
        public enum eWochentag
        {
            Unbekannt = 0,
            Montag = 1,
            Dienstag = 2,
            Mittwoch = 3,
            Donnerstag = 4,
            Freitag = 5,
            Samstag = 6,
            Sonntag = 7
        }

        /// <summary>
        /// Months are numbered 1 to 12 like DateTime.Month, so (eMonat)date.Month maps March (3) to
        /// Maerz. Unbekannt (0) has no DateTime counterpart.
        /// </summary>
        public enum eMonat
        {
            Unbekannt = 0,
            Januar = 1,
            Februar = 2,
            Maerz = 3,
            April = 4,
            Mai = 5,
            Juni = 6,
            Juli = 7,
            August = 8,
            September = 9,
            Oktober = 10,
            November = 11,
            Dezember = 12
        }

        /// <summary>
        /// Series end mode, stored in TriggerDatumArtSerienende. TriggerDatumSerienende and
        /// TriggerDatumAnzahlTermine are both kept and copied whatever member is chosen.
        /// </summary>
        public enum eArtSerienende
        {
            Unbekannt = 0,
            EndetAm = 1,
            EndetNachTerminen = 2,
            KeinEnddatum = 3
        }
    
        /// <summary>
        /// Runs Clear, so the three Bezeichnung*Trigger strings declared here start empty rather
        /// than null, the dates start at DateTime.MinValue and every enum starts at Unbekannt.
        /// </summary>
        public DataBridalorTriggerStamm() 
        {
            Clear();
        }

        /// <summary>
        /// Resets every field of this class to its empty value. Any new property must be added here
        /// and in CopyFrom(DataBridalorTriggerStamm), or a reset or copy will leave stale data in
        /// it.
        /// </summary>
        public void Clear()
        {
            // The inherited part is handled first by passing null to the base CopyFrom. The
            // assignments below then reset only the fields declared in this class.
            base.CopyFrom(null);

            // Every integer field declared here goes to 0, the same value it holds in a fresh
            // instance.
            BridalorTriggerStammLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkBridalorWorkflowStammLfdNr = 0;
            FkLohnPersonalakteStichwortPostart = 0;
            FkFehlzeitenStammAusfallschluesselLfdNr = 0;
            // new DateTime() equals default(DateTime), which is DateTime.MinValue with Kind
            // Unspecified. Clear uses it for both validity bounds and for the series start and
            // end.
            GueltigVon = new DateTime ();
            GueltigBis = new DateTime ();
            // Strings become empty rather than null, matching their [DefaultValue("")] attribute.
            BezeichnungArtTrigger = string.Empty;
            BezeichnungSubartTrigger = string.Empty;
            BezeichnungZusatzinfoTrigger = string.Empty;
            IsRealtimeTrigger = false;
            // Each enum goes back to its Unbekannt member (0). The Json.NET attributes on these
            // properties then leave all of them out of serialized output.
            ArtTrigger = eArtTrigger.Unbekannt;
            ArtTriggerDatum = eArtTriggerDatum.Unbekannt;
            ArtTriggerAntragMitarbeiter = eArtTriggerAntragMitarbeiter.Unbekannt;
            ArtTriggerChat = eArtTriggerChat.Unbekannt;
            ArtTriggerKrankmeldung = eArtTriggerKrankmeldung.Unbekannt;
            TriggerDatumArtSerienmuster = eArtSerienmuster.Unbekannt;
            // The recurrence fields are reset together with the eight weekday flags. A cleared
            // record therefore carries no interval, no selected days and no day, week or month
            // choice.
            TriggerDatumIntervall = 0;
            TriggerDatumIsJedenWerktag = false;
            TriggerDatumIsMontag = false;
            TriggerDatumIsDienstag = false;
            TriggerDatumIsMittwoch = false;
            TriggerDatumIsDonnerstag = false;
            TriggerDatumIsFreitag = false;
            TriggerDatumIsSamstag = false;
            TriggerDatumIsSonntag = false;
            TriggerDatumArtSerientermin = eArtSerientermin.Unbekannt;
            TriggerDatumTagImMonat = 0;
            TriggerDatumWocheImMonat = eWocheImMonat.Unbekannt;
            TriggerDatumWochentag = eWochentag.Unbekannt;
            TriggerDatumMonat = eMonat.Unbekannt;
            // Series start and series end both return to DateTime.MinValue, and the occurrence
            // count below returns to 0, so none of the end settings survives a reset.
            TriggerDatumSerienbeginn = new DateTime();
            TriggerDatumArtSerienende = eArtSerienende.Unbekannt;
            TriggerDatumSerienende = new DateTime();
            TriggerDatumAnzahlTermine = 0;
        }

        /// <summary>
        /// Makes this instance a field-by-field copy of source. A null source counts as a reset, so
        /// CopyFrom(null) and Clear() leave the same state.
        /// </summary>
        public void CopyFrom(DataBridalorTriggerStamm source)
        {
            if (source == null)
            {
                Clear();
                return;
            }
            // The inherited part is copied first, then each property declared here, in the same
            // order that Clear uses.
            base.CopyFrom(source);

            // Assignments go through the property setters, so each one passes through SetProperty
            // like any other change. Strings are shared as references, which cannot leak later
            // changes because strings are immutable. DateTime, the enums, ints and bools are value
            // types, so later changes to source do not reach this instance.
            BridalorTriggerStammLfdNr = source.BridalorTriggerStammLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkBridalorWorkflowStammLfdNr = source.FkBridalorWorkflowStammLfdNr;
            FkLohnPersonalakteStichwortPostart = source.FkLohnPersonalakteStichwortPostart;
            FkFehlzeitenStammAusfallschluesselLfdNr = source.FkFehlzeitenStammAusfallschluesselLfdNr;
            GueltigVon = source.GueltigVon;
            GueltigBis = source.GueltigBis;
            BezeichnungArtTrigger = source.BezeichnungArtTrigger;
            BezeichnungSubartTrigger = source.BezeichnungSubartTrigger;
            BezeichnungZusatzinfoTrigger = source.BezeichnungZusatzinfoTrigger;
            IsRealtimeTrigger = source.IsRealtimeTrigger;
            ArtTrigger = source.ArtTrigger;
            ArtTriggerDatum = source.ArtTriggerDatum;
            ArtTriggerAntragMitarbeiter = source.ArtTriggerAntragMitarbeiter;
            ArtTriggerChat = source.ArtTriggerChat;
            ArtTriggerKrankmeldung = source.ArtTriggerKrankmeldung;
            TriggerDatumArtSerienmuster = source.TriggerDatumArtSerienmuster;
            TriggerDatumIntervall = source.TriggerDatumIntervall;
            TriggerDatumIsJedenWerktag = source.TriggerDatumIsJedenWerktag;
            TriggerDatumIsMontag = source.TriggerDatumIsMontag;
            TriggerDatumIsDienstag = source.TriggerDatumIsDienstag;
            TriggerDatumIsMittwoch = source.TriggerDatumIsMittwoch;
            TriggerDatumIsDonnerstag = source.TriggerDatumIsDonnerstag;
            TriggerDatumIsFreitag = source.TriggerDatumIsFreitag;
            TriggerDatumIsSamstag = source.TriggerDatumIsSamstag;
            TriggerDatumIsSonntag = source.TriggerDatumIsSonntag;
            TriggerDatumArtSerientermin = source.TriggerDatumArtSerientermin;
            TriggerDatumTagImMonat = source.TriggerDatumTagImMonat;
            TriggerDatumWocheImMonat = source.TriggerDatumWocheImMonat;
            TriggerDatumWochentag = source.TriggerDatumWochentag;
            TriggerDatumMonat = source.TriggerDatumMonat;
            TriggerDatumSerienbeginn = source.TriggerDatumSerienbeginn;
            TriggerDatumArtSerienende = source.TriggerDatumArtSerienende;
            TriggerDatumSerienende = source.TriggerDatumSerienende;
            TriggerDatumAnzahlTermine = source.TriggerDatumAnzahlTermine;
        }

        /// <summary>
        /// Copies only the first element and ignores the rest: with [a, b, c] this instance becomes
        /// a copy of a. A null or empty list clears the instance. A list whose first element is
        /// null also ends in Clear, through the single-record overload.
        /// </summary>
        public void CopyFrom(List<DataBridalorTriggerStamm> liste)
        {
            // The null test comes first and || short-circuits, so Count is never read on a null
            // list. Count < 1 covers the empty list.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            else
            {
                // liste[0] has the static type DataBridalorTriggerStamm, so this call resolves to
                // the single-record overload and cannot recurse into the list overload.
                CopyFrom(liste[0]);
            }
        }

        /// <summary>
        /// Set to 0 by Clear and taken over unchanged by CopyFrom. The setter accepts any int.
        /// </summary>
        private int _bridalorTriggerStammLfdNr;
        public int BridalorTriggerStammLfdNr
        {
            get { return this._bridalorTriggerStammLfdNr; }
            set { this.SetProperty(ref _bridalorTriggerStammLfdNr, value, "BridalorTriggerStammLfdNr"); }
        }

        /// <summary>
        /// Plain int with no range check. Like the other Fk* numbers below, it is 0 after Clear.
        /// </summary>
        private int _fkBridalorMandantGruppeLfdNr;
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return this._fkBridalorMandantGruppeLfdNr; }
            set { this.SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); }
        }

        private int _fkBridalorWorkflowStammLfdNr;
        public int FkBridalorWorkflowStammLfdNr
        {
            get { return this._fkBridalorWorkflowStammLfdNr; }
            set { this.SetProperty(ref _fkBridalorWorkflowStammLfdNr, value, "FkBridalorWorkflowStammLfdNr"); }
        }

        private int _fkLohnPersonalakteStichwortPostart;
        public int FkLohnPersonalakteStichwortPostart
        {
            get { return this._fkLohnPersonalakteStichwortPostart; }
            set { this.SetProperty(ref _fkLohnPersonalakteStichwortPostart, value, "FkLohnPersonalakteStichwortPostart"); }
    }

        private int _fkFehlzeitenStammAusfallschluesselLfdNr;
        public int FkFehlzeitenStammAusfallschluesselLfdNr
        {
            get { return this._fkFehlzeitenStammAusfallschluesselLfdNr; }
            set { this.SetProperty(ref _fkFehlzeitenStammAusfallschluesselLfdNr, value, "FkFehlzeitenStammAusfallschluesselLfdNr"); }
        }

        /// <summary>
        /// GueltigVon and GueltigBis are independent DateTime values. Nothing here checks that
        /// GueltigVon precedes GueltigBis, and both stay at DateTime.MinValue until set.
        /// </summary>
        private DateTime _gueltigVon;
        public DateTime GueltigVon
        {
            get { return this._gueltigVon; }
            set { this.SetProperty(ref _gueltigVon, value, "GueltigVon"); }
        }

        private DateTime _gueltigBis;
        public DateTime GueltigBis
        {
            get { return this._gueltigBis; }
            set { this.SetProperty(ref _gueltigBis, value, "GueltigBis"); }
        }

        private string _bezeichnungArtTrigger;
        /// <summary>
        /// [DefaultValue("")] records empty as this property's default, the value Clear assigns.
        /// Unlike the enum properties, it carries no JsonProperty setting, so whether Json.NET
        /// skips an empty value depends on the serializer's own DefaultValueHandling.
        /// </summary>
        [DefaultValue("")]
        public string BezeichnungArtTrigger
        {
            get { return this._bezeichnungArtTrigger; }
            set { this.SetProperty(ref _bezeichnungArtTrigger, value, "BezeichnungArtTrigger"); }
        }

        private string _bezeichnungSubartTrigger;
        [DefaultValue("")]
        public string BezeichnungSubartTrigger
        {
            get { return this._bezeichnungSubartTrigger; }
            set { this.SetProperty(ref _bezeichnungSubartTrigger, value, "BezeichnungSubartTrigger"); }
        }

        private string _bezeichnungZusatzinfoTrigger;
        [DefaultValue("")]
        public string BezeichnungZusatzinfoTrigger
        {
            get { return this._bezeichnungZusatzinfoTrigger; }
            set { this.SetProperty(ref _bezeichnungZusatzinfoTrigger, value, "BezeichnungZusatzinfoTrigger"); }
        }

        /// <summary>
        /// Plain flag, false after Clear. Nothing in this class links it to ArtTrigger or to the
        /// recurrence fields.
        /// </summary>
        private bool _isRealtimeTrigger;
        public bool IsRealtimeTrigger
        {
            get { return this._isRealtimeTrigger; }
            set { this.SetProperty(ref _isRealtimeTrigger, value, "IsRealtimeTrigger"); }
        }

        private eArtTrigger _artTrigger;
        /// <summary>
        /// StringEnumConverter writes the member name, for example "Datum" instead of 2. When
        /// reading, Json.NET accepts names and, by default, integers as well.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public eArtTrigger ArtTrigger
        {
            get { return this._artTrigger; }
            set { this.SetProperty(ref _artTrigger, value, "ArtTrigger"); }
        }

        /// <summary>
        /// Same JSON treatment as ArtTrigger: a name on output, omitted while Unbekannt. This value
        /// is kept independently of ArtTrigger, and nothing here resets it when ArtTrigger changes.
        /// </summary>
        private eArtTriggerDatum _artTriggerDatum;
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public eArtTriggerDatum ArtTriggerDatum
        {
            get { return this._artTriggerDatum; }
            set { this.SetProperty(ref _artTriggerDatum, value, "ArtTriggerDatum"); }
        }

        /// <summary>
        /// Also independent of ArtTrigger: switching ArtTrigger to another kind leaves this value
        /// as it was, and CopyFrom carries it over regardless.
        /// </summary>
        private eArtTriggerAntragMitarbeiter _artTriggerAntragMitarbeiter;
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public eArtTriggerAntragMitarbeiter ArtTriggerAntragMitarbeiter
        {
            get { return this._artTriggerAntragMitarbeiter; }
            set { this.SetProperty(ref _artTriggerAntragMitarbeiter, value, "ArtTriggerAntragMitarbeiter"); }
        }

        /// <summary>
        /// The enum has only Unbekannt, so for any named value this property equals its default and
        /// is skipped in JSON.
        /// </summary>
        private eArtTriggerChat _artTriggerChat;
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public eArtTriggerChat ArtTriggerChat
        {
            get { return this._artTriggerChat; }
            set { this.SetProperty(ref _artTriggerChat, value, "ArtTriggerChat"); }
        }

        /// <summary>
        /// Stored and copied without regard to ArtTrigger. It is serialized by name, for example
        /// "ErreichenK6", and omitted while Unbekannt.
        /// </summary>
        private eArtTriggerKrankmeldung _artTriggerKrankmeldung;
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public eArtTriggerKrankmeldung ArtTriggerKrankmeldung
        {
            get { return this._artTriggerKrankmeldung; }
            set { this.SetProperty(ref _artTriggerKrankmeldung, value, "ArtTriggerKrankmeldung"); }
        }

        /// <summary>
        /// Unbekannt is the cleared state and is omitted from JSON. Taeglich, Woechentlich,
        /// Monatlich and Jaehrlich are written by name.
        /// </summary>
        private eArtSerienmuster _triggerDatumArtSerienmuster;
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public eArtSerienmuster TriggerDatumArtSerienmuster
        {
            get { return this._triggerDatumArtSerienmuster; }
            set { this.SetProperty(ref _triggerDatumArtSerienmuster, value, "TriggerDatumArtSerienmuster"); }
        }

        /// <summary>
        /// Any int is accepted. There is no guard against 0 or negative values here, and Clear sets
        /// 0.
        /// </summary>
        private int _triggerDatumIntervall;
        public int TriggerDatumIntervall
        {
            get { return this._triggerDatumIntervall; }
            set { this.SetProperty(ref _triggerDatumIntervall, value, "TriggerDatumIntervall"); }
        }

        /// <summary>
        /// Weekday selection is kept as eight separate booleans rather than one flags value.
        /// TriggerDatumIsJedenWerktag is stored independently of the seven day flags, so setting it
        /// changes none of them.
        /// </summary>
        private bool _triggerDatumIsJedenWerktag;
        public bool TriggerDatumIsJedenWerktag
        {
            get { return this._triggerDatumIsJedenWerktag; }
            set { this.SetProperty(ref _triggerDatumIsJedenWerktag, value, "TriggerDatumIsJedenWerktag"); }
        }

        /// <summary>
        /// Each day flag is a separate bool. Selecting Montag and Freitag means setting two
        /// properties, and each of them is reset by Clear and copied by CopyFrom.
        /// </summary>
        private bool _triggerDatumIsMontag;
        public bool TriggerDatumIsMontag
        {
            get { return this._triggerDatumIsMontag; }
            set { this.SetProperty(ref _triggerDatumIsMontag, value, "TriggerDatumIsMontag"); }
        }

        private bool _triggerDatumIsDienstag;
        public bool TriggerDatumIsDienstag
        {
            get { return this._triggerDatumIsDienstag; }
            set { this.SetProperty(ref _triggerDatumIsDienstag, value, "TriggerDatumIsDienstag"); }
        }

        private bool _triggerDatumIsMittwoch;
        public bool TriggerDatumIsMittwoch
        {
            get { return this._triggerDatumIsMittwoch; }
            set { this.SetProperty(ref _triggerDatumIsMittwoch, value, "TriggerDatumIsMittwoch"); }
        }

        private bool _triggerDatumIsDonnerstag;
        public bool TriggerDatumIsDonnerstag
        {
            get { return this._triggerDatumIsDonnerstag; }
            set { this.SetProperty(ref _triggerDatumIsDonnerstag, value, "TriggerDatumIsDonnerstag"); }
        }

        private bool _triggerDatumIsFreitag;
        public bool TriggerDatumIsFreitag
        {
            get { return this._triggerDatumIsFreitag; }
            set { this.SetProperty(ref _triggerDatumIsFreitag, value, "TriggerDatumIsFreitag"); }
        }

        private bool _triggerDatumIsSamstag;
        public bool TriggerDatumIsSamstag
        {
            get { return this._triggerDatumIsSamstag; }
            set { this.SetProperty(ref _triggerDatumIsSamstag, value, "TriggerDatumIsSamstag"); }
        }

        private bool _triggerDatumIsSonntag;
        public bool TriggerDatumIsSonntag
        {
            get { return this._triggerDatumIsSonntag; }
            set { this.SetProperty(ref _triggerDatumIsSonntag, value, "TriggerDatumIsSonntag"); }
        }

        /// <summary>
        /// Serialized by name and omitted while Unbekannt. The day number and the week/weekday
        /// fields below are stored whichever member is chosen.
        /// </summary>
        private eArtSerientermin _triggerDatumArtSerientermin;
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public eArtSerientermin TriggerDatumArtSerientermin
        {
            get { return this._triggerDatumArtSerientermin; }
            set { this.SetProperty(ref _triggerDatumArtSerientermin, value, "TriggerDatumArtSerientermin"); }
        }

        /// <summary>
        /// Plain int with no range check, 0 after Clear. A value such as 31 is stored as given,
        /// whatever the month.
        /// </summary>
        private int _triggerDatumTagImMonat;
        public int TriggerDatumTagImMonat
        {
            get { return this._triggerDatumTagImMonat; }
            set { this.SetProperty(ref _triggerDatumTagImMonat, value, "TriggerDatumTagImMonat"); }
        }

        /// <summary>
        /// Serialized by name, so JSON shows "Letzte" rather than 5. It is omitted while Unbekannt.
        /// </summary>
        private eWocheImMonat _triggerDatumWocheImMonat;
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public eWocheImMonat TriggerDatumWocheImMonat
        {
            get { return this._triggerDatumWocheImMonat; }
            set { this.SetProperty(ref _triggerDatumWocheImMonat, value, "TriggerDatumWocheImMonat"); }
        }

        /// <summary>
        /// Uses this class's numbering (Montag = 1 to Sonntag = 7), not DayOfWeek, and is
        /// serialized by member name.
        /// </summary>
        private eWochentag _triggerDatumWochentag;
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public eWochentag TriggerDatumWochentag
        {
            get { return this._triggerDatumWochentag; }
            set { this.SetProperty(ref _triggerDatumWochentag, value, "TriggerDatumWochentag"); }
        }

        /// <summary>
        /// Serialized by name, for example "Maerz", and its numeric value matches DateTime.Month.
        /// </summary>
        private eMonat _triggerDatumMonat;
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public eMonat TriggerDatumMonat
        {
            get { return this._triggerDatumMonat; }
            set { this.SetProperty(ref _triggerDatumMonat, value, "TriggerDatumMonat"); }
        }

        /// <summary>
        /// DateTime.MinValue until set. Nothing here checks it against TriggerDatumSerienende.
        /// </summary>
        private DateTime _triggerDatumSerienbeginn;
        public DateTime TriggerDatumSerienbeginn
        {
            get { return this._triggerDatumSerienbeginn; }
            set { this.SetProperty(ref _triggerDatumSerienbeginn, value, "TriggerDatumSerienbeginn"); }
        }

        /// <summary>
        /// Omitted from JSON only while Unbekannt. KeinEnddatum is a distinct non-default value (3)
        /// and is written.
        /// </summary>
        private eArtSerienende _triggerDatumArtSerienende;
        [JsonConverter(typeof(StringEnumConverter))]
        [JsonProperty(DefaultValueHandling = DefaultValueHandling.Ignore)]
        public eArtSerienende TriggerDatumArtSerienende
        {
            get { return this._triggerDatumArtSerienende; }
            set { this.SetProperty(ref _triggerDatumArtSerienende, value, "TriggerDatumArtSerienende"); }
        }

        /// <summary>
        /// Kept even when TriggerDatumArtSerienende is not EndetAm, and CopyFrom transfers it
        /// unconditionally.
        /// </summary>
        private DateTime _triggerDatumSerienende;
        public DateTime TriggerDatumSerienende
        {
            get { return this._triggerDatumSerienende; }
            set { this.SetProperty(ref _triggerDatumSerienende, value, "TriggerDatumSerienende"); }
        }

        /// <summary>
        /// Any int is accepted, and the value is 0 after Clear. It is stored alongside
        /// TriggerDatumSerienende, not instead of it.
        /// </summary>
        private int _triggerDatumAnzahlTermine;
        public int TriggerDatumAnzahlTermine
        {
            get { return this._triggerDatumAnzahlTermine; }
            set { this.SetProperty(ref _triggerDatumAnzahlTermine, value, "TriggerDatumAnzahlTermine"); }
        }

        /// <summary>
        /// Builds a new list on every read, so callers may change or sort the result without
        /// affecting other callers, at the cost of a fresh allocation each time. Entries follow
        /// numeric order, so index 7 holds CreateKrankmeldung (7). The Unbekannt entry has no
        /// BezeichnungKey set.
        /// </summary>
        public static List<Global.DataCombobox<eArtTrigger>> TableArtTrigger
        {
            get
            {
                // Keys do not always repeat the member name. CreateKrankmeldung uses
                // "Combobox-Krankmeldung", the same key used by
                // eArtTriggerKrankmeldung.Krankmeldung in TableArtTriggerKrankmeldung.
                return new List<Global.DataCombobox<eArtTrigger>>()
                {
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.Unbekannt },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.Zeitgesteuert, BezeichnungKey = "Combobox-Zeitgesteuert" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.Datum, BezeichnungKey = "Combobox-Datum" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.Onboarding, BezeichnungKey = "Combobox-Onboarding" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.Offboarding, BezeichnungKey = "Combobox-Offboarding" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.BewerbungErhalten, BezeichnungKey = "Combobox-BewerbungErhalten" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.WhistleblowerNachrichtErhalten, BezeichnungKey = "Combobox-WhistleblowerNachrichtErhalten" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.CreateKrankmeldung, BezeichnungKey = "Combobox-Krankmeldung" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.CreateAntragMitarbeiter, BezeichnungKey = "Combobox-AntragMitarbeiter" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.CreateChatNachricht, BezeichnungKey = "Combobox-ChatNachricht" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.CreateDokumentPersonalabteilung, BezeichnungKey = "Combobox-DokumentPersonalabteilung" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.CreateAufgabePersonalabteilungFuerMitarbeiter, BezeichnungKey = "Combobox-AufgabePersonalabteilungFuerMitarbeiter" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.Monatsfreigabe, BezeichnungKey = "Combobox-Monatsfreigabe" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.ProbeabrechnungenErstellt, BezeichnungKey = "Combobox-ProbeabrechnungenErstellt" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.AbrechnungenErstellt, BezeichnungKey = "Combobox-AbrechnungenErstellt" },
                    new Global.DataCombobox<eArtTrigger>() { Wert = eArtTrigger.WebhookEingehend, BezeichnungKey = "Combobox-WebhookEingehend" }
                };
            }
        }

        /// <summary>
        /// Holds one entry per eArtTriggerDatum member, 22 in all, with position equal to value
        /// (Geburtstag at index 5). EndeAusbildung and Todestag use GlobalHeader- keys while the
        /// rest use Combobox- keys. EintrittBetriebszugehoerigkeit maps to
        /// "Combobox-JahrestagBetriebszugehoerigkeit", so a key cannot be derived from the member
        /// name.
        /// </summary>
        public static List<Global.DataCombobox<eArtTriggerDatum>> TableArtTriggerDatum
        {
            get
            {
                return new List<Global.DataCombobox<eArtTriggerDatum>>()
                {
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.Unbekannt },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.Eintritt, BezeichnungKey = "Combobox-Eintritt" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.Austritt, BezeichnungKey = "Combobox-Austritt" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.EndeBefristung, BezeichnungKey = "Combobox-EndeBefristung" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.Probezeit, BezeichnungKey = "Combobox-Probezeit" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.Geburtstag, BezeichnungKey = "Combobox-Geburtstag" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.EintrittBetriebszugehoerigkeit, BezeichnungKey = "Combobox-JahrestagBetriebszugehoerigkeit" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.EndeAufenthaltserlaubnis, BezeichnungKey = "Combobox-EndeAufenthaltserlaubnis" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.EndeA1Bescheinigung, BezeichnungKey = "Combobox-EndeA1Bescheinigung" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.EndeStudienbescheinigung, BezeichnungKey = "Combobox-EndeStudienbescheinigung" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.EndeSchwerbehinderung, BezeichnungKey = "Combobox-EndeSchwerbehinderung" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.EndeAusbildung, BezeichnungKey = "GlobalHeader-EndeAusbildung" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.BeginnElternzeit, BezeichnungKey = "Combobox-BeginnElternzeit" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.EndeElternzeit, BezeichnungKey = "Combobox-EndeElternzeit" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.BeginnMutterschutz, BezeichnungKey = "Combobox-BeginnMutterschutz" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.EndeMutterschutz, BezeichnungKey = "Combobox-EndeMutterschutz" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.EndeGueltigkeitDokument, BezeichnungKey = "Combobox-EndeGueltigkeitDokument" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.BeginnFehlzeit, BezeichnungKey = "Combobox-BeginnFehlzeit" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.EndeFehlzeit, BezeichnungKey = "Combobox-EndeFehlzeit" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.TerminierteStammdatenaenderung, BezeichnungKey = "Combobox-TerminierteStammdatenaenderung" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.Todestag, BezeichnungKey = "GlobalHeader-Todestag" },
                    new Global.DataCombobox<eArtTriggerDatum>() { Wert = eArtTriggerDatum.SolratiaRueckmeldungSonstiges, BezeichnungKey = "Combobox-SolratiaRueckmeldungSonstiges" }
                };


            }
        }

        /// <summary>
        /// Holds 16 entries in value order. Formular draws on a GlobalHeader- key, and Fehlzeit
        /// uses "Combobox-FehlzeitBeantragen", so these keys are not derivable from the member
        /// names either.
        /// </summary>
        public static List<Global.DataCombobox<eArtTriggerAntragMitarbeiter>> TableArtTriggerAntragMitarbeiter
        {
            get
            {
                return new List<Global.DataCombobox<eArtTriggerAntragMitarbeiter>>() 
                {
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.Unbekannt },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.A1Bescheinigung, BezeichnungKey = "Combobox-A1Bescheinigung" },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.StammdatenaenderungAdresse, BezeichnungKey = "Combobox-AdresseAendern" },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.StammdatenaenderungBankverbindung, BezeichnungKey = "Combobox-BankverbindungAendern" },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.StammdatenaenderungNotfallkontakt, BezeichnungKey = "Combobox-NotfallkontaktAendern" },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.StammdatenaenderungKrankenkasse, BezeichnungKey = "Combobox-KrankenkasseAendern" },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.StammdatenaenderungKinder, BezeichnungKey = "Combobox-KinderStammdatenAendern" },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>(){ Wert = eArtTriggerAntragMitarbeiter.StammdatenaenderungA1Stammdaten, BezeichnungKey = "Combobox-A1StammdatenAendern"},
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.StammdatenaenderungIndividuelleFelder, BezeichnungKey = "Combobox-IndividuelleFelderAendern" },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.Formular, BezeichnungKey = "GlobalHeader-Formular" },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.DienstreiseBeantragen, BezeichnungKey = "Combobox-DienstreiseBeantragen" },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.DienstreiseAuszahlen, BezeichnungKey = "Combobox-DienstreiseAuszahlen" },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.Fehlzeit, BezeichnungKey = "Combobox-FehlzeitBeantragen" },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.Zeitkorrektur, BezeichnungKey = "Combobox-Zeitkorrektur" },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>() { Wert = eArtTriggerAntragMitarbeiter.DokumentUpload, BezeichnungKey = "Combobox-DokumentUpload" },
                    new Global.DataCombobox<eArtTriggerAntragMitarbeiter>(){ Wert = eArtTriggerAntragMitarbeiter.MonatskalenderFreigabe, BezeichnungKey = "Combobox-MonatskalenderFreigabe"} 
                };
            }
        }

        /// <summary>
        /// Single-entry list holding only Unbekannt with no key, mirroring eArtTriggerChat.
        /// </summary>
        public static List<Global.DataCombobox<eArtTriggerChat>> TableArtTriggerChat
        {
            get
            {
                return new List<Global.DataCombobox<eArtTriggerChat>>()
                {
                    new Global.DataCombobox<eArtTriggerChat>(){ Wert = eArtTriggerChat.Unbekannt}
                };
            }
        }

        /// <summary>
        /// Holds six entries in value order. RueckmeldungVorerkrankung maps to
        /// "Combobox-VorerkrankungenRueckmeldung", with the words in a different order from the
        /// member name.
        /// </summary>
        public static List<Global.DataCombobox<eArtTriggerKrankmeldung>> TableArtTriggerKrankmeldung
        {
            get
            {
                return new List<Global.DataCombobox<eArtTriggerKrankmeldung>>() 
                {
                    new Global.DataCombobox<eArtTriggerKrankmeldung>(){ Wert = eArtTriggerKrankmeldung.Unbekannt},
                    new Global.DataCombobox<eArtTriggerKrankmeldung>() { Wert = eArtTriggerKrankmeldung.Krankmeldung, BezeichnungKey = "Combobox-Krankmeldung" },
                    new Global.DataCombobox<eArtTriggerKrankmeldung>() { Wert = eArtTriggerKrankmeldung.RueckmeldungVorerkrankung, BezeichnungKey = "Combobox-VorerkrankungenRueckmeldung" },
                    new Global.DataCombobox<eArtTriggerKrankmeldung>() { Wert = eArtTriggerKrankmeldung.RueckmeldungEau, BezeichnungKey = "Combobox-RueckmeldungEau" },
                    new Global.DataCombobox<eArtTriggerKrankmeldung>() { Wert = eArtTriggerKrankmeldung.ErreichenK6, BezeichnungKey = "Combobox-ErreichenK6" },
                    new Global.DataCombobox<eArtTriggerKrankmeldung>() { Wert = eArtTriggerKrankmeldung.SchwelleKindKrank, BezeichnungKey = "Combobox-SchwelleKindKrank" }
                };
            }
        }

        /// <summary>
        /// Holds five entries with Unbekannt first, and like every Table* property it returns a new
        /// list on each access.
        /// </summary>
        public static List<Global.DataCombobox<eArtSerienmuster>> TableArtSerienmuster
        {
            get
            {
                return new List<Global.DataCombobox<eArtSerienmuster>>()
                {
                    new Global.DataCombobox<eArtSerienmuster>(){ Wert = eArtSerienmuster.Unbekannt},
                    new Global.DataCombobox<eArtSerienmuster>() { Wert = eArtSerienmuster.Taeglich, BezeichnungKey = "Combobox-Taeglich" },
                    new Global.DataCombobox<eArtSerienmuster>() { Wert = eArtSerienmuster.Woechentlich, BezeichnungKey = "Combobox-Woechentlich" },
                    new Global.DataCombobox<eArtSerienmuster>() { Wert = eArtSerienmuster.Monatlich, BezeichnungKey = "Combobox-Monatlich" },
                    new Global.DataCombobox<eArtSerienmuster>() { Wert = eArtSerienmuster.Jaehrlich, BezeichnungKey = "Combobox-Jaehrlich" }
                };
            }
        }

        /// <summary>
        /// Holds three entries, each at the index equal to its value.
        /// </summary>
        public static List<Global.DataCombobox<eArtSerientermin>> TableArtSerientermin
        {
            get
            {
                return new List<Global.DataCombobox<eArtSerientermin>>()
                {
                    new Global.DataCombobox<eArtSerientermin>(){ Wert = eArtSerientermin.Unbekannt},
                    new Global.DataCombobox<eArtSerientermin>() { Wert = eArtSerientermin.TagImMonat, BezeichnungKey = "Combobox-TagImMonat" },
                    new Global.DataCombobox<eArtSerientermin>() { Wert = eArtSerientermin.WochentagImMonat, BezeichnungKey = "Combobox-WochentagImMonat" }
                };
            }
        }

        /// <summary>
        /// Holds four entries, ending with KeinEnddatum at index 3.
        /// </summary>
        public static List<Global.DataCombobox<eArtSerienende>> TableArtSerienende
        {
            get
            {
                return new List<Global.DataCombobox<eArtSerienende>>()
                {
                    new Global.DataCombobox<eArtSerienende>(){ Wert = eArtSerienende.Unbekannt},
                    new Global.DataCombobox<eArtSerienende>() { Wert = eArtSerienende.EndetAm, BezeichnungKey = "Combobox-EndetAm" },
                    new Global.DataCombobox<eArtSerienende>() { Wert = eArtSerienende.EndetNachTerminen, BezeichnungKey = "Combobox-EndetNachTerminen" },
                    new Global.DataCombobox<eArtSerienende>() { Wert = eArtSerienende.KeinEnddatum, BezeichnungKey = "Combobox-KeinEnddatum" }
                };
            }
        }

        /// <summary>
        /// Holds six entries. Letzte sits at index 5 with value 5, directly after Vierte.
        /// </summary>
        public static List<Global.DataCombobox<eWocheImMonat>> TableWocheImMonat
        {
            get
            {
                return new List<Global.DataCombobox<eWocheImMonat>>()
                {
                    new Global.DataCombobox<eWocheImMonat>(){ Wert = eWocheImMonat.Unbekannt},
                    new Global.DataCombobox<eWocheImMonat>() { Wert = eWocheImMonat.Erste, BezeichnungKey = "Combobox-Erste" },
                    new Global.DataCombobox<eWocheImMonat>() { Wert = eWocheImMonat.Zweite, BezeichnungKey = "Combobox-Zweite" },
                    new Global.DataCombobox<eWocheImMonat>() { Wert = eWocheImMonat.Dritte, BezeichnungKey = "Combobox-Dritte" },
                    new Global.DataCombobox<eWocheImMonat>() { Wert = eWocheImMonat.Vierte, BezeichnungKey = "Combobox-Vierte" },
                    new Global.DataCombobox<eWocheImMonat>() { Wert = eWocheImMonat.Letzte, BezeichnungKey = "Combobox-Letzte" }
                };
            }
        }

        /// <summary>
        /// Weekday labels come from GlobalHeader- keys, while the month table uses Combobox- keys.
        /// Montag is at index 1 and Sonntag at index 7, following eWochentag rather than DayOfWeek.
        /// </summary>
        public static List<Global.DataCombobox<eWochentag>> TableWochentag
        {
            get
            {
                return new List<Global.DataCombobox<eWochentag>>()
                {
                    new Global.DataCombobox<eWochentag>(){ Wert = eWochentag.Unbekannt},
                    new Global.DataCombobox<eWochentag>() { Wert = eWochentag.Montag, BezeichnungKey = "GlobalHeader-Montag" },
                    new Global.DataCombobox<eWochentag>() { Wert = eWochentag.Dienstag, BezeichnungKey = "GlobalHeader-Dienstag" },
                    new Global.DataCombobox<eWochentag>() { Wert = eWochentag.Mittwoch, BezeichnungKey = "GlobalHeader-Mittwoch" },
                    new Global.DataCombobox<eWochentag>() { Wert = eWochentag.Donnerstag, BezeichnungKey = "GlobalHeader-Donnerstag" },
                    new Global.DataCombobox<eWochentag>() { Wert = eWochentag.Freitag, BezeichnungKey = "GlobalHeader-Freitag" },
                    new Global.DataCombobox<eWochentag>() { Wert = eWochentag.Samstag, BezeichnungKey = "GlobalHeader-Samstag" },
                    new Global.DataCombobox<eWochentag>() { Wert = eWochentag.Sonntag, BezeichnungKey = "GlobalHeader-Sonntag" }
                };
            }
        }

        /// <summary>
        /// Holds thirteen entries: Unbekannt at index 0, then Januar to Dezember at indices 1 to
        /// 12. An index therefore equals DateTime.Month for the same month, for example index 3 for
        /// Maerz.
        /// </summary>
        public static List<Global.DataCombobox<eMonat>> TableMonat
        {
            get
            {
                return new List<Global.DataCombobox<eMonat>>()
                {
                    new Global.DataCombobox<eMonat>(){ Wert = eMonat.Unbekannt},
                    new Global.DataCombobox<eMonat>() { Wert = eMonat.Januar, BezeichnungKey = "Combobox-Januar" },
                    new Global.DataCombobox<eMonat>() { Wert = eMonat.Februar, BezeichnungKey = "Combobox-Februar" },
                    new Global.DataCombobox<eMonat>() { Wert = eMonat.Maerz, BezeichnungKey = "Combobox-Maerz" },
                    new Global.DataCombobox<eMonat>() { Wert = eMonat.April, BezeichnungKey = "Combobox-April" },
                    new Global.DataCombobox<eMonat>() { Wert = eMonat.Mai, BezeichnungKey = "Combobox-Mai" },
                    new Global.DataCombobox<eMonat>() { Wert = eMonat.Juni, BezeichnungKey = "Combobox-Juni" },
                    new Global.DataCombobox<eMonat>() { Wert = eMonat.Juli, BezeichnungKey = "Combobox-Juli" },
                    new Global.DataCombobox<eMonat>() { Wert = eMonat.August, BezeichnungKey = "Combobox-August" },
                    new Global.DataCombobox<eMonat>() { Wert = eMonat.September, BezeichnungKey = "Combobox-September" },
                    new Global.DataCombobox<eMonat>() { Wert = eMonat.Oktober, BezeichnungKey = "Combobox-Oktober" },
                    new Global.DataCombobox<eMonat>() { Wert = eMonat.November, BezeichnungKey = "Combobox-November" },
                    new Global.DataCombobox<eMonat>() { Wert = eMonat.Dezember, BezeichnungKey = "Combobox-Dezember" }
                };
            }
        }
    }
}
