/*
 * Sets up the shared template-detail view model for the AnschreibenUrlaub kind. It takes the title
 * and grid title from translations, enables deletion and sets Vorlagenart, then runs Refresh each
 * time OnLoad is called.
 */
using drateTro.Global;
using drateTro.WebApi;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumentvorlagen;
using ReactiveUI;
using ReactiveUI.Primitives.Signals;
using System.Windows;
using MyGlobal = drateTro.Global.MyGlobal;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    public class ModelPersonalakteDokumentvorlagenAnschreibenUrlaub : ModelPersonalakteDokumentvorlagenDetail
    {
        public ModelPersonalakteDokumentvorlagenAnschreibenUrlaub()
        {
            // Registers ModelPersonalakteDokumentvorlagenUebersicht as parent type, not this class
            // itself.
            RegisterParentType(typeof(ModelPersonalakteDokumentvorlagenUebersicht));

            this.Title = MyGlobal.GetTranslation("GlobalHeader-AnschreibenUrlaub");
            this.GridTitle = MyGlobal.GetTranslation("GlobalHeader-VorhandeneAnschreibenUrlaub");

            this.CanDeleteDokument = true;
            this.Vorlagenart = MyGlobalEnums.eDokumentvorlageArt.AnschreibenUrlaub;
        }
                
        public override void OnLoad()
        {
            base.OnLoad();
            // Refresh is called only after the base load has completed.
            Refresh();
        }


    }
}
