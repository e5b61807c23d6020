namespace drateTro.BridalorControls
{
    /// <summary>
    /// Look of BridalorButton and BridalorDropDownButton; Primary marks the main action.
    /// </summary>
    public enum BridalorButtonVariant
    {
        Default,
        Primary
    }
}
