/*
 * Contract for a Lohn import: its parent PageLohnImport, integer Berater and Mandant, and
 * ExportLohn.
 */
namespace drateTro.Custom
{
    interface ILohnImport
    {
        void ExportLohn();
        PageLohnImport Parent { get; set; }
        int Berater { get; set; }
        int Mandant { get; set; }
    }
}
