namespace drateTro.Global
{
    /// <summary>
    /// Enums that name the variants handed to the extension methods, e.g. of MyTooltipExtension.
    /// </summary>
    public static class EnumExtensions
    {
        /// <summary>
        /// The short tooltip of a toolbar button; the value is the variante of its tooltip key
        /// (variante 1, without suffix, is the button's own tooltip).
        /// </summary>
        public enum ShortTooltip
        {
            Drucken = 2,
            Speichern = 3,
        }
    }
}
