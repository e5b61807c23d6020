namespace drateTro.BridalorControls
{
    /// <summary>
    /// Languages of a BridalorTranslationData; EnglischUS shares the English text.
    /// </summary>
    public enum BridalorTranslationLanguage
    {
        Deutsch,
        Englisch,
        EnglischUS,
        Niederlaendisch,
        Franzoesisch,
        Italienisch,
        Polnisch,
        Tuerkisch,
        Rumaenisch,
        Bulgarisch,
        Spanisch,
        Portugiesisch,
        Ukrainisch,
        Schwedisch,
        Finnisch,
        Katalanisch,
        Kroatisch,
        Tschechisch,
        Daenisch,
        Ungarisch,
        Norwegisch
    }
}
