/*
 * Detail page for social-insurance legal assessments. It sets translated titles, allows deleting
 * documents, fixes the template kind to SozialversicherungsrechtlicheBeurteilung and reloads
 * through Refresh on each OnLoad.
 */
using privoRo.Global;
using drateTro.Global;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    public class ModelPersonalakteDokumentvorlagenSVRechtlicheBeurteilung : ModelPersonalakteDokumentvorlagenDetail
    {
        public ModelPersonalakteDokumentvorlagenSVRechtlicheBeurteilung()
        {
            Title = MyGlobal.GetTranslation("GlobalHeader-SozialversicherungsrechtlicheBeurteilungen");
            GridTitle = MyGlobal.GetTranslation("GlobalHeader-VorhandeneSozialversicherungsrechtlicheBeurteilungen");

            CanDeleteDokument = true;

            Vorlagenart = MyGlobalEnums.eDokumentvorlageArt.SozialversicherungsrechtlicheBeurteilung;
        }

        public override void OnLoad()
        {
            base.OnLoad();

            Refresh();
        }
    }
}
