namespace drateTro.BridalorControls
{
    /// <summary>
    /// View mode of BridalorRadGridView.
    /// </summary>
    public enum BridalorRadGridViewMode
    {
        Default
    }
}
