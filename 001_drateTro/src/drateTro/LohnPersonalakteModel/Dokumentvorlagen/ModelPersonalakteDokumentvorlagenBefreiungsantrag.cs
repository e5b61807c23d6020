/*
 * Configures the detail view for templates of kind BefreiungsantragRentenversicherung. The
 * constructor sets translated page and grid titles, allows deleting documents and fixes the
 * template kind. OnLoad first lets the base class update the breadcrumb trail and then calls
 * Refresh.
 */
using Telerik.Document.Common.Model;
using Telerik.Windows.Data;
using Telerik.Windows.Documents.Fixed.Model;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf;
using static drateTro.GlobalPages.MyPageBackgroundWorker;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Export;
using Telerik.Windows.Documents.Lists;
using Telerik.Windows.Documents.Fixed.FormatProviders.Pdf.Import;
using drateTro.WebApi;
using privoRo.Lohn;
using privoRo.Global;
using static System.Windows.Forms.LinkLabel;
using privoRo.Lohn.Dokumentvorlagen;
using Newtonsoft.Json.Linq;
using static privoRo.Global.MyGlobalEnums;
using drateTro.Session;
using Microsoft.AspNetCore.SignalR;
using ReactiveUI;
using Telerik.Windows.Controls;
using static zendedor.Controls.PdfControl.PdfControlToolBarOptions;

namespace drateTro.LohnPersonalakteModel.Dokumentvorlagen
{
    public class ModelPersonalakteDokumentvorlagenBefreiungsantrag : ModelPersonalakteDokumentvorlagenDetail
    {
        public ModelPersonalakteDokumentvorlagenBefreiungsantrag()
        {
            // Title also becomes this page's breadcrumb label, and base OnLoad compares it with
            // the last crumb to avoid duplicates.
            this.Title = Global.MyGlobal.GetTranslation("GlobalHeader-Befreiungsantraege");
            this.GridTitle = Global.MyGlobal.GetTranslation("GlobalHeader-VorhandeneBefreiungsantraege");
            this.CanDeleteDokument = true;
            this.Vorlagenart = MyGlobalEnums.eDokumentvorlageArt.BefreiungsantragRentenversicherung;
        }
        public override void OnLoad()
        {
            // The base call runs first, so the breadcrumb trail is already updated when Refresh
            // runs.
            base.OnLoad();
            this.Refresh();
        }
    }
}
