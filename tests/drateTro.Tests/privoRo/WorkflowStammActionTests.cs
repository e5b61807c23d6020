using System.Collections.Generic;
using privoRo.Lohn.Workflow;
using Xunit;

namespace drateTro.Tests.privoRo
{
    /// <summary>
    /// The workflow action dialog copies the chosen stamm action into the one its view reads and
    /// shows each block by the flags that copy announces.
    /// </summary>
    public class WorkflowStammActionTests
    {
        [Fact]
        public void CopyingAnActionWithOnlyBlock2Group2AnnouncesBlock2()
        {
            var akt = new DataBridalorWorkflowStammAction();
            var angekuendigt = new List<string>();
            akt.PropertyChanged += (s, e) => angekuendigt.Add(e.PropertyName);

            akt.CopyFrom(new DataBridalorWorkflowStammAction { IsBlock2Gruppe2Anzeigen = true });

            Assert.True(akt.IsBlock2Anzeigen);
            Assert.Contains(nameof(DataBridalorWorkflowStammAction.IsBlock2Anzeigen), angekuendigt);
        }
    }
}
