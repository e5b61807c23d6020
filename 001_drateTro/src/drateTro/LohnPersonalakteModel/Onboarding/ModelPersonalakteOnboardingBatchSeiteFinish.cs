/*
 * Last page of the batch onboarding dialog, reached after a successful request; it sets the
 * success header and a close command that shuts the parent page when one is set.
 */
#region

using drateTro.Global;
using drateTro.WebApi;
using privoRo.Lohn;
using ReactiveUI;
using System.Windows;

#endregion

namespace drateTro.LohnPersonalakteModel.Onboarding
{
    public class ModelPersonalakteOnboardingBatchSeiteFinish : ModelPersonalakteOnboardingBatchBase
    {
        #region Constructor

        public ModelPersonalakteOnboardingBatchSeiteFinish()
        {
            DialogHeader = MyGlobal.GetTranslation("GlobalHeader-VorgangErfolgreich");

            CommandClose = ReactiveCommand.Create<object>(o => { MainOnboardingViewModel.ParentPage?.Close(); });
        }

        #endregion

    }
}
