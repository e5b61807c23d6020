namespace drateTro.UserControls.Wizard
{
    /// <summary>
    /// Progress of one step in the GenericWizard's step list.
    /// </summary>
    public enum StepState
    {
        Pending,
        Current,
        Completed
    }
}
