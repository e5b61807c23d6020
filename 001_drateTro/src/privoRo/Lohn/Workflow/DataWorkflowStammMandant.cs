/*
 * Stores 34 int keys: WorkflowStammMandantLfdNr, FkMandantLfdNr, and one FkWorkflow…LfdNr or
 * FkBridalor…LfdNr key for each of a range of workflows. Each property keeps its value in a
 * private field and writes it through SetProperty of BindableBase. Clear sets all of them to 0,
 * and the constructor calls Clear, so a new instance and a cleared one look alike. CopyFrom takes
 * the values of another instance, or of the first element of a list, and falls back to Clear when
 * there is nothing to copy. No value is checked or derived here; the class only stores and
 * transfers numbers.
 */
using System.Collections.Generic;
using privoRo.Global;

namespace privoRo.Lohn.Workflow
{
    /// <summary>
    /// Derives directly from BindableBase, so unlike the Bezeichnung-based classes there is no
    /// inherited state for Clear or CopyFrom to reset or copy.
    /// </summary>
    public class DataWorkflowStammMandant : BindableBase
    {
        /// <summary>
        /// Runs Clear, which writes 0 to each of the 34 properties through SetProperty. The fields
        /// already start at 0, so the values do not change; only the setter path is taken.
        /// </summary>
        public DataWorkflowStammMandant()
        {
            Clear();

        }

        /// <summary>
        /// Resets all 34 properties to 0, including WorkflowStammMandantLfdNr and FkMandantLfdNr. A
        /// property added to the class must be added here too, or Clear and CopyFrom(null) would
        /// leave its old value in place.
        /// </summary>
        public void Clear()
        {
            WorkflowStammMandantLfdNr = 0;
            FkMandantLfdNr = 0;
            FkWorkflowA1BescheinigungLfdNr = 0;
            FkWorkflowBefristungArbeitserlaubnisLfdNr = 0;
            FkWorkflowBefristungArbeitsverhaeltnisLfdNr = 0;
            FkWorkflowComplianceLfdNr = 0;
            FkWorkflowGeburtstagLfdNr = 0;
            FkWorkflowJubilaeumLfdNr = 0;
            FkWorkflowMonatsfreigabeLfdNr = 0;
            FkWorkflowOffboardingLfdNr = 0;
            FkWorkflowPosteingangLfdNr = 0;
            FkWorkflowProbezeitLfdNr = 0;
            FkWorkflowQualitaetssicherungLfdNr = 0;
            FkWorkflowReisekostenabrechnungLfdNr = 0;
            FkWorkflowStammdatenpflegeAdresseLfdNr = 0;
            FkWorkflowStammdatenpflegeBankverbindungLfdNr = 0;
            FkWorkflowStammdatenpflegeNotfallkontaktLfdNr = 0;
            FkWorkflowStammdatenpflegeElterneigenschaftLfdNr = 0;
            FkWorkflowStammdatenpflegeKrankenkasseLfdNr = 0;
            FkWorkflowStammdatenpflegeIndividuelleFelderLfdNr = 0;
            FkWorkflowStammdatenpflegeA1LfdNr = 0;
            FkWorkflowStammdatenpflegeElternzeitBeginnLfdNr = 0;
            FkWorkflowStammdatenpflegeElternzeitEndeLfdNr = 0;
            FkWorkflowOffice365LfdNr = 0;
            FkWorkflowZeiterfassungSyncLfdNr = 0;
            FkWorkflowStammdatenSyncLfdNr = 0;
            FkWorkflowStammdatenpflegeKinderLfdNr = 0;
            FkBridalorAufgabenEinstellungenLfdNr = 0;
            FkWorkflowFreieAufgabeLfdNr = 0;
            FkWorkflowSofortmeldungLfdNr = 0;
            FkWorkflowAbfrageVersicherungsnummerLfdNr= 0;
            FkWorkflowDokumentElektronischeUnterschriftLfdNr = 0;
            FkWorkflowTicketLfdNr = 0;
            FkWorkflowZeiterfassungGFOSLfdNr = 0;
        }


        /// <summary>
        /// Copies each of the 34 values one by one. Because every property is overwritten, the
        /// target never ends up holding a mix of its old values and copied ones.
        /// </summary>
        public void CopyFrom(DataWorkflowStammMandant source)
        {
            if (source == null)
            {
                // CopyFrom(null) always ends with every key at 0 rather than leaving the target
                // unchanged.
                Clear();
                return;
            }
            // The record's own number is copied too, so afterwards the target carries the same
            // WorkflowStammMandantLfdNr as the source.
            WorkflowStammMandantLfdNr = source.WorkflowStammMandantLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkWorkflowA1BescheinigungLfdNr = source.FkWorkflowA1BescheinigungLfdNr;
            FkWorkflowBefristungArbeitserlaubnisLfdNr = source.FkWorkflowBefristungArbeitserlaubnisLfdNr;
            FkWorkflowBefristungArbeitsverhaeltnisLfdNr = source.FkWorkflowBefristungArbeitsverhaeltnisLfdNr;
            FkWorkflowComplianceLfdNr = source.FkWorkflowComplianceLfdNr;
            FkWorkflowGeburtstagLfdNr = source.FkWorkflowGeburtstagLfdNr;
            FkWorkflowJubilaeumLfdNr = source.FkWorkflowJubilaeumLfdNr;
            FkWorkflowMonatsfreigabeLfdNr = source.FkWorkflowMonatsfreigabeLfdNr;
            FkWorkflowOffboardingLfdNr = source.FkWorkflowOffboardingLfdNr;
            FkWorkflowPosteingangLfdNr = source.FkWorkflowPosteingangLfdNr;
            FkWorkflowProbezeitLfdNr = source.FkWorkflowProbezeitLfdNr;
            FkWorkflowQualitaetssicherungLfdNr = source.FkWorkflowQualitaetssicherungLfdNr;
            FkWorkflowReisekostenabrechnungLfdNr = source.FkWorkflowReisekostenabrechnungLfdNr;
            FkWorkflowStammdatenpflegeAdresseLfdNr = source.FkWorkflowStammdatenpflegeAdresseLfdNr;
            FkWorkflowStammdatenpflegeBankverbindungLfdNr = source.FkWorkflowStammdatenpflegeBankverbindungLfdNr;
            FkWorkflowStammdatenpflegeNotfallkontaktLfdNr = source.FkWorkflowStammdatenpflegeNotfallkontaktLfdNr;
            FkWorkflowStammdatenpflegeElterneigenschaftLfdNr = source.FkWorkflowStammdatenpflegeElterneigenschaftLfdNr;
            FkWorkflowStammdatenpflegeKrankenkasseLfdNr = source.FkWorkflowStammdatenpflegeKrankenkasseLfdNr;
            // A1 is copied before IndividuelleFelder here, the reverse of the order in Clear. This
            // makes no difference, since each line writes only its own property.
            FkWorkflowStammdatenpflegeA1LfdNr = source.FkWorkflowStammdatenpflegeA1LfdNr;  
            FkWorkflowStammdatenpflegeIndividuelleFelderLfdNr = source.FkWorkflowStammdatenpflegeIndividuelleFelderLfdNr;
            FkWorkflowStammdatenpflegeElternzeitBeginnLfdNr = source.FkWorkflowStammdatenpflegeElternzeitBeginnLfdNr;
            FkWorkflowStammdatenpflegeElternzeitEndeLfdNr = source.FkWorkflowStammdatenpflegeElternzeitEndeLfdNr;    
            FkWorkflowOffice365LfdNr = source.FkWorkflowOffice365LfdNr; 
            FkWorkflowZeiterfassungSyncLfdNr = source.FkWorkflowZeiterfassungSyncLfdNr;
            FkWorkflowStammdatenSyncLfdNr = source.FkWorkflowStammdatenSyncLfdNr;
            FkWorkflowStammdatenpflegeKinderLfdNr = source.FkWorkflowStammdatenpflegeKinderLfdNr;
            FkBridalorAufgabenEinstellungenLfdNr = source.FkBridalorAufgabenEinstellungenLfdNr;
            FkWorkflowFreieAufgabeLfdNr = source.FkWorkflowFreieAufgabeLfdNr;
            FkWorkflowSofortmeldungLfdNr = source.FkWorkflowSofortmeldungLfdNr;
            FkWorkflowAbfrageVersicherungsnummerLfdNr = source.FkWorkflowAbfrageVersicherungsnummerLfdNr;
            FkWorkflowDokumentElektronischeUnterschriftLfdNr = source.FkWorkflowDokumentElektronischeUnterschriftLfdNr;
            FkWorkflowTicketLfdNr = source.FkWorkflowTicketLfdNr;
            FkWorkflowZeiterfassungGFOSLfdNr = source.FkWorkflowZeiterfassungGFOSLfdNr;
    }


        /// <summary>
        /// Uses only liste[0] and ignores later entries. Example: for a list of three instances the
        /// target gets exactly the values of the first; for null or an empty list, Clear sets all
        /// 34 properties to 0.
        /// </summary>
        public void CopyFrom(List<DataWorkflowStammMandant> liste)
        {
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }

            // Delegates to the single-instance overload, so the same null handling and the same 34
            // assignments apply.
            CopyFrom(liste[0]);

        }

        /// <summary>
        /// Backing fields for the properties below. Each is used only by its own property's getter
        /// and setter. The declaration order here follows neither the property order nor the order
        /// in Clear.
        /// </summary>
        private int _fkWorkflowA1BescheinigungLfdNr;

        private int _fkWorkflowBefristungArbeitserlaubnisLfdNr;

        private int _fkWorkflowBefristungArbeitsverhaeltnisLfdNr;

        private int _fkWorkflowComplianceLfdNr;

        private int _fkWorkflowGeburtstagLfdNr;

        private int _fkWorkflowJubilaeumLfdNr;

        private int _fkWorkflowMonatsfreigabeLfdNr;

        private int _fkWorkflowOffboardingLfdNr;

        private int _fkWorkflowPosteingangLfdNr;

        private int _fkWorkflowProbezeitLfdNr;

        private int _fkWorkflowReisekostenabrechnungLfdNr;

        private int _fkWorkflowStammdatenpflegeAdresseLfdNr;

        private int _fkWorkflowStammdatenpflegeBankverbindungLfdNr;

        private int _fkWorkflowStammdatenpflegeNotfallkontaktLfdNr;

        private int _fkWorkflowStammdatenpflegeElterneigenschaftLfdNr;

        private int _fkWorkflowStammdatenpflegeKrankenkasseLfdNr;

        private int _fkWorkflowStammdatenpflegeA1LfdNr;

        private int _fkWorkflowStammdatenpflegeElternzeitBeginnLfdNr;

        private int _fkWorkflowStammdatenpflegeElternzeitEndeLfdNr;

        private int _fkWorkflowStammdatenpflegeIndividuelleFelderLfdNr;

        /// <summary>
        /// The record's own key and the client key are declared among the workflow keys, while
        /// their properties come first further down.
        /// </summary>
        private int _fkMandantLfdNr;

        private int _workflowStammMandantLfdNr;

        private int _fkWorkflowOffice365LfdNr;
        private int _fkWorkflowZeiterfassungSyncLfdNr;

        private int _fkWorkflowStammdatenSyncLfdNr;

        private int _fkWorkflowStammdatenpflegeKinderLfdNr;

        private int _fkWorkflowFreieAufgabeLfdNr;

        private int _fkBridalorAufgabenEinstellungenLfdNr;

        private int _fkWorkflowSofortmeldungLfdNr;

        private int _fkWorkflowAbfrageVersicherungsnummerLfdNr;

        private int _fkWorkflowDokumentElektronischeUnterschriftLfdNr;

       private int _fkWorkflowTicketLfdNr;

        private int _fkWorkflowZeiterfassungGFOSLfdNr;

        private int _fkWorkflowQualitaetssicherungLfdNr;
        /// <summary>
        /// SetProperty receives the field by reference and writes it itself, and the getter returns
        /// the field. The same pairing of one property with one field holds for every property
        /// below.
        /// </summary>
        public int WorkflowStammMandantLfdNr
        {
            get => _workflowStammMandantLfdNr;
            set => SetProperty(ref _workflowStammMandantLfdNr, value);
        }

        /// <summary>
        /// No check is made here that this key is positive or refers to an existing client; like
        /// every key in this class, it accepts any int.
        /// </summary>
        public int FkMandantLfdNr
        {
            get => _fkMandantLfdNr;
            set => SetProperty(ref _fkMandantLfdNr, value);
        }

        /// <summary>
        /// From here on, each property holds one workflow key. Each accepts any int, including 0
        /// and negative values, and 0 is the value Clear gives it.
        /// </summary>
        public int FkWorkflowA1BescheinigungLfdNr
        {
            get => _fkWorkflowA1BescheinigungLfdNr;
            set => SetProperty(ref _fkWorkflowA1BescheinigungLfdNr, value);
        }

        public int FkWorkflowBefristungArbeitserlaubnisLfdNr
        {
            get => _fkWorkflowBefristungArbeitserlaubnisLfdNr;
            set => SetProperty(ref _fkWorkflowBefristungArbeitserlaubnisLfdNr, value);
        }

        public int FkWorkflowBefristungArbeitsverhaeltnisLfdNr
        {
            get => _fkWorkflowBefristungArbeitsverhaeltnisLfdNr;
            set => SetProperty(ref _fkWorkflowBefristungArbeitsverhaeltnisLfdNr, value);
        }

        public int FkWorkflowComplianceLfdNr
        {
            get => _fkWorkflowComplianceLfdNr;
            set => SetProperty(ref _fkWorkflowComplianceLfdNr, value);
        }

        public int FkWorkflowGeburtstagLfdNr
        {
            get => _fkWorkflowGeburtstagLfdNr;
            set => SetProperty(ref _fkWorkflowGeburtstagLfdNr, value);
        }

        public int FkWorkflowJubilaeumLfdNr
        {
            get => _fkWorkflowJubilaeumLfdNr;
            set => SetProperty(ref _fkWorkflowJubilaeumLfdNr, value);
        }

        public int FkWorkflowMonatsfreigabeLfdNr
        {
            get => _fkWorkflowMonatsfreigabeLfdNr;
            set => SetProperty(ref _fkWorkflowMonatsfreigabeLfdNr, value);
        }

        public int FkWorkflowOffboardingLfdNr
        {
            get => _fkWorkflowOffboardingLfdNr;
            set => SetProperty(ref _fkWorkflowOffboardingLfdNr, value);
        }

        public int FkWorkflowPosteingangLfdNr
        {
            get => _fkWorkflowPosteingangLfdNr;
            set => SetProperty(ref _fkWorkflowPosteingangLfdNr, value);
        }

        public int FkWorkflowProbezeitLfdNr
        {
            get => _fkWorkflowProbezeitLfdNr;
            set => SetProperty(ref _fkWorkflowProbezeitLfdNr, value);
        }

        /// <summary>
        /// Placed between Probezeit and Reisekostenabrechnung, although its backing field is the
        /// last one declared above.
        /// </summary>
        public int FkWorkflowQualitaetssicherungLfdNr
        {
            get => _fkWorkflowQualitaetssicherungLfdNr;
            set => SetProperty(ref _fkWorkflowQualitaetssicherungLfdNr, value);
        }

        public int FkWorkflowReisekostenabrechnungLfdNr
        {
            get => _fkWorkflowReisekostenabrechnungLfdNr;
            set => SetProperty(ref _fkWorkflowReisekostenabrechnungLfdNr, value);
        }

        /// <summary>
        /// Ten keys carry the Stammdatenpflege prefix, spread over this block and further down.
        /// Each is independent, and none is derived from another.
        /// </summary>
        public int FkWorkflowStammdatenpflegeAdresseLfdNr
        {
            get => _fkWorkflowStammdatenpflegeAdresseLfdNr;
            set => SetProperty(ref _fkWorkflowStammdatenpflegeAdresseLfdNr, value);
        }

        public int FkWorkflowStammdatenpflegeBankverbindungLfdNr
        {
            get => _fkWorkflowStammdatenpflegeBankverbindungLfdNr;
            set => SetProperty(ref _fkWorkflowStammdatenpflegeBankverbindungLfdNr, value);
        }

        public int FkWorkflowStammdatenpflegeNotfallkontaktLfdNr
        {
            get => _fkWorkflowStammdatenpflegeNotfallkontaktLfdNr;
            set => SetProperty(ref _fkWorkflowStammdatenpflegeNotfallkontaktLfdNr, value);
        }

        public int FkWorkflowStammdatenpflegeElterneigenschaftLfdNr
        {
            get => _fkWorkflowStammdatenpflegeElterneigenschaftLfdNr;
            set => SetProperty(ref _fkWorkflowStammdatenpflegeElterneigenschaftLfdNr, value);
        }

        /// <summary>
        /// ElternzeitBeginn and ElternzeitEnde are two separate keys; nothing here links or orders
        /// them.
        /// </summary>
        public int FkWorkflowStammdatenpflegeElternzeitBeginnLfdNr
        {
            get => _fkWorkflowStammdatenpflegeElternzeitBeginnLfdNr;
            set => SetProperty(ref _fkWorkflowStammdatenpflegeElternzeitBeginnLfdNr, value);
        }
        public int FkWorkflowStammdatenpflegeElternzeitEndeLfdNr
        {
            get => _fkWorkflowStammdatenpflegeElternzeitEndeLfdNr;
            set => SetProperty(ref _fkWorkflowStammdatenpflegeElternzeitEndeLfdNr, value);
        }

        public int FkWorkflowStammdatenpflegeKrankenkasseLfdNr
        {
            get => _fkWorkflowStammdatenpflegeKrankenkasseLfdNr;
            set => SetProperty(ref _fkWorkflowStammdatenpflegeKrankenkasseLfdNr, value);
        }


        public int FkWorkflowStammdatenpflegeIndividuelleFelderLfdNr
        {
            get => _fkWorkflowStammdatenpflegeIndividuelleFelderLfdNr;
            set => SetProperty(ref _fkWorkflowStammdatenpflegeIndividuelleFelderLfdNr, value);
        }


        public int FkWorkflowOffice365LfdNr
        {
            get => _fkWorkflowOffice365LfdNr;
            set => SetProperty(ref _fkWorkflowOffice365LfdNr, value);
        }

        /// <summary>
        /// This key is separate from FkWorkflowA1BescheinigungLfdNr, and the two are reset and
        /// copied independently.
        /// </summary>
        public int FkWorkflowStammdatenpflegeA1LfdNr
        {
            get => _fkWorkflowStammdatenpflegeA1LfdNr;
            set => SetProperty(ref _fkWorkflowStammdatenpflegeA1LfdNr, value);
        }

        public int FkWorkflowZeiterfassungSyncLfdNr
        {
            get => _fkWorkflowZeiterfassungSyncLfdNr;
            set => SetProperty(ref _fkWorkflowZeiterfassungSyncLfdNr, value);
        }

        /// <summary>
        /// ZeiterfassungSync, StammdatenSync and ZeiterfassungGFOS are three distinct keys with no
        /// shared value.
        /// </summary>
        public int FkWorkflowStammdatenSyncLfdNr
        {
            get => _fkWorkflowStammdatenSyncLfdNr;
            set => SetProperty(ref _fkWorkflowStammdatenSyncLfdNr, value);
        }
        public int FkWorkflowStammdatenpflegeKinderLfdNr
        {
            get => _fkWorkflowStammdatenpflegeKinderLfdNr;
            set => SetProperty(ref _fkWorkflowStammdatenpflegeKinderLfdNr, value);
        }

        public int FkWorkflowFreieAufgabeLfdNr
        {
            get => _fkWorkflowFreieAufgabeLfdNr;
            set => SetProperty(ref _fkWorkflowFreieAufgabeLfdNr, value);
        }

        /// <summary>
        /// The only key in this class with the FkBridalor prefix instead of FkWorkflow; Clear and
        /// CopyFrom handle it like the others.
        /// </summary>
        public int FkBridalorAufgabenEinstellungenLfdNr
        {
            get => _fkBridalorAufgabenEinstellungenLfdNr;
            set => SetProperty(ref _fkBridalorAufgabenEinstellungenLfdNr, value);
        }

        public int FkWorkflowSofortmeldungLfdNr
        {
            get => _fkWorkflowSofortmeldungLfdNr;
            set => SetProperty(ref _fkWorkflowSofortmeldungLfdNr, value);
        }

        public int FkWorkflowAbfrageVersicherungsnummerLfdNr
        {
            get => _fkWorkflowAbfrageVersicherungsnummerLfdNr;
            set => SetProperty(ref _fkWorkflowAbfrageVersicherungsnummerLfdNr, value);
        }

        public int FkWorkflowDokumentElektronischeUnterschriftLfdNr
        {
            get => _fkWorkflowDokumentElektronischeUnterschriftLfdNr;
            set => SetProperty(ref _fkWorkflowDokumentElektronischeUnterschriftLfdNr, value);
        }

        /// <summary>
        /// A plain int key like the rest; this class holds no ticket data itself.
        /// </summary>
        public int FkWorkflowTicketLfdNr
        {
            get => _fkWorkflowTicketLfdNr;
            set => SetProperty(ref _fkWorkflowTicketLfdNr, value);
        }

        /// <summary>
        /// Last property. When adding a key after it, add the field, the property, the line in
        /// Clear and the line in CopyFrom together, since nothing else here enumerates the
        /// properties.
        /// </summary>
        public int FkWorkflowZeiterfassungGFOSLfdNr
        {
            get => _fkWorkflowZeiterfassungGFOSLfdNr;
            set => SetProperty(ref _fkWorkflowZeiterfassungGFOSLfdNr, value);
        }
    }
}
