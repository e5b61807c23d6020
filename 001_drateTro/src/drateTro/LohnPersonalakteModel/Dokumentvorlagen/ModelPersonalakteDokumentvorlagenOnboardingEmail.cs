/*
 * Detail page for onboarding emails. It sets translated titles, registers the overview as its
 * parent type and hides the command bar and the create and delete buttons. It fixes the template
 * kind to OnboardingEmail and reloads through Refresh each time OnLoad runs, after the base
 * OnLoad.
 */
using drateTro.Global;
using privoRo.Global;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    public class ModelPersonalakteDokumentvorlagenOnboardingEmail : ModelPersonalakteDokumentvorlagenDetail
    {
        public ModelPersonalakteDokumentvorlagenOnboardingEmail()
        {
            RegisterParentType(typeof(ModelPersonalakteDokumentvorlagenUebersicht));

            Title = MyGlobal.GetTranslation("GlobalHeader-OnboardingEmails");
            GridTitle = MyGlobal.GetTranslation("GlobalHeader-VorhandeneOnboardingEmailvorlagen");

            //hide command bar
            HideCommandBar = true;

            //hide import/delete btns
            CanCreateDokument = false;
            CanDeleteDokument = false;

            Vorlagenart = MyGlobalEnums.eDokumentvorlageArt.OnboardingEmail;
        }

        public override void OnLoad()
        {
            base.OnLoad();

            Refresh();
        }
    }
}
