namespace drateTro.BridalorControls
{
    /// <summary>
    /// Holds a text in several languages; BridalorTranslationInput edits it one language at a time.
    /// </summary>
    public interface IBridalorTranslationSource
    {
        string GetTranslation(BridalorTranslationLanguage language);
        void SetTranslation(BridalorTranslationLanguage language, string text);
    }
}
