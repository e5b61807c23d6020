namespace drateTro.UserControls
{
    /// <summary>
    /// Kind of message a BridalorAlert shows; it picks the colours and the icon.
    /// </summary>
    public enum BridalorAlertType
    {
        Info,
        Success,
        Warning,
        Error
    }
}
