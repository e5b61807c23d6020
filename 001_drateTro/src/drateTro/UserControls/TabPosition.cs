namespace drateTro.UserControls
{
    /// <summary>
    /// Place of a BridalorTabRadioButton in its row of tabs.
    /// </summary>
    public enum TabPosition
    {
        Single
    }
}
