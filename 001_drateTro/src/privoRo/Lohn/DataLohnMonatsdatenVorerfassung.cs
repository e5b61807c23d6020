/*
 * Holds bindable data records for the monthly pre-entry of payroll data: per-client settings with
 * enum choices and a list of wage types, an assignment entry, a file entry with lock flags, and
 * rows and pages for overview and entry grids. Most classes follow one pattern: the constructor
 * calls Clear, Clear sets every property to its default through the setters, and CopyFrom copies
 * field by field. Where CopyFrom has null handling, a null source falls back to Clear, and a list
 * overload takes only the first element. Several read-only properties (IsReadOnly, icon names,
 * Dateiname2, RowBackground) are computed on each read from stored fields and excluded from JSON.
 */
using privoRo.Ablage;
using privoRo.Global;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace privoRo.Lohn
{
    /// <summary>
    /// Ausgleichstatbestand § 3 EntgFG / Fehlzeiten
    /// </summary>
    public class DataLohnMonatsdatenStammSfnAusgleichFehlzeiten : BindableBase
    {
        /// <summary>
        /// Art des Urlaubsanspruchs
        /// </summary>
        public enum eArtUrlaub : int
        {
            /// <summary>
            /// gesetzlicher Mindesturlaub
            /// </summary>
            Mindesturlaub = 0,

            /// <summary>
            /// feste Anzahl Urlaub pro Jahr
            /// </summary>
            FesteUrlaubstage,

            /// <summary>
            /// Spalte gibt den aktuellen Anspruch via Jahresurlaub an
            /// </summary>
            GenommeneUrlaubstage
        }

        /// <summary>
        /// Festlegung, wie die Fehlzeitenquote zu ermitteln ist
        /// </summary>
        public enum eFehlzeitenquote : int
        {
            /// <summary>
            /// ein Wert für alle Mitarbeiter
            /// </summary>
            Pauschal = 0,

            /// <summary>
            /// individueller Fehlzeitenquote via PreDefinedCalculationValue
            /// </summary>
            Individuell
        }

        /// <summary>
        /// Berechnungsgrundlage für die Arbeitsstunden pro Woche
        /// </summary>       
        public enum eArbeitstage : int
        {
            /// <summary>
            /// Montag bis Freitag
            /// </summary>
            MontagBisFreitag = 0,

            /// <summary>
            /// DATEV-Stammdaten-Wochentage (Arbeitstage pro Woche)
            /// </summary>
            DatevStammdaten,

            /// <summary>
            /// DATEV-Kalendererfassung
            /// </summary>
            DatevKalendererfassung
        }

        /// <summary>
        /// The field initializers give the same defaults that Clear assigns again. A fresh instance
        /// and a cleared one therefore hold equal values, but Clear goes through the property
        /// setters rather than writing these fields directly.
        /// </summary>
        int _lohnMonatsdatenVorerfassungStammSfnLfdNr = 0;
        int _fkMandantLfdNr = 0;
        eArtUrlaub _artUrlaub = eArtUrlaub.Mindesturlaub;
        eFehlzeitenquote _fehlzeitenquote = eFehlzeitenquote.Pauschal;
        eArbeitstage _arbeitstage = eArbeitstage.MontagBisFreitag;
        decimal _fehlzeitenquotePauschal = (decimal)0.0;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public DataLohnMonatsdatenStammSfnAusgleichFehlzeiten()
        {
            // Individuelle Lohnarten
            this.Lohnarten = new List<DataLohnLuGLohnart>();

            // Felder löschen
            this.Clear();
        }

        /// <summary>
        /// Daten rücksetzen
        /// </summary>
        public void Clear()
        {
            // Lohnarten must already be non-null here. The constructor creates the list before it
            // calls Clear for this reason. If a caller assigns null through the public Lohnarten
            // setter, this line and the matching line in CopyFrom throw a NullReferenceException.
            this.Lohnarten.Clear();

            // Zero is the reset value for both running numbers; nothing in this class checks or
            // validates them.
            this.LohnMonatsdatenVorerfassungStammSfnLfdNr = 0;
            this.FkMandantLfdNr = 0;
            this.ArtUrlaub = eArtUrlaub.Mindesturlaub;
            this.Fehlzeitenquote = eFehlzeitenquote.Pauschal;
            this.Arbeitstage = eArbeitstage.MontagBisFreitag;
            // The cast gives a decimal zero, matching the field initializer, so a cleared record
            // has no flat absence rate set.
            this.FehlzeitenquotePauschal = (decimal)0.0;
        }

        /// <summary>
        /// Daten von übergebenem Datensatz übernehmen
        /// </summary>
        /// <param name="source">übergebener Datensatz</param>
        public void CopyFrom(DataLohnMonatsdatenStammSfnAusgleichFehlzeiten source)
        {
            // Leere Daten rücksetzen
            if (source == null)
            {
                // A null source counts as an empty record. Every setting returns to its default
                // and Lohnarten is emptied instead of the call failing.
                this.Clear();
                return;
            }

            // The scalar settings are copied one by one through their setters. A setting added to
            // this class must also be added here, in Clear and among the fields, or copies and
            // resets will drift apart.
            this.LohnMonatsdatenVorerfassungStammSfnLfdNr = source.LohnMonatsdatenVorerfassungStammSfnLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.ArtUrlaub = source.ArtUrlaub;
            this.Fehlzeitenquote = source.Fehlzeitenquote;
            this.Arbeitstage = source.Arbeitstage;
            this.FehlzeitenquotePauschal = source.FehlzeitenquotePauschal;


            // Lohnarten
            this.Lohnarten.Clear();
            // The list is cleared and then refilled. This instance keeps its own List object while
            // its contents end up matching the source, and a source whose list is null leaves it
            // empty.
            if (source?.Lohnarten != null)
            {
                this.Lohnarten.AddRange(source.Lohnarten);
            }
        }

        /// <summary>
        /// Daten von übergebenem Datensatz übernehmen
        /// </summary>
        /// <param name="liste">übergebener Datensatz</param>
        public void CopyFrom(List<DataLohnMonatsdatenStammSfnAusgleichFehlzeiten> liste)
        {
            // A null list and an empty list both reset the record, giving the same result as
            // CopyFrom(null).
            if (liste == null || liste.Count < 1)
            {
                // Leere Daten rücksetzen
                this.Clear();
                return;
            }

            // Only the first element is taken and any further entries are ignored. A list of three
            // records gives exactly the result of CopyFrom(liste[0]).
            this.CopyFrom(liste[0]);
        }

        /// <summary>
        /// laufende Ifd.-Nummer für LohnMonatsdatenVorerfassungStammSfnLfdNr
        /// </summary>
        public int LohnMonatsdatenVorerfassungStammSfnLfdNr
        {
            get
            {
                return _lohnMonatsdatenVorerfassungStammSfnLfdNr;
            }
            set
            {
                // The backing field is passed by reference to SetProperty from BindableBase. All
                // simple properties in this file follow the same getter and setter pattern.
                SetProperty(ref _lohnMonatsdatenVorerfassungStammSfnLfdNr, value);
            }
        }

        /// <summary>
        /// der Mandant, zu dem das Feld gehört
        /// synchronisieren nur möglich via PumpDatenToGv2k
        /// </summary>
        public int FkMandantLfdNr
        {
            get
            {
                return _fkMandantLfdNr;
            }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value);
            }
        }

        /// <summary>
        /// Art Urlaub
        /// </summary>
        public eArtUrlaub ArtUrlaub
        {
            get
            {
                return _artUrlaub;
            }
            set
            {
                SetProperty(ref _artUrlaub, value);
            }
        }

        /// <summary>
        /// Fehlzeitenquote
        /// </summary>
        public eFehlzeitenquote Fehlzeitenquote
        {
            get
            {
                return _fehlzeitenquote;
            }
            set
            {
                SetProperty(ref _fehlzeitenquote, value);
            }
        }

        /// <summary>
        /// Arbeitstage
        /// </summary>
        public eArbeitstage Arbeitstage
        {
            get
            {
                return _arbeitstage;
            }
            set
            {
                SetProperty(ref _arbeitstage, value);
            }
        }

        /// <summary>
        /// Fehlzeitenquote
        /// </summary>
        public decimal FehlzeitenquotePauschal
        {
            get
            {
                return _fehlzeitenquotePauschal;
            }
            set
            {
                // No range check is made: any decimal, including a negative one, is stored as
                // given.
                SetProperty(ref _fehlzeitenquotePauschal, value);
            }
        }

        /// <summary>
        /// DataLohnLuGLohnart-Datensätze, die noch nicht Lohnart sein könnten
        /// </summary>
        public List<DataLohnLuGLohnart> Lohnarten { get; set; }
    }


    /// <summary>
    /// Daten des Abrufs Zuordnung
    /// </summary>
    public partial class DataLohnMonatsdatenVorerfassungAbrufZuordnung : BindableBase, IDataStammdaten<DataLohnMonatsdatenVorerfassungAbrufZuordnung>
    {
        /// <summary>
        /// This field backs the property LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr despite the
        /// shorter name. None of these fields has an initializer; the constructor's call to Clear
        /// gives them their values.
        /// </summary>
        int _lohnMonatsdatenVorerfassungZuordnungLfdNr;
        int _fkMandantLfdNr;
        MyGlobalEnums.eAbrechnungsart _abrechnungsart;
        DataLohnMonatsdatenVorerfassungZuordnung.eArt _art;
        string _nummer;
        string _bezeichnung;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public DataLohnMonatsdatenVorerfassungAbrufZuordnung()
        {
            // Daten rücksetzen
            this.Clear();
        }

        /// <summary>
        /// Daten rücksetzen
        /// </summary>
        public void Clear()
        {
            this.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr = 0;
            this.FkMandantLfdNr = 0;
            // Art is reset to Alle and Abrechnungsart to Unbekannt. Nummer and Bezeichnung become
            // empty strings rather than null. Clear leaves _snapshot as it was.
            this.Art = DataLohnMonatsdatenVorerfassungZuordnung.eArt.Alle;
            this.Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Unbekannt;
            this.Nummer = "";
            this.Bezeichnung = "";
        }

        /// <summary>
        /// Daten von übergebenem Datensatz übernehmen
        /// </summary>
        /// <param name="source">übergebener Datensatz</param>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungAbrufZuordnung source)
        {
            // Leere Daten rücksetzen
            if (source == null)
            {
                // On this path _snapshot is not written, so it keeps whatever an earlier CopyFrom
                // stored.
                this.Clear();
                return;
            }

            this.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr = source.LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.Art = source.Art;
            this.Abrechnungsart = source.Abrechnungsart;
            this.Nummer = source.Nummer;
            this.Bezeichnung = source.Bezeichnung;
            // This line runs after all six assignments, so Json.NET serializes the state just
            // taken from source into _snapshot. It includes the public properties that Json.NET
            // writes by default. Later setter calls do not refresh the string; only the next
            // CopyFrom with a non-null source does.
            _snapshot = Newtonsoft.Json.JsonConvert.SerializeObject(this);
        }

        /// <summary>
        /// Daten von übergebenem Datensatz übernehmen
        /// nimmt den ersten Datensatz der Liste
        /// </summary>
        /// <param name="liste">übergebener Datensatz</param>
        public void CopyFrom(List<DataLohnMonatsdatenVorerfassungAbrufZuordnung> liste)
        {
            // Null and empty lists both end in Clear, the same result as passing a null record.
            if(liste == null || liste.Count < 1)
            {
                // Leere Daten rücksetzen
                this.Clear();
                return;
            }

            // Only the first element is used; the rest of the list has no effect on this instance.
            this.CopyFrom(liste[0]);
        }


        /// <summary>
        /// laufende Ifd.-Nummer für LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr
        /// </summary>
        public int LohnMonatsdatenVorerfassungAbrufZuordnungLfdNr
        {
            get
            {
                return _lohnMonatsdatenVorerfassungZuordnungLfdNr;
            }
            set
            {
                SetProperty(ref _lohnMonatsdatenVorerfassungZuordnungLfdNr, value);
            }
        }


        /// <summary>
        /// der Mandant, zu dem das Feld gehört
        /// synchronisieren nur möglich via PumpDatenToGv2k
        /// </summary>
        public int FkMandantLfdNr
        {
            get
            {
                return _fkMandantLfdNr;
            }
            set
            {
                // SetProperty returns true only when the stored value actually changed. In that
                // case a second notification is raised for IsModified, so bindings on that name
                // re-read it. No other setter in this class raises it.
                if (SetProperty(ref _fkMandantLfdNr, value))
                {
                    OnPropertyChanged("IsModified");
                }
            }
        }

        /// <summary>
        /// Abrechnungsart
        /// </summary>
        public MyGlobalEnums.eAbrechnungsart Abrechnungsart
        {
            get
            {
                return _abrechnungsart;
            }
            set
            {
                SetProperty(ref _abrechnungsart, value);
            }
        }

        /// <summary>
        /// Art
        /// </summary>
        public DataLohnMonatsdatenVorerfassungZuordnung.eArt Art
        {
            get
            {
                return _art;
            }
            set
            {
                SetProperty(ref _art, value);
            }
        }

        /// <summary>
        /// konkrete Nummer zu 'Art'
        /// - wenn 'Art' Abrechnungsart ist, dann ArbeitszeitMonatsabschlussLfdNr
        /// - wenn 'Art' Unternehmen ist, dann OrgaKlassenHierarchieLfdNr
        /// - wenn 'Art' Personal ist, dann OrgaEinheitenpersonalLfdNr
        /// </summary>
        public string Nummer
        {
            get
            {
                return _nummer;
            }
            set
            {
                // Nummer is kept as text whatever Art says it refers to; this class neither parses
                // nor validates it.
                SetProperty(ref _nummer, value);
            }
        }

        /// <summary>
        /// die Beziehnung dazu
        /// </summary>
        public string Bezeichnung
        {
            get
            {
                return _bezeichnung;
            }
            set
            {
                SetProperty(ref _bezeichnung, value);
            }
        }
    }

    /// <summary>
    /// Daten der Datei zur Vorerfassung
    /// </summary>
    public partial class DataLohnMonatsdatenVorerfassungDatei : BindableBase, IFeldStatus
    {
        /// <summary>
        /// The field defaults mirror Clear: all flags false, dates DateTime.MinValue, ids
        /// Guid.Empty, numbers zero, strings empty and ImageData null.
        /// </summary>
        bool _isFestgeschrieben = false;
        bool _isFreigegeben = false;
        bool _isZugriffReadOnly = false;
        bool _isSchnellstmoeglichBearbeiten = false;
        bool _isNichtFuerMonatserfassung = false;
        byte[] _imageData = null;
        DateTime _creationDate = DateTime.MinValue;
        DateTime _documentDate = DateTime.MinValue;
        DateTime _lastBackup = DateTime.MinValue;
        DateTime _lastUpdate = DateTime.MinValue;
        MyGlobalEnums.eDateiformat _dateiformat = MyGlobalEnums.eDateiformat.Unbekannt;
        MyGlobalEnums.eFeldStatus _feldStatus = MyGlobalEnums.eFeldStatus.Unbekannt;
        MyGlobalEnums.eSpecialFunction _specialFunction = MyGlobalEnums.eSpecialFunction.Unbekannt;
        Guid _dmsDocumentInfoId = Guid.Empty;
        Guid _id = Guid.Empty;
        int _ablageFileLfdNr = 0;
        int _fkAblageFolderLfdNr = 0;
        int _fkLohnPersonalakteStichwortPostartLfdNr = 0;
        int _fkMandantLfdNr = 0;
        int _fkMandantMitarbeiterLfdNr = 0;
        int _jahr = 0;
        int _lastUpdateZugriffLoginLfdNr = 0;
        int _monat = 0;
        string _bezeichnung = string.Empty;
        string _dateiname = string.Empty;
        string _notizfeld = string.Empty;
        string _stichwortGlobal = string.Empty;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public DataLohnMonatsdatenVorerfassungDatei()
        {
            // Daten rücksetzen
            this.Clear();
        }

        /// <summary>
        /// Daten rücksetzen
        /// </summary>
        public void Clear()
        {
            // Clear resets every property that CopyFrom copies, Herkunft included. A new property
            // has to be added to both methods.
            this.Id = Guid.Empty;
            // FeldStatus goes through SetPropertyEx, so the names of IsReadOnly and both icon
            // properties are passed along with this reset.
            this.FeldStatus = MyGlobalEnums.eFeldStatus.Unbekannt;
            this.AblageFileLfdNr = 0;
            this.FkAblageFolderLfdNr = 0;
            this.Herkunft = Ablage.DataAblageFile.eHerkunft.Unbekannt;
            this.FkMandantLfdNr = 0;
            this.FkMandantMitarbeiterLfdNr = 0;
            this.FkLohnPersonalakteStichwortPostartLfdNr = 0;
            this.DmsDocumentInfoId = Guid.Empty;
            this.ImageData = null;
            this.SpecialFunction = MyGlobalEnums.eSpecialFunction.Unbekannt;
            this.Dateiformat = MyGlobalEnums.eDateiformat.Unbekannt;
            this.DocumentDate = DateTime.MinValue;
            this.CreationDate = DateTime.MinValue;
            this.LastUpdate = DateTime.MinValue;
            this.LastBackup = DateTime.MinValue;
            this.Monat = 0;
            this.Jahr = 0;
            this.Bezeichnung = "";
            this.Dateiname = "";
            this.Notizfeld = "";
            this.LastUpdateZugriffLoginLfdNr = 0;
            // All three lock flags are cleared here. Because FeldStatus was set to Unbekannt
            // above, IsReadOnly reads false after Clear.
            this.IsFestgeschrieben = false;
            this.IsFreigegeben = false;
            this.IsZugriffReadOnly = false;
            this.IsSchnellstmoeglichBearbeiten = false;
            this.IsNichtFuerMonatserfassung = false;
            this.StichwortGlobal = "";
        }

        /// <summary>
        /// Daten von übergebenem Datensatz übernehmen
        /// </summary>
        /// <param name="source">übergebener Datensatz</param>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungDatei source)
        {
            // Leere Daten rücksetzen
            if (source == null)
            {
                // A null source resets the record completely instead of leaving the previous
                // values in place.
                this.Clear();
                return;
            }
            // Each assignment runs its setter. Values derived from several properties, such as
            // IsReadOnly and Dateiname2, only reach their final state after the last line.
            Id = source.Id;
            FeldStatus = source.FeldStatus;
            AblageFileLfdNr = source.AblageFileLfdNr;
            FkAblageFolderLfdNr = source.FkAblageFolderLfdNr;
            Herkunft = source.Herkunft;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkMandantMitarbeiterLfdNr = source.FkMandantMitarbeiterLfdNr;
            FkLohnPersonalakteStichwortPostartLfdNr = source.FkLohnPersonalakteStichwortPostartLfdNr;
            DmsDocumentInfoId = source.DmsDocumentInfoId;
            // Arrays are reference types, so after this line both records hold the same byte
            // array. Changing its bytes through one record changes them for the other.
            ImageData = source.ImageData;
            SpecialFunction = source.SpecialFunction;
            Dateiformat = source.Dateiformat;
            DocumentDate = source.DocumentDate;
            CreationDate = source.CreationDate;
            LastUpdate = source.LastUpdate;
            LastBackup = source.LastBackup;
            Monat = source.Monat;
            Jahr = source.Jahr;
            Bezeichnung = source.Bezeichnung;
            Dateiname = source.Dateiname;
            Notizfeld = source.Notizfeld;
            LastUpdateZugriffLoginLfdNr = source.LastUpdateZugriffLoginLfdNr;
            IsFestgeschrieben = source.IsFestgeschrieben;
            IsFreigegeben = source.IsFreigegeben;
            IsZugriffReadOnly = source.IsZugriffReadOnly;
            IsSchnellstmoeglichBearbeiten = source.IsSchnellstmoeglichBearbeiten;
            IsNichtFuerMonatserfassung = source.IsNichtFuerMonatserfassung;
            StichwortGlobal = source.StichwortGlobal;
        }

        /// <summary>
        /// Id
        /// </summary>
        public Guid Id
        {
            get
            {
                return _id;
            }
            set
            {
                SetProperty(ref _id, value);
            }
        }

        /// <summary>
        /// Datei-Status
        /// </summary>
        public MyGlobalEnums.eFeldStatus FeldStatus
        {
            get
            {
                return _feldStatus;
            }
            set
            {
                // IsReadOnly reads FeldStatus (Verarbeitet locks the record), ImageNameFeldStatus
                // is chosen from it, and ImageNameDelete follows IsReadOnly. Their names are
                // handed to SetPropertyEx together with FeldStatus itself.
                SetPropertyEx(ref _feldStatus, value, nameof(IsReadOnly), nameof(ImageNameFeldStatus), nameof(ImageNameDelete), nameof(FeldStatus));
            }
        }

        /// <summary>
        /// Lauf.NR der verbundenen AblageFile
        /// </summary>
        public int AblageFileLfdNr
        {
            get
            {
                return _ablageFileLfdNr;
            }
            set
            {
                SetProperty(ref _ablageFileLfdNr, value);
            }
        }

        /// <summary>
        /// die Ablage - falls die Datei im Rahmen einer Ablage erfasst wurde
        /// </summary>
        public int FkAblageFolderLfdNr
        {
            get
            {
                return _fkAblageFolderLfdNr;
            }
            set
            {
                SetProperty(ref _fkAblageFolderLfdNr, value);
            }
        }

        /// <summary>
        /// der Mandant, zu dem das Feld gehört
        /// synchronisieren nur möglich via PumpDatenToGv2k
        /// </summary>
        public int FkMandantLfdNr
        {
            get
            {
                return _fkMandantLfdNr;
            }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value);
            }
        }

        /// <summary>
        /// der Mitarbeiter, zu dem die Ablage (via Mitarbeiterablage) gehört
        /// </summary>
        public int FkMandantMitarbeiterLfdNr
        {
            get
            {
                return _fkMandantMitarbeiterLfdNr;
            }
            set
            {
                SetProperty(ref _fkMandantMitarbeiterLfdNr, value);
            }
        }

        /// <summary>
        /// Referenz auf DMS-Ablage (Backup-Server)
        /// </summary>
        public Guid DmsDocumentInfoId
        {
            get
            {
                return _dmsDocumentInfoId;
            }
            set
            {
                SetProperty(ref _dmsDocumentInfoId, value);
            }
        }

        /// <summary>
        /// Bilddaten, falls es sich um ein Bild handelt
        /// </summary>
        public byte[] ImageData
        {
            get
            {
                return _imageData;
            }
            set
            {
                // ImageData stores the array reference it receives; no copy is made here.
                SetProperty(ref _imageData, value);
            }
        }

        /// <summary>
        /// besondere Funktion der Ablage
        /// </summary>
        public MyGlobalEnums.eSpecialFunction SpecialFunction
        {
            get
            {
                return _specialFunction;
            }
            set
            {
                SetProperty(ref _specialFunction, value);
            }
        }

        /// <summary>
        /// Dateiformat
        /// </summary>
        public MyGlobalEnums.eDateiformat Dateiformat
        {
            get
            {
                return _dateiformat;
            }
            set
            {
                // Dateiname2 takes its extension from Dateiformat when Dateiname is blank, so the
                // name Dateiname2 is passed along.
                SetPropertyEx(ref _dateiformat, value, nameof(Dateiname2));
            }
        }

        /// <summary>
        /// Erstellungsdatum
        /// </summary>
        public DateTime CreationDate
        {
            get
            {
                return _creationDate;
            }
            set
            {
                SetProperty(ref _creationDate, value);
            }
        }

        /// <summary>
        /// Datum von Dokument
        /// </summary>
        public DateTime DocumentDate
        {
            get
            {
                return _documentDate;
            }
            set
            {
                SetProperty(ref _documentDate, value);
            }
        }

        /// <summary>
        /// letztes Aktualisierungsdatum
        /// </summary>
        public DateTime LastUpdate
        {
            get
            {
                return _lastUpdate;
            }
            set
            {
                SetProperty(ref _lastUpdate, value);
            }
        }

        /// <summary>
        /// letztes Backup-Datum
        /// </summary>
        public DateTime LastBackup
        {
            get
            {
                return _lastBackup;
            }
            set
            {
                SetProperty(ref _lastBackup, value);
            }
        }

        /// <summary>
        /// Stichwort FK auf NachdruckArt
        /// </summary>
        public int FkLohnPersonalakteStichwortPostartLfdNr
        {
            get
            {
                return _fkLohnPersonalakteStichwortPostartLfdNr;
            }
            set
            {
                SetProperty(ref _fkLohnPersonalakteStichwortPostartLfdNr, value);
            }
        }

        /// <summary>
        /// Monat (von, falls der Zeitraum von, bis gilt
        /// </summary>
        public int Monat
        {
            get
            {
                return _monat;
            }
            set
            {
                // Monat and Jahr accept any int. Zero is the reset value, and no range such as 1
                // to 12 is enforced.
                SetProperty(ref _monat, value);
            }
        }

        /// <summary>
        /// Jahr (von, falls der Zeitraum von, bis gilt)
        /// </summary>
        public int Jahr
        {
            get
            {
                return _jahr;
            }
            set
            {
                SetProperty(ref _jahr, value);
            }
        }

        /// <summary>
        /// fk auf Login, der letzte Updates verursachte
        /// </summary>
        public int LastUpdateZugriffLoginLfdNr
        {
            get
            {
                return _lastUpdateZugriffLoginLfdNr;
            }
            set
            {
                SetProperty(ref _lastUpdateZugriffLoginLfdNr, value);
            }
        }

        /// <summary>
        /// Bezeichnung
        /// </summary>
        public string Bezeichnung
        {
            get
            {
                return this._bezeichnung;
            }
            set
            {
                // Bezeichnung is the base of the Dateiname2 fallback, so a change here can change
                // the displayed file name.
                SetPropertyEx(ref _bezeichnung, value, nameof(Dateiname2));
            }
        }

        /// <summary>
        /// Dateiname
        /// </summary>
        public string Dateiname
        {
            get
            {
                return _dateiname;
            }
            set
            {
                // A non-blank Dateiname takes precedence in Dateiname2, so a change here changes
                // the displayed name directly.
                SetPropertyEx(ref _dateiname, value, nameof(Dateiname2));
            }
        }

        public string Notizfeld
        {
            get
            {
                return _notizfeld;
            }
            set
            {
                SetProperty(ref _notizfeld, value);
            }
        }

        /// <summary>
        /// globaler Stichwort für die Ablage
        /// </summary>
        public string StichwortGlobal
        {
            get
            {
                return _stichwortGlobal;
            }
            set
            {
                SetProperty(ref _stichwortGlobal, value);
            }
        }

        /// <summary>
        /// wird gesetzt, wenn die Monatserfassung Priorität haben soll
        /// </summary>
        public bool IsSchnellstmoeglichBearbeiten
        {
            get
            {
                return _isSchnellstmoeglichBearbeiten;
            }
            set
            {
                SetProperty(ref _isSchnellstmoeglichBearbeiten, value);
            }
        }

        /// <summary>
        /// wird gesetzt, wenn die Datei nicht für die Monatserfassung bestimmt ist
        /// </summary>
        public bool IsNichtFuerMonatserfassung
        {
            get
            {
                return _isNichtFuerMonatserfassung;
            }
            set
            {
                SetProperty(ref _isNichtFuerMonatserfassung, value);
            }
        }

        #region GUI

        /// <summary>
        /// Feldstatus Bild
        /// </summary>
        [JsonIgnore]
        public string ImageNameFeldStatus
        {
            get
            {
                // The icon depends only on FeldStatus, not on the lock flags. Unbekannt and any
                // value without its own case both give blank16.
                switch(this.FeldStatus)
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
                    default:
                        return "blank16";
                }
            }
        }

        /// <summary>
        /// Delete Bild
        /// </summary>
        [JsonIgnore]
        public string ImageNameDelete
        {
            get
            {
                // The delete icon is offered only while the record is editable. A read-only record
                // yields an empty string rather than null.
                if (!IsReadOnly)
                {
                    return "delete16";
                }
                else
                {
                    return "";
                }
            }
        }

        /// <summary>
        /// markiert die Datei als Dateientwurf, der nun endgültig verarbeitet werden kann
        /// </summary>
        public bool IsFestgeschrieben
        {
            get
            {
                return _isFestgeschrieben;
            }
            set
            {
                // IsReadOnly reads this flag and ImageNameDelete follows IsReadOnly, so those
                // names are passed to SetPropertyEx together with the icon for the status.
                SetPropertyEx(ref _isFestgeschrieben, value, nameof(IsReadOnly), nameof(ImageNameFeldStatus), nameof(ImageNameDelete));
            }
        }

        /// <summary>
        /// markiert die Datei als Dateientwurf, der nun endgültig verarbeitet werden kann
        /// </summary>
        public bool IsFreigegeben
        {
            get
            {
                return _isFreigegeben;
            }
            set
            {
                // Same dependent names as IsFestgeschrieben: setting this flag makes IsReadOnly
                // true and removes the delete icon.
                SetPropertyEx(ref _isFreigegeben, value, nameof(IsReadOnly), nameof(ImageNameFeldStatus), nameof(ImageNameDelete));
            }
        }

        /// <summary>
        /// markiert die Datei als schreibgeschützt
        /// </summary>
        public bool IsZugriffReadOnly
        {
            get
            {
                return _isZugriffReadOnly;
            }
            set
            {
                // An access-based lock has the same effect on IsReadOnly and ImageNameDelete as
                // the two workflow flags.
                SetPropertyEx(ref _isZugriffReadOnly, value, nameof(IsReadOnly), nameof(ImageNameFeldStatus), nameof(ImageNameDelete));
            }
        }

        /// <summary>
        /// Daten dürfen nicht bearbeitet werden
        /// </summary>
        [JsonIgnore]
        public bool IsReadOnly
        {
            get
            {
                // Any single lock flag, or FeldStatus Verarbeitet, makes the record read-only. For
                // example, all three flags false with FeldStatus Freigegeben gives false, while
                // the same flags with Verarbeitet give true. The result is recomputed on every
                // read and has no setter.
                return IsFreigegeben
                    || IsFestgeschrieben
                    || IsZugriffReadOnly
                    || FeldStatus == MyGlobalEnums.eFeldStatus.Verarbeitet
                    ;
            }
        }

        /// <summary>
        /// der Dateiname ergibt sich aus dem Dateinamen, wenn der Dateiname gefüllt ist, 
        /// ansonsten aus der Bezeichnung und der entsprechenden Dateinamenserweiterung
        /// </summary>
        [JsonIgnore]
        public string Dateiname2
        {
            get
            {
                // IsNullOrWhiteSpace treats a Dateiname of only spaces as missing, so the fallback
                // below is used for it.
                if (!string.IsNullOrWhiteSpace(Dateiname))
                {
                    return Dateiname;
                }
                else
                {
                    // The fallback removes colons, backslashes, slashes and dots from Bezeichnung
                    // and appends the extension from DataAblageFile.ConvertFileExtension. For
                    // example, "Akte A/B: v.2" becomes "Akte AB v2" plus that extension. Only
                    // these four characters are removed. Bezeichnung must be non-null here, which
                    // Clear and the field initializer ensure.
                    return Bezeichnung.Replace(":", "").Replace("\\", "").Replace("/", "").Replace(".", "") + privoRo.Ablage.DataAblageFile.ConvertFileExtension(Dateiformat);
                }
            }
            set 
            {
                // Every assignment is discarded. Bindings that write back to Dateiname2 leave the
                // record unchanged; the name has to be changed through Dateiname or Bezeichnung.
                return; // da reines Anzeigefeld
            }
        }

        #endregion  GUI
    }

    /// <summary>
    /// dient der Übersichtstabelle in DialogWindowErfassungAuswertung
    /// dient als einheitliches Element der Übersicht
    /// </summary>
    public class DataLohnMonatsdatenVorerfassungFreigabe : IGridViewRowColor
    {
        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public DataLohnMonatsdatenVorerfassungFreigabe()
        {
            // Felddaten rücksetzten
            LohnMonatsdatenVorerfassungMainLfdNr = 0;
            // Unlike the other classes here, this row type uses plain auto-properties without
            // BindableBase, so nothing is notified when a value changes after the grid has read
            // it.
            FkMandantLfdNr = 0;
            Mandantennummer = 0;
            Mandantenname = "";
            // DateTime.MinValue marks a step that has not happened yet. RowBackground compares
            // against exactly this value.
            DatumFestgeschrieben = DateTime.MinValue;
            DatumFreigegeben = DateTime.MinValue;
            DatumAngelegt = DateTime.MinValue;
            Abrechnungsart = MyGlobalEnums.eAbrechnungsart.Unbekannt;
            AbrechnungsartBezeichnung = "";
            UserFestgeschrieben = "";
            UserAngelegt = "";
            // Zeitraum and MitarbeiterLohnbuchhaltung are not set in the constructor. They keep
            // default(DateTime), which is DateTime.MinValue, and null.
            UserFreigegeben = "";
        }


        /// <summary>
        /// Lauf.Nr. 
        /// </summary>
        public int LohnMonatsdatenVorerfassungMainLfdNr
        {
            get;
            set;
        }

        /// <summary>
        /// Mandant-Lauf.NR (intern)
        /// </summary>
        public int FkMandantLfdNr
        {
            get;
            set;
        }

        /// <summary>
        /// Mandantenanummer
        /// </summary>
        public int Mandantennummer
        {
            get;
            set;
        }

        /// <summary>
        /// Mandantenname
        /// </summary>
        public string Mandantenname
        {
            get;
            set;
        }


        /// <summary>
        /// Datum Freigegeben
        /// </summary>
        public DateTime DatumFreigegeben
        {
            get;
            set;
        }

        /// <summary>
        /// Datum Festgeschrieben
        /// </summary>
        public DateTime DatumFestgeschrieben
        {
            get;
            set;
        }

        /// <summary>
        /// Datum Angelegt
        /// </summary>
        public DateTime DatumAngelegt
        {
            get;
            set;
        }

        /// <summary>
        /// User Freigegeben
        /// </summary>
        public string UserFreigegeben
        {
            get;
            set;
        }

        /// <summary>
        /// User Festgeschrieben
        /// </summary>
        public string UserFestgeschrieben
        {
            get;
            set;
        }

        /// <summary>
        /// User Angelegt
        /// </summary>
        public string UserAngelegt
        {
            get;
            set;
        }

        /// <summary>
        /// Abrechnungsart
        /// </summary>
        public MyGlobalEnums.eAbrechnungsart Abrechnungsart
        {
            get;
            set;
        }

        /// <summary>
        /// Abrechnungsart
        /// </summary>
        public string AbrechnungsartBezeichnung
        {
            get;
            set;
        }

        /// <summary>
        /// Zeitraum
        /// </summary>
        public DateTime Zeitraum
        {
            get;
            set;
        }

        public string MitarbeiterLohnbuchhaltung
        {
            get;
            set;
        }

        /// <summary>
        /// Hintergrundfarbe
        /// </summary>
        [JsonIgnore]
        public MyGlobalEnums.eColor RowBackground
        {
            get
            {
                // Festgeschrieben takes precedence. A row with both dates set shows SchriftGrau, a
                // row that is only freigegeben shows SchriftFett, and a row with neither date
                // shows Schwarz.
                if(DatumFestgeschrieben != DateTime.MinValue)
                {
                    return MyGlobalEnums.eColor.SchriftGrau;

                }
                else if (DatumFreigegeben != DateTime.MinValue)
                {
                    return MyGlobalEnums.eColor.SchriftFett;
                }
                else
                {
                    return MyGlobalEnums.eColor.Schwarz;
                }
            }
            // Assignments are ignored; the colour is always derived from the two dates on each
            // read.
            set
            {
            }
        }
    }

    /// <summary>
    /// eine Seite des DialogWindowLohnErfassungMainGrid
    /// </summary>
    public class DataLohnMonatsdatenVorerfassungGridDialog : BindableBase
    {
        /// <summary>
        /// These fields start at the same defaults the constructor assigns again through the
        /// setters.
        /// </summary>
        DateTime _zeitraum = DateTime.MinValue;
        bool _isReadOnly = false;
        int _fkMandantLfdNr = 0;
        int _lohnMonatsdatenVorerfassungMainLfdNr = 0;

        /// <summary>
        /// Standardkonstruktor
        /// </summary>
        public DataLohnMonatsdatenVorerfassungGridDialog()
        {
            LohnMonatsdatenVorerfassungMainLfdNr = 0;
            FkMandantLfdNr = 0;
            IsReadOnly = false;
            Zeitraum = DateTime.MinValue;
            // Vorerfassungen starts as an empty list, so CopyFrom can call Clear and AddRange on
            // it without a null check.
            Vorerfassungen = new List<DataVorerfassung>();
        }

        /// <summary>
        /// Unlike the other CopyFrom methods in this file, there is no null handling. Source,
        /// source.Vorerfassungen and this instance's Vorerfassungen must all be non-null, or the
        /// call throws.
        /// </summary>
        public void CopyFrom(DataLohnMonatsdatenVorerfassungGridDialog source)
        {
            LohnMonatsdatenVorerfassungMainLfdNr = source.LohnMonatsdatenVorerfassungMainLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            IsReadOnly = source.IsReadOnly;
            Zeitraum = source.Zeitraum;
            Vorerfassungen.Clear();
            // The list is refilled in place with the same DataVorerfassung objects, so both
            // dialogs share those page objects. Editing a page through one dialog is visible in
            // the other.
            Vorerfassungen.AddRange(source.Vorerfassungen);
        }

        /// <summary>
        /// Lauf.Nr. 
        /// </summary>
        public int LohnMonatsdatenVorerfassungMainLfdNr
        {
            get
            {
                return _lohnMonatsdatenVorerfassungMainLfdNr;
            }
            set
            {
                SetProperty(ref _lohnMonatsdatenVorerfassungMainLfdNr, value);
            }
        }

        /// <summary>
        /// Mandant-Lauf.NR (intern)
        /// </summary>
        public int FkMandantLfdNr
        {
            get
            {
                return _fkMandantLfdNr;
            }
            set
            {
                SetProperty(ref _fkMandantLfdNr, value);
            }
        }

        /// <summary>
        /// Daten sind nicht änderbar
        /// </summary>
        public bool IsReadOnly
        {
            get
            {
                return _isReadOnly;
            }
            set
            {
                SetProperty(ref _isReadOnly, value);
            }
        }


        /// <summary>
        /// Zeitraum
        /// </summary>
        public DateTime Zeitraum
        {
            get
            {
                return _zeitraum;
            }
            set
            {
                SetProperty(ref _zeitraum, value);
            }
        }

        /// <summary>
        /// Eine Liste aller einzelnen Lohnmonatserfassungen
        /// </summary>
        public List<DataVorerfassung> Vorerfassungen
        {
            get;
            set;
        }


        /// <summary>
        /// enthält alle relevanten Angaben einer einzelnen Vorerfassungsdatei / Seite
        /// </summary>
        public class DataVorerfassung : BindableBase
        {
            /// <summary>
            /// A page starts with a mapping object created by the constructor rather than this null
            /// default, so ExcelImportMapping is non-null unless a caller sets null.
            /// </summary>
            DataLohnMonatsdatenVorerfassungStamm.DataExcelImportMapping _excelImportMapping = null;
            int _lohnMonatsdatenVorerfassungStammLfdNr = 0;
            string _bezeichnung = "";

            /// <summary>
            /// Standardkonstruktor
            /// </summary>
            public DataVorerfassung()
            {
                // Datenfelder zurücksetzen
                Bezeichnung = "";
                LohnMonatsdatenVorerfassungStammLfdNr = 0;
                // The constructor gives each page an empty mapping, an empty column dictionary and
                // an empty row list, so a new page never has null collections.
                ExcelImportMapping = new DataLohnMonatsdatenVorerfassungStamm.DataExcelImportMapping();
                // Column definitions are keyed by Guid. Each row in Zeilen keeps its own list of
                // values, and this class does not check that the two agree.
                Spalten = new Dictionary<Guid, DataLohnMonatsdatenVorerfassungStamm.DataWertStamm>();
                Zeilen = new List<DataVorerfassungZeile>();
            }


            /// <summary>
            /// The page title resets to an empty string, not null, in the constructor.
            /// </summary>
            public string Bezeichnung
            {
                get
                {
                    return _bezeichnung;
                }
                set
                {
                    SetProperty(ref _bezeichnung, value);
                }
            }

            public DataLohnMonatsdatenVorerfassungStamm.DataExcelImportMapping ExcelImportMapping
            {
                get
                {
                    return _excelImportMapping;
                }
                set
                {
                    SetProperty(ref _excelImportMapping, value);
                }
            }

            public int LohnMonatsdatenVorerfassungStammLfdNr
            {
                get
                {
                    return _lohnMonatsdatenVorerfassungStammLfdNr;
                }
                set
                {
                    // Zero is the value a new page starts with; it is not checked here.
                    SetProperty(ref _lohnMonatsdatenVorerfassungStammLfdNr, value);
                }
            }

            /// <summary>
            /// alle Spalten-Definitionen dieser Seite
            /// </summary>
            public Dictionary<Guid, DataLohnMonatsdatenVorerfassungStamm.DataWertStamm> Spalten
            {
                get;
                set;
            }

            /// <summary>
            /// alle Zeilen dieser Seite
            /// </summary>
            public List<DataVorerfassungZeile> Zeilen
            {
                get;
                set;
            }
        }


        /// <summary>
        /// eine Zeile in der Vorerfassung
        /// </summary>
        public class DataVorerfassungZeile : BindableBase, IGridViewRowColor
        {
            /// <summary>
            /// These fields have no initializers; the constructor sets them through the properties
            /// right away.
            /// </summary>
            string mitarbeiternummer;
            bool isAusgetreten;
            int internetMandantMitarbeiterLfdNr;
            string _mitarbeitername = "";

            /// <summary>
            /// Konstruktor
            /// </summary>
            public DataVorerfassungZeile()
            {
                // Felder löschen
                this.Mitarbeitername = "";
                this.Mitarbeiternummer = "";
                this.IsAusgetreten = false;
                this.InternetMandantMitarbeiterLfdNr = 0;
                // Each row gets its own empty value list, so Spalten is non-null for a newly built
                // row.
                this.Spalten = new List<DataLohnMonatsdatenVorerfassungWert>();
            }

            /// <summary>
            /// Mitarbeitername
            /// </summary>
            public string Mitarbeitername
            {
                get
                {
                    return _mitarbeitername;
                }
                set
                {
                    SetProperty(ref _mitarbeitername, value);
                }
            }

            /// <summary>
            /// Mitarbeiternummer
            /// </summary>
            public string Mitarbeiternummer
            {
                get
                {
                    return mitarbeiternummer;
                }
                set
                {
                    SetProperty(ref mitarbeiternummer, value);
                }
            }

            /// <summary>
            /// Zeigt an, ob der Mitarbeiter ausgetreten ist
            /// </summary>
            public bool IsAusgetreten
            {
                get
                {
                    return isAusgetreten;
                }
                set
                {
                    SetProperty(ref isAusgetreten, value);
                }
            }

            /// <summary>
            /// fk auf MandantMitarbeiter
            /// </summary>
            public int InternetMandantMitarbeiterLfdNr
            {
                get
                {
                    return internetMandantMitarbeiterLfdNr;
                }
                set
                {
                    SetProperty(ref internetMandantMitarbeiterLfdNr, value);
                }
            }


            /// <summary>
            /// Hintergrundfarbe je nach Gültigkeit
            /// </summary>
            [JsonIgnore]
            public MyGlobalEnums.eColor RowBackground
            {
                get
                {
                    // Employees who have left are shown in SchriftGrau and all others in Schwarz.
                    // The colour follows IsAusgetreten on each read.
                    if (!IsAusgetreten)
                    {
                        return MyGlobalEnums.eColor.Schwarz;

                    }
                    else
                    {
                        return MyGlobalEnums.eColor.SchriftGrau;
                    }
                }
                // Assignments are ignored, so the row colour can only be changed through
                // IsAusgetreten.
                set
                {
                }
            }

            /// <summary>
            /// die einzelnen Datensätze je Spalte - pro Eintrag "bestätigt" und "Wert" liefern
            /// </summary>
            public List<DataLohnMonatsdatenVorerfassungWert> Spalten
            {
                // The setter is public, so a caller may swap in another list or null. The
                // constructor's empty list is only the starting value.
                get;
                set;
            }


        }
    }
}
