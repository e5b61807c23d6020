namespace drateTro.BridalorControls
{
    /// <summary>
    /// Display mode of BridalorButton and BridalorDropDownButton.
    /// </summary>
    public enum BridalorButtonMode
    {
        Default
    }
}
