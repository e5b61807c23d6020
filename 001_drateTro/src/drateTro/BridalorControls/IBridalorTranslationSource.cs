namespace drateTro.BridalorControls
{
    /// <summary>
    /// A source of one text per language, copied into BridalorTranslationInput.
    /// </summary>
    public interface IBridalorTranslationSource
    {
        string GetTranslation(BridalorTranslationLanguage language);
    }
}
