/*
 * Two bindable data holders: a client row that extends DataFehlzeitenArbeitsunfaehigZeile with
 * display texts, a substitute employee number, a substitute approval, eAU feedback data and a
 * read-only reason, and DataFehlzeitenArbeitsunfaehigZusatzinfo, a flat set of dates, flags, day
 * counts and key numbers plus a child list. Both classes share one life cycle: Clear resets the
 * fields the class owns to fixed defaults, CopyFrom copies field by field and falls back to Clear
 * on a null source, and a list overload copies only the first element. CreateFrom turns a plain
 * base row into a client row, keeping the base part and leaving every client-only field at its
 * default. During CopyFrom, the row's approval object and the child list are updated in place
 * rather than replaced.
 */
using norbeVo.Workflows.Templates;
using privoRo.Global;
using privoRo.WorkflowsShared;
using Newtonsoft.Json;
using System.Collections.Generic;

namespace privoRo.Lohn.Fehlzeiten
{
    /// <summary>
    /// One absence row on the client side, built on the base row; it also supplies ImageDelete for
    /// IImageDelete.
    /// </summary>
    public class DataFehlzeitenArbeitsunfaehigZeileClient : DataFehlzeitenArbeitsunfaehigZeile, IImageDelete
    {
        /// <summary>
        /// Only the approval object is created here. The other client fields keep their field
        /// initializers, so TableEAURueckmeldungen and AktuelleRueckmeldung start as null until
        /// Clear or CreateFrom runs.
        /// </summary>
        public DataFehlzeitenArbeitsunfaehigZeileClient()
        {
            GenehmigungVertretung = new DataWorkflowGenehmigung();
        }

        public override void Clear()
        {
            // The base part is reset first, then the client-only fields. Texts become empty
            // strings rather than null, the number becomes 0, and the feedback table becomes a new
            // empty list, so callers can enumerate it after a reset.
            base.Clear();

            ArtBescheinigungText = "";
            AusfallschluesselText = "";
            GrundAbfrageText = "";
            FkInternetMandantMitarbeiterVertretungLfdNr = 0;
            BezeichnungVertretung = "";
            BezeichnungBescheinigung = "";
            BezeichnungMitarbeiter = "";
            BezeichnungFehlzeit = "";
            BezeichnungStatus = "";
            IsNeueKrankmeldung = false;
            AktuelleRueckmeldung = null;
            TableEAURueckmeldungen = new List<DataFehlzeitenArbeitsunfaehigEauRueckmeldung>();
            // The approval object is cleared in place, which keeps the same instance; the
            // null-conditional call skips it if the property was set to null.
            GenehmigungVertretung?.Clear();
            ReadOnlyGrund = eZeileReadOnlyGrund.Unbekannt;
        }

        public void CopyFrom(DataFehlzeitenArbeitsunfaehigZeileClient source)
        {
            // A null source counts as nothing to copy: the row is fully reset instead of the
            // method throwing.
            if (source == null)
            {
                Clear();
                return;
            }

            base.CopyFrom(source);

            // Client-only fields are copied after the base part; the strings, the number, the flag
            // and the enum are plain value assignments.
            ArtBescheinigungText = source.ArtBescheinigungText;
            AusfallschluesselText = source.AusfallschluesselText;
            GrundAbfrageText = source.GrundAbfrageText;
            FkInternetMandantMitarbeiterVertretungLfdNr = source.FkInternetMandantMitarbeiterVertretungLfdNr;
            BezeichnungVertretung = source.BezeichnungVertretung;
            BezeichnungBescheinigung = source.BezeichnungBescheinigung;
            BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
            BezeichnungFehlzeit = source.BezeichnungFehlzeit;
            BezeichnungStatus = source.BezeichnungStatus;
            IsNeueKrankmeldung = source.IsNeueKrankmeldung;
            // The current feedback entry is assigned by reference. After the copy, both rows point
            // to the same object, so a change made through one row is visible through the other.
            AktuelleRueckmeldung = source.AktuelleRueckmeldung;
            ReadOnlyGrund = source.ReadOnlyGrund;

            // Copies into this row's own approval instance instead of adopting the source's, so
            // the two rows keep separate approval objects. GenehmigungVertretung must be non-null
            // at this point, because the call has no null check.
            GenehmigungVertretung.CopyFrom(source.GenehmigungVertretung);
        }

        /// <summary>
        /// Only the first element is used and any further entries are ignored. Example: a list of
        /// three rows copies liste[0]. A null or empty list clears the row when isClearOnEmpty is
        /// true and leaves it untouched when it is false.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenArbeitsunfaehigZeileClient> liste, bool isClearOnEmpty = true)
        {
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty) Clear();
            }
            else
            {
                // Delegates to the single-row overload, so a null first element also ends in
                // Clear.
                CopyFrom(liste[0]);
            }
        }

        /// <summary>
        /// The static type of source is the base class, so d.CopyFrom(source) cannot bind to the
        /// client overload above and uses the inherited base-type CopyFrom. The client-only fields
        /// are then set explicitly, so the result carries client defaults whatever the base copy
        /// did. A null source returns a row built only by the constructor.
        /// </summary>
        public static DataFehlzeitenArbeitsunfaehigZeileClient CreateFrom(DataFehlzeitenArbeitsunfaehigZeile source)
        {
            if (source == null)
            {
                return new DataFehlzeitenArbeitsunfaehigZeileClient();
            }

            var d = new DataFehlzeitenArbeitsunfaehigZeileClient();
            d.CopyFrom(source);

            d.ArtBescheinigungText = "";
            d.AusfallschluesselText = "";
            d.GrundAbfrageText = "";
            d.FkInternetMandantMitarbeiterVertretungLfdNr = 0;
            d.BezeichnungVertretung = "";
            d.BezeichnungBescheinigung = "";
            d.BezeichnungMitarbeiter = "";
            d.BezeichnungFehlzeit = "";
            d.BezeichnungStatus = "";
            d.IsNeueKrankmeldung = false;
            d.AktuelleRueckmeldung = null;
            d.TableEAURueckmeldungen = new List<DataFehlzeitenArbeitsunfaehigEauRueckmeldung>();
            // Unlike Clear, this step assigns a brand-new approval object rather than clearing the
            // existing one.
            d.GenehmigungVertretung = new DataWorkflowGenehmigung();
            d.ReadOnlyGrund = eZeileReadOnlyGrund.Unbekannt;
            return d;
        }

        /// <summary>
        /// Each text property below defaults to an empty string and stores its value through
        /// SetProperty, as every property with a backing field in this file does.
        /// </summary>
        private string _artBescheinigungText = "";
        public string ArtBescheinigungText
        {
            get => _artBescheinigungText;
            set => SetProperty(ref _artBescheinigungText, value);
        }

        private string _ausfallschluesselText = "";
        public string AusfallschluesselText
        {
            get => _ausfallschluesselText;
            set => SetProperty(ref _ausfallschluesselText, value);
        }

        private string _grundAbfrageText = "";
        public string GrundAbfrageText
        {
            get => _grundAbfrageText;
            set => SetProperty(ref _grundAbfrageText, value);
        }

        /// <summary>
        /// Number of the substitute employee; 0 is the value that Clear and CreateFrom reset it to.
        /// </summary>
        private int _fkInternetMandantMitarbeiterVertretungLfdNr = 0;
        public int FkInternetMandantMitarbeiterVertretungLfdNr
        {
            get => _fkInternetMandantMitarbeiterVertretungLfdNr;
            set => SetProperty(ref _fkInternetMandantMitarbeiterVertretungLfdNr, value);
        }

        private string _bezeichnungVertretung = "";
        public string BezeichnungVertretung
        {
            get => _bezeichnungVertretung;
            set => SetProperty(ref _bezeichnungVertretung, value);
        }

        private string _bezeichnungBescheinigung = "";
        public string BezeichnungBescheinigung
        {
            get => _bezeichnungBescheinigung;
            set => SetProperty(ref _bezeichnungBescheinigung, value);
        }

        private string _bezeichnungMitarbeiter = "";
        public string BezeichnungMitarbeiter
        {
            get => _bezeichnungMitarbeiter;
            set => SetProperty(ref _bezeichnungMitarbeiter, value);
        }

        private string _bezeichnungFehlzeit = "";
        public string BezeichnungFehlzeit
        {
            get => _bezeichnungFehlzeit;
            set => SetProperty(ref _bezeichnungFehlzeit, value);
        }

        private string _bezeichnungStatus = "";
        public string BezeichnungStatus
        {
            get => _bezeichnungStatus;
            set => SetProperty(ref _bezeichnungStatus, value);
        }

        /// <summary>
        /// This field has no initializer; the constructor supplies the instance that CopyFrom later
        /// copies into.
        /// </summary>
        private DataWorkflowGenehmigung _genehmigungVertretung;
        public DataWorkflowGenehmigung GenehmigungVertretung
        {
            get => _genehmigungVertretung;
            set => SetProperty(ref _genehmigungVertretung, value);
        }

        private bool _isNeueKrankmeldung;
        public bool IsNeueKrankmeldung
        {
            get => _isNeueKrankmeldung;
            set => SetProperty(ref _isNeueKrankmeldung, value);
        }

        /// <summary>
        /// Computed from the base row's IsZugriffReadOnly and excluded from JSON serialization. It
        /// returns an empty string when access is read-only and "delete16" otherwise, so it never
        /// needs resetting or copying.
        /// </summary>
        [JsonIgnore]
        public string ImageDelete { get { return (IsZugriffReadOnly) ? "" : "delete16"; } }

        /// <summary>
        /// A single feedback entry held apart from the table below; it is null after Clear and
        /// after CreateFrom.
        /// </summary>
        private DataFehlzeitenArbeitsunfaehigEauRueckmeldung _aktuelleRueckmeldung = null;
        public DataFehlzeitenArbeitsunfaehigEauRueckmeldung AktuelleRueckmeldung
        {
            get => _aktuelleRueckmeldung;
            set => SetProperty(ref _aktuelleRueckmeldung, value);
        }

        /// <summary>
        /// Starts as null; Clear and CreateFrom each replace it with a new empty list.
        /// </summary>
        private List<DataFehlzeitenArbeitsunfaehigEauRueckmeldung> _eAuRueckmeldungen = null;
        public List<DataFehlzeitenArbeitsunfaehigEauRueckmeldung> TableEAURueckmeldungen
        {
            get => _eAuRueckmeldungen;
            set => SetProperty(ref _eAuRueckmeldungen, value);
        }

        /// <summary>
        /// Reason a row is read-only. Unbekannt (0) is both the default value of the enum and the
        /// value every reset path sets.
        /// </summary>
        public enum eZeileReadOnlyGrund
        {
            Unbekannt = 0,
            EauFormularVorhanden = 1,
        }

        private eZeileReadOnlyGrund _readOnlyGrund = eZeileReadOnlyGrund.Unbekannt;
        public eZeileReadOnlyGrund ReadOnlyGrund
        {
            get => _readOnlyGrund;
            set => SetProperty(ref _readOnlyGrund, value);
        }
    }

    /// <summary>
    /// Supporting data for an absence entry: employment dates, the incapacity period, default
    /// dates, two day counts, flags, four key numbers and a list of child entries.
    /// </summary>
    public class DataFehlzeitenArbeitsunfaehigZusatzinfo : BindableBase
    {
        /// <summary>
        /// The list must exist before Clear runs, because Clear empties it by calling
        /// LohnMandantMitarbeiterStammKind.Clear(). Swapping these two lines would make
        /// construction throw a NullReferenceException.
        /// </summary>
        public DataFehlzeitenArbeitsunfaehigZusatzinfo()
        {
            LohnMandantMitarbeiterStammKind = new List<DataLohnMandantMitarbeiterStammKindKrank>();
            Clear();
        }

        public void Clear()
        {
            // All six dates reset to DateTime.MinValue, so a caller can compare against MinValue
            // to tell that a date was never filled.
            Austritt = System.DateTime.MinValue;
            Eintritt = System.DateTime.MinValue;
            ArbeitsunfaehigSeit = System.DateTime.MinValue;
            ArbeitsunfaehigBis = System.DateTime.MinValue;
            DefaultGesundAm = System.DateTime.MinValue;
            DefaultKrankBis = System.DateTime.MinValue;
            // Gesundmeldung resets to Manuell; the enum is nested in
            // DataWorkflowArbeitsunfaehigkeit.
            Gesundmeldung = DataWorkflowArbeitsunfaehigkeit.eGesundmeldung.Manuell;
            IsElektronischeArbeitsunfaehigkeitsbescheinigungAbrufbar = false;
            IsKeineMeldungKindKrankOhneBescheinigung = false;
            IsSamstagArbeitstag = false;
            IsGesund = false;
            IsMeldungAuFehlt = false;
            IsWorkflowFehlt = false;
            IsAusfallschluesselFehlen = false;
            IsAuswahlKindBeiKindKrankErforderlich = false;
            IsResttagKrankmeldenMoeglich = false;
            IsHalberTagKrankmeldenMoeglich = false;
            // The two day counts and the four key numbers all reset to 0.
            VertretungErforderlichNachTagen = 0;
            BescheinigungErforderlichNachTage = 0;
            FkFehlzeitenStammAusfallschluesselEauArztLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr = 0;
            // The list is emptied in place rather than replaced, so any holder of the list
            // reference sees it become empty.
            LohnMandantMitarbeiterStammKind.Clear();
        }

        public void CopyFrom(DataFehlzeitenArbeitsunfaehigZusatzinfo source)
        {
            // A null source resets every field, exactly as Clear does.
            if (source == null)
            {
                Clear();
                return;
            }

            // Scalar fields are copied one to one; every property that Clear resets is also copied
            // here.
            Austritt = source.Austritt;
            Eintritt = source.Eintritt;
            ArbeitsunfaehigSeit = source.ArbeitsunfaehigSeit;
            ArbeitsunfaehigBis = source.ArbeitsunfaehigBis;
            DefaultGesundAm = source.DefaultGesundAm;
            DefaultKrankBis = source.DefaultKrankBis;
            Gesundmeldung = source.Gesundmeldung;
            IsGesund = source.IsGesund;
            IsMeldungAuFehlt = source.IsMeldungAuFehlt;
            IsSamstagArbeitstag = source.IsSamstagArbeitstag;
            IsElektronischeArbeitsunfaehigkeitsbescheinigungAbrufbar = source.IsElektronischeArbeitsunfaehigkeitsbescheinigungAbrufbar;
            IsKeineMeldungKindKrankOhneBescheinigung = source.IsKeineMeldungKindKrankOhneBescheinigung;
            IsWorkflowFehlt = source.IsWorkflowFehlt;
            IsAusfallschluesselFehlen = source.IsAusfallschluesselFehlen;
            IsAuswahlKindBeiKindKrankErforderlich = source.IsAuswahlKindBeiKindKrankErforderlich;
            IsResttagKrankmeldenMoeglich = source.IsResttagKrankmeldenMoeglich;
            IsHalberTagKrankmeldenMoeglich = source.IsHalberTagKrankmeldenMoeglich;
            VertretungErforderlichNachTagen = source.VertretungErforderlichNachTagen;
            BescheinigungErforderlichNachTage = source.BescheinigungErforderlichNachTage;
            FkFehlzeitenStammAusfallschluesselEauArztLfdNr = source.FkFehlzeitenStammAusfallschluesselEauArztLfdNr;
            FkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr = source.FkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr;
            FkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr = source.FkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr;
            FkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr = source.FkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr;
            // The list is emptied and refilled from the source's items. The two objects keep
            // separate lists but share the child entries, since AddRange copies references.
            // Example: a source with two children leaves this list holding exactly those two
            // instances, whatever it held before.
            LohnMandantMitarbeiterStammKind.Clear();
            LohnMandantMitarbeiterStammKind.AddRange(source.LohnMandantMitarbeiterStammKind);
        }

        /// <summary>
        /// Only liste[0] is used. Unlike the row's list overload, there is no flag here, so a null
        /// or empty list always clears.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenArbeitsunfaehigZusatzinfo> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
            }
            else
            {
                CopyFrom(liste[0]);
            }
        }

        /// <summary>
        /// The two day counts below are plain integers with 0 as their reset value; nothing in
        /// these classes checks their range.
        /// </summary>
        private int _vertretungErforderlichNachTagen;
        public int VertretungErforderlichNachTagen
        {
            get => _vertretungErforderlichNachTagen;
            set => SetProperty(ref _vertretungErforderlichNachTagen, value);
        }

        private int _bescheinigungErforderlichNachTage;
        public int BescheinigungErforderlichNachTage
        {
            get => _bescheinigungErforderlichNachTage;
            set => SetProperty(ref _bescheinigungErforderlichNachTage, value);
        }

        private System.DateTime _eintritt;
        public System.DateTime Eintritt
        {
            get => _eintritt;
            set => SetProperty(ref _eintritt, value);
        }

        private System.DateTime _austritt;
        public System.DateTime Austritt
        {
            get => _austritt;
            set => SetProperty(ref _austritt, value);
        }

        private System.DateTime _arbeitsunfaehigSeit;
        public System.DateTime ArbeitsunfaehigSeit
        {
            get => _arbeitsunfaehigSeit;
            set => SetProperty(ref _arbeitsunfaehigSeit, value);
        }

        private System.DateTime _arbeitsunfaehigBis;
        public System.DateTime ArbeitsunfaehigBis
        {
            get => _arbeitsunfaehigBis;
            set => SetProperty(ref _arbeitsunfaehigBis, value);
        }

        private System.DateTime _defaultGesundAm;
        public System.DateTime DefaultGesundAm
        {
            get => _defaultGesundAm;
            set => SetProperty(ref _defaultGesundAm, value);
        }

        private System.DateTime _defaultKrankBis;
        public System.DateTime DefaultKrankBis
        {
            get => _defaultKrankBis;
            set => SetProperty(ref _defaultKrankBis, value);
        }

        /// <summary>
        /// Unlike the other properties, this auto-property is not routed through SetProperty. Clear
        /// and CopyFrom both assume it is non-null, since they call methods on it directly.
        /// </summary>
        public List<DataLohnMandantMitarbeiterStammKindKrank> LohnMandantMitarbeiterStammKind { get; set; }

        private bool _isElektronischeArbeitsunfaehigkeitsbescheinigungAbrufbar;
        public bool IsElektronischeArbeitsunfaehigkeitsbescheinigungAbrufbar
        {
            get => _isElektronischeArbeitsunfaehigkeitsbescheinigungAbrufbar;
            set => SetProperty(ref _isElektronischeArbeitsunfaehigkeitsbescheinigungAbrufbar, value);
        }

        private bool _isGesund;
        public bool IsGesund
        {
            get => _isGesund;
            set => SetProperty(ref _isGesund, value);
        }

        /// <summary>
        /// Reset value Manuell; it is copied as a plain enum value.
        /// </summary>
        private DataWorkflowArbeitsunfaehigkeit.eGesundmeldung _gesundmeldung;
        public DataWorkflowArbeitsunfaehigkeit.eGesundmeldung Gesundmeldung
        {
            get => _gesundmeldung;
            set => SetProperty(ref _gesundmeldung, value);
        }

        private bool _isSamstagArbeitstag;
        public bool IsSamstagArbeitstag
        {
            get => _isSamstagArbeitstag;
            set => SetProperty(ref _isSamstagArbeitstag, value);
        }

        /// <summary>
        /// One of four key numbers; each is reset to 0 by Clear and copied one to one by CopyFrom.
        /// </summary>
        private int _fkFehlzeitenStammAusfallschluesselEauArztLfdNr;
        public int FkFehlzeitenStammAusfallschluesselEauArztLfdNr
        {
            get => _fkFehlzeitenStammAusfallschluesselEauArztLfdNr;
            set => SetProperty(ref _fkFehlzeitenStammAusfallschluesselEauArztLfdNr, value);
        }

        private int _fkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr;
        public int FkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr
        {
            get => _fkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr;
            set => SetProperty(ref _fkFehlzeitenStammAusfallschluesselEauKrankenhausLfdNr, value);
        }

        private int _fkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr;
        public int FkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr
        {
            get => _fkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr;
            set => SetProperty(ref _fkFehlzeitenStammAusfallschluesselEauArbeitsunfallLfdNr, value);
        }

        private int _fkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr;
        public int FkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr
        {
            get => _fkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr;
            set => SetProperty(ref _fkFehlzeitenStammAusfallschluesselEauSonstigerUnfallLfdNr, value);
        }

        /// <summary>
        /// Flags from here to the end of the class all reset to false in Clear and are copied
        /// unchanged by CopyFrom.
        /// </summary>
        private bool _isAusfallschluesselFehlen;
        public bool IsAusfallschluesselFehlen
        {
            get => _isAusfallschluesselFehlen;
            set => SetProperty(ref _isAusfallschluesselFehlen, value);
        }

        private bool _isWorkflowFehlt;
        public bool IsWorkflowFehlt
        {
            get => _isWorkflowFehlt;
            set => SetProperty(ref _isWorkflowFehlt, value);
        }

        private bool _isKeineMeldungKindKrankOhneBescheinigung;
        public bool IsKeineMeldungKindKrankOhneBescheinigung
        {
            get => _isKeineMeldungKindKrankOhneBescheinigung;
            set => SetProperty(ref _isKeineMeldungKindKrankOhneBescheinigung, value);
        }

        private bool _isAuswahlKindBeiKindKrankErforderlich;
        public bool IsAuswahlKindBeiKindKrankErforderlich
        {
            get => _isAuswahlKindBeiKindKrankErforderlich;
            set => SetProperty(ref _isAuswahlKindBeiKindKrankErforderlich, value);
        }

        private bool _isResttagKrankmeldenMoeglich;
        public bool IsResttagKrankmeldenMoeglich
        {
            get => _isResttagKrankmeldenMoeglich;
            set => SetProperty(ref _isResttagKrankmeldenMoeglich, value);
        }

        private bool _isMeldungAuFehlt;
        public bool IsMeldungAuFehlt
        {
            get => _isMeldungAuFehlt;
            set => SetProperty(ref _isMeldungAuFehlt, value);
        }

        /// <summary>
        /// The last flag, reset and copied the same way as the others; it is assigned through
        /// SetProperty like the rest.
        /// </summary>
        private bool _isHalberTagKrankmeldenMoeglich;
        public bool IsHalberTagKrankmeldenMoeglich
        {
            get => _isHalberTagKrankmeldenMoeglich;
            set => SetProperty(ref _isHalberTagKrankmeldenMoeglich, value);
        }
    }
}
