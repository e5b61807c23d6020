/*
 * Holds one Eau-Rueckmeldung record as a bindable object, and every setter passes its value
 * through SetProperty from BindableBase. Clear resets each stored field to its empty default. The
 * two CopyFrom overloads copy a whole record field by field and fall back to Clear when given null
 * or empty input. IsStorniert, AU_ab_AG and the two Display dates have no fields of their own and
 * are computed on each read, with DateTime.MinValue meaning "not set".
 * KennzeichenDerEauRueckmeldung shares state with the obsolete integer code and the hospital,
 * accident and Bescheinigungsart fields: while its own value is Unbekannt it derives a value from
 * them, and setting a known value drops the integer code.
 */
using privoRo.Global;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenArbeitsunfaehigEauRueckmeldung : BindableBase
    {
        /// <summary>
        /// The constructor does not call Clear. Until Clear or CopyFrom runs, the strings with no
        /// initializer (EauVersion, Aktenzeichen, ReferenzID, AbsenderBetriebsnummer,
        /// Datensatz_ID_Ursprungsmeldung) are null, while the other strings start as "" and all
        /// dates start at DateTime.MinValue.
        /// </summary>
        public DataFehlzeitenArbeitsunfaehigEauRueckmeldung()
            : base()
        {

        }

        /// <summary>
        /// Gives numbers 0, strings "", flags false, dates DateTime.MinValue, the Guid Guid.Empty
        /// and the enums their Unbekannt members. Every assignment goes through the property setter
        /// rather than the backing field, so each reset passes through SetProperty like any other
        /// change.
        /// </summary>
        public void Clear()
        {
            //Feldnamen sind identisch zu Tabelle

            this.FehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr = 0;
            this.FkInternetMandantMitarbeiterLfdNr = 0;
            this.FkSolratiaDakotaRueckmeldungLfdNr = 0;
            this.FkMandantLfdNr = 0;

            this.EauVersion = "";

            // DateTime.MinValue is the "unset" marker that AU_ab_AG, AUSeitDisplay and
            // VoraussichtlichAUBisDisplay test for. Dates must be reset to exactly this value for
            // those properties to treat them as empty.
            this.AbfrageArztAm = DateTime.MinValue;
            this.AbfrageDatumBis = DateTime.MinValue;
            this.AbfrageDatumVon = DateTime.MinValue;

            this.AnsprechpartnerGeschlecht = "";
            this.AnsprechpartnerName = "";
            this.AnsprechpartnerTelefon = "";

            this.Arbeitsunfall = false;
            this.AUSeit = DateTime.MinValue;
            this.AUSeitManuell = DateTime.MinValue;

#pragma warning disable CS0612
            this.Bescheinigungsart = DataFehlzeitenArbeitsunfaehigZeile.eArtBescheinigung.Unbekannt;
            this.BezeichnungKrankenkasse = "";
            this.BezeichnungMitarbeiter = "";
            this.BezeichnungStatus = "";
#pragma warning restore CS0612
            this.DArztZugewiesen = false;
            this.DatensatzID = "";
            this.Datensatz_ID_Ursprungsmeldung = "";
            // With IsStorno false and StornoGuid empty, IsStorniert reads false after Clear.
            this.IsStorno = false;
            this.StornoGuid = Guid.Empty;
            this.Aktenzeichen = "";
            this.FestgestelltAm = DateTime.MinValue;
            this.Info = "";
            this.AbsenderBetriebsnummer = "";
            this.RueckmeldeDatum = DateTime.MinValue;
            this.OrtKrankenkasse = "";
            this.PostleitzahlKrankenkasse = "";

            this.SonstigerUnfallUnfallfolgen = false;
            this.StationaererAufenthalt = false;
#pragma warning disable CS0612
            this.StationaererAufenthaltAufnahmetag = DateTime.MinValue;
            this.StationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung = DateTime.MinValue;
            // The old code is reset to null, as in a new record, so the getter has nothing
            // left to derive from.
            this.KennzeichenAktuelleArbeitsunfaehigkeit = null;
#pragma warning restore CS0612
            // After Clear, the getter returns Unbekannt because no old code remains to be
            // mapped.
            this.KennzeichenDerEauRueckmeldung = eKennzeichenDerEauRueckmeldung.Unbekannt;

#pragma warning disable CS0612
            this.StatusElektronischeArbeitsunfaehigkeit = DataFehlzeitenArbeitsunfaehigZeile.eStatusElektronischeArbeitsunfaehigkeit.Unbekannt;
#pragma warning restore CS0612
            this.TrackID = "";
            this.ReferenzID = "";

            // With all three end dates at MinValue, VoraussichtlichAUBisDisplay also returns
            // MinValue.
            this.TatsaechlichAUBis = DateTime.MinValue;
            this.VoraussichtlichAUBis = DateTime.MinValue;
            this.VoraussichtlichAUBisManuell = DateTime.MinValue;
        }

        /// <summary>
        /// Copies each stored field from source into this instance, while derived properties are
        /// recomputed from the copied values. A null source clears this instance instead of
        /// throwing, so no field from an earlier record survives.
        /// </summary>
        public void CopyFrom(DataFehlzeitenArbeitsunfaehigEauRueckmeldung source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            //Feldnamen sind identisch zu Tabelle

            this.FehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr = source.FehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr;
            this.FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.FkSolratiaDakotaRueckmeldungLfdNr = source.FkSolratiaDakotaRueckmeldungLfdNr;

            this.EauVersion = source.EauVersion;
            this.AbfrageArztAm = source.AbfrageArztAm;
            this.AbfrageDatumBis = source.AbfrageDatumBis;
            this.AbfrageDatumVon = source.AbfrageDatumVon;

            this.AnsprechpartnerGeschlecht = source.AnsprechpartnerGeschlecht;
            this.AnsprechpartnerName = source.AnsprechpartnerName;
            this.AnsprechpartnerTelefon = source.AnsprechpartnerTelefon;

            this.Arbeitsunfall = source.Arbeitsunfall;
            this.AUSeit = source.AUSeit;
            this.AUSeitManuell = source.AUSeitManuell;

#pragma warning disable CS0612
            this.Bescheinigungsart = source.Bescheinigungsart;
            this.BezeichnungKrankenkasse = source.BezeichnungKrankenkasse;
            this.BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
            this.BezeichnungStatus = source.BezeichnungStatus;
#pragma warning restore CS0612
            this.DArztZugewiesen = source.DArztZugewiesen;
            this.DatensatzID = source.DatensatzID;
            this.FestgestelltAm = source.FestgestelltAm;
            this.Info = source.Info;
            this.AbsenderBetriebsnummer = source.AbsenderBetriebsnummer;
            this.RueckmeldeDatum = source.RueckmeldeDatum;
            this.OrtKrankenkasse = source.OrtKrankenkasse;
            this.PostleitzahlKrankenkasse = source.PostleitzahlKrankenkasse;

            this.SonstigerUnfallUnfallfolgen = source.SonstigerUnfallUnfallfolgen;
            this.StationaererAufenthalt = source.StationaererAufenthalt;
#pragma warning disable CS0612
            this.StationaererAufenthaltAufnahmetag = source.StationaererAufenthaltAufnahmetag;
            this.StationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung = source.StationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung;
            // The integer code is copied before KennzeichenDerEauRueckmeldung. If the next line
            // changes this instance's stored enum to a known member, its setter nulls this code
            // again, so the target keeps the stored result instead of re-deriving it. If the
            // source yields Unbekannt, the code stays, and later reads on the target derive from
            // the same copied flags, giving the same answer.
            this.KennzeichenAktuelleArbeitsunfaehigkeit = source.KennzeichenAktuelleArbeitsunfaehigkeit;
#pragma warning restore CS0612
            // This reads the source's getter, so the value assigned may be one derived from the
            // source's old code and flags rather than the source's stored field.
            this.KennzeichenDerEauRueckmeldung = source.KennzeichenDerEauRueckmeldung;
#pragma warning disable CS0612
            this.StatusElektronischeArbeitsunfaehigkeit = source.StatusElektronischeArbeitsunfaehigkeit;
#pragma warning restore CS0612
            this.TrackID = source.TrackID;
            this.ReferenzID = source.ReferenzID;

            this.TatsaechlichAUBis = source.TatsaechlichAUBis;
            this.VoraussichtlichAUBis = source.VoraussichtlichAUBis;
            this.VoraussichtlichAUBisManuell = source.VoraussichtlichAUBisManuell;
            // These four come last here but sit in the middle of Clear. Their order does not
            // matter, because their setters change no other stored field and IsStorno and
            // StornoGuid only add a notification for IsStorniert.
            this.Datensatz_ID_Ursprungsmeldung = source.Datensatz_ID_Ursprungsmeldung;
            this.IsStorno = source.IsStorno;
            this.StornoGuid = source.StornoGuid;
            this.Aktenzeichen = source.Aktenzeichen;
        }

        public DateTime RueckmeldeDatum
        {
            get { return _rueckmeldeDatum; }
            set { SetProperty(ref _rueckmeldeDatum, value); }
        }
        private DateTime _rueckmeldeDatum;

        /// <summary>
        /// Uses only the first element of the list and ignores the rest. A null or empty list
        /// clears this instance.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenArbeitsunfaehigEauRueckmeldung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // If the first element is null, the single-record overload clears this instance.
            this.CopyFrom(liste[0]);
        }

        public string AbsenderBetriebsnummer
        {
            get { return _absenderBetriebsnummer; }
            set
            {
                SetProperty(ref _absenderBetriebsnummer, value);
            }
        }
        private string _absenderBetriebsnummer;

        public int FehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr
        {
            get { return _fehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr; }
            set
            {
                SetProperty(ref _fehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr, value);
            }
        }
        private int _fehlzeitenArbeitsunfaehigEauRueckmeldungLfdNr;

        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set
            {
                SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
            }
        }
        private int _fkInternetMandantMitarbeiterLfdNr;


        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value);
            }
        }
        private int _fkMandantLfdNr;

        public int FkSolratiaDakotaRueckmeldungLfdNr
        {
            get { return _fkSolratiaDakotaRueckmeldungLfdNr; }
            set
            {
                SetProperty(ref _fkSolratiaDakotaRueckmeldungLfdNr, value);
            }
        }
        private int _fkSolratiaDakotaRueckmeldungLfdNr;

        public string TrackID
        {
            get { return _trackID; }
            set { SetProperty(ref _trackID, value); }
        }

        private string _trackID = "";

        /// <summary>
        /// Die ID-Zeichenkette des Datensatzes.
        /// </summary>
        public string DatensatzID
        {
            get { return _datensatzID; }
            set { SetProperty(ref _datensatzID, value); }
        }

        private string _datensatzID = "";

        /// <summary>
        /// IsStorno also switches off the fallback mapping in KennzeichenDerEauRueckmeldung, which
        /// a non-empty StornoGuid alone does not.
        /// </summary>
        public bool IsStorno
        {
            get { return _isStorno; }
            set
            {
                // IsStorniert has no backing field and is recomputed from IsStorno and StornoGuid.
                // The bool from SetProperty gates the extra notification, so bindings to
                // IsStorniert hear about it whenever this input changes.
                if (SetProperty(ref _isStorno, value))
                {
                    OnPropertyChanged(nameof(IsStorniert));
                }
            }
        }
        private bool _isStorno;

        public Guid StornoGuid
        {
            get { return _stornoGuid; }
            set
            {
                // Example: with IsStorno false, setting a non-empty StornoGuid turns IsStorniert
                // from false to true, so the notification is raised here as well.
                if (SetProperty(ref _stornoGuid, value))
                {
                    OnPropertyChanged(nameof(IsStorniert));
                }
            }
        }
        private Guid _stornoGuid;

        /// <summary>
        /// Storniert, wenn IsStorno gesetzt ist oder eine StornoGuid vorliegt.
        /// </summary>
        public bool IsStorniert { get => IsStorno || StornoGuid != Guid.Empty; }

        /// <summary>
        /// Eindeutige Kennzeichnung der Sachverhalte bei der einliefernden Stelle.
        /// </summary>
        public string Aktenzeichen
        {
            get { return _aktenzeichen; }
            set { SetProperty(ref _aktenzeichen, value); }
        }
        private string _aktenzeichen;


        public string ReferenzID
        {
            get { return _referenzId; }
            set { SetProperty(ref _referenzId, value); }
        }
        private string _referenzId;

        #region Quervereinbarung XML-Schema 2.3

        /// <summary>
        /// ID des Datensatzes der Ursprungsmeldung.
        /// </summary>
        public string Datensatz_ID_Ursprungsmeldung
        {
            get { return _datensatzIdUrsprungsmeldung; }
            set { SetProperty(ref _datensatzIdUrsprungsmeldung, value); }
        }
        private string _datensatzIdUrsprungsmeldung;

        /// <summary>
        /// Anrede des Ansprechpartners des Arztes
        /// </summary>
        public string AnsprechpartnerGeschlecht
        {
            get { return _ansprechpartnerGeschlecht; }
            set { SetProperty(ref _ansprechpartnerGeschlecht, value); }
        }
        private string _ansprechpartnerGeschlecht = "";

        /// <summary>
        /// Name des Ansprechpartners des Arztes (Nachname, Vorname)
        /// </summary>
        public string AnsprechpartnerName
        {
            get { return _ansprechpartnerName; }
            set { SetProperty(ref _ansprechpartnerName, value); }
        }
        private string _ansprechpartnerName = "";

        /// <summary>
        /// Telefonnummer des Ansprechpartners des Arztes
        /// </summary>
        public string AnsprechpartnerTelefon
        {
            get { return _ansprechpartnerTelefon; }
            set { SetProperty(ref _ansprechpartnerTelefon, value); }
        }
        private string _ansprechpartnerTelefon = "";

        /// <summary>
        /// Rückmeldung: Bezeichnung Versicherungsträger (Krankenkasse)
        /// </summary>
        public string BezeichnungKrankenkasse
        {
            get { return _bezeichnungKrankenkasse; }
            set { SetProperty(ref _bezeichnungKrankenkasse, value); }
        }
        private string _bezeichnungKrankenkasse = "";

        /// <summary>
        /// Rückmeldung: PLZ des Versichertungsträgers (Krankenkasse)
        /// </summary>
        public string PostleitzahlKrankenkasse
        {
            get { return _postleitzahlKrankenkasse; }
            set { SetProperty(ref _postleitzahlKrankenkasse, value); }
        }
        private string _postleitzahlKrankenkasse = "";

        /// <summary>
        /// Rückmeldung: Ort des Versichertungsträgers (Krankenkasse)
        /// </summary>
        public string OrtKrankenkasse
        {
            get { return _ortKrankenkasse; }
            set { SetProperty(ref _ortKrankenkasse, value); }
        }
        private string _ortKrankenkasse = "";

        /// <summary>
        /// Regelung: Beginn des Abfragezeitraums
        /// </summary>
        public DateTime AbfrageDatumVon
        {
            get { return _abfrageDatumVon; }
            set { SetProperty(ref _abfrageDatumVon, value); }
        }
        private DateTime _abfrageDatumVon;

        /// <summary>
        /// AbfrageDatumVon im Format yyyyMMdd, null wenn nicht gesetzt.
        /// </summary>
        public string AU_ab_AG
        {
            get
            {
                if (AbfrageDatumVon != DateTime.MinValue)
                {
                    // Produces eight digits with leading zeros: four for the year, then two each
                    // for month and day.
                    return String.Format("{0:yyyyMMdd}", AbfrageDatumVon);
                }
                else
                {
                    // MinValue means not set, so null is returned instead of an eight-digit string
                    // for year 1.
                    return null;
                }
            }
        }

        /// <summary>
        /// Regelung: Ende des Abfragezeitraums
        /// </summary>
        [Obsolete("Nur schreibend aus der Zeile übernommen und wird nirgendwo lesend verwendet, daher überflüssig")]
        public DateTime AbfrageDatumBis
        {
            get { return _abfrageDatumBis; }
            set { SetProperty(ref _abfrageDatumBis, value); }
        }
        private DateTime _abfrageDatumBis;

        /// <summary>
        /// Regelung: Datum, zu dem der Arbeitsunfähigkeitszeitraum erfasst wurde.
        /// </summary>
        public DateTime AbfrageArztAm
        {
            get { return _abfrageArztAm; }
            set { SetProperty(ref _abfrageArztAm, value); }
        }
        private DateTime _abfrageArztAm;

        /// <summary>
        /// Versionskennzeichen
        /// </summary>
        public string EauVersion
        {
            get { return _eauVersion; }
            set { SetProperty(ref _eauVersion, value); }
        }
        private string _eauVersion;

        /// <summary>
        /// AU-Datum: Regelung "erste AU-Tag"
        /// </summary>
        public DateTime AUSeit
        {
            get { return _aUSeit; }
            set { SetProperty(ref _aUSeit, value); }
        }
        private DateTime _aUSeit;

        public DateTime AUSeitManuell
        {
            get { return _auSeitManuell; }
            set { SetProperty(ref _auSeitManuell, value); }
        }
        private DateTime _auSeitManuell;

        /// <summary>
        /// Für die Anzeige: manuell gesetztes Datum, sonst AUSeit.
        /// </summary>
        public DateTime AUSeitDisplay
        {
            // The manual date wins whenever it is not MinValue. Otherwise AUSeit is returned, and
            // that can itself be MinValue.
            get { if (_auSeitManuell != DateTime.MinValue) return _auSeitManuell; else return _aUSeit; }
        }

        /// <summary>
        /// AU-Datum: Regelung - TatsachlichAUBis
        /// </summary>
        public DateTime TatsaechlichAUBis
        {
            get { return _tatsaechlichAUBis; }
            set { SetProperty(ref _tatsaechlichAUBis, value); }
        }
        private DateTime _tatsaechlichAUBis;

        /// <summary>
        /// AU-Datum: Regelung - Voraussichtlich AU-bis
        /// </summary>
        public DateTime VoraussichtlichAUBis
        {
            get { return _voraussichtlichAUBis; }
            set { SetProperty(ref _voraussichtlichAUBis, value); }
        }
        private DateTime _voraussichtlichAUBis;

        /// <summary>
        /// Manuell gesetztes Datum voraussichtlich AU-bis.
        /// </summary>
        public DateTime VoraussichtlichAUBisManuell
        {
            get { return _voraussichtlichAUBisManuell; }
            set { SetProperty(ref _voraussichtlichAUBisManuell, value); }
        }
        private DateTime _voraussichtlichAUBisManuell;

        /// <summary>
        /// Für die Anzeige: TatsaechlichAUBis, sonst manuell gesetztes Datum, sonst VoraussichtlichAUBis.
        /// </summary>
        public DateTime VoraussichtlichAUBisDisplay
        {
            get
            {
                // Priority runs from the actual end date, to the manually set expected date, to
                // the received expected date. Example: with TatsaechlichAUBis unset and both
                // others set, the manual date is returned.
                if (_tatsaechlichAUBis != DateTime.MinValue) return _tatsaechlichAUBis;
                if (_voraussichtlichAUBisManuell != DateTime.MinValue) return _voraussichtlichAUBisManuell;

                // When all three are MinValue the result is MinValue, which callers must read as
                // "not set".
                return _voraussichtlichAUBis;
            }
        }

        /// <summary>
        /// AU-Datum: festgestellt am
        /// </summary>
        public DateTime FestgestelltAm
        {
            get { return _festgestelltAm; }
            set { SetProperty(ref _festgestelltAm, value); }
        }
        private DateTime _festgestelltAm;


        /// <summary>
        /// Altes Kennzeichen der Rückmeldung, wird in KennzeichenDerEauRueckmeldung umgesetzt.
        /// </summary>
        [Obsolete("KennzeichenDerEauRueckmeldung benutzen")]
        public int? KennzeichenAktuelleArbeitsunfaehigkeit
        {
            get { return _kennzeichenAktuelleArbeitsunfaehigkeit; }
            set { SetProperty(ref _kennzeichenAktuelleArbeitsunfaehigkeit, value); }
        }
        /// <summary>
        /// null means there is no old code, which switches off the fallback in
        /// KennzeichenDerEauRueckmeldung.
        /// </summary>
        private int? _kennzeichenAktuelleArbeitsunfaehigkeit;

        /// <summary>
        /// Wird aus KennzeichenAktuelleArbeitsunfaehigkeit ermittelt, wenn das Feld selber nicht gesetzt wurde.
        /// Beim Setzen wird KennzeichenAktuelleArbeitsunfaehigkeit zurückgesetzt.
        /// </summary>
        public eKennzeichenDerEauRueckmeldung KennzeichenDerEauRueckmeldung
        {
            get
            {
                var value = this._kennzeichenDerEauRueckmeldung;
                // Any stored value other than Unbekannt is returned as it is. Mapping from the old
                // integer code happens only when that code exists and IsStorno is false; a
                // StornoGuid alone does not stop it, because IsStorno is tested here and not
                // IsStorniert. Nothing is written back, so the mapping runs again on every read
                // and follows later changes to the flags it reads.
                if (value == eKennzeichenDerEauRueckmeldung.Unbekannt && this._kennzeichenAktuelleArbeitsunfaehigkeit.HasValue && !IsStorno)
                {
#pragma warning disable CS0618 // Obsolete wegen KennzeichenAktuelleArbeitsunfaehigkeit
                    switch (this._kennzeichenAktuelleArbeitsunfaehigkeit.Value)
                    {
                        // Codes 1 and 4 are matched before any flag is looked at. Example: code 4
                        // with StationaererAufenthalt true still yields NachweisLiegtNichtVor.
                        case 1:
                            value = eKennzeichenDerEauRueckmeldung.UnzustaendigeKrankenkasseOderUnbekanntePerson;
                            break;

                        case 4:
                            value = eKennzeichenDerEauRueckmeldung.NachweisLiegtNichtVor;
                            break;

                        // Every other code, 0 included, falls through to the flags in a fixed
                        // order: hospital stay first, then Arbeitsunfall. Example: code 2 with
                        // both flags true gives Krankenhaus.
                        default:
                            if (this._stationaererAufenthalt)
                            {
                                value = eKennzeichenDerEauRueckmeldung.Krankenhaus;
                                break;
                            }

                            if (this._arbeitsunfall)
                            {
                                value = eKennzeichenDerEauRueckmeldung.AU;
                                break;
                            }

                            //Krank, aber ohne Unfallbezug
                            if (this._kennzeichenAktuelleArbeitsunfaehigkeit.Value == 0 && this._bescheinigungsart != DataFehlzeitenArbeitsunfaehigZeile.eArtBescheinigung.Unbekannt)
                            {
                                // Only code 0 reaches AU without a flag, and only when
                                // Bescheinigungsart is known. Code 0 with Bescheinigungsart
                                // Unbekannt, or any other unlisted code with both flags false,
                                // leaves the result at Unbekannt.
                                value = eKennzeichenDerEauRueckmeldung.AU;
                                break;
                            }
                            break;
                    }
#pragma warning restore CS0618
                }

                // Unbekannt is returned when no rule matched; IsAuVorhanden in
                // KennzeichenDerEauRueckmeldungExtensions turns it into null, not false.
                return value;
            }

            set
            {
                // The old code is cleared only when the stored value actually changes and the new
                // value is a known member. Assigning Unbekannt keeps the old code, so the getter
                // may again return a derived value. Example: with code 4 kept, assigning Unbekannt
                // still reads back NachweisLiegtNichtVor.
                if (SetProperty(ref _kennzeichenDerEauRueckmeldung, value))
                {
                    //Wenn gesetzt: Altfeld zurücksetzen
                    if (value != eKennzeichenDerEauRueckmeldung.Unbekannt)
                    {
#pragma warning disable CS0618
                        // The backing field is written directly, so this step raises no change
                        // notification for KennzeichenAktuelleArbeitsunfaehigkeit. From here on
                        // the stored enum is the only source, and resetting it to Unbekannt later
                        // can no longer derive anything.
                        this._kennzeichenAktuelleArbeitsunfaehigkeit = null;
#pragma warning restore CS0618
                    }
                }
            }
        }
        /// <summary>
        /// The getter's derived values are never written back to this field. CopyFrom is the step
        /// through which a derived value ends up stored here on the target.
        /// </summary>
        private eKennzeichenDerEauRueckmeldung _kennzeichenDerEauRueckmeldung;

        /// <summary>
        /// Arbeitsunfall Flag
        /// </summary>
        public bool Arbeitsunfall
        {
            get { return _arbeitsunfall; }
            set { SetProperty(ref _arbeitsunfall, value); }
        }
        /// <summary>
        /// Read directly by the KennzeichenDerEauRueckmeldung fallback. There it maps any code
        /// other than 1 and 4 to AU, unless a hospital stay is flagged.
        /// </summary>
        private bool _arbeitsunfall;

        /// <summary>
        /// D-Arzt Flag
        /// </summary>
        public bool DArztZugewiesen
        {
            get { return _dArztZugewiesen; }
            set { SetProperty(ref _dArztZugewiesen, value); }
        }
        private bool _dArztZugewiesen;

        /// <summary>
        /// Sonstiger Unfall oder Unfallfolgen
        /// </summary>
        public bool SonstigerUnfallUnfallfolgen
        {
            get { return _sonstigerUnfallUnfallfolgen; }
            set { SetProperty(ref _sonstigerUnfallUnfallfolgen, value); }
        }
        private bool _sonstigerUnfallUnfallfolgen;

        /// <summary>
        /// Stationärer Aufenthalt
        /// </summary>
        [Obsolete("KennzeichenDerEauRueckmeldung benutzen ab Version 2.0")]
        public bool StationaererAufenthalt
        {
            get { return _stationaererAufenthalt; }
            set { SetProperty(ref _stationaererAufenthalt, value); }
        }
        /// <summary>
        /// Checked before Arbeitsunfall in the KennzeichenDerEauRueckmeldung fallback, so a
        /// hospital stay takes priority and both flags set give Krankenhaus.
        /// </summary>
        private bool _stationaererAufenthalt;

        /// <summary>
        /// Stationärer Aufenthalt. Aufnahmetag
        /// </summary>
        [Obsolete("AUSeit benutzen ab Version 2.0")]
        public DateTime StationaererAufenthaltAufnahmetag
        {
            get { return _stationaererAufenthaltAufnahmetag; }
            set { SetProperty(ref _stationaererAufenthaltAufnahmetag, value); }
        }
        private DateTime _stationaererAufenthaltAufnahmetag;

        /// <summary>
        /// Stationärer Aufenthalt. Voraussichtliche Dauer der KH-Behandlung
        /// </summary>
        [Obsolete("VoraussichtlichAUBis/TatsaechlichAUBis benutzen ab Version 2.0")]
        public DateTime StationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung
        {
            get { return _stationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung; }
            set { SetProperty(ref _stationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung, value); }
        }
        private DateTime _stationaererAufenthaltVoraussichtlicheDauerDerKHBehandlung;

        /// <summary>
        /// Bezeichnung Mitarbeiter. Für die Anzeige.
        /// </summary>
        public string BezeichnungMitarbeiter
        {
            get { return _bezeichnungMitarbeiter; }
            set { SetProperty(ref _bezeichnungMitarbeiter, value); }
        }
        private string _bezeichnungMitarbeiter = "";

        /// <summary>
        /// Bezeichnung Status. Für die Anzeige.
        /// </summary>
        public string BezeichnungStatus
        {
            get { return _bezeichnungStatus; }
            set { SetProperty(ref _bezeichnungStatus, value); }
        }
        private string _bezeichnungStatus = "";

        /// <summary>
        /// Art der Bescheinigung.
        /// </summary>
        public DataFehlzeitenArbeitsunfaehigZeile.eArtBescheinigung Bescheinigungsart
        {
            get { return _bescheinigungsart; }
            set { SetProperty(ref _bescheinigungsart, value); }
        }

        /// <summary>
        /// In the KennzeichenDerEauRueckmeldung fallback, the value Unbekannt here stops code 0
        /// from mapping to AU when neither flag is set.
        /// </summary>
        private DataFehlzeitenArbeitsunfaehigZeile.eArtBescheinigung _bescheinigungsart;

        /// <summary>
        /// Identisch zu <see cref="DataFehlzeitenArbeitsunfaehigZeile"/> -> StatusElektronischeArbeitsunfaehigkeit.
        /// </summary>
        [Obsolete("Nur schreibend aus der Zeile übernommen und wird nirgendwo lesend verwendet, daher überflüssig")]
        public DataFehlzeitenArbeitsunfaehigZeile.eStatusElektronischeArbeitsunfaehigkeit StatusElektronischeArbeitsunfaehigkeit
        {
            get { return _statusElektronischeArbeitsunfaehigkeit; }
            set { SetProperty(ref _statusElektronischeArbeitsunfaehigkeit, value); }
        }
        private DataFehlzeitenArbeitsunfaehigZeile.eStatusElektronischeArbeitsunfaehigkeit _statusElektronischeArbeitsunfaehigkeit;

        /// <summary>
        /// Sonstige freie Informationen zu der Rückmeldung.
        /// </summary>
        public string Info
        {
            get { return _info; }
            set
            {
                SetProperty(ref _info, value);
            }
        }
        private string _info = "";

        #endregion Quervereinbarung XML-Schema 2.3
    }  //end of DataFehlzeitenArbeitsunfaehigEauRueckmeldung
}
