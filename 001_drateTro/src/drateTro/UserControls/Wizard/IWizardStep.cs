namespace drateTro.UserControls.Wizard
{
    /// <summary>
    /// One step of a GenericWizard: its title and view, the data it collects, its validation and
    /// the hooks run when the wizard enters or leaves it.
    /// </summary>
    public interface IWizardStep
    {
        string Title { get; }
        object GetStepContent();
        object GetStepData();
        bool ValidateStep();
        string GetValidationError();
        void OnStepEnter();
        void OnStepExit();
    }
}
