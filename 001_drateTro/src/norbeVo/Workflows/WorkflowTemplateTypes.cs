using System;
using System.Collections.Generic;
using norbeVo.Workflows.Templates;

namespace norbeVo.Workflows
{
    /// <summary>
    /// Kind of a workflow template. The Workflow* names are the ones the template selection offers;
    /// each has the value of its category, so a chosen entry casts straight to the category.
    /// </summary>
    public enum eWorkflowCategory
    {
        None = 0,
        A1Bescheinigung,
        Arbeitsunfaehigkeit,
        BefristungArbeitserlaubnis,
        BefristungArbeitsverhaeltnis,
        Compliance,
        Fehlzeiten,
        FehlzeitManuell,
        Geburtstag,
        Jubilaeum,
        Monatsfreigabe,
        Offboarding,
        Onboarding,
        Posteingang,
        Probezeit,
        Reisekostenabrechnung,
        StammdatenpflegeMitarbeiter,
        ElternzeitBeginn,
        ElternzeitEnde,
        Sofortmeldung,
        AbfrageVersicherungsnummer,
        Office365,
        ZeiterfassungSync,
        StammdatenSync,
        FreieAufgabe,
        DokumentUnterschrift,
        Ticketsystem,
        ZeiterfassungGFOS,
        Qualitaetssicherung,
        Eau,
        AbfrageVorerkrankung,
        Vertretungsmitteilung,
        ReportingToolAlert,

        WorkflowA1Bescheinigung = A1Bescheinigung,
        WorkflowKrankmeldung = Arbeitsunfaehigkeit,
        WorkflowBefristungArbeitserlaubnis = BefristungArbeitserlaubnis,
        WorkflowBefristungArbeitsverhaeltnis = BefristungArbeitsverhaeltnis,
        WorkflowFehlzeiten = Fehlzeiten,
        WorkflowGeburtstag = Geburtstag,
        WorkflowJubilaeum = Jubilaeum,
        WorkflowMonatsfreigabe = Monatsfreigabe,
        WorkflowOffboarding = Offboarding,
        WorkflowOnboarding = Onboarding,
        WorkflowPosteingang = Posteingang,
        WorkflowProbezeit = Probezeit,
        WorkflowReisekostenabrechnung = Reisekostenabrechnung,
        WorkflowStammdatenpflege = StammdatenpflegeMitarbeiter,
        WorkflowStammdatenpflegeElternzeitBeginn = ElternzeitBeginn,
        WorkflowStammdatenpflegeElternzeitEnde = ElternzeitEnde,
        WorkflowSofortmeldung = Sofortmeldung,
        WorkflowAbfrageVersicherungsnummer = AbfrageVersicherungsnummer,
        WorkflowOffice365Integration = Office365,
        WorkflowZeiterfassungGateway = ZeiterfassungSync,
        WorkflowStammdaten = StammdatenSync,
        WorkflowFreieAufgaben = FreieAufgabe,
        WorkflowDokumentZurUnterschrift = DokumentUnterschrift,
        WorkflowTicketsystem = Ticketsystem,
        WorkflowZeiterfassungGFOS = ZeiterfassungGFOS,
        WorkflowQualitaetssicherung = Qualitaetssicherung,
    }

    /// <summary>
    /// Whether new instances may be started from a template.
    /// </summary>
    public enum eWorkflowStatus
    {
        Aktiv,
        Inaktiv,
    }

    /// <summary>
    /// A workflow template as stored per client (DataWorkflow and its kinds).
    /// </summary>
    public interface IWorkflowTemplate
    {
        int WorkflowLfdNr { get; set; }
        eWorkflowCategory Category { get; set; }
        eWorkflowStatus Status { get; set; }
    }

    /// <summary>
    /// A template that runs a list of actions; copying gives the actions new ids.
    /// </summary>
    public interface IWorkflowTemplateWithActions
    {
        List<DataWorkflowAction> WorkflowActions { get; set; }
    }

    /// <summary>
    /// A template that can be copied to another client, its group numbers mapped by the tuples
    /// (source group, target group).
    /// </summary>
    public interface IWorkflowCopyable
    {
        DataWorkflow CopyWorkflow(int targetMandantLfdNr, List<Tuple<int, int>> mappingTuples, bool skipMapping = false);
    }
}
