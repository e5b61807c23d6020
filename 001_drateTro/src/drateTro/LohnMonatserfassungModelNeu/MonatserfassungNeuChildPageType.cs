namespace drateTro.LohnMonatserfassungModelNeu;

/// <summary>
/// The child pages that ModelMonatserfassungNeuMain can open in the monthly entry page.
/// </summary>
public enum MonatserfassungNeuChildPageType
{
    MappenView,
}
