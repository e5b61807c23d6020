namespace drateTro.UserControls
{
    /// <summary>
    /// Kind of message an AlertGlobal shows.
    /// </summary>
    public enum AlertType
    {
        Info,
        Warning,
        Error,
        Success
    }
}
