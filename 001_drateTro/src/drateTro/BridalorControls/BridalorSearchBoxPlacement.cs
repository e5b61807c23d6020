namespace drateTro.BridalorControls
{
    /// <summary>
    /// Where BridalorRadGridView shows its search box.
    /// </summary>
    public enum BridalorSearchBoxPlacement
    {
        Right
    }
}
