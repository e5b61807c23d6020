namespace drateTro.Global
{
    /// <summary>
    /// Enums of the WPF client (written from their callers: the toolbar tooltips of the Personalakte
    /// documents page open above the buttons).
    /// </summary>
    public static class MyGlobalEnumsCW
    {
        public enum eTooltipPlacement
        {
            Top
        }
    }
}
