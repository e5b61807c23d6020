/*
 * Holds one request record as bindable properties: its type (an hours payout or one of several
 * time corrections), a status, hours, four time values, dates and ids, plus two nested approval
 * objects and a workflow status object. The constructor creates the three nested objects first and
 * then calls Clear. Clear resets every scalar to zero, empty text, Unbekannt, Keine or
 * DateTime.MinValue, and resets the nested objects in place. CopyFrom overwrites this instance
 * field by field from another record, or from the first element of a list, and clears on null or
 * empty input. Static combobox tables pair status and type values with text keys.
 */
using privoRo.Global;
using privoRo.WorkflowsShared;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using System;
using System.Collections.Generic;

namespace privoRo.Lohn.Zeiterfassung
{
    /// <summary>
    /// Every property except StatusWorkflow writes through SetProperty from BindableBase, and the
    /// IImageDelete interface is met by the ImageDelete string property.
    /// </summary>
    public class DataZeiterfassungAntragBuchung : BindableBase, IImageDelete
    {
        #region Konstruktoren

        /// <summary>
        /// The three nested objects must exist before Clear runs, because Clear calls Clear and
        /// CopyFrom on them, so moving the Clear call above these assignments would throw a
        /// NullReferenceException.
        /// </summary>
        public DataZeiterfassungAntragBuchung()
        {
            this.Genehmigung1 = new DataWorkflowGenehmigung();
            this.Genehmigung2 = new DataWorkflowGenehmigung();
            this.StatusWorkflow = new BindableBaseBezeichnung();
            this.Clear();
        }

        /// <summary>
        /// Resets the record to its empty state: ids to 0, texts to empty strings, enums to their
        /// Unbekannt or Keine member and both dates to DateTime.MinValue. The nested approval and
        /// status objects are reset in place rather than replaced, so they must not be null when
        /// this runs.
        /// </summary>
        public void Clear()
        {
            this.ZeiterfassungAntragBuchungLfdNr = 0;
            this.AnzahlStunden = (decimal)0;
            this.BemerkungAntrag = "";
            this.BezeichnungMitarbeiter = "";
            this.BezeichnungStatus = "";
            this.FkInternetMandantLohnMitarbeiterLfdNr = 0;
            this.FkInternetMandantLohnMitarbeiterErstelltLfdNr = 0;
            this.FkZeiterfassungStammZeitkorrekturLfdNr = 0;
            this.FkMandantLfdNr = 0;
            this.ImageDelete = "";
            this.IsReadOnly = false;
            this.StatusAntragBuchung = eStatusAntragBuchung.Unbekannt;
            this.Referenzdatum = DateTime.MinValue;
            this.Antragsdatum = DateTime.MinValue;
            this.ArtAntragBuchung = eArtAntragBuchung.Unbekannt;
            this.ArtAntragBuchungsschluessel = eAntragBuchungsschluessel.Unbekannt;
            this.UhrzeitAlt = (decimal)0;
            this.UhrzeitNeu = (decimal)0;
            this.UhrzeitKommen = (decimal)0;
            this.UhrzeitGehen = (decimal)0;
            this.QuelleAnwesenheiten = Integrationen.DataBridalorIntegrationGrundeinstellungen.eDatenquelle.Keine;

            this.Genehmigung1.Clear();
            this.Genehmigung2.Clear();
            // StatusWorkflow is reset by handing null to its own CopyFrom rather than by a Clear
            // call.
            this.StatusWorkflow.CopyFrom(null);
        }

        /// <summary>
        /// Copies every value of source into this instance, and a null source clears it instead, so
        /// CopyFrom(null) on a record with AnzahlStunden 7.5 leaves AnzahlStunden 0. Scalars are
        /// assigned one by one, so a new property must be added here as well as in Clear.
        /// </summary>
        public void CopyFrom(DataZeiterfassungAntragBuchung source)
        {
            if (source == null)
            {
                this.Clear();
                return;
            }

            this.ZeiterfassungAntragBuchungLfdNr = source.ZeiterfassungAntragBuchungLfdNr;
            this.AnzahlStunden = source.AnzahlStunden;
            this.BemerkungAntrag = source.BemerkungAntrag;
            this.BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
            this.BezeichnungStatus = source.BezeichnungStatus;
            this.FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
            this.FkInternetMandantLohnMitarbeiterErstelltLfdNr = source.FkInternetMandantLohnMitarbeiterErstelltLfdNr;
            this.FkZeiterfassungStammZeitkorrekturLfdNr = source.FkZeiterfassungStammZeitkorrekturLfdNr;
            this.FkMandantLfdNr = source.FkMandantLfdNr;
            this.ImageDelete = source.ImageDelete;
            this.IsReadOnly = source.IsReadOnly;
            this.StatusAntragBuchung = source.StatusAntragBuchung;
            this.Referenzdatum = source.Referenzdatum;
            this.Antragsdatum = source.Antragsdatum;
            this.ArtAntragBuchung = source.ArtAntragBuchung;
            this.ArtAntragBuchungsschluessel = source.ArtAntragBuchungsschluessel;
            this.UhrzeitAlt = source.UhrzeitAlt;
            this.UhrzeitNeu = source.UhrzeitNeu;
            this.UhrzeitKommen = source.UhrzeitKommen;
            this.UhrzeitGehen = source.UhrzeitGehen;
            this.QuelleAnwesenheiten = source.QuelleAnwesenheiten;

            // Nested objects are copied through their own CopyFrom, so this instance keeps its own
            // Genehmigung1, Genehmigung2 and StatusWorkflow objects instead of sharing those of
            // source.
            this.Genehmigung1.CopyFrom(source.Genehmigung1);
            this.Genehmigung2.CopyFrom(source.Genehmigung2);
            this.StatusWorkflow.CopyFrom(source.StatusWorkflow);
        }

        /// <summary>
        /// Takes over only the first element of the list: a list of three records copies liste[0]
        /// and ignores the other two, while null or an empty list clears this instance.
        /// </summary>
        public void CopyFrom(List<DataZeiterfassungAntragBuchung> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                this.Clear();
                return;
            }

            // If the first element is itself null, the single-record overload clears this
            // instance.
            this.CopyFrom(liste[0]);
        }

        #endregion Konstruktoren

        #region Eigenschaften

        /// <summary>
        /// Record key, 0 after construction or Clear.
        /// </summary>
        private int _zeiterfassungAntragBuchungLfdNr;
        public int ZeiterfassungAntragBuchungLfdNr
        {
            get { return _zeiterfassungAntragBuchungLfdNr; }
            set { SetProperty(ref _zeiterfassungAntragBuchungLfdNr, value); }
        }

        private int _fkMandantLfdNr;
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        private int _fkInternetMandantLohnMitarbeiterLfdNr;
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        private int _fkInternetMandantLohnMitarbeiterErstelltLfdNr;
        public int FkInternetMandantLohnMitarbeiterErstelltLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterErstelltLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterErstelltLfdNr, value); }
        }

        private int _fkZeiterfassungStammZeitkorrekturLfdNr;
        public int FkZeiterfassungStammZeitkorrekturLfdNr
        {
            get { return _fkZeiterfassungStammZeitkorrekturLfdNr; }
            set { SetProperty(ref _fkZeiterfassungStammZeitkorrekturLfdNr, value); }
        }

        private eArtAntragBuchung _artAntragBuchung;
        /// <summary>
        /// StringEnumConverter makes Newtonsoft.Json write and read this value by member name, for
        /// example "ZeitkorrekturBeginn" instead of 2, so renaming a member changes the JSON while
        /// reordering members does not.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eArtAntragBuchung ArtAntragBuchung
        {
            get { return _artAntragBuchung; }
            set { SetProperty(ref _artAntragBuchung, value); }
        }

        private eAntragBuchungsschluessel _artAntragBuchungsschluessel;
        /// <summary>
        /// Serialized by name as well, for example "Pause" rather than 2.
        /// </summary>
        [JsonConverter(typeof(StringEnumConverter))]
        public eAntragBuchungsschluessel ArtAntragBuchungsschluessel
        {
            get { return _artAntragBuchungsschluessel; }
            set { SetProperty(ref _artAntragBuchungsschluessel, value); }
        }

        /// <summary>
        /// Initialised to an empty string here and again by Clear, so the property is not null
        /// after construction.
        /// </summary>
        private string _bemerkungAntrag = "";
        public string BemerkungAntrag
        {
            get { return _bemerkungAntrag; }
            set { SetProperty(ref _bemerkungAntrag, value); }
        }

        private string _bezeichnungMitarbeiter = "";
        public string BezeichnungMitarbeiter
        {
            get { return _bezeichnungMitarbeiter; }
            set { SetProperty(ref _bezeichnungMitarbeiter, value); }
        }

        private string _bezeichnungStatus = "";
        public string BezeichnungStatus
        {
            get { return _bezeichnungStatus; }
            set { SetProperty(ref _bezeichnungStatus, value); }
        }

        private decimal _anzahlStunden;
        public decimal AnzahlStunden
        {
            get { return _anzahlStunden; }
            set { SetProperty(ref _anzahlStunden, value); }
        }

        /// <summary>
        /// After construction both dates hold DateTime.MinValue until they are assigned.
        /// </summary>
        private DateTime _antragsdatum;
        public DateTime Antragsdatum
        {
            get => _antragsdatum;
            set => SetProperty(ref _antragsdatum, value);
        }

        private DateTime _referenzdatum;
        public DateTime Referenzdatum
        {
            get => _referenzdatum;
            set => SetProperty(ref _referenzdatum, value);
        }

        /// <summary>
        /// The four time values are plain decimals set to 0 by Clear, and nothing in this class
        /// checks them against each other or against AnzahlStunden.
        /// </summary>
        private decimal _uhrzeitAlt;
        public decimal UhrzeitAlt
        {
            get { return _uhrzeitAlt; }
            set { SetProperty(ref _uhrzeitAlt, value); }
        }

        private decimal _uhrzeitNeu;
        public decimal UhrzeitNeu
        {
            get { return _uhrzeitNeu; }
            set { SetProperty(ref _uhrzeitNeu, value); }
        }

        private decimal _uhrzeitKommen;
        public decimal UhrzeitKommen
        {
            get { return _uhrzeitKommen; }
            set { SetProperty(ref _uhrzeitKommen, value); }
        }

        private decimal _uhrzeitGehen;
        public decimal UhrzeitGehen
        {
            get { return _uhrzeitGehen; }
            set { SetProperty(ref _uhrzeitGehen, value); }
        }

        /// <summary>
        /// Clear and CopyFrom call into whichever object is assigned here, so a replacement must
        /// not be null.
        /// </summary>
        private DataWorkflowGenehmigung _genehmigung1;
        public DataWorkflowGenehmigung Genehmigung1
        {
            get { return _genehmigung1; }
            set { SetProperty(ref _genehmigung1, value); }
        }

        private DataWorkflowGenehmigung _genehmigung2;
        public DataWorkflowGenehmigung Genehmigung2
        {
            get { return _genehmigung2; }
            set { SetProperty(ref _genehmigung2, value); }
        }

        private eStatusAntragBuchung _statusAntragBuchung;
        /// <summary>
        /// Has no JsonConverter attribute, so Newtonsoft.Json writes it as its integer value by
        /// default, and those numbers follow the declaration order of eStatusAntragBuchung.
        /// </summary>
        public eStatusAntragBuchung StatusAntragBuchung
        {
            get { return _statusAntragBuchung; }
            set { SetProperty(ref _statusAntragBuchung, value); }
        }

        private bool _isReadOnly;
        public bool IsReadOnly
        {
            get { return _isReadOnly; }
            set { SetProperty(ref _isReadOnly, value); }
        }

        /// <summary>
        /// Declared without an initialiser, and the constructor's Clear call sets it to an empty
        /// string.
        /// </summary>
        private string _imageDelete;
        public string ImageDelete
        {
            get { return _imageDelete; }
            set { SetProperty(ref _imageDelete, value); }
        }

        /// <summary>
        /// Clear sets this to eDatenquelle.Keine, an enum nested in
        /// DataBridalorIntegrationGrundeinstellungen in the Integrationen namespace.
        /// </summary>
        private Integrationen.DataBridalorIntegrationGrundeinstellungen.eDatenquelle _quelleAnwesenheiten;
        public Integrationen.DataBridalorIntegrationGrundeinstellungen.eDatenquelle QuelleAnwesenheiten
        {
            get { return _quelleAnwesenheiten; }
            set { SetProperty(ref _quelleAnwesenheiten, value); }
        }

        /// <summary>
        /// An auto-property, so unlike the others an assignment here does not pass through
        /// SetProperty, and the constructor fills it before Clear runs.
        /// </summary>
        public BindableBaseBezeichnung StatusWorkflow { get; set; }

        #endregion Eigenschaften

        /// <summary>
        /// Builds a new list on every get, so callers may change the returned list without
        /// affecting later calls. The rows place TeilweiseGenehmigt between Genehmigt and
        /// Abgelehnt, which differs from the enum declaration order.
        /// </summary>
        public static List<DataCombobox<eStatusAntragBuchung>> TableStatusAntragBuchung
        {
            get
            {
                return new List<DataCombobox<eStatusAntragBuchung>>()
                {
                    new DataCombobox<eStatusAntragBuchung>() {Wert = eStatusAntragBuchung.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"  },
                    new DataCombobox<eStatusAntragBuchung>() {Wert = eStatusAntragBuchung.Beantragt, BezeichnungKey = "Combobox-Beantragt"  },
                    new DataCombobox<eStatusAntragBuchung>() {Wert = eStatusAntragBuchung.Genehmigt, BezeichnungKey = "Combobox-Genehmigt"  },
                    new DataCombobox<eStatusAntragBuchung>() {Wert = eStatusAntragBuchung.TeilweiseGenehmigt, BezeichnungKey = "Combobox-TeilweiseGenehmigt"  },
                    new DataCombobox<eStatusAntragBuchung>() {Wert = eStatusAntragBuchung.Abgelehnt, BezeichnungKey = "Combobox-Abgelehnt"  },
                    new DataCombobox<eStatusAntragBuchung>() {Wert = eStatusAntragBuchung.Verbucht, BezeichnungKey = "Combobox-Verbucht"  },
                };
            }
        }

        /// <summary>
        /// Also a fresh list per get, with rows in enum declaration order, and each BezeichnungKey
        /// is a text key rather than the shown text.
        /// </summary>
        public static List<DataCombobox<eArtAntragBuchung>> TableArtAntragBuchung
        {
            get
            {
                return new List<DataCombobox<eArtAntragBuchung>>()
                {
                    new DataCombobox<eArtAntragBuchung>() {Wert = eArtAntragBuchung.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"  },
                    new DataCombobox<eArtAntragBuchung>() {Wert = eArtAntragBuchung.AuszahlungGleitzeit1, BezeichnungKey = "Combobox-AuszahlungGleitzeit1"  },
                    new DataCombobox<eArtAntragBuchung>() {Wert = eArtAntragBuchung.ZeitkorrekturBeginn, BezeichnungKey = "Combobox-ZeitkorrekturBeginn"  },
                    new DataCombobox<eArtAntragBuchung>() {Wert = eArtAntragBuchung.ZeitkorrekturEnde, BezeichnungKey = "Combobox-ZeitkorrekturEnde"  },
                    new DataCombobox<eArtAntragBuchung>() {Wert = eArtAntragBuchung.ZeitabschnittFehlt, BezeichnungKey = "Combobox-ZeitabschnittFehlt"  },
                    new DataCombobox<eArtAntragBuchung>() {Wert = eArtAntragBuchung.ZeitabzugFehlt, BezeichnungKey = "Combobox-ZeitabzugFehlt"  },
                };
            }
        }

        /// <summary>
        /// Members take implicit values 0 to 5 in declaration order, so Verbucht is 4 and
        /// TeilweiseGenehmigt is 5. Inserting a member earlier would shift these numbers, which
        /// matters because StatusAntragBuchung is serialized as a number.
        /// </summary>
        public enum eStatusAntragBuchung
        {
            Unbekannt,
            Beantragt,
            Genehmigt,
            Abgelehnt,
            Verbucht,
            TeilweiseGenehmigt
        }

        /// <summary>
        /// Implicit values 0 to 5, but because ArtAntragBuchung is serialized by name, its JSON
        /// depends on the member names rather than these numbers.
        /// </summary>
        public enum eArtAntragBuchung
        {
            Unbekannt,
            AuszahlungGleitzeit1,
            ZeitkorrekturBeginn,
            ZeitkorrekturEnde,
            ZeitabschnittFehlt,
            ZeitabzugFehlt
        }

        /// <summary>
        /// Explicit values 0 to 4, so each number stays fixed even if members are reordered.
        /// </summary>
        public enum eAntragBuchungsschluessel
        {
            Unbekannt = 0,
            KommenGehen = 1,
            Pause = 2,
            Dienstgang = 3,
            Homeoffice = 4,
        }
    }
}
