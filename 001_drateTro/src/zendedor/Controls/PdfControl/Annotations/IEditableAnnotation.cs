namespace zendedor.Controls.PdfControl.Annotations
{
    /// <summary>
    /// An annotation whose content can be edited in place; while EditMode is on, its grips are hidden.
    /// </summary>
    public interface IEditableAnnotation
    {
        bool EditMode { get; }
    }
}
