/*
 * Shows the list of existing employment-contract documents, with deletion enabled. It reloads that
 * list every time the view loads.
 */
using zendedor.PdfModel;
using drateTro.Global;
using privoRo.Global;
using privoRo.Lohn;
using privoRo.Lohn.Dokumentvorlagen;
using System.Windows;
using Telerik.Windows.Controls;
using Telerik.Windows.Data;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    public class ModelPersonalakteDokumentvorlagenArbeitsvertrag : ModelPersonalakteDokumentvorlagenDetail
    {
        public ModelPersonalakteDokumentvorlagenArbeitsvertrag()
        {
            // The overview model is registered as the parent type, which places this list under
            // the template overview.
            RegisterParentType(typeof(ModelPersonalakteDokumentvorlagenUebersicht));

            Title = Global.MyGlobal.GetTranslation("GlobalHeader-Arbeitsvertraege");
            GridTitle = Global.MyGlobal.GetTranslation("GlobalHeader-VorhandeneArbeitsvertraege");
            CanDeleteDokument = true;
            Vorlagenart = MyGlobalEnums.eDokumentvorlageArt.Arbeitsvertrag;
        }

        public override void OnLoad()
        {
            base.OnLoad();
            // `Refresh` runs after the base load, so the list is fetched again whenever this view
            // is opened or navigated back to.
            Refresh();
        }
    }
}
