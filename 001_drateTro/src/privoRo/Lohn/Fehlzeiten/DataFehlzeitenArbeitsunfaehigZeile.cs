/*
 * Holds one row of an incapacity-for-work record and makes it bindable. The row keeps planned and
 * actual dates, the kind of row, approval data, the latest electronic incapacity reply from the
 * health insurer, and two collections of reply and prior-illness records. Clear and the two
 * CopyFrom overloads reset a row or take it over from another row. The dates, row colour, icon
 * names, read-only flag and label keys are computed from the stored fields and marked JsonIgnore.
 * Static tables supply combobox entries. The nested reply types carry their own Clear, CopyFrom
 * and Clone, and the row uses Clone so copied rows never share collection items.
 */
using privoRo.Global;
using privoRo.WorkflowsShared;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using static privoRo.Global.MyGlobalEnums;

namespace privoRo.Lohn.Fehlzeiten
{
    /// <summary>
    /// A bindable row that also reports a field status and a grid row colour. The legacy row kind
    /// and the legacy reply code stay readable, and the computed properties fall back to them when
    /// the newer fields hold Unbekannt.
    /// </summary>
    public class DataFehlzeitenArbeitsunfaehigZeile : BindableBase, IFeldStatus, IGridViewRowColor
    {
        /// <summary>
        /// TableGrundAbfrage offers all five values. TableGrundAbfrageSonderfunktion leaves out
        /// KeineAbfrage and labels Unbekannt as "no special function".
        /// </summary>
        public enum eGrundAbfrage
        {
            Unbekannt = 0,
            KrankheitVertragsarztVertragszahnarzt = 1,
            ArbeitsunfallBerufskrankheit = 2,
            StationaereKrankenhausbehandlung = 3,
            KeineAbfrage = 4
        }

        /// <summary>
        /// RowBackground exempts Ende and Unbekannt from the missing absence-key check.
        /// ArtArbeitsunfaehigkeitZeileBezeichnungKey has label keys for seven of these kinds, and
        /// KrankmeldungNachArbeitsaufnahme, KrankmeldungNurVormittags and
        /// KrankmeldungNurNachmittags fall through to the Unbekannt key.
        /// </summary>
        public enum eArtArbeitsunfaehigkeitZeile
        {
            Unbekannt = 0,
            KrankmeldungOhneArbeitsunfaehigkeitsbescheinigung = 1,
            ElektronischeArbeitsunfaehigkeitsbescheinigung = 2,
            Arbeitsunfaehigkeitsbescheinigung = 3,
            Ende = 4,
            KrankmeldungKindKrank = 5,
            KrankmeldungKindKrankOhneBescheinigung = 6,
            KrankmeldungNachArbeitsaufnahme = 7,
            KrankmeldungNurVormittags = 8,
            KrankmeldungNurNachmittags = 9,
            KrankmeldungKindKrankKrankenhaus = 10,
        }

        /// <summary>
        /// The values are implicit, so Unbekannt is 0 and is also the default. The legacy
        /// reply-code derivation treats any value other than Unbekannt as proof that a certificate
        /// type was reported.
        /// </summary>
        public enum eArtBescheinigung
        {
            Unbekannt,
            Erstbescheinigung,
            Folgebescheinigung,
        }

        /// <summary>
        /// Clear sets Keine. Nothing in this class derives this status from other fields, so it
        /// changes only when a caller sets it or CopyFrom copies it.
        /// </summary>
        public enum eStatusArbeitsunfaehigkeit
        {
            Keine = 0,
            Ungueltig = 1,
            WartetAufGenehmigung = 2,
            OhneBescheinigung = 3,
            ElektronischeAuAbgelehnt = 4,
            ElektronischeAuAngefordert = 5,
            MitPapierbescheinigung = 6,
            ElektronischeAuVorhanden = 7,
            ElektronischeAuDeaktiviert = 8,
            ElektronischeAuWartetAufVersand = 9,
        }

        /// <summary>
        /// Several names match members of eStatusArbeitsunfaehigkeit but carry other numbers, for
        /// example ElektronischeAuVorhanden is 5 here and 7 there, so the two enums must not be
        /// cast into each other.
        /// </summary>
        public enum eStatusElektronischeArbeitsunfaehigkeit
        {
            Unbekannt = 0,
            ElektronischeAuBereitZumVersenden = 1,
            ElektronischeAuVersendet = 2,
            ElektronischeAuKrankenkasseNichtZustaendig = 3,
            ElektronischeAuLiegtNichtVor = 4,
            ElektronischeAuVorhanden = 5,
            ElektronischeAuVersandFehler = 6,
            ElektronischeAuVersandKomServerFehler = 7,
            ElektronischeAuRueckmeldungFehler = 8,
            ElektronischeAuNichtGefunden = 9,
            ElektronischeAuDeaktiviert = 10,
            ElektronischeAuWartetAufVersand = 11
        }

        /// <summary>
        /// Clear stamps every new or reset row with this value (2), while CopyFrom carries over the
        /// source row's DataVersion unchanged.
        /// </summary>
        public const int CurrrentAuZeileVersion = 2;

        private Guid _belegId;
        private System.DateTime _datumBisSoll;
        private System.DateTime _datumVonSoll;
        private System.DateTime _datumBisIst;
        private System.DateTime _datumVonIst;
        /// <summary>
        /// The Clear call in the constructor overwrites this "" initializer with null, as it does
        /// for the Rueckmeldung string fields below that also start as "".
        /// </summary>
        private string _bemerkung = "";
        private DataWorkflowGenehmigung _genehmigung1;
        private eArtBescheinigung _artBescheinigung;
        private MyGlobalEnums.eFeldStatus _feldStatus;
        private eStatusElektronischeArbeitsunfaehigkeit _statusElektronischeArbeitsunfaehigkeit;
        /// <summary>
        /// Nur für Kompatibilität mit alten Daten. Ansonten _artArbeitsunfaehigkeitZeileNeu verwenden.
        /// </summary>
        [Obsolete("Nur für Kompatibilität mit alten Daten. Ansonten _artArbeitsunfaehigkeitZeileNeu verwenden.")]
        private eArtArbeitsunfaehigkeitZeile _artArbeitsunfaehigkeitZeile;
        /// <summary>
        /// RowBackground and ArtArbeitsunfaehigkeitZeileBezeichnungKey use this value first and
        /// fall back to the legacy kind only while it is Unbekannt.
        /// </summary>
        private eArtArbeitsunfaehigkeitZeile _artArbeitsunfaehigkeitZeileNeu;
        private eGrundAbfrage _grundAbfrage;
        private eStatusArbeitsunfaehigkeit _statusArbeitsunfaehigkeit;
        private bool _isFestgeschrieben;
        private bool _isZugriffReadOnly;
        private bool _isKrankmeldungDurchArbeitnehmerErfolgt;

        private int _fehlzeitenArbeitsunfaehigZeileLfdNr;
        private int _fkFehlzeitenArbeitsunfaehigLfdNr;
        private int _fkAblageFileLfdNr;
        private int _fkFehlzeitenStammAusfallschluesselLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantMitarbeiterStammKindLfdNr;
        private int _fkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr;

        private bool _isUnfall;
        private bool _isBenachrichtigungDeaktiviert;

        private string _rueckmeldungDatensatzID = "";
        private string _rueckmeldungTrackID = "";
        private bool _rueckmeldungArbeitsunfall;
        private bool _rueckmeldungDArztZugewiesen;
        private bool _rueckmeldungSonstigerUnfallUnfallfolgen;
        private DateTime _rueckmeldungAUSeit;
        private DateTime _rueckmeldungFestgestelltAm;
        private bool _rueckmeldungStationaererAufenthalt;
        private DateTime _rueckmeldungStationaererAufenthaltAufnahmetag;
        private DateTime _rueckmeldungStationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung;
        private DateTime _rueckmeldungVoraussichtlichAUBis;
        private eArtBescheinigung _rueckmeldungBescheinigungsart;
        /// <summary>
        /// This is the legacy numeric reply code. It is null when absent, and the reply-code getter
        /// derives an enum value from it while the enum field is still Unbekannt.
        /// </summary>
        private int? _rueckmeldungKennzeichenAktuelleArbeitsunfaehigkeit;
        private ObservableCollection<DataEauRueckmeldung> _rueckmeldungen;
        private string _rueckmeldungInfo;
        private DateTime _rueckmeldungLastDatum;

        private ObservableCollection<DataVorerkrankungRueckmeldung> _vorerkrankungen;

        private string _rueckmeldungReferenzID;
        private string _rueckmeldungAnsprechpartnerGeschlecht = "";
        private string _rueckmeldungAnsprechpartnerName = "";
        private string _rueckmeldungAnsprechpartnerTelefon = "";
        private string _rueckmeldungBezeichnungKrankenkasse = "";
        private string _rueckmeldungPostleitzahlKrankenkasse = "";
        private string _rueckmeldungOrtKrankenkasse = "";

        /// <summary>
        /// This is the stored reply code. The property getter returns it whenever it is not
        /// Unbekannt; otherwise the getter may derive a value from the legacy code.
        /// </summary>
        private eKennzeichenDerEauRueckmeldung _rueckmeldungKennzeichenDerEauRueckmeldung;
        private DateTime _rueckmeldungTatsaechlichAUBis;
        private string _rueckmeldungEauVersion;

        private bool _rueckmeldungIsStorno;
        private string _rueckmeldungStornoOriginalDatensatzId;

        private string _rueckmeldungAktenzeichen;

        /// <summary>
        /// DataVersion lets callers tell rows built at the current version from rows loaded with an
        /// older one.
        /// </summary>
        private int _dataVersion;

        /// <summary>
        /// The approval object and both collections must exist before Clear runs, because Clear
        /// calls Clear on each of them and would fail on null.
        /// </summary>
        public DataFehlzeitenArbeitsunfaehigZeile()
        {
            Genehmigung1 = new DataWorkflowGenehmigung();
            Rueckmeldungen = new ObservableCollection<DataEauRueckmeldung>();
            Vorerkrankungen = new ObservableCollection<DataVorerkrankungRueckmeldung>();

            Clear();
        }

        /// <summary>
        /// Resets every stored field to its empty value: 0 for keys, MinValue for dates, null for
        /// strings, Unbekannt or Keine for enums and false for flags. The approval object and both
        /// collections are emptied in place, not replaced. It is virtual so derived rows can extend
        /// the reset.
        /// </summary>
        public virtual void Clear()
        {
            // Reset rows count as current-version rows, so a cleared row loses any older version
            // number it had.
            DataVersion = DataFehlzeitenArbeitsunfaehigZeile.CurrrentAuZeileVersion;

            FehlzeitenArbeitsunfaehigZeileLfdNr = 0;
            ArtArbeitsunfaehigkeitZeile = eArtArbeitsunfaehigkeitZeile.Unbekannt;
            ArtArbeitsunfaehigkeitZeileNeu = eArtArbeitsunfaehigkeitZeile.Unbekannt;
            ArtBescheinigung = eArtBescheinigung.Unbekannt;
            // new Guid() is Guid.Empty, which marks the row as having no document.
            BelegId = new Guid();
            Bemerkung = null;
            // new DateTime() equals DateTime.MinValue, which DatumVon, DatumBis and the
            // DatumGesundAm setter treat as "not set".
            DatumBisSoll = new System.DateTime();
            DatumVonIst = new System.DateTime();
            DatumVonSoll = new System.DateTime();
            DatumBisIst = new System.DateTime();
            FeldStatus = MyGlobalEnums.eFeldStatus.Unbekannt;
            FkAblageFileLfdNr = 0;
            FkFehlzeitenArbeitsunfaehigLfdNr = 0;
            FkFehlzeitenStammAusfallschluesselLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterStammKindLfdNr = 0;
            GrundAbfrage = eGrundAbfrage.Unbekannt;
            StatusArbeitsunfaehigkeit = eStatusArbeitsunfaehigkeit.Keine;
            IsFestgeschrieben = false;
            IsZugriffReadOnly = false;

            IsUnfall = false;
            IsBenachrichtigungDeaktiviert = false;
            IsKrankmeldungDurchArbeitnehmerErfolgt = false;
            StatusElektronischeArbeitsunfaehigkeit = eStatusElektronischeArbeitsunfaehigkeit.Unbekannt;

            RueckmeldungEauVersion = null;
            RueckmeldungArbeitsunfall = false;
            RueckmeldungDArztZugewiesen = false;
            RueckmeldungSonstigerUnfallUnfallfolgen = false;
            RueckmeldungAUSeit = new System.DateTime();
            RueckmeldungFestgestelltAm = new System.DateTime();
            RueckmeldungStationaererAufenthalt = false;
            RueckmeldungStationaererAufenthaltAufnahmetag = new System.DateTime();
            RueckmeldungStationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung = new System.DateTime();
            // The legacy code is cleared first. Setting the enum below to Unbekannt would not null
            // it, because the setter only clears the legacy code for values other than Unbekannt.
            RueckmeldungKennzeichenAktuelleArbeitsunfaehigkeit = new int?();
            RueckmeldungKennzeichenDerEauRueckmeldung = eKennzeichenDerEauRueckmeldung.Unbekannt;
            RueckmeldungVoraussichtlichAUBis = new System.DateTime();
            RueckmeldungTatsaechlichAUBis = new System.DateTime();
            RueckmeldungBescheinigungsart = eArtBescheinigung.Unbekannt;
            RueckmeldungDatensatzID = null;
            RueckmeldungTrackID = null;
            RueckmeldungReferenzID = null;
            RueckmeldungAnsprechpartnerGeschlecht = null;
            RueckmeldungAnsprechpartnerName = null;
            RueckmeldungAnsprechpartnerTelefon = null;
            RueckmeldungBezeichnungKrankenkasse = null;
            RueckmeldungPostleitzahlKrankenkasse = null;
            RueckmeldungOrtKrankenkasse = null;
            RueckmeldungInfo = null;
            RueckmeldungIsStorno = false;
            RueckmeldungStornoOriginalDatensatzId = null;
            RueckmeldungAktenzeichen = null;
            RueckmeldungLastDatum = new System.DateTime();

            // These objects keep their identity, so bindings that hold the approval object or the
            // collections still point at the now-empty instances.
            Genehmigung1.Clear();
            Rueckmeldungen.Clear();
            Vorerkrankungen.Clear();
        }

        /// <summary>
        /// Overwrites this row with the values of source, or clears it when source is null. Scalars
        /// are assigned directly, the approval object copies in place, and both collections are
        /// rebuilt from clones.
        /// </summary>
        public void CopyFrom(DataFehlzeitenArbeitsunfaehigZeile source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // The source's version is kept, so copying an old-version row into a fresh row does
            // not mark the copy as current.
            DataVersion = source.DataVersion;
            FehlzeitenArbeitsunfaehigZeileLfdNr = source.FehlzeitenArbeitsunfaehigZeileLfdNr;
            ArtArbeitsunfaehigkeitZeile = source.ArtArbeitsunfaehigkeitZeile;
            ArtArbeitsunfaehigkeitZeileNeu = source.ArtArbeitsunfaehigkeitZeileNeu;
            ArtBescheinigung = source.ArtBescheinigung;
            BelegId = source.BelegId;
            Bemerkung = source.Bemerkung;
            DatumBisSoll = source.DatumBisSoll;
            DatumVonIst = source.DatumVonIst;
            DatumVonSoll = source.DatumVonSoll;
            DatumBisIst = source.DatumBisIst;
            FeldStatus = source.FeldStatus;
            FkAblageFileLfdNr = source.FkAblageFileLfdNr;
            FkFehlzeitenArbeitsunfaehigLfdNr = source.FkFehlzeitenArbeitsunfaehigLfdNr;
            FkFehlzeitenStammAusfallschluesselLfdNr = source.FkFehlzeitenStammAusfallschluesselLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterStammKindLfdNr = source.FkInternetMandantMitarbeiterStammKindLfdNr;
            FkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr = source.FkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr;
            GrundAbfrage = source.GrundAbfrage;
            IsFestgeschrieben = source.IsFestgeschrieben;
            IsZugriffReadOnly = source.IsZugriffReadOnly;
            IsUnfall = source.IsUnfall;
            IsBenachrichtigungDeaktiviert = source.IsBenachrichtigungDeaktiviert;
            IsKrankmeldungDurchArbeitnehmerErfolgt = source.IsKrankmeldungDurchArbeitnehmerErfolgt;

            StatusElektronischeArbeitsunfaehigkeit = source.StatusElektronischeArbeitsunfaehigkeit;
            StatusArbeitsunfaehigkeit = source.StatusArbeitsunfaehigkeit;

            RueckmeldungEauVersion = source.RueckmeldungEauVersion;
            RueckmeldungArbeitsunfall = source.RueckmeldungArbeitsunfall;
            RueckmeldungDArztZugewiesen = source.RueckmeldungDArztZugewiesen;
            RueckmeldungSonstigerUnfallUnfallfolgen = source.RueckmeldungSonstigerUnfallUnfallfolgen;
            RueckmeldungAUSeit = source.RueckmeldungAUSeit;
            RueckmeldungFestgestelltAm = source.RueckmeldungFestgestelltAm;
            RueckmeldungStationaererAufenthalt = source.RueckmeldungStationaererAufenthalt;
            RueckmeldungStationaererAufenthaltAufnahmetag = source.RueckmeldungStationaererAufenthaltAufnahmetag;
            RueckmeldungStationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung = source.RueckmeldungStationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung;
            // The legacy code must be copied before the enum below. The source getter may then
            // return a derived value such as AU, and setting a non-Unbekannt value that differs
            // from this row's stored field nulls the copied legacy code here. For example, a
            // source with legacy code 1 and stored Unbekannt ends up with stored
            // UnzustaendigeKrankenkasseOderUnbekanntePerson and legacy null.
            RueckmeldungKennzeichenAktuelleArbeitsunfaehigkeit = source.RueckmeldungKennzeichenAktuelleArbeitsunfaehigkeit;
            RueckmeldungKennzeichenDerEauRueckmeldung = source.RueckmeldungKennzeichenDerEauRueckmeldung;
            RueckmeldungTatsaechlichAUBis = source.RueckmeldungTatsaechlichAUBis;
            RueckmeldungVoraussichtlichAUBis = source.RueckmeldungVoraussichtlichAUBis;
            RueckmeldungBescheinigungsart = source.RueckmeldungBescheinigungsart;
            RueckmeldungDatensatzID = source.RueckmeldungDatensatzID;
            RueckmeldungTrackID = source.RueckmeldungTrackID;
            RueckmeldungReferenzID = source.RueckmeldungReferenzID;
            RueckmeldungAnsprechpartnerGeschlecht = source.RueckmeldungAnsprechpartnerGeschlecht;
            RueckmeldungAnsprechpartnerName = source.RueckmeldungAnsprechpartnerName;
            RueckmeldungAnsprechpartnerTelefon = source.RueckmeldungAnsprechpartnerTelefon;
            RueckmeldungBezeichnungKrankenkasse = source.RueckmeldungBezeichnungKrankenkasse;
            RueckmeldungPostleitzahlKrankenkasse = source.RueckmeldungPostleitzahlKrankenkasse;
            RueckmeldungOrtKrankenkasse = source.RueckmeldungOrtKrankenkasse;
            RueckmeldungInfo = source.RueckmeldungInfo;
            RueckmeldungLastDatum = source.RueckmeldungLastDatum;
            RueckmeldungIsStorno = source.RueckmeldungIsStorno;
            RueckmeldungStornoOriginalDatensatzId = source.RueckmeldungStornoOriginalDatensatzId;
            RueckmeldungAktenzeichen = source.RueckmeldungAktenzeichen;

            // Copies into the existing approval object instead of taking the source's instance, so
            // the two rows never share it.
            Genehmigung1.CopyFrom(source.Genehmigung1);

            // New collections of cloned items mean later edits to either row's reply or
            // prior-illness entries do not show up in the other row. The reply Clone also
            // normalises legacy codes the same way CopyFrom does above.
            Rueckmeldungen = new ObservableCollection<DataEauRueckmeldung>(source.Rueckmeldungen.Select(i => i.Clone()));
            Vorerkrankungen = new ObservableCollection<DataVorerkrankungRueckmeldung>(source.Vorerkrankungen.Select(i => i.Clone()));
        }

        /// <summary>
        /// Takes over only the first list entry and ignores the rest. For a null or empty list the
        /// row is cleared when isClearOnEmpty is true, and otherwise left exactly as it was.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenArbeitsunfaehigZeile> liste, bool isClearOnEmpty = true)
        {
            // A list with one entry reaches the else branch. A list with zero entries, or null,
            // never touches the row when the flag is false.
            if (liste == null || liste.Count < 1)
            {
                if (isClearOnEmpty)
                    Clear();
            }
            else
            {
                CopyFrom(liste[0]);
            }
        }

        public int FehlzeitenArbeitsunfaehigZeileLfdNr
        {
            get { return _fehlzeitenArbeitsunfaehigZeileLfdNr; }
            set { SetProperty(ref _fehlzeitenArbeitsunfaehigZeileLfdNr, value); }
        }

        public int FkFehlzeitenArbeitsunfaehigLfdNr
        {
            get { return _fkFehlzeitenArbeitsunfaehigLfdNr; }
            set { SetProperty(ref _fkFehlzeitenArbeitsunfaehigLfdNr, value); }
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

        public int FkAblageFileLfdNr
        {
            get { return _fkAblageFileLfdNr; }
            set { SetProperty(ref _fkAblageFileLfdNr, value); }
        }

        /// <summary>
        /// RowBackground turns red when this key is below 1 for most row kinds, so RowBackground is
        /// named along with the change.
        /// </summary>
        public int FkFehlzeitenStammAusfallschluesselLfdNr
        {
            get { return _fkFehlzeitenStammAusfallschluesselLfdNr; }
            set { SetPropertyEx(ref _fkFehlzeitenStammAusfallschluesselLfdNr, value, "RowBackground"); }
        }

        public int FkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr
        {
            get { return _fkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr; }
            set { SetProperty(ref _fkFehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr, value); }
        }

        public int FkInternetMandantMitarbeiterStammKindLfdNr
        {
            get { return _fkInternetMandantMitarbeiterStammKindLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterStammKindLfdNr, value); }
        }

        /// <summary>
        /// Version dieser Zeile. Basierend auf CurrentAuZeileVersion.
        /// </summary>
        public int DataVersion
        {
            get { return _dataVersion; }
            set { SetProperty(ref _dataVersion, value); }
        }

        public System.DateTime DatumVonIst
        {
            get { return _datumVonIst; }
            set { SetProperty(ref _datumVonIst, value); }
        }

        public System.DateTime DatumBisIst
        {
            get { return _datumBisIst; }
            set { SetProperty(ref _datumBisIst, value); }
        }

        public System.DateTime DatumVonSoll
        {
            get { return _datumVonSoll; }
            set { SetProperty(ref _datumVonSoll, value); }
        }

        public System.DateTime DatumBisSoll
        {
            get { return _datumBisSoll; }
            set { SetProperty(ref _datumBisSoll, value); }
        }

        public string Bemerkung
        {
            get { return _bemerkung; }
            set { SetProperty(ref _bemerkung, value); }
        }

        public eGrundAbfrage GrundAbfrage
        {
            get { return _grundAbfrage; }
            set { SetProperty(ref _grundAbfrage, value); }
        }

        public eArtBescheinigung ArtBescheinigung
        {
            get { return _artBescheinigung; }
            set { SetProperty(ref _artBescheinigung, value); }
        }

        /// <summary>
        /// Nur für Kompatibilität mit alten Daten. Ansonten ArtArbeitsunfaehigkeitZeileNeu verwenden.
        /// </summary>
        [Obsolete("Nur für Kompatibilität mit alten Daten. Ansonten ArtArbeitsunfaehigkeitZeileNeu verwenden.")]
        public eArtArbeitsunfaehigkeitZeile ArtArbeitsunfaehigkeitZeile
        {
            get { return _artArbeitsunfaehigkeitZeile; }
            // RowBackground reads the legacy kind whenever ArtArbeitsunfaehigkeitZeileNeu is
            // Unbekannt, so RowBackground is named with this change.
            set { SetPropertyEx(ref _artArbeitsunfaehigkeitZeile, value, "RowBackground"); }
        }

        public eArtArbeitsunfaehigkeitZeile ArtArbeitsunfaehigkeitZeileNeu
        {
            get { return _artArbeitsunfaehigkeitZeileNeu; }
            // RowBackground switches on this kind first, which is why RowBackground is named with
            // the change.
            set { SetPropertyEx(ref _artArbeitsunfaehigkeitZeileNeu, value, "RowBackground"); }
        }

        public eStatusElektronischeArbeitsunfaehigkeit StatusElektronischeArbeitsunfaehigkeit
        {
            get { return _statusElektronischeArbeitsunfaehigkeit; }
            set { SetProperty(ref _statusElektronischeArbeitsunfaehigkeit, value); }
        }

        public MyGlobalEnums.eFeldStatus FeldStatus
        {
            get { return _feldStatus; }
            // IsReadOnly, ImageNameFeldStatus and ImageNameDelete are computed from the status or
            // sit beside it in the grid, and are named with each change. The two read-only flags
            // below pass the same three names.
            set { SetPropertyEx(ref _feldStatus, value, "IsReadOnly", "ImageNameFeldStatus", "ImageNameDelete"); }
        }

        public DataWorkflowGenehmigung Genehmigung1
        {
            get { return _genehmigung1; }
            set { SetProperty(ref _genehmigung1, value); }
        }

        public bool IsZugriffReadOnly
        {
            get { return _isZugriffReadOnly; }
            // IsReadOnly is true when this flag, IsFestgeschrieben, or FeldStatus Verarbeitet
            // holds. ImageNameDelete is empty when this flag is set.
            set { SetPropertyEx(ref _isZugriffReadOnly, value, "IsReadOnly", "ImageNameFeldStatus", "ImageNameDelete"); }
        }

        public bool IsFestgeschrieben
        {
            get { return _isFestgeschrieben; }
            set { SetPropertyEx(ref _isFestgeschrieben, value, "IsReadOnly", "ImageNameFeldStatus", "ImageNameDelete"); }
        }

        public bool IsKrankmeldungDurchArbeitnehmerErfolgt
        {
            get { return _isKrankmeldungDurchArbeitnehmerErfolgt; }
            set { SetProperty(ref _isKrankmeldungDurchArbeitnehmerErfolgt, value); }
        }

        public bool IsUnfall
        {
            get { return _isUnfall; }
            set { SetProperty(ref _isUnfall, value); }
        }

        public bool IsBenachrichtigungDeaktiviert
        {
            get { return _isBenachrichtigungDeaktiviert; }
            set { SetProperty(ref _isBenachrichtigungDeaktiviert, value); }
        }

        public Guid BelegId
        {
            get { return _belegId; }
            set { SetProperty(ref _belegId, value); }
        }

        /// <summary>
        /// Uses the actual start when one is set and otherwise the planned start. An actual start
        /// left at MinValue, as after Clear, yields DatumVonSoll.
        /// </summary>
        public System.DateTime DatumVon
        {
            get
            {
                return DatumVonIst == System.DateTime.MinValue ? DatumVonSoll : DatumVonIst;
            }
        }

        /// <summary>
        /// Falls back to the planned end when the actual end is unset (MinValue) or open-ended (its
        /// date equals MaxValue's date). For example, an actual end of MaxValue yields
        /// DatumBisSoll, and an actual end on day D yields day D.
        /// </summary>
        public System.DateTime DatumBis
        {
            get
            {
                return DatumBisIst == System.DateTime.MinValue || DatumBisIst.Date == System.DateTime.MaxValue.Date ? DatumBisSoll : DatumBisIst;
            }
        }

        /// <summary>
        /// The first day the person counts as fit again. It is derived from DatumBisIst and not
        /// serialized, since DatumBisIst already carries the value.
        /// </summary>
        [JsonIgnore]
        public System.DateTime DatumGesundAm
        {
            get
            {
                // An open-ended actual end stays open-ended and is not moved a day, which would
                // overflow past MaxValue.
                if (this.DatumBisIst.Date == System.DateTime.MaxValue.Date)
                    return System.DateTime.MaxValue.Date;

                // der Tag wenn die AU beendet ist, ist der Tag nach dem "tatsächlichen Endezeitpunkt der Krankmeldung"
                return this.DatumBisIst.AddDays(1);
            }
            set
            {
                // This inverts the getter. Setting day D+1 stores DatumBisIst as day D, and the
                // getter returns D+1 again. MinValue is kept as "unset" instead of being shifted
                // below the smallest DateTime. Setting MaxValue.Date stores the day before it, and
                // the getter adds the day back, so the round trip still returns MaxValue.Date.
                this.DatumBisIst = value == System.DateTime.MinValue ? System.DateTime.MinValue : value.AddDays(-1);
            }
        }

        #region EAU-Rückmeldungen
        /// <summary>
        /// The setter replaces null with an empty collection, so Clear and CopyFrom can call
        /// members on it without null checks.
        /// </summary>
        public ObservableCollection<DataEauRueckmeldung> Rueckmeldungen
        {
            get { return _rueckmeldungen; }
            set { SetProperty(ref _rueckmeldungen, value ?? new ObservableCollection<DataEauRueckmeldung>()); }
        }

        public ObservableCollection<DataVorerkrankungRueckmeldung> Vorerkrankungen
        {
            get { return _vorerkrankungen; }
            set { SetProperty(ref _vorerkrankungen, value ?? new ObservableCollection<DataVorerkrankungRueckmeldung>()); }
        }

        public string RueckmeldungTrackID
        {
            get { return _rueckmeldungTrackID; }
            set { SetPropertyEx(ref _rueckmeldungTrackID, value, "RueckmeldungTrackID"); }
        }

        public string RueckmeldungDatensatzID
        {
            get { return _rueckmeldungDatensatzID; }
            set { SetProperty(ref _rueckmeldungDatensatzID, value); }
        }

        public string RueckmeldungReferenzID
        {
            get { return _rueckmeldungReferenzID; }
            set { SetPropertyEx(ref _rueckmeldungReferenzID, value, "RueckmeldungReferenzID"); }
        }

        public string RueckmeldungAktenzeichen
        {
            get { return _rueckmeldungAktenzeichen; }
            set { SetProperty(ref _rueckmeldungAktenzeichen, value); }
        }

        public bool RueckmeldungIsStorno
        {
            get { return _rueckmeldungIsStorno; }
            set { SetProperty(ref _rueckmeldungIsStorno, value); }
        }

        public string RueckmeldungStornoOriginalDatensatzId
        {
            get { return _rueckmeldungStornoOriginalDatensatzId; }
            set { SetProperty(ref _rueckmeldungStornoOriginalDatensatzId, value); }
        }

        public string RueckmeldungAnsprechpartnerGeschlecht
        {
            get { return _rueckmeldungAnsprechpartnerGeschlecht; }
            set { SetProperty(ref _rueckmeldungAnsprechpartnerGeschlecht, value); }
        }

        public string RueckmeldungAnsprechpartnerName
        {
            get { return _rueckmeldungAnsprechpartnerName; }
            set { SetProperty(ref _rueckmeldungAnsprechpartnerName, value); }
        }

        public string RueckmeldungAnsprechpartnerTelefon
        {
            get { return _rueckmeldungAnsprechpartnerTelefon; }
            set { SetProperty(ref _rueckmeldungAnsprechpartnerTelefon, value); }
        }

        public string RueckmeldungBezeichnungKrankenkasse
        {
            get { return _rueckmeldungBezeichnungKrankenkasse; }
            set { SetProperty(ref _rueckmeldungBezeichnungKrankenkasse, value); }
        }

        public string RueckmeldungPostleitzahlKrankenkasse
        {
            get { return _rueckmeldungPostleitzahlKrankenkasse; }
            set { SetProperty(ref _rueckmeldungPostleitzahlKrankenkasse, value); }
        }

        public string RueckmeldungOrtKrankenkasse
        {
            get { return _rueckmeldungOrtKrankenkasse; }
            set { SetProperty(ref _rueckmeldungOrtKrankenkasse, value); }
        }

        public System.DateTime RueckmeldungAUSeit
        {
            get { return _rueckmeldungAUSeit; }
            set { SetProperty(ref _rueckmeldungAUSeit, value); }
        }
        public System.DateTime RueckmeldungTatsaechlichAUBis
        {
            get { return _rueckmeldungTatsaechlichAUBis; }
            set { SetProperty(ref _rueckmeldungTatsaechlichAUBis, value); }
        }
        public System.DateTime RueckmeldungVoraussichtlichAUBis
        {
            get { return _rueckmeldungVoraussichtlichAUBis; }
            set { SetProperty(ref _rueckmeldungVoraussichtlichAUBis, value); }
        }
        public System.DateTime RueckmeldungFestgestelltAm
        {
            get { return _rueckmeldungFestgestelltAm; }
            set { SetProperty(ref _rueckmeldungFestgestelltAm, value); }
        }

        /// <summary>
        /// Legacy numeric reply code. RowBackground depends on it through the derived reply code,
        /// so RowBackground is named with each change.
        /// </summary>
        [Obsolete("RueckmeldungKennzeichenDerEauRueckmeldung benutzen")]
        public int? RueckmeldungKennzeichenAktuelleArbeitsunfaehigkeit
        {
            get { return _rueckmeldungKennzeichenAktuelleArbeitsunfaehigkeit; }
            set { SetPropertyEx(ref _rueckmeldungKennzeichenAktuelleArbeitsunfaehigkeit, value, "RowBackground"); }
        }

        public eKennzeichenDerEauRueckmeldung RueckmeldungKennzeichenDerEauRueckmeldung
        {
            // The stored value is returned when it is set, when the legacy row kind is not the
            // electronic certificate, when no legacy code exists, or when the reply is a
            // cancellation. The check uses the legacy ArtArbeitsunfaehigkeitZeile, not
            // ArtArbeitsunfaehigkeitZeileNeu. Only an electronic-certificate row that still holds
            // Unbekannt plus a legacy code reaches the derivation below.
            get
            {
                // RueckmeldungKennzeichenDerEauRueckmeldung gesetzt -> diesen Wert zurückgeben
                if (_rueckmeldungKennzeichenDerEauRueckmeldung != eKennzeichenDerEauRueckmeldung.Unbekannt
                    || ArtArbeitsunfaehigkeitZeile != eArtArbeitsunfaehigkeitZeile.ElektronischeArbeitsunfaehigkeitsbescheinigung
                    || !_rueckmeldungKennzeichenAktuelleArbeitsunfaehigkeit.HasValue
                    || RueckmeldungIsStorno)
                {
                    return _rueckmeldungKennzeichenDerEauRueckmeldung;
                }

                // sonst: versuchen aus alten Rückmeldungskennzeichen herzuleiten
                switch (_rueckmeldungKennzeichenAktuelleArbeitsunfaehigkeit)
                {
                    // Legacy codes 1 and 4 map straight to their enum values. Any other code, 0
                    // included, moves on to the flag checks.
                    case 1: return eKennzeichenDerEauRueckmeldung.UnzustaendigeKrankenkasseOderUnbekanntePerson;
                    case 4: return eKennzeichenDerEauRueckmeldung.NachweisLiegtNichtVor;
                }

                // A hospital stay beats an accident, so legacy code 2 with both flags set yields
                // Krankenhaus.
                if (_rueckmeldungStationaererAufenthalt)
                    return eKennzeichenDerEauRueckmeldung.Krankenhaus;

                if (_rueckmeldungArbeitsunfall)
                    return eKennzeichenDerEauRueckmeldung.AU;

                // Code 0 counts as a confirmed incapacity only if a certificate type was reported.
                // Code 0 with Unbekannt certificate type, or code 3 with no flags, yields
                // Unbekannt.
                if (_rueckmeldungKennzeichenAktuelleArbeitsunfaehigkeit == 0 && _rueckmeldungBescheinigungsart != eArtBescheinigung.Unbekannt)
                    return eKennzeichenDerEauRueckmeldung.AU;

                return eKennzeichenDerEauRueckmeldung.Unbekannt;
            }
            set
            {
                // Assigning the same value does nothing. A non-Unbekannt value drops the legacy
                // code for good, so the getter never derives from it again. Assigning Unbekannt
                // keeps the legacy code, so derivation can resume.
                if (_rueckmeldungKennzeichenDerEauRueckmeldung != value)
                {
                    _rueckmeldungKennzeichenDerEauRueckmeldung = value;

                    // wenn ein nicht Unbekannter Wert gesetzt wird, alten Kennzeichenwert löschen
                    if (value != eKennzeichenDerEauRueckmeldung.Unbekannt)
                        _rueckmeldungKennzeichenAktuelleArbeitsunfaehigkeit = null;
                }
            }
        }

        public string RueckmeldungEauVersion
        {
            get { return _rueckmeldungEauVersion; }
            set { SetProperty(ref _rueckmeldungEauVersion, value); }
        }

        public bool RueckmeldungArbeitsunfall
        {
            get { return _rueckmeldungArbeitsunfall; }
            set { SetProperty(ref _rueckmeldungArbeitsunfall, value); }
        }

        public bool RueckmeldungDArztZugewiesen
        {
            get { return _rueckmeldungDArztZugewiesen; }
            set { SetProperty(ref _rueckmeldungDArztZugewiesen, value); }
        }

        public bool RueckmeldungSonstigerUnfallUnfallfolgen
        {
            get { return _rueckmeldungSonstigerUnfallUnfallfolgen; }
            set { SetProperty(ref _rueckmeldungSonstigerUnfallUnfallfolgen, value); }
        }

        /// <summary>
        /// This and the two hospital-stay dates are still cleared and copied. Only the flag itself
        /// feeds the reply-code derivation.
        /// </summary>
        [Obsolete("in Version 2.0 gibt es nicht.")]
        public bool RueckmeldungStationaererAufenthalt
        {
            get { return _rueckmeldungStationaererAufenthalt; }
            set { SetProperty(ref _rueckmeldungStationaererAufenthalt, value); }
        }

        [Obsolete("in Version 2.0 gibt es nicht.")]
        public System.DateTime RueckmeldungStationaererAufenthaltAufnahmetag
        {
            get { return _rueckmeldungStationaererAufenthaltAufnahmetag; }
            set { SetProperty(ref _rueckmeldungStationaererAufenthaltAufnahmetag, value); }
        }

        [Obsolete("in Version 2.0 gibt es nicht.")]
        public System.DateTime RueckmeldungStationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung
        {
            get { return _rueckmeldungStationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung; }
            set { SetProperty(ref _rueckmeldungStationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung, value); }
        }

        public eArtBescheinigung RueckmeldungBescheinigungsart
        {
            get { return _rueckmeldungBescheinigungsart; }
            set { SetProperty(ref _rueckmeldungBescheinigungsart, value); }
        }

        public eStatusArbeitsunfaehigkeit StatusArbeitsunfaehigkeit
        {
            get { return _statusArbeitsunfaehigkeit; }
            set { SetProperty(ref _statusArbeitsunfaehigkeit, value); }
        }

        public string RueckmeldungInfo
        {
            get { return _rueckmeldungInfo; }
            set { SetProperty(ref _rueckmeldungInfo, value); }
        }

        public System.DateTime RueckmeldungLastDatum
        {
            get { return _rueckmeldungLastDatum; }
            set { SetProperty(ref _rueckmeldungLastDatum, value); }
        }

        #endregion

        /// <summary>
        /// Picks the grid row colour, and the first matching rule wins. Red marks a row without an
        /// absence key unless it is Ende or Unbekannt. Grey text marks a row with a tracking ID
        /// whose reply code does not confirm an incapacity. Black is used otherwise.
        /// </summary>
        [JsonIgnore]
        public eColor RowBackground
        {
            get
            {
                // The effective kind is ArtArbeitsunfaehigkeitZeileNeu unless that is Unbekannt,
                // in which case the legacy kind is used. With Neu Unbekannt, a legacy electronic
                // certificate and key 0, the row is red.
                switch (ArtArbeitsunfaehigkeitZeileNeu == eArtArbeitsunfaehigkeitZeile.Unbekannt ? ArtArbeitsunfaehigkeitZeile : ArtArbeitsunfaehigkeitZeileNeu)
                {
                    case eArtArbeitsunfaehigkeitZeile.Ende:
                        break;
                    case eArtArbeitsunfaehigkeitZeile.Unbekannt:
                        break;
                    default:
                        // Keys start at 1, so 0, the value after Clear, counts as missing.
                        if (FkFehlzeitenStammAusfallschluesselLfdNr < 1)
                            return eColor.Rot;
                        break;
                }

                // Only rows that have a tracking ID can turn grey. A row with an empty or
                // whitespace ID skips straight to black.
                if (!string.IsNullOrWhiteSpace(RueckmeldungTrackID))
                {
                    // GetValueOrDefault turns a null answer into false, so an undecided reply code
                    // also greys the row.
                    if (!RueckmeldungKennzeichenDerEauRueckmeldung.IsAuVorhanden().GetValueOrDefault())
                        return eColor.SchriftGrau;
                }

                // Lege als Standard-Farbe schwarz.
                return eColor.Schwarz;
            }
        }

        /// <summary>
        /// Maps the field status to an icon name. Any status not listed here gets the same blank
        /// icon as Unbekannt.
        /// </summary>
        [JsonIgnore]
        public string ImageNameFeldStatus
        {
            get
            {
                switch (FeldStatus)
                {
                    case MyGlobalEnums.eFeldStatus.Fehlerhaft:
                        return "error16";

                    case MyGlobalEnums.eFeldStatus.Freigegeben:
                        return "bullet_ball_green16";

                    case MyGlobalEnums.eFeldStatus.NichtFreigegeben:
                        return "bullet_ball_red16";

                    case MyGlobalEnums.eFeldStatus.Unbekannt:
                        return "blank16";

                    case MyGlobalEnums.eFeldStatus.Verarbeitet:
                        return "check16";
                }

                return "blank16";
            }
        }

        /// <summary>
        /// Returns the label resource key for the effective row kind, chosen with the same
        /// Neu-then-legacy fallback as RowBackground.
        /// </summary>
        [JsonIgnore]
        public string ArtArbeitsunfaehigkeitZeileBezeichnungKey
        {
            get
            {
                switch (ArtArbeitsunfaehigkeitZeileNeu == eArtArbeitsunfaehigkeitZeile.Unbekannt ? ArtArbeitsunfaehigkeitZeile : ArtArbeitsunfaehigkeitZeileNeu)
                {
                    case eArtArbeitsunfaehigkeitZeile.Arbeitsunfaehigkeitsbescheinigung:
                        return "GlobalHeader-AndereArbeitsunfaehigkeitsbescheinigungV2";

                    case eArtArbeitsunfaehigkeitZeile.ElektronischeArbeitsunfaehigkeitsbescheinigung:
                        return "GlobalHeader-ElektronischeArbeitsunfaehigkeitsbescheinigung";

                    case eArtArbeitsunfaehigkeitZeile.Ende:
                        return "GlobalHeader-ArbeitsunfaehigkeitBeenden";

                    case eArtArbeitsunfaehigkeitZeile.KrankmeldungKindKrank:
                        return "GlobalHeader-KrankmeldungKindKrank";

                    case eArtArbeitsunfaehigkeitZeile.KrankmeldungKindKrankOhneBescheinigung:
                        return "GlobalHeader-KrankmeldungKindKrankOhneBescheinigung";

                    case eArtArbeitsunfaehigkeitZeile.KrankmeldungKindKrankKrankenhaus:
                        return "GlobalHeader-KrankmeldungKindKrankKrankenhaus";

                    case eArtArbeitsunfaehigkeitZeile.KrankmeldungOhneArbeitsunfaehigkeitsbescheinigung:
                        return "GlobalHeader-OhneArbeitsunfaehigkeitsbescheinigung";
                }

                // Reached for Unbekannt, KrankmeldungNachArbeitsaufnahme,
                // KrankmeldungNurVormittags and KrankmeldungNurNachmittags.
                return "GlobalHeader-Unbekannt";
            }
        }

        /// <summary>
        /// An empty name hides the delete icon. Only IsZugriffReadOnly controls it, so a committed
        /// or processed row still shows the icon.
        /// </summary>
        [JsonIgnore]
        public string ImageNameDelete
        {
            get { return !IsZugriffReadOnly ? "delete16" : ""; }
        }

        /// <summary>
        /// Each of the three inputs names IsReadOnly in its setter, so a change to any one of them
        /// is announced with it.
        /// </summary>
        [JsonIgnore]
        public bool IsReadOnly => IsFestgeschrieben || IsZugriffReadOnly || FeldStatus == MyGlobalEnums.eFeldStatus.Verarbeitet;

        /// <summary>
        /// A new list is built on each read, so a caller may change the returned list without
        /// affecting other callers. The same holds for every table below.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eGrundAbfrage>> TableGrundAbfrageSonderfunktion
        {
            get
            {
                return new List<DataCombobox<eGrundAbfrage>>()
                {
                    new DataCombobox<eGrundAbfrage>() { Wert = eGrundAbfrage.Unbekannt, BezeichnungKey = "Combobox-KeineSonderFunktion" },
                    new DataCombobox<eGrundAbfrage>() { Wert = eGrundAbfrage.KrankheitVertragsarztVertragszahnarzt, BezeichnungKey =  "Combobox-KrankheitVertragsarztVertragszahnarzt" },
                    new DataCombobox<eGrundAbfrage>() { Wert = eGrundAbfrage.ArbeitsunfallBerufskrankheit, BezeichnungKey =  "Combobox-ArbeitsunfallBerufskrankheit" },
                    new DataCombobox<eGrundAbfrage>() { Wert = eGrundAbfrage.StationaereKrankenhausbehandlung, BezeichnungKey =  "Combobox-StationaereKrankenhausbehandlung" },
                };
            }
        }

        /// <summary>
        /// Unlike the list above, this one includes KeineAbfrage and uses an empty label for
        /// Unbekannt.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eGrundAbfrage>> TableGrundAbfrage
        {
            get
            {
                return new List<DataCombobox<eGrundAbfrage>>()
                {
                    new DataCombobox<eGrundAbfrage>() { Wert = eGrundAbfrage.Unbekannt, BezeichnungKey = "Combobox-Empty" },
                    new DataCombobox<eGrundAbfrage>() { Wert = eGrundAbfrage.KeineAbfrage, BezeichnungKey =  "Combobox-KeineAbfrage" },
                    new DataCombobox<eGrundAbfrage>() { Wert = eGrundAbfrage.KrankheitVertragsarztVertragszahnarzt, BezeichnungKey =  "Combobox-KrankheitVertragsarztVertragszahnarzt2" },
                    new DataCombobox<eGrundAbfrage>() { Wert = eGrundAbfrage.ArbeitsunfallBerufskrankheit, BezeichnungKey =  "ArbeitsunfallBerufskrankheit2" },
                    new DataCombobox<eGrundAbfrage>() { Wert = eGrundAbfrage.StationaereKrankenhausbehandlung, BezeichnungKey =  "Combobox-StationaereKrankenhausbehandlung2" },
                };
            }
        }

        /// <summary>
        /// Offers the legacy numeric codes 0 to 5. The reply-code derivation handles only 0, 1 and
        /// 4 explicitly, and the other codes fall through to the flag checks.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<int>> TableKennzeichen
        {
            get
            {
                return new List<DataCombobox<int>>()
                {
                    new DataCombobox<int>() { Wert = 0, BezeichnungKey = "Combobox-0"  },
                    new DataCombobox<int>() { Wert = 1, BezeichnungKey = "Combobox-1" },
                    new DataCombobox<int>() { Wert = 2, BezeichnungKey = "Combobox-2" },
                    new DataCombobox<int>() { Wert = 3, BezeichnungKey = "Combobox-3" },
                    new DataCombobox<int>() { Wert = 4, BezeichnungKey = "Combobox-4" },
                    new DataCombobox<int>() { Wert = 5, BezeichnungKey= "Combobox-5" }
                };
            }
        }

        #region Statische Tabelle für ComboBoxen
        /// <summary>
        /// Leaves out Unbekannt, so the combobox offers only first and follow-up certificates.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArtBescheinigung>> TableArtBescheinigung
        {
            get
            {
                return new List<DataCombobox<eArtBescheinigung>>()
                {
                    new DataCombobox<eArtBescheinigung>(){ Wert = eArtBescheinigung.Erstbescheinigung, BezeichnungKey = "Combobox-Erstbescheinigung"},
                    new DataCombobox<eArtBescheinigung>(){ Wert = eArtBescheinigung.Folgebescheinigung, BezeichnungKey = "Combobox-Folgebescheinigung"},
                };
            }
        }

        /// <summary>
        /// Lists all twelve enum values, with ElektronischeAuDeaktiviert and
        /// ElektronischeAuWartetAufVersand placed right after Unbekannt instead of in numeric
        /// order.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>> TableStatusElektronischeArbeitsunfaehigkeit
        {
            get
            {
                return new List<DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>>()
                {
                    new DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>(){ Wert = eStatusElektronischeArbeitsunfaehigkeit.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
                    new DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>(){ Wert = eStatusElektronischeArbeitsunfaehigkeit.ElektronischeAuDeaktiviert, BezeichnungKey = "Combobox-ElektronischeAuDeaktiviert"},
                    new DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>(){ Wert = eStatusElektronischeArbeitsunfaehigkeit.ElektronischeAuWartetAufVersand, BezeichnungKey = "Combobox-ElektronischeAuWartetAufVersand"},
                    new DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>(){ Wert = eStatusElektronischeArbeitsunfaehigkeit.ElektronischeAuBereitZumVersenden, BezeichnungKey = "Combobox-ElektronischeAuBereitZumVersenden"},
                    new DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>(){ Wert = eStatusElektronischeArbeitsunfaehigkeit.ElektronischeAuVersendet, BezeichnungKey = "Combobox-ElektronischeAuVersendet"},
                    new DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>(){ Wert = eStatusElektronischeArbeitsunfaehigkeit.ElektronischeAuKrankenkasseNichtZustaendig, BezeichnungKey = "Combobox-ElektronischeAuKrankenkasseNichtZustaendig"},
                    new DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>(){ Wert = eStatusElektronischeArbeitsunfaehigkeit.ElektronischeAuLiegtNichtVor, BezeichnungKey = "Combobox-ElektronischeAuLiegtNichtVor"},
                    new DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>(){ Wert = eStatusElektronischeArbeitsunfaehigkeit.ElektronischeAuVorhanden, BezeichnungKey = "Combobox-ElektronischeAuVorhanden"},
                    new DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>(){ Wert = eStatusElektronischeArbeitsunfaehigkeit.ElektronischeAuVersandFehler, BezeichnungKey = "Combobox-ElektronischeAuVersandFehler"},
                    new DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>(){ Wert = eStatusElektronischeArbeitsunfaehigkeit.ElektronischeAuVersandKomServerFehler, BezeichnungKey = "Combobox-ElektronischeAuVersandKomServerFehler"},
                    new DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>(){ Wert = eStatusElektronischeArbeitsunfaehigkeit.ElektronischeAuRueckmeldungFehler, BezeichnungKey = "Combobox-ElektronischeAuRueckmeldungFehler"},
                    new DataCombobox<eStatusElektronischeArbeitsunfaehigkeit>(){ Wert = eStatusElektronischeArbeitsunfaehigkeit.ElektronischeAuNichtGefunden, BezeichnungKey = "Combobox-ElektronischeAuNichtGefunden"},
                };
            }
        }

        /// <summary>
        /// Offers Unbekannt plus the three child-illness kinds;
        /// KrankmeldungKindKrankOhneBescheinigung comes last even though it is numbered before
        /// KrankmeldungKindKrankKrankenhaus.
        /// </summary>
        [JsonIgnore]
        public static List<DataCombobox<eArtArbeitsunfaehigkeitZeile>> TableArtKindKrank
        {
            get
            {
                return new List<DataCombobox<eArtArbeitsunfaehigkeitZeile>>()
                {
                    new DataCombobox<eArtArbeitsunfaehigkeitZeile>(){ Wert = eArtArbeitsunfaehigkeitZeile.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
                    new DataCombobox<eArtArbeitsunfaehigkeitZeile>(){ Wert = eArtArbeitsunfaehigkeitZeile.KrankmeldungKindKrank, BezeichnungKey = "Combobox-KrankmeldungKindKrank"},
                    new DataCombobox<eArtArbeitsunfaehigkeitZeile>(){ Wert = eArtArbeitsunfaehigkeitZeile.KrankmeldungKindKrankKrankenhaus, BezeichnungKey = "Combobox-KrankmeldungKindKrankKrankenhaus"},
                    new DataCombobox<eArtArbeitsunfaehigkeitZeile>(){ Wert = eArtArbeitsunfaehigkeitZeile.KrankmeldungKindKrankOhneBescheinigung, BezeichnungKey = "Combobox-KrankmeldungKindKrankOhneBescheinigung"},
                };
            }
        }
        #endregion

        /// <summary>
        /// A plain four-value record of a prior-illness reply. It has no change notification, and
        /// the row's CopyFrom copies it through Clone.
        /// </summary>
        public class DataVorerkrankungRueckmeldung
        {
            public DataVorerkrankungRueckmeldung()
            {
                Clear();
            }

            public void Clear()
            {
                // The record ID resets to "" rather than null, unlike the string IDs of the reply
                // record.
                DatensatzId = "";
                FkSolratiaDakotaRueckmeldungLfdNr = 0;
                FkSolratiaRueckmeldungEntgeltersatzleistungLfdNr = 0;
                DatumDerRueckmeldung = new System.DateTime();
            }

            /// <summary>
            /// Copies all four values, or clears this record when source is null.
            /// </summary>
            public void CopyFrom(DataVorerkrankungRueckmeldung source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }

                DatensatzId = source.DatensatzId;
                FkSolratiaDakotaRueckmeldungLfdNr = source.FkSolratiaDakotaRueckmeldungLfdNr;
                FkSolratiaRueckmeldungEntgeltersatzleistungLfdNr = source.FkSolratiaRueckmeldungEntgeltersatzleistungLfdNr;
                DatumDerRueckmeldung = source.DatumDerRueckmeldung;
            }

            /// <summary>
            /// Returns a new record carrying the same four values, so the copy and the original can
            /// change independently.
            /// </summary>
            public DataVorerkrankungRueckmeldung Clone()
            {
                var ret = new DataVorerkrankungRueckmeldung();
                ret.CopyFrom(this);

                return ret;
            }

            public int FkSolratiaRueckmeldungEntgeltersatzleistungLfdNr { get; set; }
            public int FkSolratiaDakotaRueckmeldungLfdNr { get; set; }
            public string DatensatzId { get; set; }
            public System.DateTime DatumDerRueckmeldung { get; set; }
        }

        /// <summary>
        /// One received electronic incapacity reply. The row's Rueckmeldungen holds these, and the
        /// row mirrors one reply in its own Rueckmeldung fields.
        /// </summary>
        public class DataEauRueckmeldung
        {
            /// <summary>
            /// Explicit backing fields let the reply-code getter read the legacy code and let its
            /// setter null it.
            /// </summary>
            private int? _kennzeichenAktuelleArbeitsunfaehigkeit;
            private eKennzeichenDerEauRueckmeldung _kennzeichenDerEauRueckmeldung;

            public DataEauRueckmeldung()
            {
                Clear();
            }

            /// <summary>
            /// Resets everything, including the two IDs that only this record carries: the
            /// cancellation GUID (to Guid.Empty) and the receipt key (to 0).
            /// </summary>
            public void Clear()
            {
                EauVersion = null;
                Arbeitsunfall = false;
                DArztZugewiesen = false;
                SonstigerUnfallUnfallfolgen = false;
                AUSeit = new System.DateTime();
                FestgestelltAm = new System.DateTime();
                StationaererAufenthalt = false;
                StationaererAufenthaltAufnahmetag = new System.DateTime();
                StationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung = new System.DateTime();
                KennzeichenAktuelleArbeitsunfaehigkeit = new int?();
                KennzeichenDerEauRueckmeldung = eKennzeichenDerEauRueckmeldung.Unbekannt;
                TatsaechlichAUBis = new System.DateTime();
                VoraussichtlichAUBis = new System.DateTime();
                Bescheinigungsart = eArtBescheinigung.Unbekannt;
                DatensatzID = null;
                TrackID = null;
                ReferenzID = null;
                IsStorno = false;
                StornoOriginalDatensatzId = null;
                StornoGuid = new Guid();
                Aktenzeichen = null;
                Empfangsdatum = new System.DateTime();
                FkRueckmeldungLfdNr = 0;
                AnsprechpartnerGeschlecht = null;
                AnsprechpartnerName = null;
                AnsprechpartnerTelefon = null;
                BezeichnungKrankenkasse = null;
                PostleitzahlKrankenkasse = null;
                OrtKrankenkasse = null;
                Info = null;
            }

            /// <summary>
            /// Copies every value or clears on a null source. As in the row's CopyFrom, the legacy
            /// code is assigned before the derived reply code, so a clone ends up with the derived
            /// enum and a null legacy code whenever derivation produced a value other than
            /// Unbekannt.
            /// </summary>
            public void CopyFrom(DataEauRueckmeldung source)
            {
                if (source == null)
                {
                    Clear();
                    return;
                }

                EauVersion = source.EauVersion;
                Arbeitsunfall = source.Arbeitsunfall;
                DArztZugewiesen = source.DArztZugewiesen;
                SonstigerUnfallUnfallfolgen = source.SonstigerUnfallUnfallfolgen;
                AUSeit = source.AUSeit;
                FestgestelltAm = source.FestgestelltAm;
                TatsaechlichAUBis = source.TatsaechlichAUBis;
                VoraussichtlichAUBis = source.VoraussichtlichAUBis;
                Bescheinigungsart = source.Bescheinigungsart;
                StationaererAufenthalt = source.StationaererAufenthalt;
                StationaererAufenthaltAufnahmetag = source.StationaererAufenthaltAufnahmetag;
                StationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung = source.StationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung;
                KennzeichenAktuelleArbeitsunfaehigkeit = source.KennzeichenAktuelleArbeitsunfaehigkeit;
                KennzeichenDerEauRueckmeldung = source.KennzeichenDerEauRueckmeldung;
                DatensatzID = source.DatensatzID;
                TrackID = source.TrackID;
                ReferenzID = source.ReferenzID;
                IsStorno = source.IsStorno;
                StornoOriginalDatensatzId = source.StornoOriginalDatensatzId;
                StornoGuid = source.StornoGuid;
                Aktenzeichen = source.Aktenzeichen;
                Empfangsdatum = source.Empfangsdatum;
                FkRueckmeldungLfdNr = source.FkRueckmeldungLfdNr;
                AnsprechpartnerGeschlecht = source.AnsprechpartnerGeschlecht;
                AnsprechpartnerName = source.AnsprechpartnerName;
                AnsprechpartnerTelefon = source.AnsprechpartnerTelefon;
                BezeichnungKrankenkasse = source.BezeichnungKrankenkasse;
                PostleitzahlKrankenkasse = source.PostleitzahlKrankenkasse;
                OrtKrankenkasse = source.OrtKrankenkasse;
                Info = source.Info;
            }

            /// <summary>
            /// Compares two replies by content, with an optional identity check first. A null other
            /// gives false, the same instance gives true, and null and empty strings count as equal
            /// throughout. This is a separate overload and is not used by collections or
            /// dictionaries.
            /// </summary>
            public bool Equals(DataEauRueckmeldung other, bool checkTrackIdAndDatensatzId)
            {
                if (other == null)
                    return false;

                if (ReferenceEquals(this, other))
                    return true;

                // With the flag false, tracking, record and reference IDs are ignored, so two
                // replies with different IDs but equal content compare as equal.
                if (checkTrackIdAndDatensatzId)
                {
                    // When both sides have a stored receipt key above 0, the keys and receipt
                    // dates must match as well as the three IDs. If either key is 0, only the
                    // three IDs are compared.
                    if (this.FkRueckmeldungLfdNr > 0 && other.FkRueckmeldungLfdNr > 0)
                    {
                        if (FkRueckmeldungLfdNr != other.FkRueckmeldungLfdNr
                            || Empfangsdatum != other.Empfangsdatum
                            || !EqualsIgnoreNullOrEmpty(DatensatzID, other.DatensatzID)
                            || !EqualsIgnoreNullOrEmpty(TrackID, other.TrackID)
                            || !EqualsIgnoreNullOrEmpty(ReferenzID, other.ReferenzID)
                            )
                            return false;
                    }
                    else if (!EqualsIgnoreNullOrEmpty(DatensatzID, other.DatensatzID)
                        || !EqualsIgnoreNullOrEmpty(TrackID, other.TrackID)
                        || !EqualsIgnoreNullOrEmpty(ReferenzID, other.ReferenzID)
                        )
                        return false;
                }

                // The content check reads KennzeichenDerEauRueckmeldung through its getter, so a
                // legacy-only reply and one holding the equivalent stored code can compare equal.
                // The raw legacy code is compared too, though, so they compare equal only when
                // that code matches on both sides. Receipt date and receipt key are not part of
                // this check.
                if (EqualsIgnoreNullOrEmpty(EauVersion, other.EauVersion)
                    && Arbeitsunfall == other.Arbeitsunfall
                    && DArztZugewiesen == other.DArztZugewiesen
                    && SonstigerUnfallUnfallfolgen == other.SonstigerUnfallUnfallfolgen
                    && AUSeit == other.AUSeit
                    && FestgestelltAm == other.FestgestelltAm
                    && TatsaechlichAUBis == other.TatsaechlichAUBis
                    && VoraussichtlichAUBis == other.VoraussichtlichAUBis
                    && Bescheinigungsart == other.Bescheinigungsart
                    && StationaererAufenthalt == other.StationaererAufenthalt
                    && StationaererAufenthaltAufnahmetag == other.StationaererAufenthaltAufnahmetag
                    && StationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung == other.StationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung
                    && KennzeichenAktuelleArbeitsunfaehigkeit == other.KennzeichenAktuelleArbeitsunfaehigkeit
                    && KennzeichenDerEauRueckmeldung == other.KennzeichenDerEauRueckmeldung
                    && IsStorno == other.IsStorno
                    && StornoGuid == other.StornoGuid
                    && EqualsIgnoreNullOrEmpty(Aktenzeichen, other.Aktenzeichen)
                    && EqualsIgnoreNullOrEmpty(StornoOriginalDatensatzId, other.StornoOriginalDatensatzId)
                    && EqualsIgnoreNullOrEmpty(AnsprechpartnerGeschlecht, other.AnsprechpartnerGeschlecht)
                    && EqualsIgnoreNullOrEmpty(AnsprechpartnerName, other.AnsprechpartnerName)
                    && EqualsIgnoreNullOrEmpty(AnsprechpartnerTelefon, other.AnsprechpartnerTelefon)
                    && EqualsIgnoreNullOrEmpty(BezeichnungKrankenkasse, other.BezeichnungKrankenkasse)
                    && EqualsIgnoreNullOrEmpty(PostleitzahlKrankenkasse, other.PostleitzahlKrankenkasse)
                    && EqualsIgnoreNullOrEmpty(OrtKrankenkasse, other.OrtKrankenkasse)
                    && EqualsIgnoreNullOrEmpty(Info, other.Info)
                    )
                    return true;

                return false;
            }

            /// <summary>
            /// Maps null and "" to "" before comparing. The default InvariantCulture comparison is
            /// case-sensitive, so null and "" match but "a" and "A" do not.
            /// </summary>
            private static bool EqualsIgnoreNullOrEmpty(string a, string b, StringComparison comparison = StringComparison.InvariantCulture)
            {
                return string.Equals(string.IsNullOrEmpty(a) ? "" : a, string.IsNullOrEmpty(b) ? "" : b, comparison);
            }

            public string TrackID { get; set; }
            public string DatensatzID { get; set; }
            public string ReferenzID { get; set; }

            public bool IsStorno { get; set; }
            public string StornoOriginalDatensatzId { get; set; }

            public string Aktenzeichen { get; set; }

            public DateTime Empfangsdatum { get; set; }

            public int FkRueckmeldungLfdNr { get; set; }

            public string AnsprechpartnerGeschlecht { get; set; }
            public string AnsprechpartnerName { get; set; }
            public string AnsprechpartnerTelefon { get; set; }
            public string BezeichnungKrankenkasse { get; set; }
            public string PostleitzahlKrankenkasse { get; set; }
            public string OrtKrankenkasse { get; set; }

            public Guid StornoGuid { get; set; }
            /// <summary>
            /// A reply counts as cancelled if it carries the cancellation flag or a non-empty
            /// cancellation GUID; either one is enough.
            /// </summary>
            public bool IsStorniert => IsStorno || StornoGuid != Guid.Empty;

            public System.DateTime AUSeit { get; set; }

            public System.DateTime TatsaechlichAUBis { get; set; }

            public System.DateTime VoraussichtlichAUBis { get; set; }

            public System.DateTime FestgestelltAm { get; set; }

            /// <summary>
            /// Legacy code. Setting a non-Unbekannt value on KennzeichenDerEauRueckmeldung resets
            /// it to null.
            /// </summary>
            [Obsolete("in Version 2.0 gibt es nicht.")]
            public int? KennzeichenAktuelleArbeitsunfaehigkeit
            {
                get { return _kennzeichenAktuelleArbeitsunfaehigkeit; }
                set { _kennzeichenAktuelleArbeitsunfaehigkeit = value; }
            }
            public eKennzeichenDerEauRueckmeldung KennzeichenDerEauRueckmeldung
            {
                // Same fallback as the row's getter, without the row-kind check and without the
                // accident flag. Here legacy code 2 with only Arbeitsunfall set stays Unbekannt,
                // while the row would report AU.
                get
                {
                    // KennzeichenDerEauRueckmeldung gesetzt -> diesen Wert zurückgeben
                    if (_kennzeichenDerEauRueckmeldung != eKennzeichenDerEauRueckmeldung.Unbekannt
                        || !_kennzeichenAktuelleArbeitsunfaehigkeit.HasValue
                        || IsStorno)
                    {
                        return _kennzeichenDerEauRueckmeldung;
                    }

                    // sonst: versuchen aus alten Rückmeldungskennzeichen herzuleiten
                    switch (_kennzeichenAktuelleArbeitsunfaehigkeit)
                    {
                        // Codes 1 and 4 map directly. All other codes go on to the hospital and
                        // certificate checks.
                        case 1: return eKennzeichenDerEauRueckmeldung.UnzustaendigeKrankenkasseOderUnbekanntePerson;
                        case 4: return eKennzeichenDerEauRueckmeldung.NachweisLiegtNichtVor;
                    }

                    if (StationaererAufenthalt)
                        return eKennzeichenDerEauRueckmeldung.Krankenhaus;

                    // Code 0 with a reported certificate type means AU; with Unbekannt certificate
                    // type the result stays Unbekannt.
                    if (_kennzeichenAktuelleArbeitsunfaehigkeit == 0
                        && Bescheinigungsart != eArtBescheinigung.Unbekannt)
                    {
                        return eKennzeichenDerEauRueckmeldung.AU;
                    }

                    return eKennzeichenDerEauRueckmeldung.Unbekannt;
                }
                set
                {
                    // Only a real change is stored. Any value other than Unbekannt also drops the
                    // legacy code, which makes the stored enum authoritative from then on.
                    if (_kennzeichenDerEauRueckmeldung != value)
                    {
                        _kennzeichenDerEauRueckmeldung = value;

                        // wenn ein nicht Unbekannter Wert gesetzt wird, alten Kennzeichenwert löschen
                        if (value != eKennzeichenDerEauRueckmeldung.Unbekannt)
                            _kennzeichenAktuelleArbeitsunfaehigkeit = null;
                    }
                }
            }

            public string EauVersion { get; set; }

            public bool Arbeitsunfall { get; set; }

            public bool DArztZugewiesen { get; set; }

            public bool SonstigerUnfallUnfallfolgen { get; set; }

            [Obsolete("in Version 2.0 gibt es nicht.")]
            public bool StationaererAufenthalt { get; set; }

            [Obsolete("in Version 2.0 gibt es nicht.")]
            public System.DateTime StationaererAufenthaltAufnahmetag { get; set; }

            [Obsolete("in Version 2.0 gibt es nicht.")]
            public System.DateTime StationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung { get; set; }

            public eArtBescheinigung Bescheinigungsart { get; set; }

            public string Info { get; set; }

            /// <summary>
            /// Builds a fresh reply and copies this one into it, so items in two rows'
            /// Rueckmeldungen collections never share state.
            /// </summary>
            public DataEauRueckmeldung Clone()
            {
                var ret = new DataEauRueckmeldung();
                ret.CopyFrom(this);

                return ret;
            }
        }
    }
}
