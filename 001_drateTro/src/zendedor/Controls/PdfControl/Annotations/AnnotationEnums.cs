namespace zendedor.Controls.PdfControl.Annotations
{
    /// <summary>
    /// What dragging a grip does to its annotation.
    /// </summary>
    public enum eMyAnnotationGripAction
    {
        Move,
        Resize,
        Rotate,
        Independent
    }

    /// <summary>
    /// What the user is doing with an annotation.
    /// </summary>
    public enum eMyAnnotationState
    {
        Idle,
        Creating,
        Moving,
        Resizing,
        Rotating,
        GripMoving
    }

    /// <summary>
    /// Which point of the annotation's rectangle a grip holds.
    /// </summary>
    public enum eMyRectangleGrip
    {
        None,
        TopLeft,
        TopCenter,
        TopRight,
        CenterLeft,
        CenterRight,
        BottomLeft,
        BottomCenter,
        BottomRight,
        Rotation
    }
}
