/*
 * Holds the display data of one ticket: keys to the ticket, client group, Mandant, employee and
 * payroll pre-entry rows, plus the ticket's kind, status, dates and texts. It also holds the
 * assigned, processing and closing employees, the Lohnbuchhalter, a QS line reference, colour
 * codes and preview texts. The constructor runs Clear, and CopyFrom copies exactly the member set
 * that Clear resets, clears on null or empty input, and takes only a list's first element.
 * VorerfassungZeitraum, Mandant, FristText and FristStatusFarbe lie outside that set and change
 * only through their own setters.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Tickets
{
    // Zweck:
    // Strukturiertes Datenobjekt, bestehend aus lesendem Teil eines LOHN_BITS_TICKET-Datensatzes
    // mit für die Ticket-Darstellung in der GUI zusätzlich notwendigen Daten
    // ==> Verwendung in der GUI

    public class DataBridalorTicketClient : BindableBase
    {
        /// <summary>
        /// None is 0 and so the default of both StatusColor and FristStatusFarbe. No code in this
        /// class maps ticket state or deadline to a colour; both properties just store what is
        /// assigned.
        /// </summary>
        public enum eStatusColor
        {
            None = 0,
            Rot = 1,
            Blau = 2,
            Gruen = 3,
            Schwarz = 4,
        }

        public DataBridalorTicketClient()
        {
            // Runs Clear, so every member in its set starts at 0, empty, false, Unbekannt, None or
            // DateTime.MinValue.
            Clear();
        }

        #region Methoden
        /// <summary>
        /// Clear covers every property except VorerfassungZeitraum, Mandant, FristText and
        /// FristStatusFarbe; on a reused instance those four keep their earlier values.
        /// </summary>
        public void Clear()
        {
            BridalorTicketLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkBridalorMandantGruppeLfdNr = 0;
            FkMandantLfdNr = 0;
            FkLohnMonatsdatenVorerfassungMainLfdNr = 0;
            FkLohnMonatsdatenVorerfassungContainerLfdNr = 0;
            // Both ticket enums fall back to their Unbekannt member, which belongs to
            // DataBridalorTicket.
            ArtTicket = DataBridalorTicket.eArtTicket.Unbekannt;
            // All five date stamps use DateTime.MinValue as their empty value, so a display that
            // tests for a missing date has to compare against it.
            DatumErstellt = DateTime.MinValue;
            DatumGeschlossen = DateTime.MinValue;
            DatumModifiedKanzlei = DateTime.MinValue;
            DatumModifiedMandant = DateTime.MinValue;
            Frist = DateTime.MinValue;
            IsKritisch = false;
            StatusTicket = DataBridalorTicket.eStatusTicket.Unbekannt;
            Thema = "";
            Beschreibung = "";            
            Bezugsobjekt = "";
            // StatusColor goes back to None, but FristStatusFarbe is left alone.
            StatusColor = eStatusColor.None;
            MitarbeiterKanzleiInBearbeitung = "";
            MitarbeiterKanzleiZugewiesen = "";
            MitarbeiterGeschlossen = "";
            // IsQsTicket and QsZeileLfdNr are reset together, so a cleared ticket has no QS line.
            IsQsTicket = false;
            QsZeileLfdNr = 0;
            Lohnbuchhalter = "";
            KommentarVorschau = "";
            // The three employee keys are zeroed along with the matching display names above, so a
            // cleared ticket has neither the name nor the key of its Lohnbuchhalter or its
            // assigned or processing employee.
            FkLohnbuchhalterMitarbeiterLfdNr = 0;
            FkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr = 0;
            FkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr = 0;            
            EingereichtAmText = "";

            DringendesDokumentName = "";
        }
        /// <summary>
        /// Assigns exactly the members Clear resets; a new property is only carried over if it is
        /// added here as well as to Clear.
        /// </summary>
        public void CopyFrom(DataBridalorTicketClient source)
        {
            // A null source clears the target instead of throwing, so no values from an earlier
            // ticket remain.
            if (source == null)
            {
                Clear();
                return;
            }

            BridalorTicketLfdNr = source.BridalorTicketLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            FkBridalorMandantGruppeLfdNr = source.FkBridalorMandantGruppeLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkLohnMonatsdatenVorerfassungMainLfdNr = source.FkLohnMonatsdatenVorerfassungMainLfdNr;
            FkLohnMonatsdatenVorerfassungContainerLfdNr = source.FkLohnMonatsdatenVorerfassungContainerLfdNr;
            ArtTicket = source.ArtTicket;
            DatumErstellt = source.DatumErstellt;
            DatumGeschlossen = source.DatumGeschlossen;
            DatumModifiedKanzlei = source.DatumModifiedKanzlei;
            DatumModifiedMandant = source.DatumModifiedMandant;
            Frist = source.Frist;
            IsKritisch = source.IsKritisch;
            StatusTicket = source.StatusTicket;
            Thema = source.Thema;
            Beschreibung = source.Beschreibung;            
            Bezugsobjekt = source.Bezugsobjekt;
            StatusColor = source.StatusColor;
            // Names and keys of employees are separate members. CopyFrom takes both from the
            // source, but nothing here keeps a name in step with its key when only one is set.
            MitarbeiterKanzleiInBearbeitung = source.MitarbeiterKanzleiInBearbeitung;
            MitarbeiterKanzleiZugewiesen = source.MitarbeiterKanzleiZugewiesen;
            MitarbeiterGeschlossen = source.MitarbeiterGeschlossen;
            IsQsTicket = source.IsQsTicket;
            QsZeileLfdNr = source.QsZeileLfdNr;            
            Lohnbuchhalter = source.Lohnbuchhalter;
            KommentarVorschau = source.KommentarVorschau;
            FkLohnbuchhalterMitarbeiterLfdNr = source.FkLohnbuchhalterMitarbeiterLfdNr;
            FkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr = source.FkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr;
            FkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr = source.FkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr;
            EingereichtAmText = source.EingereichtAmText;

            DringendesDokumentName = source.DringendesDokumentName;
        }
        /// <summary>
        /// Only liste[0] is copied: a list of four tickets yields the first, and null or an empty
        /// list yields a cleared ticket.
        /// </summary>
        public void CopyFrom(List<DataBridalorTicketClient> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            CopyFrom(liste[0]);
        }
        #endregion

        #region Daten des Datasets
        private int _bridalorTicketLfdNr;
        private int _fkMandantLfdNr;
        private int _fkBridalorMandantGruppeLfdNr;
        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        private int _fkLohnMonatsdatenVorerfassungMainLfdNr;
        private int _fkLohnMonatsdatenVorerfassungContainerLfdNr;
        private DateTime _datumErstellt;
        private DateTime _datumGeschlossen;
        private DateTime _frist;
        private DateTime _datumModifiedKanzlei;
        private DateTime _datumModifiedMandant;
        /// <summary>
        /// Not touched by Clear or CopyFrom, so it stays default(DateTime), the same as
        /// DateTime.MinValue, until its setter is called.
        /// </summary>
        private DateTime _vorerfassungZeitraum;
        private bool _isKritisch;
        private DataBridalorTicket.eArtTicket _artTicket;
        private DataBridalorTicket.eStatusTicket _statusTicket;

        private string _thema = "";
        private string _beschreibung = "";
        private string _bezugsobjekt = "";
        /// <summary>
        /// Not reset or copied either; it starts as an empty string.
        /// </summary>
        private string _mandant = "";
        private eStatusColor _statusColor;
        private string _mitarbeiterKanzleiInBearbeitung = "";
        private string _mitarbeiterKanzleiZugewiesen = "";
        private string _mitarbeiterGeschlossen = "";
        /// <summary>
        /// _fristText and _fristStatusFarbe are also outside Clear and CopyFrom; they start as
        /// empty and None.
        /// </summary>
        private string _fristText = "";
        private eStatusColor _fristStatusFarbe;

        private bool _isQsTicket;
        private int _qsZeileLfdNr;

        private string _lohnbuchhalter = "";
        private int _fkLohnbuchhalterMitarbeiterLfdNr;

        /// <summary>
        /// The explicit 0 matches the type default, and Clear sets it to 0 again.
        /// </summary>
        private int _fkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr = 0;
        private int _fkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr = 0;

        private string _kommentarVorschau = "";
        private string _eingereichtAmText = "";

        private string _dringendesDokumentName = "";

        /// <summary>
        /// LFD-Nummer LOHN_BITS-Ticket
        /// </summary>
        public int BridalorTicketLfdNr
        {
            // As in every setter here, the property name reaches SetProperty as a string literal,
            // which a rename does not update.
            get { return _bridalorTicketLfdNr; }
            set { SetProperty(ref _bridalorTicketLfdNr, value, "BridalorTicketLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer LOHN_BITS-Mandant-Gruppe
        /// </summary>
        public int FkBridalorMandantGruppeLfdNr
        {
            get { return _fkBridalorMandantGruppeLfdNr; }
            set { SetProperty(ref _fkBridalorMandantGruppeLfdNr, value, "FkBridalorMandantGruppeLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer des INTERNET_MANDANT-Mandanten (Kanzlei)
        /// </summary>
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value, "FkMandantLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer des Kanzlei-Mitarbeiters als Fremdschlüssel auf
        /// INTERNET_MANDANT_LOHN_MITARBEITER
        /// </summary>
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            // This key is separate from the assigned and processing employee keys further down,
            // and each of them is set on its own.
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value, "FkInternetMandantLohnMitarbeiterLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer der Lohnvorerfassung (MAIN) als Fremdschlüssel auf
        /// Main-Zeile
        /// </summary>
        public int FkLohnMonatsdatenVorerfassungMainLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungMainLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungMainLfdNr, value, "FkLohnMonatsdatenVorerfassungMainLfdNr"); }
        }

        /// <summary>
        /// LFD-Nummer der Lohnvorerfassung (MAIN) als Fremdschlüssel auf
        /// Container-Zeile
        /// </summary>
        public int FkLohnMonatsdatenVorerfassungContainerLfdNr
        {
            get { return _fkLohnMonatsdatenVorerfassungContainerLfdNr; }
            set { SetProperty(ref _fkLohnMonatsdatenVorerfassungContainerLfdNr, value, "FkLohnMonatsdatenVorerfassungContainerLfdNr"); }
        }

        /// <summary>
        /// Datum/Zeit-Stempel der Eintragserstellung Mandant
        /// </summary>
        public DateTime DatumErstellt
        {
            get { return _datumErstellt; }
            set { SetProperty(ref _datumErstellt, value, "DatumErstellt"); }
        }

        /// <summary>
        /// Datum/Zeit-Stempel des Schließens
        /// </summary>
        public DateTime DatumGeschlossen
        {
            get { return _datumGeschlossen; }
            set { SetProperty(ref _datumGeschlossen, value, "DatumGeschlossen"); }
        }

        /// <summary>
        /// Datum/Zeit-Stempel der Letzen Bearbeitung
        /// </summary>
        public DateTime DatumModifiedKanzlei
        {
            get { return _datumModifiedKanzlei; }
            set { SetProperty(ref _datumModifiedKanzlei, value, "DatumModifiedKanzlei"); }
        }

        /// <summary>
        /// A second modification stamp kept next to DatumModifiedKanzlei; the two are copied and
        /// reset together.
        /// </summary>
        public DateTime DatumModifiedMandant
        {
            get { return _datumModifiedMandant; }
            set { SetProperty(ref _datumModifiedMandant, value, "DatumModifiedMandant"); }
        }

        /// <summary>
        /// Frist für das Ticket
        /// </summary>
        public DateTime Frist
        {
            get { return _frist; }
            set { SetProperty(ref _frist, value, "Frist"); }
        }

        /// <summary>
        /// Erfassungszeitraum der entsprechenden Vorerfassung als Datum
        /// </summary>
        public DateTime VorerfassungZeitraum
        {
            // Because Clear and CopyFrom skip this value, copying one ticket onto another leaves
            // the target's period in place: a target holding period A keeps A even after copying a
            // ticket from period B.
            get { return _vorerfassungZeitraum; }
            set { SetProperty(ref _vorerfassungZeitraum, value, "VorerfassungZeitraum"); }
        }

        /// <summary>
        /// Kurztext des Tickets
        /// </summary>
        public string Thema
        {
            get { return _thema; }
            set { SetProperty(ref _thema, value, "Thema"); }
        }

        /// <summary>
        /// Beschreibung/Eigenschaften des Tickets
        /// </summary>
        public string Beschreibung
        {
            get { return _beschreibung; }
            set { SetProperty(ref _beschreibung, value, "Beschreibung"); }
        }

        /// <summary>
        /// Beschreibung des Mandanten
        /// </summary>
        public string Mandant
        {
            // The Mandant text is skipped by Clear and CopyFrom while FkMandantLfdNr is copied, so
            // after CopyFrom the key can point to a different client than the one this text names.
            get { return _mandant; }
            set { SetProperty(ref _mandant, value, "Mandant"); }
        }

        /// <summary>
        /// Art des Tickets (Anfrage/Bearbeitungshinweis/...(
        /// </summary>
        public DataBridalorTicket.eArtTicket ArtTicket
        {
            get { return _artTicket; }
            set { SetProperty(ref _artTicket, value, "ArtTicket"); }
        }

        /// <summary>
        /// Status (Wiedervorlage, In Bearbeitung, In Prüfung, Geschlossen</summary>
        public DataBridalorTicket.eStatusTicket StatusTicket
        {
            get { return _statusTicket; }
            // Clear resets this to Unbekannt; StatusColor is stored beside it and is not derived
            // from it here.
            set { SetProperty(ref _statusTicket, value, "StatusTicket"); }
        }

        /// <summary>
        /// Ticket als kritisch gekennzeichnet
        /// </summary>
        public bool IsKritisch
        {
            get { return _isKritisch; }
            set { SetProperty(ref _isKritisch, value, "IsKritisch"); }
        }

        /// <summary>
        /// Bezugsobjekt des Tickets
        /// </summary>
        public string Bezugsobjekt
        {
            get { return _bezugsobjekt; }
            set { SetProperty(ref _bezugsobjekt, value, "Bezugsobjekt"); }
        }

        /// <summary>
        /// Statusfarbe
        /// </summary>
        public eStatusColor StatusColor
        {
            // StatusColor is part of the Clear/CopyFrom set, unlike FristStatusFarbe, which uses
            // the same enum.
            get { return _statusColor; }
            set { SetProperty(ref _statusColor, value, "StatusColor"); }
        }

        public string MitarbeiterKanzleiInBearbeitung
        {
            get { return _mitarbeiterKanzleiInBearbeitung; }
            set { SetProperty(ref _mitarbeiterKanzleiInBearbeitung, value, "MitarbeiterKanzleiInBearbeitung"); }
        }

        public string MitarbeiterKanzleiZugewiesen
        {
            get { return _mitarbeiterKanzleiZugewiesen; }
            set { SetProperty(ref _mitarbeiterKanzleiZugewiesen, value, "MitarbeiterKanzleiZugewiesen"); }
        }

        public string MitarbeiterGeschlossen
        {
            get { return _mitarbeiterGeschlossen; }
            set { SetProperty(ref _mitarbeiterGeschlossen, value, "MitarbeiterGeschlossen"); }
        }

        public eStatusColor FristStatusFarbe
        {
            get { return _fristStatusFarbe; }
            set { SetProperty(ref _fristStatusFarbe, value, "FristStatusFarbe"); }
        }

        public string FristText
        {
            // This is a separate string and is not derived from Frist in this class; setting Frist
            // leaves it unchanged.
            get { return _fristText; }
            set { SetProperty(ref _fristText, value, "FristText"); }
        }

        public bool IsQsTicket
        {
            get { return _isQsTicket; }
            set { SetProperty(ref _isQsTicket, value, "IsQsTicket"); }
        }

        /// <summary>
        /// LFD-Nummer der Zeile aus der richtigen QS-Liste
        /// </summary>
        public int QsZeileLfdNr
        {
            // It is 0 after Clear, and it is a plain number that this class does not check against
            // IsQsTicket.
            get { return _qsZeileLfdNr; }
            set { SetProperty(ref _qsZeileLfdNr, value, "QsZeileLfdNr"); }
        }

        public string Lohnbuchhalter
        {
            // This is a display name; the matching key is FkLohnbuchhalterMitarbeiterLfdNr, and
            // the two are set independently.
            get { return _lohnbuchhalter; }
            set { SetProperty(ref _lohnbuchhalter, value, "Lohnbuchhalter"); }
        }

        /// <summary>
        /// LFD-Nummer des Lohnbuchhalters - nur für Update-Kommunikation
        /// </summary>
        public int FkLohnbuchhalterMitarbeiterLfdNr
        {
            get { return _fkLohnbuchhalterMitarbeiterLfdNr; }
            set { SetProperty(ref _fkLohnbuchhalterMitarbeiterLfdNr, value, "FkLohnbuchhalterMitarbeiterLfdNr"); }
        }

        public int FkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr
        {
            // The key behind MitarbeiterKanzleiZugewiesen; it is 0 both from its initializer and
            // after Clear.
            get { return _fkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr, value, "FkInternetMandantLohnMitarbeiterKanzleiZugewiesenLfdNr"); }
        }

        public int FkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr
        {
            // The key behind MitarbeiterKanzleiInBearbeitung; like the other employee keys, it is
            // copied by CopyFrom.
            get { return _fkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr, value, "FkInternetMandantLohnMitarbeiterKanzleiInBearbeitungLfdNr"); }
        }

        /// <summary>
        /// Vorschau des rangletzten Kommentars
        /// </summary>
        public string KommentarVorschau
        {
            get { return _kommentarVorschau; }
            set { SetProperty(ref _kommentarVorschau, value, "KommentarVorschau"); }
        }

        /// <summary>
        /// Bei Mandantentickets das Datum/Zeit des Postein- und Ausgangs,
        /// bei Anfragen/Fragenliste Freigabe fuer Bridalorauftrag
        /// </summary>
        public string EingereichtAmText
        {
            // Stored as ready-made text, not as a DateTime, so no date formatting happens in this
            // class.
            get { return _eingereichtAmText; }
            set { SetProperty(ref _eingereichtAmText, value, "EingereichtAmText"); }
        }

        /// <summary>
        /// Dringendes Dokument (Name) - wird nach Ticketanlage von Dokument aktualisiert
        /// </summary>
        public string DringendesDokumentName
        {
            // Empty after Clear and copied by CopyFrom; this class never fills it itself.
            get { return _dringendesDokumentName; }
            set { SetProperty(ref _dringendesDokumentName, value, "DringendesDokumentName"); }
        }


        #endregion
    }
}
