namespace drateTro.UserControls.Wizard
{
    /// <summary>
    /// Where GenericWizard shows its list of steps: above the content, beside it, or only as a
    /// progress line.
    /// </summary>
    public enum WizardLayout
    {
        Horizontal,
        Vertical,
        Compact
    }
}
