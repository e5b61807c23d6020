// Stand-in for GemBox.Document (table cells), handing on to DocumentFormat.OpenXml.
namespace GemBox.Document.Tables
{
    public enum VerticalAlignment { Top, Center, Bottom }

    public sealed class TableCellFormat
    {
        public VerticalAlignment VerticalAlignment { get; set; }
    }

    /// <summary>A cell of a table; it holds blocks like a section does.</summary>
    public sealed class TableCell : Element
    {
        public TableCell(DocumentModel document) : base(document) { }

        public TableCellFormat CellFormat { get; } = new TableCellFormat();

        public BlockCollection Blocks { get; } = new BlockCollection();
    }
}
