/*
 * Lists the languages a text can be held in. The members have no explicit values, so each one's
 * number is its position counting from zero: Deutsch is 0 and Norwegisch is 20. Inserting a member
 * shifts the numbers of all members after it.
 */
namespace drateTro.BridalorControls
{
    /// <summary>
    /// The languages a BridalorTranslationData holds a text for.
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
