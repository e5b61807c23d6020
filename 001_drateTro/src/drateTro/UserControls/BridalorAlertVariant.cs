namespace drateTro.UserControls
{
    /// <summary>
    /// Frame of a BridalorAlert: a full border, or a coloured border on the left only.
    /// </summary>
    public enum BridalorAlertVariant
    {
        Standard,
        LeftBorder
    }
}
