/*
 * Links a superior's element (source) to a subordinate's element (target); all behaviour comes
 * from the Telerik link view-model base.
 */
namespace drateTro.LohnLohnarchivPages.Organigramm
{
    public class OrganigrammLink : Telerik.Windows.Controls.Diagrams.Extensions.ViewModels.LinkViewModelBase<OrganigrammDiagrammElement>
    {
        public OrganigrammLink(OrganigrammDiagrammElement quelle, OrganigrammDiagrammElement ziel) : base(quelle, ziel)
        {
        }
    }
}
