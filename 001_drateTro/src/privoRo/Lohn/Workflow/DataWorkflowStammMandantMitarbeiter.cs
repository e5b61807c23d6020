/*
 * Holds 32 integer values: three key numbers and 29 link numbers whose names end in LfdNr. The
 * class derives from BindableBase, and every property setter goes through its SetProperty. After a
 * reset, the three key numbers are 0 and every link is -1. The JSON attributes treat -1 as the
 * default, so links at -1 are left out when writing and filled back in as -1 when reading. Clear
 * sets the reset state, the constructor calls it, and both CopyFrom overloads fall back to it when
 * given nothing to copy.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using privoRo.Global;
using Newtonsoft.Json;


namespace privoRo.Lohn.Workflow
{
    /// <summary>
    /// Adding a link needs four things: a field, a property with the same two attributes, a line in
    /// Clear and a line in the single-object CopyFrom. Without the Clear line, the link keeps its
    /// old value after a reset. Without the CopyFrom line, the target keeps its own old value after
    /// a copy.
    /// </summary>
    public class DataWorkflowStammMandantMitarbeiter : BindableBase
    {
        /// <summary>
        /// These three key values start at 0, unlike the links below. For these keys 0 is always
        /// written to JSON, while for the links -1 is the omitted default, so the split must stay
        /// the same in Clear and in the attributes.
        /// </summary>
        int _fkInternetMandantLohnMitarbeiterLfdNr = 0;
        int _fkMandantLfdNr = 0;
        int _workflowStammMandantMitarbeiterLfdNr = 0;
        /// <summary>
        /// Each link field starts at -1, the value Clear assigns and the DefaultValue its property
        /// declares. The initializer is overwritten by Clear in the constructor anyway. If Clear
        /// and the attribute ever disagreed, a cleared object and one read from JSON without the
        /// key would hold different values.
        /// </summary>
        int _fkWorkflowA1BescheinigungLfdNr = -1;
        int _fkWorkflowBefristungArbeitserlaubnisLfdNr = -1;
        int _fkWorkflowBefristungArbeitsverhaeltnisLfdNr = -1;
        int _fkWorkflowComplianceLfdNr = -1;
        int _fkWorkflowGeburtstagLfdNr = -1;
        int _fkWorkflowJubilaeumLfdNr = -1;
        int _fkWorkflowMonatsfreigabeLfdNr = -1;
        int _fkWorkflowOffboardingLfdNr = -1;
        int _fkWorkflowPosteingangLfdNr = -1;
        int _fkWorkflowProbezeitLfdNr = -1;
        int _fkWorkflowReisekostenabrechnungLfdNr = -1;
        int _fkWorkflowStammdatenpflegeMitarbeiterAdresseLfdNr = -1;
        int _fkWorkflowStammdatenpflegeMitarbeiterBankverbindungLfdNr = -1;
        int _fkWorkflowStammdatenpflegeMitarbeiterNotfallkontaktLfdNr = -1;
        int _fkWorkflowStammdatenpflegeMitarbeiterElterneigenschaftLfdNr = -1;
        int _fkWorkflowStammdatenpflegeMitarbeiterKrankenkasseLfdNr = -1;
        int _fkWorkflowStammdatenpflegeIndividuelleFelderLfdNr = -1;
        int _fkWorkflowStammdatenpflegeMitarbeiterA1LfdNr = -1;
        int _fkWorkflowStammdatenpflegeMitarbeiterKinderLfdNr = -1;
        int _fkWorkflowStammdatenpflegeMitarbeiterElternzeitBeginnLfdNr = -1;
        int _fkWorkflowStammdatenpflegeMitarbeiterElternzeitEndeLfdNr = -1;
        int _fkWorkflowFreieAufgabeLfdNr = -1;
        int _fkBridalorAufgabenEinstellungenLfdNr = -1;
        int _fkWorkflowSofortmeldungLfdNr = -1;
        int _fkWorkflowAbfrageVersicherungsnummerLfdNr = -1;
        int _fkWorkflowDokumentElektronischeUnterschriftLfdNr = -1;
        int _fkWorkflowTicketLfdNr = -1;
        int _fkWorkflowZeiterfassungGFOSLfdNr = -1;
        int _fkWorkflowQualitaetssicherungLfdNr = -1;

        /// <summary>
        /// Calls Clear although the field initializers already hold the same values, so the
        /// starting state is defined in one place and every property is assigned once through its
        /// setter.
        /// </summary>
        public DataWorkflowStammMandantMitarbeiter()
        {
            Clear();
        }

        /// <summary>
        /// Assigns all 32 values through their properties rather than their fields, so each
        /// assignment passes through SetProperty. The order here differs from the field order but
        /// covers the same members; no value depends on another, so the order does not change the
        /// result.
        /// </summary>
        public void Clear()
        {
            WorkflowStammMandantMitarbeiterLfdNr = 0;
            FkMandantLfdNr = 0;
            FkInternetMandantLohnMitarbeiterLfdNr = 0;
            FkWorkflowA1BescheinigungLfdNr = -1;
            FkWorkflowBefristungArbeitserlaubnisLfdNr = -1;
            FkWorkflowBefristungArbeitsverhaeltnisLfdNr = -1;
            FkWorkflowComplianceLfdNr = -1;
            FkWorkflowGeburtstagLfdNr = -1;
            FkWorkflowJubilaeumLfdNr = -1;
            FkWorkflowMonatsfreigabeLfdNr = -1;
            FkWorkflowOffboardingLfdNr = -1;
            FkWorkflowPosteingangLfdNr = -1;
            FkWorkflowProbezeitLfdNr = -1;
            FkWorkflowQualitaetssicherungLfdNr = -1;
            FkWorkflowReisekostenabrechnungLfdNr = -1;
            FkWorkflowStammdatenpflegeMitarbeiterAdresseLfdNr = -1;
            FkWorkflowStammdatenpflegeMitarbeiterBankverbindungLfdNr = -1;
            FkWorkflowStammdatenpflegeMitarbeiterNotfallkontaktLfdNr = -1;
            FkWorkflowStammdatenpflegeMitarbeiterElterneigenschaftLfdNr = -1;
            FkWorkflowStammdatenpflegeMitarbeiterKrankenkasseLfdNr = -1;
            FkWorkflowStammdatenpflegeMitarbeiterIndividuelleFelderLfdNr = -1;
            FkWorkflowStammdatenpflegeMitarbeiterA1LfdNr = -1;
            FkWorkflowStammdatenpflegeMitarbeiterElternzeitBeginnLfdNr = -1;
            FkWorkflowStammdatenpflegeMitarbeiterElternzeitEndeLfdNr = -1;
            FkWorkflowStammdatenpflegeMitarbeiterKinderLfdNr = -1;
            FkWorkflowFreieAufgabeLfdNr = -1;
            FkBridalorAufgabenEinstellungenLfdNr = -1;
            FkWorkflowSofortmeldungLfdNr = -1;
            FkWorkflowAbfrageVersicherungsnummerLfdNr = -1;
            FkWorkflowDokumentElektronischeUnterschriftLfdNr = -1;
            FkWorkflowTicketLfdNr = -1;
            FkWorkflowZeiterfassungGFOSLfdNr = -1;
        }

        /// <summary>
        /// Overwrites every value, including the three key values, so afterwards this object
        /// matches source member for member. A null source resets this object instead of throwing.
        /// All members are ints, so later changes to source do not reach this object.
        /// </summary>
        public void CopyFrom(DataWorkflowStammMandantMitarbeiter source)
        {
            if (source == null)
            {
                Clear();
                return;
            }

            // As in Clear, each assignment goes through the setter and so through SetProperty;
            // copying from the same instance leaves every value unchanged.
            WorkflowStammMandantMitarbeiterLfdNr = source.WorkflowStammMandantMitarbeiterLfdNr;
            FkMandantLfdNr = source.FkMandantLfdNr;
            FkInternetMandantLohnMitarbeiterLfdNr = source.FkInternetMandantLohnMitarbeiterLfdNr;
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
            FkWorkflowStammdatenpflegeMitarbeiterAdresseLfdNr = source.FkWorkflowStammdatenpflegeMitarbeiterAdresseLfdNr;
            FkWorkflowStammdatenpflegeMitarbeiterBankverbindungLfdNr = source.FkWorkflowStammdatenpflegeMitarbeiterBankverbindungLfdNr;
            FkWorkflowStammdatenpflegeMitarbeiterNotfallkontaktLfdNr = source.FkWorkflowStammdatenpflegeMitarbeiterNotfallkontaktLfdNr;
            FkWorkflowStammdatenpflegeMitarbeiterElterneigenschaftLfdNr = source.FkWorkflowStammdatenpflegeMitarbeiterElterneigenschaftLfdNr;
            FkWorkflowStammdatenpflegeMitarbeiterKrankenkasseLfdNr = source.FkWorkflowStammdatenpflegeMitarbeiterKrankenkasseLfdNr;
            FkWorkflowStammdatenpflegeMitarbeiterIndividuelleFelderLfdNr = source.FkWorkflowStammdatenpflegeMitarbeiterIndividuelleFelderLfdNr;
            FkWorkflowStammdatenpflegeMitarbeiterA1LfdNr = source.FkWorkflowStammdatenpflegeMitarbeiterA1LfdNr;
            FkWorkflowStammdatenpflegeMitarbeiterElternzeitBeginnLfdNr = source.FkWorkflowStammdatenpflegeMitarbeiterElternzeitBeginnLfdNr;
            FkWorkflowStammdatenpflegeMitarbeiterElternzeitEndeLfdNr = source.FkWorkflowStammdatenpflegeMitarbeiterElternzeitEndeLfdNr;
            FkWorkflowStammdatenpflegeMitarbeiterKinderLfdNr = source.FkWorkflowStammdatenpflegeMitarbeiterKinderLfdNr;
            FkWorkflowFreieAufgabeLfdNr = source.FkWorkflowFreieAufgabeLfdNr;
            FkBridalorAufgabenEinstellungenLfdNr = source.FkBridalorAufgabenEinstellungenLfdNr;
            FkWorkflowSofortmeldungLfdNr = source.FkWorkflowSofortmeldungLfdNr;
            FkWorkflowAbfrageVersicherungsnummerLfdNr = source.FkWorkflowAbfrageVersicherungsnummerLfdNr;
            FkWorkflowDokumentElektronischeUnterschriftLfdNr= source.FkWorkflowDokumentElektronischeUnterschriftLfdNr;
            FkWorkflowTicketLfdNr = source.FkWorkflowTicketLfdNr;
            FkWorkflowZeiterfassungGFOSLfdNr = source.FkWorkflowZeiterfassungGFOSLfdNr;
        }

        /// <summary>
        /// Uses only the first entry of the list and ignores any others. Example: a list holding
        /// records with WorkflowStammMandantMitarbeiterLfdNr 5 and then 7 leaves this object at 5,
        /// with all links taken from that first record.
        /// </summary>
        public void CopyFrom(List<DataWorkflowStammMandantMitarbeiter> liste)
        {
            // A null list and an empty list both reset this object, matching the null case of the
            // single-object overload.
            if (liste == null || liste.Count < 1)
            {
                Clear();
                return;
            }
            // If the first entry is itself null, the single-object overload clears this object, so
            // a list of null followed by a record gives the reset state, not the second record.
            CopyFrom(liste[0]);
        }


        /// <summary>
        /// Unlike the workflow links, this value and the two keys below have no
        /// DefaultValue attribute. They default to 0 and are always written to JSON, even when they
        /// are 0.
        /// </summary>
        public int WorkflowStammMandantMitarbeiterLfdNr
        {
            get { return _workflowStammMandantMitarbeiterLfdNr; }
            set { SetProperty(ref _workflowStammMandantMitarbeiterLfdNr, value); }
        }

        /// <summary>
        /// Like the value above, this key has no DefaultValue attribute. When JSON lacks this key,
        /// the setter is not called and the value stays at the 0 set by the constructor's Clear.
        /// </summary>
        public int FkMandantLfdNr
        {
            get { return _fkMandantLfdNr; }
            set { SetProperty(ref _fkMandantLfdNr, value); }
        }

        /// <summary>
        /// Reset to 0 and copied by CopyFrom together with the two key values above; nothing in
        /// this class ties the three together or checks them.
        /// </summary>
        public int FkInternetMandantLohnMitarbeiterLfdNr
        {
            get { return _fkInternetMandantLohnMitarbeiterLfdNr; }
            set { SetProperty(ref _fkInternetMandantLohnMitarbeiterLfdNr, value); }
        }

        /// <summary>
        /// IgnoreAndPopulate tells Newtonsoft.Json to leave this key out when the value equals the
        /// DefaultValue of -1, and to assign -1 when the key is missing on read. Example: after
        /// Clear, setting only FkWorkflowTicketLfdNr to 12 writes the three key values plus
        /// FkWorkflowTicketLfdNr:12 and no other link. The JsonProperty name repeats the property
        /// name, so renaming the property alone does not change the stored key.
        /// </summary>
        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowA1BescheinigungLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowA1BescheinigungLfdNr
        {
            // No setter here checks its value: any int, including negative numbers other than -1,
            // is stored and serialized as given, and only -1 is omitted.
            get { return _fkWorkflowA1BescheinigungLfdNr; }
            set { SetProperty(ref _fkWorkflowA1BescheinigungLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowBefristungArbeitserlaubnisLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowBefristungArbeitserlaubnisLfdNr
        {
            get { return _fkWorkflowBefristungArbeitserlaubnisLfdNr; }
            set { SetProperty(ref _fkWorkflowBefristungArbeitserlaubnisLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowBefristungArbeitsverhaeltnisLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowBefristungArbeitsverhaeltnisLfdNr
        {
            get { return _fkWorkflowBefristungArbeitsverhaeltnisLfdNr; }
            set { SetProperty(ref _fkWorkflowBefristungArbeitsverhaeltnisLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowComplianceLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowComplianceLfdNr
        {
            get { return _fkWorkflowComplianceLfdNr; }
            set { SetProperty(ref _fkWorkflowComplianceLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowGeburtstagLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowGeburtstagLfdNr
        {
            get { return _fkWorkflowGeburtstagLfdNr; }
            set { SetProperty(ref _fkWorkflowGeburtstagLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowJubilaeumLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowJubilaeumLfdNr
        {
            get { return _fkWorkflowJubilaeumLfdNr; }
            set { SetProperty(ref _fkWorkflowJubilaeumLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowMonatsfreigabeLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowMonatsfreigabeLfdNr
        {
            get { return _fkWorkflowMonatsfreigabeLfdNr; }
            set { SetProperty(ref _fkWorkflowMonatsfreigabeLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowOffboardingLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowOffboardingLfdNr
        {
            get { return _fkWorkflowOffboardingLfdNr; }
            set { SetProperty(ref _fkWorkflowOffboardingLfdNr, value); }
        }


        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowPosteingangLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowPosteingangLfdNr
        {
            get { return _fkWorkflowPosteingangLfdNr; }
            set { SetProperty(ref _fkWorkflowPosteingangLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowProbezeitLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowProbezeitLfdNr
        {
            get { return _fkWorkflowProbezeitLfdNr; }
            set { SetProperty(ref _fkWorkflowProbezeitLfdNr, value); }
        }

        /// <summary>
        /// This link comes after Probezeit here and in Clear and CopyFrom, but its field is
        /// declared last in the field list. Its JSON name is set on this property, so the field's
        /// position does not matter.
        /// </summary>
        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowQualitaetssicherungLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowQualitaetssicherungLfdNr
        {
            get { return _fkWorkflowQualitaetssicherungLfdNr; }
            set { SetProperty(ref _fkWorkflowQualitaetssicherungLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowReisekostenabrechnungLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowReisekostenabrechnungLfdNr
        {
            get { return _fkWorkflowReisekostenabrechnungLfdNr; }
            set { SetProperty(ref _fkWorkflowReisekostenabrechnungLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowStammdatenpflegeMitarbeiterAdresseLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowStammdatenpflegeMitarbeiterAdresseLfdNr
        {
            get { return _fkWorkflowStammdatenpflegeMitarbeiterAdresseLfdNr; }
            set { SetProperty(ref _fkWorkflowStammdatenpflegeMitarbeiterAdresseLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowStammdatenpflegeMitarbeiterBankverbindungLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowStammdatenpflegeMitarbeiterBankverbindungLfdNr
        {
            get { return _fkWorkflowStammdatenpflegeMitarbeiterBankverbindungLfdNr; }
            set { SetProperty(ref _fkWorkflowStammdatenpflegeMitarbeiterBankverbindungLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowStammdatenpflegeMitarbeiterNotfallkontaktLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowStammdatenpflegeMitarbeiterNotfallkontaktLfdNr
        {
            get { return _fkWorkflowStammdatenpflegeMitarbeiterNotfallkontaktLfdNr; }
            set { SetProperty(ref _fkWorkflowStammdatenpflegeMitarbeiterNotfallkontaktLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowStammdatenpflegeMitarbeiterElterneigenschaftLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowStammdatenpflegeMitarbeiterElterneigenschaftLfdNr
        {
            get { return _fkWorkflowStammdatenpflegeMitarbeiterElterneigenschaftLfdNr; }
            set { SetProperty(ref _fkWorkflowStammdatenpflegeMitarbeiterElterneigenschaftLfdNr, value); }
        }

        /// <summary>
        /// ElternzeitBeginn and ElternzeitEnde are declared here before Krankenkasse, but Clear and
        /// CopyFrom set them after A1. Each list has its own order, and all three cover the same
        /// members.
        /// </summary>
        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowStammdatenpflegeMitarbeiterElternzeitBeginnLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowStammdatenpflegeMitarbeiterElternzeitBeginnLfdNr
        {
            get { return _fkWorkflowStammdatenpflegeMitarbeiterElternzeitBeginnLfdNr; }
            set { SetProperty(ref _fkWorkflowStammdatenpflegeMitarbeiterElternzeitBeginnLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowStammdatenpflegeMitarbeiterElternzeitEndeLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowStammdatenpflegeMitarbeiterElternzeitEndeLfdNr
        {
            get { return _fkWorkflowStammdatenpflegeMitarbeiterElternzeitEndeLfdNr; }
            set { SetProperty(ref _fkWorkflowStammdatenpflegeMitarbeiterElternzeitEndeLfdNr, value); }
        }


        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowStammdatenpflegeMitarbeiterKrankenkasseLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowStammdatenpflegeMitarbeiterKrankenkasseLfdNr
        {
            get { return _fkWorkflowStammdatenpflegeMitarbeiterKrankenkasseLfdNr; }
            set { SetProperty(ref _fkWorkflowStammdatenpflegeMitarbeiterKrankenkasseLfdNr, value); }
        }

        /// <summary>
        /// The JSON key and the property name contain Mitarbeiter. The backing field read and
        /// written below, _fkWorkflowStammdatenpflegeIndividuelleFelderLfdNr, is spelled without
        /// it, so look for the field under that name.
        /// </summary>
        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowStammdatenpflegeMitarbeiterIndividuelleFelderLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowStammdatenpflegeMitarbeiterIndividuelleFelderLfdNr
        {
            get { return _fkWorkflowStammdatenpflegeIndividuelleFelderLfdNr; }
            set { SetProperty(ref _fkWorkflowStammdatenpflegeIndividuelleFelderLfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowStammdatenpflegeMitarbeiterA1LfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowStammdatenpflegeMitarbeiterA1LfdNr
        {
            get { return _fkWorkflowStammdatenpflegeMitarbeiterA1LfdNr; }
            set { SetProperty(ref _fkWorkflowStammdatenpflegeMitarbeiterA1LfdNr, value); }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowStammdatenpflegeMitarbeiterKinderLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowStammdatenpflegeMitarbeiterKinderLfdNr
        {
            get { return _fkWorkflowStammdatenpflegeMitarbeiterKinderLfdNr; }
            set { SetProperty(ref _fkWorkflowStammdatenpflegeMitarbeiterKinderLfdNr, value); }
        }

        /// <summary>
        /// From here on the setters call this.SetProperty in block form; the call is the same as in
        /// the one-line setters above.
        /// </summary>
        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowFreieAufgabeLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowFreieAufgabeLfdNr
        {
            get { return _fkWorkflowFreieAufgabeLfdNr; }
            set
            {
                this.SetProperty(ref _fkWorkflowFreieAufgabeLfdNr, value);
            }
        }

        /// <summary>
        /// This link uses the FkBridalor prefix rather than FkWorkflow. The JSON key follows the
        /// property name exactly, so it must stay as written to match stored data.
        /// </summary>
        [DefaultValue(-1)]
        [JsonProperty("FkBridalorAufgabenEinstellungenLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkBridalorAufgabenEinstellungenLfdNr
        {
            // Reset to -1 in Clear and copied in CopyFrom like the other links, so it follows the
            // same -1 default and the same JSON omission as the links named FkWorkflow.
            get { return _fkBridalorAufgabenEinstellungenLfdNr; }
            set
            {
                this.SetProperty(ref _fkBridalorAufgabenEinstellungenLfdNr, value);
            }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowSofortmeldungLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowSofortmeldungLfdNr
        {
            get { return _fkWorkflowSofortmeldungLfdNr; }
            set
            {
                this.SetProperty(ref _fkWorkflowSofortmeldungLfdNr, value);
            }
        }

        /// <summary>
        /// Same pattern as the other links: -1 after Clear, omitted from JSON at -1, and restored
        /// to -1 when the key is absent on read.
        /// </summary>
        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowAbfrageVersicherungsnummerLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowAbfrageVersicherungsnummerLfdNr
        {
            get { return _fkWorkflowAbfrageVersicherungsnummerLfdNr; }
            set
            {
                this.SetProperty(ref _fkWorkflowAbfrageVersicherungsnummerLfdNr, value);
            }
        }

        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowDokumentElektronischeUnterschriftLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowDokumentElektronischeUnterschriftLfdNr
        {
            get { return _fkWorkflowDokumentElektronischeUnterschriftLfdNr; }
            set
            {
                this.SetProperty(ref _fkWorkflowDokumentElektronischeUnterschriftLfdNr, value);
            }
        }


        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowTicketLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowTicketLfdNr
        {
            get { return _fkWorkflowTicketLfdNr; }
            set
            {
                this.SetProperty(ref _fkWorkflowTicketLfdNr, value);
            }
        }

        /// <summary>
        /// With IgnoreAndPopulate, a link stored as -1 and a link whose key is absent read back the
        /// same, so the JSON output cannot tell the two apart. This holds for this link as for
        /// every link above.
        /// </summary>
        [DefaultValue(-1)]
        [JsonProperty("FkWorkflowZeiterfassungGFOSLfdNr", DefaultValueHandling = DefaultValueHandling.IgnoreAndPopulate)]
        public int FkWorkflowZeiterfassungGFOSLfdNr
        {
            get { return _fkWorkflowZeiterfassungGFOSLfdNr; }
            set
            {
                this.SetProperty(ref _fkWorkflowZeiterfassungGFOSLfdNr, value);
            }
        }
    }


}
