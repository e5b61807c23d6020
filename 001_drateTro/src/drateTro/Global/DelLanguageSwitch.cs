namespace drateTro.Global
{
    /// <summary>
    /// Kinds of image that a translated element can carry beside its text.
    /// </summary>
    public static class DelLanguageSwitch
    {
        public enum eImageType
        {
            None,
            Help
        }
    }
}
