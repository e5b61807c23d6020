namespace drateTro.BridalorControls
{
    /// <summary>
    /// A source of one text per language; BridalorTranslationInput reads and edits it one language
    /// at a time.
    /// </summary>
    public interface IBridalorTranslationSource
    {
        string GetTranslation(BridalorTranslationLanguage language);
        void SetTranslation(BridalorTranslationLanguage language, string text);
    }
}
