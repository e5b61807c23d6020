namespace drateTro.UserControls
{
    /// <summary>
    /// Tooltip variants that the document dialogs pass to SetToolTip; Txt_001 is the first
    /// variant, the one SetToolTip uses when none is given.
    /// </summary>
    internal static class ReportColumn
    {
        public const int Txt_001 = 1;
    }
}
