/*
 * Holds one absence request as a bindable record, with each value's setter routed through
 * SetProperty from BindableBase. The constructor builds the three approval objects and the status
 * object before calling Clear, because Clear and both CopyFrom overloads work on those instances
 * instead of replacing them. CopyFrom takes scalar values directly from a source record and passes
 * the nested objects to their own CopyFrom; a null source, or an empty or null list, resets
 * everything through Clear. A static table pairs each request status with a combobox label key.
 */
using System;
using System.Collections.Generic;
using privoRo.Global;
using privoRo.WorkflowsShared;

namespace privoRo.Lohn.Fehlzeiten
{
    public class DataFehlzeitenAntragFehlzeit : BindableBase
    {
        /// <summary>
        /// Has no initializer, so it is null only until the constructor's Clear sets it to an empty
        /// string.
        /// </summary>
        private string _imageDelete;
        private bool _isReadOnly;
        /// <summary>
        /// Zero-valued Unbekannt is the default before Clear runs, and Clear sets it back to
        /// Unbekannt.
        /// </summary>
        private eStatusAntragFehlzeit _statusAntragFehlzeit;
        private int _fehlzeitenAntragFehlzeitLfdNr;
        private int _fkMandantLfdNr;
        private int _fkInternetMandantMitarbeiterLfdNr;
        private int _fkFehlzeitenStammAusfallschluesselLfdNr;
        private int _fkInternetMandantMitarbeiterVertretungLfdNr;
        private int _fkInternetMandantLohnMitarbeiterGenehmiger1LfdNr;
        /// <summary>
        /// These text fields start as empty strings, so they are non-null even before Clear runs;
        /// Clear and CopyFrom keep them that way only if callers never assign null.
        /// </summary>
        private string _bemerkungAntrag = "";
        /// <summary>
        /// Clear sets both dates to DateTime.MinValue to mean "no date"; nothing in this class
        /// checks that the begin date is on or before the end date.
        /// </summary>
        private DateTime _beginnFehlzeit;
        private DateTime _endeFehlzeit;
        private string _bezeichnungMitarbeiter = "";
        private string _bezeichnungVertretung = "";
        private string _bezeichnungFehlzeit = "";
        private string _bezeichnungStatus = "";
        /// <summary>
        /// The three decimals are stored and copied as given; nothing here computes days or hours
        /// from the dates or the half-day flags.
        /// </summary>
        private decimal _anzahlStunden;
        private decimal _fehlzeitTage;
        private decimal _fehlzeitStunden;
        /// <summary>
        /// Plain flags that Clear resets to false and CopyFrom copies; no date logic in this class
        /// reads them.
        /// </summary>
        private bool _isErsterTagNachmittag;
        private bool _isLetzterTagVormittag;
        private bool _isUrlaubVorlaeufig;
        /// <summary>
        /// Created once in the constructor. Later resets and copies change these instances in
        /// place, so anything bound to them keeps the same reference.
        /// </summary>
        private DataWorkflowGenehmigung _genehmigungVertreter;
        private DataWorkflowGenehmigung _genehmigung1;
        private DataWorkflowGenehmigung _genehmigung2;
        private DataFehlzeitenStammFehlzeitenart.eWorkflowArt _workflowArt;

        /// <summary>
        /// The order matters: Clear calls Clear on the approvals and CopyFrom on StatusWorkflow, so
        /// these objects must exist before Clear runs or it throws NullReferenceException.
        /// </summary>
        public DataFehlzeitenAntragFehlzeit() {
            Genehmigung1 = new DataWorkflowGenehmigung();
            Genehmigung2 = new DataWorkflowGenehmigung();
            GenehmigungVertreter = new DataWorkflowGenehmigung();
            StatusWorkflow = new BindableBaseBezeichnung();
            Clear();
        }

        /// <summary>
        /// Sets each property back to its empty value: zero for keys and amounts, "" for texts,
        /// false for flags, MinValue for dates, and Unbekannt for both enums. Because each
        /// assignment goes through a property setter, every value passes through SetProperty again.
        /// </summary>
        public void Clear() {
            FehlzeitenAntragFehlzeitLfdNr = 0;
            AnzahlStunden = 0;
            BeginnFehlzeit = DateTime.MinValue;
            BemerkungAntrag = "";
            BezeichnungFehlzeit = "";
            BezeichnungMitarbeiter = "";
            BezeichnungStatus = "";
            BezeichnungVertretung = "";
            EndeFehlzeit = DateTime.MinValue;
            FkInternetMandantLohnMitarbeiterGenehmiger1LfdNr = 0;
            FkFehlzeitenStammAusfallschluesselLfdNr = 0;
            FkInternetMandantMitarbeiterLfdNr = 0;
            FkInternetMandantMitarbeiterVertretungLfdNr = 0;
            FkMandantLfdNr = 0;
            ImageDelete = "";
            IsErsterTagNachmittag = false;
            IsLetzterTagVormittag = false;
            IsUrlaubVorlaeufig = false;
            IsReadOnly = false;
            FehlzeitTage = 0m;
            FehlzeitStunden = 0m;
            StatusAntragFehlzeit = eStatusAntragFehlzeit.Unbekannt;
            WorkflowArt = DataFehlzeitenStammFehlzeitenart.eWorkflowArt.Unbekannt;
            // The approval and status objects must be non-null here; their public setters allow
            // replacement, and a null would make this throw.
            Genehmigung1.Clear();
            Genehmigung2.Clear();
            GenehmigungVertreter.Clear();
            // Null is passed to the status object's own CopyFrom, and the instance itself is kept.
            StatusWorkflow.CopyFrom(null);
        }

        /// <summary>
        /// A null source is treated as a request to reset, so callers can pass a lookup result
        /// straight in without checking it.
        /// </summary>
        public void CopyFrom(DataFehlzeitenAntragFehlzeit source) {
            if (source == null) {
                Clear();
                return;
            }
            FehlzeitenAntragFehlzeitLfdNr = source.FehlzeitenAntragFehlzeitLfdNr;
            AnzahlStunden = source.AnzahlStunden;
            BeginnFehlzeit = source.BeginnFehlzeit;
            BemerkungAntrag = source.BemerkungAntrag;
            BezeichnungFehlzeit = source.BezeichnungFehlzeit;
            BezeichnungMitarbeiter = source.BezeichnungMitarbeiter;
            BezeichnungStatus = source.BezeichnungStatus;
            BezeichnungVertretung = source.BezeichnungVertretung;
            EndeFehlzeit = source.EndeFehlzeit;
            FehlzeitTage = source.FehlzeitTage;
            FehlzeitStunden = source.FehlzeitStunden;
            FkInternetMandantLohnMitarbeiterGenehmiger1LfdNr = source.FkInternetMandantLohnMitarbeiterGenehmiger1LfdNr;
            FkFehlzeitenStammAusfallschluesselLfdNr = source.FkFehlzeitenStammAusfallschluesselLfdNr;
            FkInternetMandantMitarbeiterLfdNr = source.FkInternetMandantMitarbeiterLfdNr;
            FkInternetMandantMitarbeiterVertretungLfdNr = source.FkInternetMandantMitarbeiterVertretungLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            ImageDelete = source.ImageDelete;
            IsErsterTagNachmittag = source.IsErsterTagNachmittag;
            IsLetzterTagVormittag = source.IsLetzterTagVormittag;
            IsReadOnly = source.IsReadOnly;
            IsUrlaubVorlaeufig = source.IsUrlaubVorlaeufig;
            StatusAntragFehlzeit = source.StatusAntragFehlzeit;
            WorkflowArt = source.WorkflowArt;
            // This object's own approval instances receive the source's values through their
            // CopyFrom, instead of taking over the source's references.
            Genehmigung1.CopyFrom(source.Genehmigung1);
            Genehmigung2.CopyFrom(source.Genehmigung2);
            GenehmigungVertreter.CopyFrom(source.GenehmigungVertreter);
            StatusWorkflow.CopyFrom(source.StatusWorkflow);
        }

        /// <summary>
        /// Only the first element is used. For example, a list of three requests copies liste[0]
        /// and ignores the other two. A null or empty list clears this object.
        /// </summary>
        public void CopyFrom(List<DataFehlzeitenAntragFehlzeit> liste) {
            if (liste == null || liste.Count <1) {
                Clear();
                return;
            }
            CopyFrom(liste[0]);
        }

        #region PROperties

        /// <summary>
        /// Every property below stores its value through SetProperty on its backing field, so
        /// assigning a value notifies through the same path whether it comes from Clear, CopyFrom
        /// or a caller.
        /// </summary>
        public int FehlzeitenAntragFehlzeitLfdNr { 
            get => _fehlzeitenAntragFehlzeitLfdNr;
            set => SetProperty(ref _fehlzeitenAntragFehlzeitLfdNr, value); 
        }

        public int FkMandantLfdNr {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        public int FkInternetMandantMitarbeiterLfdNr { 
            get => _fkInternetMandantMitarbeiterLfdNr;
            set => SetProperty(ref _fkInternetMandantMitarbeiterLfdNr, value);
        }

        public int FkFehlzeitenStammAusfallschluesselLfdNr { 
            get => _fkFehlzeitenStammAusfallschluesselLfdNr;
            set => SetProperty(ref _fkFehlzeitenStammAusfallschluesselLfdNr, value); 
        }

        public int FkInternetMandantMitarbeiterVertretungLfdNr { 
            get => _fkInternetMandantMitarbeiterVertretungLfdNr;
            set => SetProperty(ref _fkInternetMandantMitarbeiterVertretungLfdNr, value);
        }

        /// <summary>
        /// Reset to 0 by Clear like the other foreign keys; 0 therefore stands for "not set"
        /// throughout this record.
        /// </summary>
        public int FkInternetMandantLohnMitarbeiterGenehmiger1LfdNr { 
            get => _fkInternetMandantLohnMitarbeiterGenehmiger1LfdNr;
            set => SetProperty(ref _fkInternetMandantLohnMitarbeiterGenehmiger1LfdNr, value);
        }

        public DateTime BeginnFehlzeit { 
            get => _beginnFehlzeit;
            set => SetProperty(ref _beginnFehlzeit, value);
        }

        public DateTime EndeFehlzeit { 
            get => _endeFehlzeit;
            set => SetProperty(ref _endeFehlzeit, value);
        }

        public string BemerkungAntrag { 
            get => _bemerkungAntrag;
            set => SetProperty(ref _bemerkungAntrag, value); }

        public string BezeichnungMitarbeiter {
            get => _bezeichnungMitarbeiter;
            set => SetProperty(ref _bezeichnungMitarbeiter, value);
        }

        public string BezeichnungVertretung {
            get => _bezeichnungVertretung;
            set => SetProperty(ref _bezeichnungVertretung, value);
        }

        public string BezeichnungFehlzeit {
            get => _bezeichnungFehlzeit;
            set => SetProperty(ref _bezeichnungFehlzeit, value);
        }

        public string BezeichnungStatus {
            get => _bezeichnungStatus;
            set => SetProperty(ref _bezeichnungStatus, value);
        }

        public decimal AnzahlStunden { 
            get => _anzahlStunden;
            set => SetProperty(ref _anzahlStunden, value);
        }

        public decimal FehlzeitTage { 
            get => _fehlzeitTage;
            set => SetProperty(ref _fehlzeitTage, value);
        }

        public decimal FehlzeitStunden { 
            get => _fehlzeitStunden;
            set => SetProperty(ref _fehlzeitStunden, value);
        }

        public bool IsErsterTagNachmittag { 
            get => _isErsterTagNachmittag;
            set => SetProperty(ref _isErsterTagNachmittag, value);
        }

        public bool IsLetzterTagVormittag { 
            get => _isLetzterTagVormittag;
            set => SetProperty(ref _isLetzterTagVormittag, value);
        }

        public bool IsUrlaubVorlaeufig { 
            get => _isUrlaubVorlaeufig;
            set => SetProperty(ref _isUrlaubVorlaeufig, value);
        }

        /// <summary>
        /// The setter allows the instance to be swapped. Clear and CopyFrom then work on whatever
        /// instance is current at that moment.
        /// </summary>
        public DataWorkflowGenehmigung GenehmigungVertreter {
            get => _genehmigungVertreter;
            set => SetProperty(ref _genehmigungVertreter, value);
        }

        public DataWorkflowGenehmigung Genehmigung1 {
            get => _genehmigung1;
            set => SetProperty(ref _genehmigung1, value);
        }

        public DataWorkflowGenehmigung Genehmigung2 {
            get => _genehmigung2; 
            set => SetProperty(ref _genehmigung2, value);
        }

        public DataFehlzeitenStammFehlzeitenart.eWorkflowArt WorkflowArt { 
            get => _workflowArt;
            set => SetProperty(ref _workflowArt, value); }

        public eStatusAntragFehlzeit StatusAntragFehlzeit {
            get => _statusAntragFehlzeit; 
            set => SetProperty(ref _statusAntragFehlzeit, value); }

        /// <summary>
        /// Copied like any other value; nothing in this class checks it before changing a property.
        /// </summary>
        public bool IsReadOnly {
            get => _isReadOnly;
            set => SetProperty(ref _isReadOnly, value);
        }

        /// <summary>
        /// Reset to an empty string by Clear and copied from the source by CopyFrom; this class
        /// never sets any other value.
        /// </summary>
        public string ImageDelete { 
            get => _imageDelete;
            set => SetProperty(ref _imageDelete, value);
        }

        #endregion

        #region Tables

        /// <summary>
        /// Expression-bodied, so each access builds a new list, and changes made to one returned
        /// list are not seen by later callers. The entries are not in the enum's numeric order:
        /// TeilweiseGenehmigt (5) comes before Abgelehnt (3) and Verbucht (4).
        /// </summary>
        public static List<DataCombobox<eStatusAntragFehlzeit>> TableStatusAntragFehlzeit =>
            new List<DataCombobox<eStatusAntragFehlzeit>>() {
                new DataCombobox<eStatusAntragFehlzeit>() { Wert = eStatusAntragFehlzeit.Unbekannt, BezeichnungKey = "Combobox-Unbekannt"},
                new DataCombobox<eStatusAntragFehlzeit>() { Wert = eStatusAntragFehlzeit.Beantragt, BezeichnungKey = "Combobox-Beantragt"},
                new DataCombobox<eStatusAntragFehlzeit>() { Wert = eStatusAntragFehlzeit.Genehmigt, BezeichnungKey = "Combobox-Genehmigt"},
                new DataCombobox<eStatusAntragFehlzeit>() { Wert = eStatusAntragFehlzeit.TeilweiseGenehmigt, BezeichnungKey = "Combobox-TeilweiseGenehmigt"},
                new DataCombobox<eStatusAntragFehlzeit>() { Wert = eStatusAntragFehlzeit.Abgelehnt, BezeichnungKey = "Combobox-Abgelehnt"},
                new DataCombobox<eStatusAntragFehlzeit>() { Wert = eStatusAntragFehlzeit.Verbucht, BezeichnungKey = "Combobox-Verbucht"}
            };

        #endregion


        #region Statuswerte

        /// <summary>
        /// The numbers are explicit, so reordering the names does not change stored values;
        /// TeilweiseGenehmigt was given 5 even though it appears between Genehmigt and Abgelehnt in
        /// the combobox table.
        /// </summary>
        public enum eStatusAntragFehlzeit {
            Unbekannt = 0,
            Beantragt = 1,
            Genehmigt = 2,
            Abgelehnt = 3,
            Verbucht = 4,
            TeilweiseGenehmigt = 5
        }

        #endregion
        
        /// <summary>
        /// Unlike the other properties, this is an auto-property that does not go through
        /// SetProperty. The constructor creates it before Clear runs, and Clear and CopyFrom update
        /// it in place through its CopyFrom.
        /// </summary>
        public BindableBaseBezeichnung StatusWorkflow { get; set; }
    }
}
