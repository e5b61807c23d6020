namespace drateTro.Global
{
    /// <summary>
    /// Enums of the WPF client; eTooltipPlacement is the side on which a tooltip opens.
    /// </summary>
    public static class MyGlobalEnumsCW
    {
        public enum eTooltipPlacement
        {
            Top
        }
    }
}
