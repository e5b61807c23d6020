using drateTro.GlobalPages;
using drateTro.LohnPersonalakteModel;
using Xunit;

namespace drateTro.Tests.LohnPersonalakte
{
    /// <summary>
    /// The write right of the workflow page of the personnel file.
    /// </summary>
    public class ModelPersonalakteStammdatenWorkflowTests
    {
        [Fact]
        public void PageWithoutWriteRightIsReadOnly()
        {
            var model = new ModelPersonalakteStammdatenWorkflow();

            model.EndRefresh(MyPageBackgroundWorker.eAction.RefreshChildPage);

            Assert.False(model.IsReadWrite);
        }
    }
}
