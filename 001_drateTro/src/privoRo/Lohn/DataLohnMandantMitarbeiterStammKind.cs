/*
 * Holds one record of child, maternity protection and parental-leave data as properties: the
 * record and owner keys, name and remark strings, birth and expected-delivery dates, maternity
 * protection dates, five parental-leave sections, links to manual absence bookings, and flags and
 * lookup numbers. Each property returns its backing field and writes through the inherited
 * SetProperty helper. Clear puts every field back to its empty value and runs from the
 * constructor, so a new instance starts with all dates at DateTime.MinValue and GeschlechtLfdNr at
 * -1. The two CopyFrom overloads fill this instance from a single record or from the first entry
 * of a list, and fall back to Clear when there is nothing to copy.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Newtonsoft.Json;
using privoRo.Global;

namespace privoRo.Lohn
{
    /// <summary>
    ///  Kind / Geburt - Datensatz
    /// </summary>
    public class DataLohnMandantMitarbeiterStammKind : BindableBase
    {
        #region Felder
        /// <summary>
        /// The record's own key; CopyFrom copies it along with everything else, so a copied object
        /// reports the same key as its source.
        /// </summary>
        private int _internetMandantMitarbeiterStammKindLfdNr;
        /// <summary>
        /// This and the next field are plain int keys of the owning records; nothing here checks
        /// them, and Clear sets both to 0 like the record key.
        /// </summary>
        private int _fkMandantLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;

        /// <summary>
        /// Cleared to -1 rather than 0, unlike every other int field in this class; the JSON
        /// attributes on GeschlechtLfdNr match that value.
        /// </summary>
        private int _geschlechtLfdNr;

        /// <summary>
        /// From LaufendeNummerKindDatev on, each property's summary carries a K-numbered code from
        /// K1 to K43, except MutterschutzIdDatev, which has none.
        /// </summary>
        private int _laufendeNummerKindDatev;
        /// <summary>
        /// This class neither compares nor groups records by this value; it is stored and copied
        /// like any other int and cleared to 0.
        /// </summary>
        private int _mutterschutzIdDatev;
        /// <summary>
        /// Every date field uses DateTime.MinValue as its empty value, since DateTime cannot be
        /// null; a check for whether a date was entered has to compare against DateTime.MinValue.
        /// </summary>
        private DateTime _voraussichtlicheEntbindung;
        private DateTime _geburtsdatum;
        private DateTime _mutterschutzBeginn;
        private DateTime _mutterschutzEnde;
        /// <summary>
        /// The deviating begin and end are held next to MutterschutzBeginn and MutterschutzEnde
        /// instead of replacing them, so both periods can be stored at once; this class does not
        /// choose between them.
        /// </summary>
        private DateTime _abwMutterschutzBeginn;
        private DateTime _abwMutterschutzEnde;

        /// <summary>
        /// Parental leave is held as five sections of the same shape: begin, end, part-time flag
        /// and leave-reduction flag. Clear and CopyFrom list each member of each section by hand,
        /// so adding a section means new fields, properties and lines in both methods.
        /// </summary>
        private DateTime _elternzeitAbschnitt1Beginn;
        private DateTime _elternzeitAbschnitt1Ende;
        private Boolean _isElternzeitAbschnitt1Teilzeit;
        private Boolean _isElternzeitAbschnitt1KuerzungUrlaub;

        private DateTime _elternzeitAbschnitt2Beginn;
        private DateTime _elternzeitAbschnitt2Ende;
        private Boolean _isElternzeitAbschnitt2Teilzeit;
        private Boolean _isElternzeitAbschnitt2KuerzungUrlaub;

        private DateTime _elternzeitAbschnitt3Beginn;
        private DateTime _elternzeitAbschnitt3Ende;
        private Boolean _isElternzeitAbschnitt3Teilzeit;
        private Boolean _isElternzeitAbschnitt3KuerzungUrlaub;

        private DateTime _elternzeitAbschnitt4Beginn;
        private DateTime _elternzeitAbschnitt4Ende;
        private Boolean _isElternzeitAbschnitt4Teilzeit;
        private Boolean _isElternzeitAbschnitt4KuerzungUrlaub;

        private DateTime _elternzeitAbschnitt5Beginn;
        private DateTime _elternzeitAbschnitt5Ende;
        private Boolean _isElternzeitAbschnitt5Teilzeit;
        private Boolean _isElternzeitAbschnitt5KuerzungUrlaub;

        /// <summary>
        /// These four dates carry K40, K41, K42 and K28 on their properties, and like all dates
        /// here they clear to DateTime.MinValue.
        /// </summary>
        private DateTime _ersteBeruecksichtigung;
        private DateTime _letzteBeruecksichtigung;
        private DateTime _nachweiserbringungAm;
        private DateTime _kinderkrankengeldAbweichendBis;

        /// <summary>
        /// One link for maternity protection and one for each leave section, numbered 1 to 5 to
        /// match the sections; 0 is the value Clear gives them.
        /// </summary>
        private int _fkFehlzeitenBuchungManuelleLfdNrMutterschutz;
        private int _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt1;
        private int _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt2;
        private int _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt3;
        private int _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt4;
        private int _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt5;

        /// <summary>
        /// Cleared to 0, a value outside the 31, 32 and 33 listed on the property; the setter
        /// stores any int without a range check.
        /// </summary>
        private int _abwMutterschutzgrundNummer;
        private int _kindArtLfdNr;

        /// <summary>
        /// The three strings start as empty strings, and Clear sets them back to empty strings, so
        /// a new or cleared record holds "" in them rather than null.
        /// </summary>
        private string _familienname = "";
        private string _vorname = "";
        private string _bemerkung = "";
        /// <summary>
        /// These flags clear to false and are copied unchanged; the properties carry K36 to K38.
        /// </summary>
        private Boolean _isFruehgeburt;
        private Boolean _isKindMitBehinderung;
        private Boolean _isMehrlingsgeburt;
        /// <summary>
        /// Clear sets this to eFeldAbgleich.Ignorieren; CopyFrom takes the source's value.
        /// </summary>
        private MyGlobalEnums.eFeldAbgleich _feldAbgleich;
        #endregion


        /// <summary>
        /// benötigter, impliziter Konstruktor
        /// </summary>
        public DataLohnMandantMitarbeiterStammKind() { Clear(); }

        /// <summary>
        /// Resets every backing field through its property: ints to 0 except GeschlechtLfdNr, which
        /// gets -1, strings to "", dates to DateTime.MinValue, flags to false and FeldAbgleich to
        /// Ignorieren. As Clear is virtual and called from the constructor, an override in a
        /// subclass runs before that subclass's constructor body and cannot rely on anything that
        /// body sets. A new field needs a line here and one in CopyFrom, or it is neither reset nor
        /// copied.
        /// </summary>
        public virtual void Clear()
        {
            InternetMandantMitarbeiterStammKindLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;

            Familienname = "";
            Vorname = "";
            Bemerkung = "";

            // -1 matches the DefaultValue(-1) attribute on GeschlechtLfdNr.
            GeschlechtLfdNr = -1;
            Geburtsdatum = DateTime.MinValue;
            VoraussichtlicheEntbindung = DateTime.MinValue;
            LaufendeNummerKindDatev = 0;
            MutterschutzIdDatev = 0;
            MutterschutzBeginn = DateTime.MinValue;
            MutterschutzEnde = DateTime.MinValue;
            AbwMutterschutzBeginn = DateTime.MinValue;
            AbwMutterschutzEnde = DateTime.MinValue;
            ElternzeitAbschnitt1Beginn = DateTime.MinValue;
            ElternzeitAbschnitt1Ende = DateTime.MinValue;
            IsElternzeitAbschnitt1Teilzeit = false;
            IsElternzeitAbschnitt1KuerzungUrlaub = false;
            ElternzeitAbschnitt2Beginn = DateTime.MinValue;
            ElternzeitAbschnitt2Ende = DateTime.MinValue;
            IsElternzeitAbschnitt2Teilzeit = false;
            IsElternzeitAbschnitt2KuerzungUrlaub = false;
            ElternzeitAbschnitt3Beginn = DateTime.MinValue;
            ElternzeitAbschnitt3Ende = DateTime.MinValue;
            IsElternzeitAbschnitt3Teilzeit = false;
            IsElternzeitAbschnitt3KuerzungUrlaub = false;
            ElternzeitAbschnitt4Beginn = DateTime.MinValue;
            ElternzeitAbschnitt4Ende = DateTime.MinValue;
            IsElternzeitAbschnitt4Teilzeit = false;
            IsElternzeitAbschnitt4KuerzungUrlaub = false;
            ElternzeitAbschnitt5Beginn = DateTime.MinValue;
            ElternzeitAbschnitt5Ende = DateTime.MinValue;
            IsElternzeitAbschnitt5Teilzeit = false;
            IsElternzeitAbschnitt5KuerzungUrlaub = false;

            FkFehlzeitenBuchungManuelleLfdNrMutterschutz = 0;
            FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt1 = 0;
            FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt2 = 0;
            FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt3 = 0;
            FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt4 = 0;
            FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt5 = 0;

            AbwMutterschutzgrundNummer = 0;
            IsFruehgeburt = false;
            IsKindMitBehinderung = false;
            IsMehrlingsgeburt = false;
            // Ignorieren is the reset value for the match setting; assigning it among the flags
            // rather than first or last makes no difference, since each setter passes only its own
            // field to SetProperty.
            FeldAbgleich = MyGlobalEnums.eFeldAbgleich.Ignorieren;

            ErsteBeruecksichtigung = DateTime.MinValue;
            LetzteBeruecksichtigung = DateTime.MinValue;
            NachweiserbringungAm = DateTime.MinValue;
            KinderkrankengeldAbweichendBis = DateTime.MinValue;

            KindArtLfdNr = 0;
        }

        /// <summary>
        /// Copies every property of source into this instance through the setters, the record key
        /// included, so afterwards both objects report the same
        /// InternetMandantMitarbeiterStammKindLfdNr. All members except the three strings are value
        /// types, and strings cannot change in place, so later changes to source do not reach this
        /// copy.
        /// </summary>
        public void CopyFrom(DataLohnMandantMitarbeiterStammKind source)
        {
            // A null source leaves this instance in the state of a new object rather than keeping
            // its previous values.
            if (source == null)
            {
                Clear();
                return;
            }

            // This carries the source's key over unchanged; to use the copy as a different record,
            // InternetMandantMitarbeiterStammKindLfdNr has to be set again afterwards.
            InternetMandantMitarbeiterStammKindLfdNr = source.InternetMandantMitarbeiterStammKindLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;

            Familienname = source.Familienname;
            Vorname = source.Vorname;
            Bemerkung = source.Bemerkung;

            GeschlechtLfdNr = source.GeschlechtLfdNr;
            Geburtsdatum = source.Geburtsdatum;
            VoraussichtlicheEntbindung = source.VoraussichtlicheEntbindung;
            LaufendeNummerKindDatev = source.LaufendeNummerKindDatev;
            MutterschutzIdDatev = source.MutterschutzIdDatev;
            MutterschutzBeginn = source.MutterschutzBeginn;
            MutterschutzEnde = source.MutterschutzEnde;
            AbwMutterschutzBeginn = source.AbwMutterschutzBeginn;
            AbwMutterschutzEnde = source.AbwMutterschutzEnde;
            ElternzeitAbschnitt1Beginn = source.ElternzeitAbschnitt1Beginn;
            ElternzeitAbschnitt1Ende = source.ElternzeitAbschnitt1Ende;
            IsElternzeitAbschnitt1Teilzeit = source.IsElternzeitAbschnitt1Teilzeit;
            IsElternzeitAbschnitt1KuerzungUrlaub = source.IsElternzeitAbschnitt1KuerzungUrlaub;
            ElternzeitAbschnitt2Beginn = source.ElternzeitAbschnitt2Beginn;
            ElternzeitAbschnitt2Ende = source.ElternzeitAbschnitt2Ende;
            IsElternzeitAbschnitt2Teilzeit = source.IsElternzeitAbschnitt2Teilzeit;
            IsElternzeitAbschnitt2KuerzungUrlaub = source.IsElternzeitAbschnitt2KuerzungUrlaub;
            ElternzeitAbschnitt3Beginn = source.ElternzeitAbschnitt3Beginn;
            ElternzeitAbschnitt3Ende = source.ElternzeitAbschnitt3Ende;
            IsElternzeitAbschnitt3Teilzeit = source.IsElternzeitAbschnitt3Teilzeit;
            IsElternzeitAbschnitt3KuerzungUrlaub = source.IsElternzeitAbschnitt3KuerzungUrlaub;
            ElternzeitAbschnitt4Beginn = source.ElternzeitAbschnitt4Beginn;
            ElternzeitAbschnitt4Ende = source.ElternzeitAbschnitt4Ende;
            IsElternzeitAbschnitt4Teilzeit = source.IsElternzeitAbschnitt4Teilzeit;
            IsElternzeitAbschnitt4KuerzungUrlaub = source.IsElternzeitAbschnitt4KuerzungUrlaub;
            ElternzeitAbschnitt5Beginn = source.ElternzeitAbschnitt5Beginn;
            ElternzeitAbschnitt5Ende = source.ElternzeitAbschnitt5Ende;
            IsElternzeitAbschnitt5Teilzeit = source.IsElternzeitAbschnitt5Teilzeit;
            IsElternzeitAbschnitt5KuerzungUrlaub = source.IsElternzeitAbschnitt5KuerzungUrlaub;

            FkFehlzeitenBuchungManuelleLfdNrMutterschutz = source.FkFehlzeitenBuchungManuelleLfdNrMutterschutz;
            FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt1 = source.FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt1;
            FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt2 = source.FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt2;
            FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt3 = source.FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt3;
            FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt4 = source.FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt4;
            FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt5 = source.FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt5;

            AbwMutterschutzgrundNummer = source.AbwMutterschutzgrundNummer;
            IsFruehgeburt = source.IsFruehgeburt;
            IsKindMitBehinderung = source.IsKindMitBehinderung;
            IsMehrlingsgeburt = source.IsMehrlingsgeburt;
            // The match setting is copied as data, so the copy does not go back to Ignorieren.
            FeldAbgleich = source.FeldAbgleich;

            ErsteBeruecksichtigung = source.ErsteBeruecksichtigung;
            LetzteBeruecksichtigung = source.LetzteBeruecksichtigung;
            NachweiserbringungAm = source.NachweiserbringungAm;
            KinderkrankengeldAbweichendBis = source.KinderkrankengeldAbweichendBis;

            KindArtLfdNr = source.KindArtLfdNr;
        }

        /// <summary>
        /// Uses only the first entry: for a list of three records this instance takes liste[0] and
        /// the other two are ignored. A null or empty list clears this instance, and a null first
        /// entry also ends in Clear through the single-record overload.
        /// </summary>
        public void CopyFrom(List<DataLohnMandantMitarbeiterStammKind> liste)
        {
            if ((liste == null) || (liste.Count < 1))
            {
                Clear();
                return;
            }

            // Delegates to the single-record overload, so a field added there is covered here as
            // well.
            CopyFrom(liste[0]);
        }


        // -----------------------------------------------------------------------------
        public int InternetMandantMitarbeiterStammKindLfdNr
        {
            // Like every property in this class, this one reads its field directly and writes
            // through SetProperty, so Clear and CopyFrom, which assign through the properties, use
            // the same write path as any other caller.
            get { return _internetMandantMitarbeiterStammKindLfdNr; }
            set { SetProperty(ref _internetMandantMitarbeiterStammKindLfdNr, value); }
        }
        // -----------------------------------------------------------------------------
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }
        // -----------------------------------------------------------------------------
        public int FkInternetMandantMitarbeiterLfdNr
        {
            get { return _fkInternetMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value); }
        }

        // -----------------------------------------------------------------------------
        public string Familienname
        {
            get { return _familienname; }
            set { SetProperty(ref _familienname, value); }
        }
        // -----------------------------------------------------------------------------
        public string Vorname
        {
            get { return _vorname; }
            set { SetProperty(ref _vorname, value); }
        }
        // -----------------------------------------------------------------------------
        public string Bemerkung
        {
            get { return _bemerkung; }
            set { SetProperty(ref _bemerkung, value); }
        }
        // -----------------------------------------------------------------------------

        [Newtonsoft.Json.JsonProperty(DefaultValueHandling = DefaultValueHandling.Include)]
        [System.ComponentModel.DefaultValue(-1)]
        public int GeschlechtLfdNr
        {
            // DefaultValueHandling.Include makes Newtonsoft.Json write this value even when
            // serializer settings leave out defaults, so -1 stays in the output. When reading JSON
            // that lacks this member, the -1 set by Clear in the constructor remains.
            get { return _geschlechtLfdNr; }
            set { SetProperty(ref _geschlechtLfdNr, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K1
        /// </summary>
        public int LaufendeNummerKindDatev
        {
            get { return _laufendeNummerKindDatev; }
            // An int code for the child, cleared to 0; this class does not make sure it is unique
            // among one employee's records.
            set { SetProperty(ref _laufendeNummerKindDatev, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Eine Mitarbeiterin/Mitarbeiter kann bei multiplen Geburten (Zwillinge, Drillinge usw.) mehrere Kinder haben. Um die Mutterschutzzeiten dieser Kinder zusammenzufassen, verwenden Sie die gleiche Mutterschutz-ID für alle Kinder.
        /// </summary>
        public int MutterschutzIdDatev
        {
            get { return _mutterschutzIdDatev; }
            set { SetProperty(ref _mutterschutzIdDatev, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K3
        /// </summary>
        public DateTime VoraussichtlicheEntbindung
        {
            // Declared before Geburtsdatum although its code K3 comes after K2; Clear and CopyFrom
            // set it right after Geburtsdatum.
            get { return _voraussichtlicheEntbindung; }
            set { SetProperty(ref _voraussichtlicheEntbindung, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K2
        /// </summary>
        public DateTime Geburtsdatum
        {
            get { return _geburtsdatum; }
            set { SetProperty(ref _geburtsdatum, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K4
        /// muss nicht ausgefüllt sein, wird über datev_export_ueberschreiben mit dem 1-2 Monaten vor voraussichtlicheEntbindung gefüllt
        /// K4 Beginn des Mutterschutzes
        /// </summary>
        public DateTime MutterschutzBeginn
        {
            // Nothing in this class derives this date from VoraussichtlicheEntbindung; the setter
            // stores whatever it is given, and after Clear it is DateTime.MinValue.
            get { return _mutterschutzBeginn; }
            set { SetProperty(ref _mutterschutzBeginn, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K5
        /// Für Zwillinge, Drillinge o.ä. muss das Ende des Mutterschutzes mit demselben GDPdU-Code am letzten Tag des Mutterschutzes angegeben werden.
        /// </summary>
        public DateTime MutterschutzEnde
        {
            // Stored without reference to MutterschutzBeginn; an end before the begin is accepted
            // as given.
            get { return _mutterschutzEnde; }
            set { SetProperty(ref _mutterschutzEnde, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K6
        /// </summary>
        public DateTime AbwMutterschutzBeginn
        {
            // Clear sets both deviating dates to DateTime.MinValue, so an unfilled deviating
            // period differs from a filled one only by that value.
            get { return _abwMutterschutzBeginn; }
            set { SetProperty(ref _abwMutterschutzBeginn, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K7
        /// Für Zwillinge, Drillinge o.ä. muss das Ende des Mutterschutzes mit demselben GDPdU-Code am letzten Tag des Mutterschutzes angegeben werden.
        /// </summary>
        public DateTime AbwMutterschutzEnde
        {
            get { return _abwMutterschutzEnde; }
            set { SetProperty(ref _abwMutterschutzEnde, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K8
        /// </summary>
        public DateTime ElternzeitAbschnitt1Beginn
        {
            // Section n starts at code K(8 + 4 × (n − 1)), and its four members take four
            // consecutive codes in the order begin, end, part-time, reduction: section 3 runs from
            // K16 to K19, section 5 from K24 to K27.
            get { return _elternzeitAbschnitt1Beginn; }
            set { SetProperty(ref _elternzeitAbschnitt1Beginn, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K9
        /// Das Ende der Elternzeit ist der letzte Tag des Entlastungszeitraums. Ist dieser nicht bekannt, kann der letzte Tag der Elternzeit angegeben werden.
        /// </summary>
        public DateTime ElternzeitAbschnitt1Ende
        {
            // Begin and end are stored independently; the setter does not check that this end lies
            // on or after ElternzeitAbschnitt1Beginn, and the same holds for sections 2 to 5.
            get { return _elternzeitAbschnitt1Ende; }
            set { SetProperty(ref _elternzeitAbschnitt1Ende, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K10
        /// </summary>
        public Boolean IsElternzeitAbschnitt1Teilzeit
        {
            get { return _isElternzeitAbschnitt1Teilzeit; }
            set { SetProperty(ref _isElternzeitAbschnitt1Teilzeit, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K11
        /// </summary>
        public Boolean IsElternzeitAbschnitt1KuerzungUrlaub
        {
            // This flag and the part-time flag above are independent booleans; both may be true in
            // one section at once.
            get { return _isElternzeitAbschnitt1KuerzungUrlaub; }
            set { SetProperty(ref _isElternzeitAbschnitt1KuerzungUrlaub, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K12
        /// </summary>
        public DateTime ElternzeitAbschnitt2Beginn
        {
            // Sections 2 to 5 repeat section 1 member for member; an unused one keeps
            // DateTime.MinValue in both dates and false in both flags.
            get { return _elternzeitAbschnitt2Beginn; }
            set { SetProperty(ref _elternzeitAbschnitt2Beginn, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K13
        /// Das Ende der Elternzeit ist der letzte Tag des Entlastungszeitraums. Ist dieser nicht bekannt, kann der letzte Tag der Elternzeit angegeben werden.
        /// </summary>
        public DateTime ElternzeitAbschnitt2Ende
        {
            get { return _elternzeitAbschnitt2Ende; }
            set { SetProperty(ref _elternzeitAbschnitt2Ende, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K14
        /// </summary>
        public Boolean IsElternzeitAbschnitt2Teilzeit
        {
            get { return _isElternzeitAbschnitt2Teilzeit; }
            set { SetProperty(ref _isElternzeitAbschnitt2Teilzeit, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K15
        /// </summary>
        public Boolean IsElternzeitAbschnitt2KuerzungUrlaub
        {
            get { return _isElternzeitAbschnitt2KuerzungUrlaub; }
            set { SetProperty(ref _isElternzeitAbschnitt2KuerzungUrlaub, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K16
        /// </summary>
        public DateTime ElternzeitAbschnitt3Beginn
        {
            get { return _elternzeitAbschnitt3Beginn; }
            set { SetProperty(ref _elternzeitAbschnitt3Beginn, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K17
        /// Das Ende der Elternzeit ist der letzte Tag des Entlastungszeitraums. Ist dieser nicht bekannt, kann der letzte Tag der Elternzeit angegeben werden.
        /// </summary>
        public DateTime ElternzeitAbschnitt3Ende
        {
            get { return _elternzeitAbschnitt3Ende; }
            set { SetProperty(ref _elternzeitAbschnitt3Ende, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K18
        /// </summary>
        public Boolean IsElternzeitAbschnitt3Teilzeit
        {
            get { return _isElternzeitAbschnitt3Teilzeit; }
            set { SetProperty(ref _isElternzeitAbschnitt3Teilzeit, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K19
        /// </summary>
        public Boolean IsElternzeitAbschnitt3KuerzungUrlaub
        {
            get { return _isElternzeitAbschnitt3KuerzungUrlaub; }
            set { SetProperty(ref _isElternzeitAbschnitt3KuerzungUrlaub, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K20
        /// </summary>
        public DateTime ElternzeitAbschnitt4Beginn
        {
            get { return _elternzeitAbschnitt4Beginn; }
            set { SetProperty(ref _elternzeitAbschnitt4Beginn, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K21
        /// Das Ende der Elternzeit ist der letzte Tag des Entlastungszeitraums. Ist dieser nicht bekannt, kann der letzte Tag der Elternzeit angegeben werden.
        /// </summary>
        public DateTime ElternzeitAbschnitt4Ende
        {
            get { return _elternzeitAbschnitt4Ende; }
            set { SetProperty(ref _elternzeitAbschnitt4Ende, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K22
        /// </summary>
        public Boolean IsElternzeitAbschnitt4Teilzeit
        {
            get { return _isElternzeitAbschnitt4Teilzeit; }
            set { SetProperty(ref _isElternzeitAbschnitt4Teilzeit, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K23
        /// </summary>
        public Boolean IsElternzeitAbschnitt4KuerzungUrlaub
        {
            get { return _isElternzeitAbschnitt4KuerzungUrlaub; }
            set { SetProperty(ref _isElternzeitAbschnitt4KuerzungUrlaub, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K24
        /// </summary>
        public DateTime ElternzeitAbschnitt5Beginn
        {
            get { return _elternzeitAbschnitt5Beginn; }
            set { SetProperty(ref _elternzeitAbschnitt5Beginn, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K25
        /// Das Ende der Elternzeit ist der letzte Tag des Entlastungszeitraums. Ist dieser nicht bekannt, kann der letzte Tag der Elternzeit angegeben werden.
        /// </summary>
        public DateTime ElternzeitAbschnitt5Ende
        {
            get { return _elternzeitAbschnitt5Ende; }
            set { SetProperty(ref _elternzeitAbschnitt5Ende, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K26
        /// </summary>
        public Boolean IsElternzeitAbschnitt5Teilzeit
        {
            get { return _isElternzeitAbschnitt5Teilzeit; }
            set { SetProperty(ref _isElternzeitAbschnitt5Teilzeit, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K27
        /// </summary>
        public Boolean IsElternzeitAbschnitt5KuerzungUrlaub
        {
            get { return _isElternzeitAbschnitt5KuerzungUrlaub; }
            set { SetProperty(ref _isElternzeitAbschnitt5KuerzungUrlaub, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K28
        /// </summary>
        public DateTime KinderkrankengeldAbweichendBis
        {
            // K28 is declared between the leave sections and the booking links, while Clear and
            // CopyFrom handle it with the last dates; their result does not depend on that order.
            get { return _kinderkrankengeldAbweichendBis; }
            set { SetProperty(ref _kinderkrankengeldAbweichendBis, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K29
        /// </summary>
        public int FkFehlzeitenBuchungManuelleLfdNrMutterschutz
        {
            // K29 to K34 follow the order maternity protection, then sections 1 to 5, so the link
            // for section n has code K(29 + n): section 2 links at K31.
            get { return _fkFehlzeitenBuchungManuelleLfdNrMutterschutz; }
            set { SetProperty(ref _fkFehlzeitenBuchungManuelleLfdNrMutterschutz, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K30
        /// </summary>
        public int FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt1
        {
            get { return _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt1; }
            // Links and dates are not tied together here: changing or clearing
            // ElternzeitAbschnitt1Beginn leaves this link as it is, and the reverse.
            set { SetProperty(ref _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt1, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K31
        /// </summary>
        public int FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt2
        {
            get { return _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt2; }
            set { SetProperty(ref _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt2, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K32
        /// </summary>
        public int FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt3
        {
            get { return _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt3; }
            set { SetProperty(ref _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt3, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K33
        /// </summary>
        public int FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt4
        {
            get { return _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt4; }
            set { SetProperty(ref _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt4, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K34
        /// </summary>
        public int FkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt5
        {
            get { return _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt5; }
            set { SetProperty(ref _fkFehlzeitenBuchungManuelleLfdNrElternzeitAbschnitt5, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev: K35
        /// Tarifliche Erhöhung der Mutterschutzgrundlage.
        /// 31, 32, 33
        /// </summary>
        public int AbwMutterschutzgrundNummer
        {
            get { return _abwMutterschutzgrundNummer; }
            set { SetProperty(ref _abwMutterschutzgrundNummer, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev: K36
        /// 0, 1
        /// </summary>
        public Boolean IsFruehgeburt
        {
            get { return _isFruehgeburt; }
            set { SetProperty(ref _isFruehgeburt, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev: K37
        /// 0, 1
        /// </summary>
        public Boolean IsMehrlingsgeburt
        {
            // IsMehrlingsgeburt carries K37 and IsKindMitBehinderung K38, while their backing
            // fields are declared in the opposite order; the codes, not the field order, give
            // their sequence.
            get { return _isMehrlingsgeburt; }
            set { SetProperty(ref _isMehrlingsgeburt, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev: K38
        /// 0, 1
        /// </summary>
        public Boolean IsKindMitBehinderung
        {
            get { return _isKindMitBehinderung; }
            set { SetProperty(ref _isKindMitBehinderung, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev: K39
        /// </summary>
        public MyGlobalEnums.eFeldAbgleich FeldAbgleich
        {
            // The only enum among the K-coded members; the setter takes any eFeldAbgleich value.
            get { return _feldAbgleich; }
            set { SetProperty(ref _feldAbgleich, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K40
        /// </summary>
        public DateTime ErsteBeruecksichtigung
        {
            get { return _ersteBeruecksichtigung; }
            set { SetProperty(ref _ersteBeruecksichtigung, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K41
        /// </summary>
        public DateTime LetzteBeruecksichtigung
        {
            get { return _letzteBeruecksichtigung; }
            set { SetProperty(ref _letzteBeruecksichtigung, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K42
        /// </summary>
        public DateTime NachweiserbringungAm
        {
            // Cleared to DateTime.MinValue; no relation to the other dates is enforced here.
            get { return _nachweiserbringungAm; }
            set { SetProperty(ref _nachweiserbringungAm, value); }
        }
        // -----------------------------------------------------------------------------
        /// <summary>
        /// Datev-LfdNr: K43
        /// (gv3k-Art)
        /// </summary>
        public int KindArtLfdNr
        {
            // The last code, K43; like the other lookup numbers it clears to 0 and is copied
            // unchanged.
            get { return _kindArtLfdNr; }
            set { SetProperty(ref _kindArtLfdNr, value); }
        }

    }
}
