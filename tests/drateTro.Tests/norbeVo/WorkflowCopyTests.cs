/*
 * Copies workflows to client 2 with CopyWorkflow and a mapping from source to target function
 * matrix groups. It checks the copy's identity fields, action ids, dependencies and group
 * references, and checks that the source stays untouched. Each result is cast to the source type,
 * so the copy keeps the concrete workflow type.
 */
using System;
using System.Collections.Generic;
using norbeVo.Workflows.Templates;
using Xunit;

namespace drateTro.Tests.norbeVo
{
    /// <summary>
    /// CopyWorkflow of the templates, which copies a workflow to another client with the group
    /// mapping that the copy dialog sends along.
    /// </summary>
    public class WorkflowCopyTests
    {
        /// <summary>
        /// Each pair maps a source group to a target group: 10 goes to 20 and 11 to 21, and any
        /// other group has no target.
        /// </summary>
        private static readonly List<Tuple<int, int>> Mapping = new() { Tuple.Create(10, 20), Tuple.Create(11, 21) };

        [Fact]
        public void CopiedWorkflowIsANewRecordOfTheTargetWithFreshActionsAndMappedGroups()
        {
            var erste = new DataWorkflowAction { WorkflowActionGuid = Guid.NewGuid(), FkZustaendig1FunktionMatrixGruppeLfdNr = 10 };
            var zweite = new DataWorkflowAction { WorkflowActionGuid = Guid.NewGuid(), FkZustaendig1FunktionMatrixGruppeLfdNr = 12 };
            Guid alteErste = erste.WorkflowActionGuid;
            var fremd = Guid.NewGuid();
            // The second action depends on the first and on an id from outside the workflow, so
            // both kinds of reference are copied.
            zweite.WorkflowActionGuidAbhaengigkeiten.AddRange(new[] { alteErste, fremd });
            var quelle = new DataWorkflowGeburtstag { WorkflowLfdNr = 5, FkMandantLfdNr = 1 };
            quelle.WorkflowActions.AddRange(new[] { erste, zweite });

            var kopie = (DataWorkflowGeburtstag)quelle.CopyWorkflow(2, Mapping);

            // The copy has record number 0, so it counts as a new record, and it belongs to the
            // target client.
            Assert.Equal(0, kopie.WorkflowLfdNr);
            Assert.Equal(2, kopie.FkMandantLfdNr);
            // Every copied action gets a new id.
            Assert.NotEqual(alteErste, kopie.WorkflowActions[0].WorkflowActionGuid);
            // A dependency on an action of the same workflow is rewritten to that action's new id,
            // while the outside id is kept as it is.
            Assert.Equal(new[] { kopie.WorkflowActions[0].WorkflowActionGuid, fremd }, kopie.WorkflowActions[1].WorkflowActionGuidAbhaengigkeiten);
            // Group 10 maps to 20, while group 12 has no pair and becomes 0 rather than 12.
            Assert.Equal(20, kopie.WorkflowActions[0].FkZustaendig1FunktionMatrixGruppeLfdNr);
            Assert.Equal(0, kopie.WorkflowActions[1].FkZustaendig1FunktionMatrixGruppeLfdNr);
        }

        [Fact]
        public void TemplateGroupsAreMappedUnlessMappingIsSkipped()
        {
            var quelle = new DataWorkflowMonatsfreigabe
            {
                FkBenachrichtigenLeitung1PruefungFunktionMatrixGruppeLfdNr = 11,
                FkBenachrichtigenLeitung2PruefungFunktionMatrixGruppeLfdNr = 99,
            };

            var kopie = (DataWorkflowMonatsfreigabe)quelle.CopyWorkflow(2, Mapping);
            // With skipMapping the group numbers stay as in the source (11 and 99), while the
            // client is still set to 2.
            var ungemappt = (DataWorkflowMonatsfreigabe)quelle.CopyWorkflow(2, Mapping, skipMapping: true);

            // Group 11 maps to 21, and 99 has no pair, so it becomes 0.
            Assert.Equal(new[] { 21, 0 }, new[] { kopie.FkBenachrichtigenLeitung1PruefungFunktionMatrixGruppeLfdNr, kopie.FkBenachrichtigenLeitung2PruefungFunktionMatrixGruppeLfdNr });
            Assert.Equal(new[] { 11, 99 }, new[] { ungemappt.FkBenachrichtigenLeitung1PruefungFunktionMatrixGruppeLfdNr, ungemappt.FkBenachrichtigenLeitung2PruefungFunktionMatrixGruppeLfdNr });
            Assert.Equal(2, ungemappt.FkMandantLfdNr);
        }

        [Fact]
        public void TrialPayrollGroupsAreMappedToTheTargetClient()
        {
            // The trial-payroll groups are chosen from the same client group list as the other
            // Monatsfreigabe groups.
            var quelle = new DataWorkflowMonatsfreigabe
            {
                FkBenachrichtigenProbeabrechnungFunktionMatrixGruppeLfdNr = 10,
                FkFreigabeProbeabrechnung1FunktionsmatrixGruppeLfdNr = 11,
                FkFreigabeProbeabrechnung2FunktionsmatrixGruppeLfdNr = 99,
            };

            var kopie = (DataWorkflowMonatsfreigabe)quelle.CopyWorkflow(2, Mapping);

            // The same rule as for the other groups applies: 10 to 20, 11 to 21, and the unpaired
            // 99 to 0.
            Assert.Equal(new[] { 20, 21, 0 }, new[]
            {
                kopie.FkBenachrichtigenProbeabrechnungFunktionMatrixGruppeLfdNr,
                kopie.FkFreigabeProbeabrechnung1FunktionsmatrixGruppeLfdNr,
                kopie.FkFreigabeProbeabrechnung2FunktionsmatrixGruppeLfdNr,
            });
        }

        [Fact]
        public void CopyingAWorkflowLeavesTheActionsOfTheSourceUnchanged()
        {
            var aktion = new DataWorkflowAction { WorkflowActionGuid = Guid.NewGuid(), FkZustaendig1FunktionMatrixGruppeLfdNr = 10 };
            Guid guid = aktion.WorkflowActionGuid;
            var quelle = new DataWorkflowGeburtstag { WorkflowLfdNr = 5, FkMandantLfdNr = 1 };
            quelle.WorkflowActions.Add(aktion);

            var kopie = (DataWorkflowGeburtstag)quelle.CopyWorkflow(2, Mapping);

            // The actions are copied, not shared: the source keeps its id and group 10, while the
            // copy has group 20.
            Assert.Equal(guid, quelle.WorkflowActions[0].WorkflowActionGuid);
            Assert.Equal(10, quelle.WorkflowActions[0].FkZustaendig1FunktionMatrixGruppeLfdNr);
            Assert.Equal(20, kopie.WorkflowActions[0].FkZustaendig1FunktionMatrixGruppeLfdNr);
        }
    }
}
