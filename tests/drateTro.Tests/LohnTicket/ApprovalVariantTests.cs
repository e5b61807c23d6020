/*
 * Builds a trial payroll ticket with a release mode and up to two approvals. ApprovalVariant
 * derives its release steps from that ticket, and the tests check the progress text, status,
 * completion and the flags of each step. The flag for a ticket that is back with the employee is
 * set before InitializeFromTicket. The third test shows that this flag changes the steps built
 * from the same ticket.
 */
using System;
using System.Linq;
using drateTro.LohnTicketModel.Control;
using privoRo.Lohn.Tickets;
using privoRo.WorkflowsShared;
using Xunit;
using static norbeVo.Workflows.Templates.DataWorkflowMonatsfreigabe;

namespace drateTro.Tests.LohnTicket
{
    /// <summary>
    /// The release steps of a trial payroll ticket, as the ticket chat builds them from the ticket.
    /// </summary>
    public class ApprovalVariantTests
    {
        /// <summary>
        /// Every approval gets the same approver and time, so date texts and completion dates can
        /// be compared with fixed values.
        /// </summary>
        private static DataWorkflowGenehmigung Genehmigung(DataWorkflowGenehmigung.eGenehmigungStatus status) =>
            new DataWorkflowGenehmigung { GenehmigungStatus = status, GenehmigtDurch = "Berg", GenehmigtAm = new DateTime(2024, 3, 4, 10, 30, 0) };

        /// <summary>
        /// Missing approvals become null through ElementAtOrDefault, so a single approval leaves
        /// Genehmigung2 empty. The group name is what an open step shows as its approver name.
        /// </summary>
        private static ApprovalVariant Freigabe(eFreigabeProbeabrechnungMandant art, bool offenMitarbeiter, params DataWorkflowGenehmigung[] genehmigungen)
        {
            var ticket = new DataBridalorTicketProbeabrechnungClient
            {
                FreigabeProbeabrechnungMandant = art,
                BezeichnungFunktionsMatrixGruppe = "Geschäftsführung",
                Genehmigung1 = genehmigungen.ElementAtOrDefault(0),
                Genehmigung2 = genehmigungen.ElementAtOrDefault(1),
            };
            var freigabe = new ApprovalVariant { IsStatusOffenMitarbeiter = offenMitarbeiter };
            freigabe.InitializeFromTicket(ticket);
            return freigabe;
        }

        [Fact]
        public void SecondOfTwoReleasesIsCurrentAfterTheFirst()
        {
            var freigabe = Freigabe(eFreigabeProbeabrechnungMandant.ZweiFreigabenGesamt, false, Genehmigung(DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt));

            // With one of two approved, the progress text counts approved steps against all steps,
            // and the release as a whole stays Pending.
            Assert.Equal("1 von 2 Freigaben", freigabe.ProgressText);
            Assert.False(freigabe.IsComplete);
            Assert.Equal(ApprovalStatus.Pending, freigabe.Status);
            var zweite = freigabe.ApprovalSteps[1];
            // The step after an approved one becomes current, and a current step is not pending.
            Assert.Equal(("Geschäftsführung", true, false), (zweite.ApproverName, zweite.IsCurrent, zweite.IsPending));
            // The approval time of 4 March 10:30 is shown as day, month, hours and minutes,
            // without the year.
            Assert.Equal("04.03. 10:30", freigabe.ApprovalSteps[0].ApprovedDateText);
        }

        [Fact]
        public void RejectedReleaseStaysRejectedAndLeavesTheNextPending()
        {
            var freigabe = Freigabe(eFreigabeProbeabrechnungMandant.ZweiFreigabenGesamt, false, Genehmigung(DataWorkflowGenehmigung.eGenehmigungStatus.Abgelehnt));

            // A rejection does not count as a completed approval and does not make the next step
            // current; that step stays pending.
            Assert.True(freigabe.ApprovalSteps[0].IsRejected);
            Assert.False(freigabe.ApprovalSteps[0].IsCurrent);
            Assert.True(freigabe.ApprovalSteps[1].IsPending);
            Assert.Equal(0, freigabe.CompletedApprovals);
        }

        [Fact]
        public void OptionalSecondReleaseIsCompleteOnceTheTicketIsBackWithTheEmployee()
        {
            var genehmigt = Genehmigung(DataWorkflowGenehmigung.eGenehmigungStatus.Genehmigt);

            // In the optional mode the second step is still listed while the ticket is not back
            // with the employee, and the release is not complete.
            var offen = Freigabe(eFreigabeProbeabrechnungMandant.ZweiFreigabenGesamtZweiteFreigabeOptional, false, genehmigt);
            var zurueck = Freigabe(eFreigabeProbeabrechnungMandant.ZweiFreigabenGesamtZweiteFreigabeOptional, true, genehmigt);

            Assert.Equal(2, offen.ApprovalSteps.Count);
            Assert.False(offen.IsComplete);
            // Once the ticket is back with the employee, the optional step is dropped. The single
            // approval then makes the release Approved, with its own time as the completion date.
            Assert.Single(zurueck.ApprovalSteps);
            Assert.Equal(ApprovalStatus.Approved, zurueck.Status);
            Assert.Equal(genehmigt.GenehmigtAm, zurueck.CompletedDate);
        }
    }
}
