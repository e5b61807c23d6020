/*
 * Holds a Vorerkrankung Rueckmeldung as a header object plus a list of row objects. The header has
 * keys, contact, date and count fields; each row has a begin and end date, day counts, flags and
 * texts. Both classes follow one pattern: the constructor calls Clear, Clear writes empty strings,
 * zero, false and DateTime.MinValue, and CopyFrom either copies every field or clears on a null
 * source. The header copy builds fresh rows through Clone, so two headers never share row objects
 * after a copy. No value here is computed from another; counts, flags and dates are stored as
 * given.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using privoRo.Global;

namespace privoRo.Lohn.Fehlzeiten
{
    /// <summary>
    /// The string, date and list fields have no initializers, so they hold null or default values
    /// until the constructor's Clear runs. After that, strings are empty and Vorerkrankungen is an
    /// empty list rather than null.
    /// </summary>
    public class DataFehlzeitenVorerkrankungRueckmeldungClient : BindableBase
    {
        private string _aktenzeichen;
        private string _ansprechpartnerEmail;
        private string _ansprechpartnerName;
        private string _ansprechpartnerTelefon;
        private int _anzahlTageAnrechenbar;

        private int _anzahlTageLohnfortzahlungRest;

        private DateTime _auAbArbeitgeber;

        private DateTime _auAbKrankenkasse;

        private DateTime _beginn12MonatFrist;

        private string _bezeichnungMitarbeiter;

        private DateTime _datumRueckmeldung;

        private int _fkInternetMandantMitarbeiterLfdNr;

        private int _fkSolratiaVersandRueckmeldungEntgeltersatzleistungLfdNr;

        private int _fkMandantLfdNr;

        private string _grundDerAnforderungText;

        private string _hinweisKrankenkasseText;

        private bool _isAuBeginnAbweichend;

        private bool _isRueckmeldungOhneVorerkrankung;

        private bool _isRueckmeldungUnvollstaendig;

        private string _krankenkasse;

        private string _versicherungsnummer;

        /// <summary>
        /// Owned by this header: CopyFrom fills it with clones, and the setter never stores null.
        /// </summary>
        private List<DataFehlzeitenVorerkrankungRueckmeldungZeileClient> _vorerkrankungen;

        public DataFehlzeitenVorerkrankungRueckmeldungClient()
        {
            Clear();
        }

        /// <summary>
        /// DateTime.MinValue is the empty value for all four dates, so readers should compare
        /// against it rather than against null. A new list is assigned instead of emptying the old
        /// one, so a list handed out earlier keeps its rows.
        /// </summary>
        public void Clear()
        {
            Aktenzeichen = "";
            AnsprechpartnerEmail = "";
            AnsprechpartnerName = "";
            AnsprechpartnerTelefon = "";
            AnzahlTageAnrechenbar = 0;
            AnzahlTageLohnfortzahlungRest = 0;
            AuAbArbeitgeber = DateTime.MinValue;
            AuAbKrankenkasse = DateTime.MinValue;
            Beginn12MonatFrist = DateTime.MinValue;
            BezeichnungMitarbeiter = "";
            DatumRueckmeldung = DateTime.MinValue;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkSolratiaVersandRueckmeldungEntgeltersatzleistungLfdNr = 0;
            FkMandantLfdNr = 0;
            GrundDerAnforderungText = "";
            HinweisKrankenkasseText = "";
            IsAuBeginnAbweichend = false;
            IsRueckmeldungOhneVorerkrankung = false;
            IsRueckmeldungUnvollstaendig = false;
            Krankenkasse = "";
            Versicherungsnummer = "";
            Vorerkrankungen = new List<DataFehlzeitenVorerkrankungRueckmeldungZeileClient>();
        }

        /// <summary>
        /// Copies every header field one to one. AnzahlTageAnrechenbar and the flags are taken as
        /// stored, not recomputed from the rows.
        /// </summary>
        public void CopyFrom(DataFehlzeitenVorerkrankungRueckmeldungClient source)
        {
            if (source == null) { Clear(); return; }

            Aktenzeichen = source.Aktenzeichen;
            AnsprechpartnerEmail = source.AnsprechpartnerEmail;
            AnsprechpartnerName = source.AnsprechpartnerName;
            AnsprechpartnerTelefon = source.AnsprechpartnerTelefon;
            AnzahlTageAnrechenbar = source.AnzahlTageAnrechenbar;
            AnzahlTageLohnfortzahlungRest = source.AnzahlTageLohnfortzahlungRest;
            AuAbArbeitgeber = source.AuAbArbeitgeber;
            AuAbKrankenkasse = source.AuAbKrankenkasse;
            Beginn12MonatFrist = source.Beginn12MonatFrist;
            BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
            DatumRueckmeldung = source.DatumRueckmeldung;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkSolratiaVersandRueckmeldungEntgeltersatzleistungLfdNr = source.FkSolratiaVersandRueckmeldungEntgeltersatzleistungLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            GrundDerAnforderungText = source.GrundDerAnforderungText;
            HinweisKrankenkasseText = source.HinweisKrankenkasseText;
            IsAuBeginnAbweichend = source.IsAuBeginnAbweichend;
            IsRueckmeldungOhneVorerkrankung = source.IsRueckmeldungOhneVorerkrankung;
            IsRueckmeldungUnvollstaendig = source.IsRueckmeldungUnvollstaendig;
            Krankenkasse = source.Krankenkasse;
            Versicherungsnummer = source.Versicherungsnummer;
            // Each row is cloned, so the copy owns new row objects. If the source has two rows and
            // the copy's first row gets a new Bemerkung, the source row keeps its old text. A null
            // source list gives an empty list.
            Vorerkrankungen = source.Vorerkrankungen?.Select(i => i.Clone()).ToList() ?? new List<DataFehlzeitenVorerkrankungRueckmeldungZeileClient>();
        }

        /// <summary>
        /// Only the first header in the list is copied; null or empty clears.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenVorerkrankungRueckmeldungClient> liste)
        {
            if (liste == null || liste.Count < 1) { Clear(); return; }

            CopyFrom(liste[0]);
            return;
        }

        public int FkSolratiaVersandRueckmeldungEntgeltersatzleistungLfdNr
        {
            get => _fkSolratiaVersandRueckmeldungEntgeltersatzleistungLfdNr;
            set => SetProperty(ref _fkSolratiaVersandRueckmeldungEntgeltersatzleistungLfdNr, value);
        }

        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        public int FkInternetMandantMitarbeiterLfdNr
        {
            get => _fkInternetMandantMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
        }

        public string BezeichnungMitarbeiter
        {
            get => _bezeichnungMitarbeiter;
            set => SetProperty(ref _bezeichnungMitarbeiter, value);
        }

        public string Versicherungsnummer
        {
            get => _versicherungsnummer;
            set => SetProperty(ref _versicherungsnummer, value);
        }

        public DateTime DatumRueckmeldung
        {
            get => _datumRueckmeldung;
            set => SetProperty(ref _datumRueckmeldung, value);
        }

        public string Aktenzeichen
        {
            get => _aktenzeichen;
            set => SetProperty(ref _aktenzeichen, value);
        }

        public string Krankenkasse
        {
            get => _krankenkasse;
            set => SetProperty(ref _krankenkasse, value);
        }

        public string AnsprechpartnerName
        {
            get => _ansprechpartnerName;
            set => SetProperty(ref _ansprechpartnerName, value);
        }

        public string AnsprechpartnerTelefon
        {
            get => _ansprechpartnerTelefon;
            set => SetProperty(ref _ansprechpartnerTelefon, value);
        }

        public string AnsprechpartnerEmail
        {
            get => _ansprechpartnerEmail;
            set => SetProperty(ref _ansprechpartnerEmail, value);
        }

        public string GrundDerAnforderungText
        {
            get => _grundDerAnforderungText;
            set => SetProperty(ref _grundDerAnforderungText, value);
        }

        public string HinweisKrankenkasseText
        {
            get => _hinweisKrankenkasseText;
            set => SetProperty(ref _hinweisKrankenkasseText, value);
        }

        public bool IsRueckmeldungUnvollstaendig
        {
            get => _isRueckmeldungUnvollstaendig;
            set => SetProperty(ref _isRueckmeldungUnvollstaendig, value);
        }

        /// <summary>
        /// Not tied to Vorerkrankungen: an empty list and this flag are set separately.
        /// </summary>
        public bool IsRueckmeldungOhneVorerkrankung
        {
            get => _isRueckmeldungOhneVorerkrankung;
            set => SetProperty(ref _isRueckmeldungOhneVorerkrankung, value);
        }

        public DateTime AuAbArbeitgeber
        {
            get => _auAbArbeitgeber;
            set => SetProperty(ref _auAbArbeitgeber, value);
        }

        public DateTime AuAbKrankenkasse
        {
            get => _auAbKrankenkasse;
            set => SetProperty(ref _auAbKrankenkasse, value);
        }

        /// <summary>
        /// Stored independently of AuAbArbeitgeber and AuAbKrankenkasse; nothing here compares the
        /// two dates to set it.
        /// </summary>
        public bool IsAuBeginnAbweichend
        {
            get => _isAuBeginnAbweichend;
            set => SetProperty(ref _isAuBeginnAbweichend, value);
        }

        public DateTime Beginn12MonatFrist
        {
            get => _beginn12MonatFrist;
            set => SetProperty(ref _beginn12MonatFrist, value);
        }

        public int AnzahlTageAnrechenbar
        {
            get => _anzahlTageAnrechenbar;
            set => SetProperty(ref _anzahlTageAnrechenbar, value);
        }

        /// <summary>
        /// Not derived from AnzahlTageAnrechenbar. Both counts are set from outside, and CopyFrom
        /// copies them as stored.
        /// </summary>
        public int AnzahlTageLohnfortzahlungRest
        {
            get => _anzahlTageLohnfortzahlungRest;
            set => SetProperty(ref _anzahlTageLohnfortzahlungRest, value);
        }

        public List<DataFehlzeitenVorerkrankungRueckmeldungZeileClient> Vorerkrankungen
        {
            get => _vorerkrankungen;
            // A null value is replaced by a new empty list before SetProperty, so after
            // construction the getter does not return null.
            set => SetProperty(ref _vorerkrankungen, value ?? new List<DataFehlzeitenVorerkrankungRueckmeldungZeileClient>());
        }
    }

    /// <summary>
    /// One row of the reply, with the begin and end date, the day count, the creditable day count,
    /// two flags and three texts. All fields are value types or strings, so copying them field by
    /// field gives a fully independent row.
    /// </summary>
    public class DataFehlzeitenVorerkrankungRueckmeldungZeileClient : BindableBase
    {
        private string _anrechnungText;

        private int _anzahlTage;

        private int _anzahlTageAnrechenbar;

        private DateTime _beginAu;

        private string _bemerkung;

        private DateTime _endeAu;

        private bool _isAnrechenbar;

        private bool _isPruefungErforderlich;

        private string _nachweisText;

        public DataFehlzeitenVorerkrankungRueckmeldungZeileClient()
        {
            Clear();
        }

        /// <summary>
        /// Resets to the same empty values the header uses: empty strings, zero counts, false flags
        /// and DateTime.MinValue dates.
        /// </summary>
        public void Clear()
        {
            AnrechnungText = "";
            AnzahlTage = 0;
            AnzahlTageAnrechenbar = 0;
            BeginAu = DateTime.MinValue;
            Bemerkung = "";
            EndeAu = DateTime.MinValue;
            IsAnrechenbar = false;
            IsPruefungErforderlich = false;
            NachweisText = "";
        }

        /// <summary>
        /// A null source clears the row instead of throwing.
        /// </summary>
        public void CopyFrom(DataFehlzeitenVorerkrankungRueckmeldungZeileClient source)
        {
            if (source == null) { Clear(); return; }

            AnrechnungText = source.AnrechnungText;
            AnzahlTage = source.AnzahlTage;
            AnzahlTageAnrechenbar = source.AnzahlTageAnrechenbar;
            BeginAu = source.BeginAu;
            Bemerkung = source.Bemerkung;
            EndeAu = source.EndeAu;
            IsAnrechenbar = source.IsAnrechenbar;
            IsPruefungErforderlich = source.IsPruefungErforderlich;
            NachweisText = source.NachweisText;
        }

        /// <summary>
        /// Builds a new row and copies this one into it. The header's CopyFrom relies on this to
        /// give copies their own rows.
        /// </summary>
        public DataFehlzeitenVorerkrankungRueckmeldungZeileClient Clone()
        {
            var clone = new DataFehlzeitenVorerkrankungRueckmeldungZeileClient();
            clone.CopyFrom(this);
            return clone;
        }

        /// <summary>
        /// BeginAu and EndeAu are not checked against each other, and AnzahlTage is not computed
        /// from them, so a row may hold an end before its begin.
        /// </summary>
        public DateTime BeginAu
        {
            get => _beginAu;
            set => SetProperty(ref _beginAu, value);
        }

        public DateTime EndeAu
        {
            get => _endeAu;
            set => SetProperty(ref _endeAu, value);
        }

        public int AnzahlTage
        {
            get => _anzahlTage;
            set => SetProperty(ref _anzahlTage, value);
        }

        /// <summary>
        /// Held separately from AnzahlTage and IsAnrechenbar. A row with 10 days and IsAnrechenbar
        /// false can still carry any creditable count, since no setter checks the others.
        /// </summary>
        public int AnzahlTageAnrechenbar
        {
            get => _anzahlTageAnrechenbar;
            set => SetProperty(ref _anzahlTageAnrechenbar, value);
        }

        public string AnrechnungText
        {
            get => _anrechnungText;
            set => SetProperty(ref _anrechnungText, value);
        }

        public string NachweisText
        {
            get => _nachweisText;
            set => SetProperty(ref _nachweisText, value);
        }

        public bool IsAnrechenbar
        {
            get => _isAnrechenbar;
            set => SetProperty(ref _isAnrechenbar, value);
        }

        public bool IsPruefungErforderlich
        {
            get => _isPruefungErforderlich;
            set => SetProperty(ref _isPruefungErforderlich, value);
        }

        public string Bemerkung
        {
            get => _bemerkung;
            set => SetProperty(ref _bemerkung, value);
        }
    }
}
