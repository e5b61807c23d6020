namespace drateTro.UserControls
{
    /// <summary>
    /// Look of a BridalorAlert: a full frame, or a coloured border on the left only.
    /// </summary>
    public enum BridalorAlertVariant
    {
        Standard,
        LeftBorder
    }
}
