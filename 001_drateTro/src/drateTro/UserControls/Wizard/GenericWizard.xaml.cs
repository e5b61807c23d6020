/*
 * A WPF wizard control that shows IWizardStep objects one at a time in one of three layouts, each
 * with its own step list, navigation bar and back, next and finish buttons. Callers hand the steps
 * to SetSteps, which builds a matching list of WizardStepInfo items for the step indicators and
 * shows the first step. After that the buttons, GoToStepCommand and GoToStep change
 * CurrentStepIndex, whose setter refreshes buttons and step states, and LoadCurrentStep then
 * fetches the step's content and calls its enter hook. Forward moves run the step's own validation
 * and raise StepValidating, and a failed check stops the move. Finish gathers every step's data
 * into one dictionary for WizardCompleted.
 */
using drateTro.Global;
using drateTro.BridalorControls;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace drateTro.UserControls.Wizard
{
    public partial class GenericWizard : UserControl, INotifyPropertyChanged
    {
        #region Events

        public event EventHandler<WizardStepChangedEventArgs> StepChanged;
        public event EventHandler<WizardValidationEventArgs> StepValidating;
        public event EventHandler<WizardCompletedEventArgs> WizardCompleted;
        public event EventHandler WizardCanceled;
        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Fields

        /// <summary>
        /// Index into both _wizardSteps and Steps; it is 0 even before any steps are set.
        /// </summary>
        private int _currentStepIndex;
        /// <summary>
        /// Display list with one WizardStepInfo per step in the same order, handed to the three
        /// step ItemsControls as their ItemsSource.
        /// </summary>
        private ObservableCollection<WizardStepInfo> _steps;
        /// <summary>
        /// The step objects themselves; the constructor makes it empty so that Count checks work
        /// before SetSteps is called.
        /// </summary>
        private List<IWizardStep> _wizardSteps;
        private object _currentStepContent;
        private WizardLayout _layout;
        private bool _isFreeNavigation;
        private bool _showStepTitle;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Setting either colour here only stores the string; SetHeaderColor is what also paints
        /// HeaderBorder.
        /// </summary>
        public string HeaderBackgroundColor { get; set; } = "#6B46C1";
        public string AccentColor { get; set; } = "#6B46C1";
        /// <summary>
        /// Button texts are read from translations once, at construction, and
        /// UpdateNavigationButtons writes them into the buttons, so a later change shows only at
        /// the next navigation refresh.
        /// </summary>
        public string NextButtonText { get; set; } = MyGlobal.GetTranslation("GlobalHeader-Weiter");
        public string BackButtonText { get; set; } = MyGlobal.GetTranslation("GlobalHeader-Zurueck");
        public string FinishButtonText { get; set; } = MyGlobal.GetTranslation("GlobalHeader-Fertigstellen");
        public ObservableCollection<WizardStepInfo> Steps
        {
            get => _steps;
            // Replacing the list reruns UpdateStepsDisplay, which recomputes every item's State
            // from CurrentStepIndex.
            private set
            {
                _steps = value;
                OnPropertyChanged(nameof(Steps));
                UpdateStepsDisplay();
            }
        }

        public object CurrentStepContent
        {
            get => _currentStepContent;
            private set
            {
                _currentStepContent = value;
                OnPropertyChanged(nameof(CurrentStepContent));
            }
        }
        private string _wizardTitle = "";
        public string WizardTitle
        {
            get => _wizardTitle;
            set
            {
                _wizardTitle = value;
                OnPropertyChanged(nameof(WizardTitle));
            }
        }

        /// <summary>
        /// Returns an empty string when there are no steps or the index is out of range, so
        /// bindings never hit an index error.
        /// </summary>
        public string CurrentStepTitle
        {
            get
            {
                if (_wizardSteps == null || _wizardSteps.Count == 0)
                    return string.Empty;

                if (CurrentStepIndex < 0 || CurrentStepIndex >= _wizardSteps.Count)
                    return string.Empty;

                return _wizardSteps[CurrentStepIndex]?.Title ?? string.Empty;
            }
        }


        /// <summary>
        /// For example, index 1 with four steps gives "2 of 4".
        /// </summary>
        public string StepProgressText => $"{CurrentStepIndex + 1} of {_wizardSteps?.Count ?? 0}";

        /// <summary>
        /// Only an actual change refreshes the UI; UpdateLayoutVisibility then shows the matching
        /// layout panel and collapses the others.
        /// </summary>
        public WizardLayout Layout
        {
            get => _layout;
            set
            {
                if (_layout != value)
                {
                    _layout = value;
                    OnPropertyChanged(nameof(Layout));
                    UpdateLayoutVisibility();
                }
            }
        }
        /// <summary>
        /// The default of 250 matches the default parameter of SetLayout.
        /// </summary>
        private double _stepsPanelWidth = 250;
        public double StepsPanelWidth
        {
            get => _stepsPanelWidth;
            set
            {
                _stepsPanelWidth = value;
                OnPropertyChanged(nameof(StepsPanelWidth));
                UpdateStepsPanelWidth();
            }
        }
        /// <summary>
        /// The setter acts only on a real change. It raises notifications for CurrentStepTitle and
        /// StepProgressText, which have no setters of their own, then refreshes buttons and step
        /// states. It does not load content, so callers follow it with LoadCurrentStep.
        /// </summary>
        public int CurrentStepIndex
        {
            get => _currentStepIndex;
            private set
            {
                if (_currentStepIndex != value)
                {
                    _currentStepIndex = value;
                    OnPropertyChanged(nameof(CurrentStepIndex));
                    OnPropertyChanged(nameof(CurrentStepTitle));
                    OnPropertyChanged(nameof(StepProgressText));
                    UpdateNavigation();
                    UpdateStepsDisplay();
                }
            }
        }

        /// <summary>
        /// With three steps, index 0 gives CanGoBack false and CanGoNext true, while index 2 gives
        /// CanGoNext false and IsLastStep true. With no steps, Count - 1 is -1, so both CanGoNext
        /// and IsLastStep are false at index 0.
        /// </summary>
        public bool CanGoBack => CurrentStepIndex > 0;
        public bool CanGoNext => CurrentStepIndex < (_wizardSteps?.Count ?? 0) - 1;
        public bool IsLastStep => CurrentStepIndex == (_wizardSteps?.Count ?? 0) - 1;

        private bool _canFinish = true;
        public bool CanFinish
        {
            get => _canFinish;
            set
            {
                if (_canFinish != value)
                {
                    // Pushes the new value straight to all three finish buttons, because
                    // UpdateNavigationButtons only runs on a step index change or in SetSteps.
                    _canFinish = value;
                    OnPropertyChanged(nameof(CanFinish));

                    if (VerticalFinishButton != null)
                        VerticalFinishButton.IsEnabled = _canFinish;
                    if (HorizontalFinishButton != null)
                        HorizontalFinishButton.IsEnabled = _canFinish;
                    if (CompactFinishButton != null)
                        CompactFinishButton.IsEnabled = _canFinish;
                }
            }
        }

        /// <summary>
        /// When on, GoToStep skips validation, the step command accepts any existing step, and
        /// earlier steps are shown as Pending instead of Completed.
        /// </summary>
        public bool IsFreeNavigation
        {
            get => _isFreeNavigation;
            set
            {
                if (_isFreeNavigation != value)
                {
                    _isFreeNavigation = value;
                    OnPropertyChanged(nameof(IsFreeNavigation));
                    UpdateStepsDisplay();
                }
            }
        }
        private bool _showNavigationBar = true;
        public bool ShowNavigationBar
        {
            get => _showNavigationBar;
            set
            {
                if (_showNavigationBar != value)
                {
                    _showNavigationBar = value;
                    OnPropertyChanged(nameof(ShowNavigationBar));
                    UpdateNavigationBarVisibility();
                }
            }
        }
        /// <summary>
        /// Only stores the value and raises the notification; nothing in this class reads it.
        /// </summary>
        public bool ShowStepTitle
        {
            get => _showStepTitle;
            set
            {
                if (_showStepTitle != value)
                {
                    _showStepTitle = value;
                    OnPropertyChanged(nameof(ShowStepTitle));
                }
            }
        }

        /// <summary>
        /// Takes the 1-based step number as its parameter, as shown in WizardStepInfo.Number.
        /// </summary>
        public ICommand GoToStepCommand { get; private set; }

        #endregion Properties

        #region Constructor

        /// <summary>
        /// InitializeComponent must run first so that the named elements exist when
        /// UpdateLayoutVisibility runs. Setting DataContext to the control itself makes its own
        /// properties the binding source.
        /// </summary>
        public GenericWizard()
        {
            InitializeComponent();
            this.DataContext = this;
            _wizardSteps = new List<IWizardStep>();
            Steps = new ObservableCollection<WizardStepInfo>();
            GoToStepCommand = new RelayCommand<object>(ExecuteGoToStep, CanExecuteGoToStep);
            UpdateLayoutVisibility();
        }

        #endregion Constructor

        #region Public Methods

        /// <summary>
        /// Throws on null. The list passed in is kept by reference, not copied, and each indicator
        /// gets a 1-based number string.
        /// </summary>
        public void SetSteps(List<IWizardStep> steps)
        {
            _wizardSteps = steps ?? throw new ArgumentNullException(nameof(steps));
            Steps = new ObservableCollection<WizardStepInfo>(
                steps.Select((step, index) => new WizardStepInfo
                {
                    Number = (index + 1).ToString(),
                    Title = step.Title,
                    State = index == 0 ? StepState.Current : StepState.Pending,
                })
            );

            // The setter acts only when the index changes, so navigation buttons, title and
            // progress are also refreshed here. LoadCurrentStep shows the first step and calls its
            // enter hook.
            CurrentStepIndex = 0;
            OnPropertyChanged(nameof(CurrentStepTitle));
            OnPropertyChanged(nameof(StepProgressText));
            UpdateNavigation();
            LoadCurrentStep();
            // The ItemsControls are pointed at the new collection, because the Steps setter
            // replaced it.
            UpdateStepsItemsControls();
        }

        /// <summary>
        /// Sets (or clears) the secondary Meta text for a step by index (0-based).
        /// </summary>
        public void SetStepMeta(int stepIndex, string meta)
        {
            // An out-of-range index is ignored. Meta raises PropertyChanged, so the indicator
            // updates in place.
            if (Steps == null || stepIndex < 0 || stepIndex >= Steps.Count)
                return;
            Steps[stepIndex].Meta = meta;
        }

        public void SetStepIcon(int stepIndex, string icon)
        {
            if (Steps == null || stepIndex < 0 || stepIndex >= Steps.Count)
                return;
            Steps[stepIndex].Icon = icon;
        }

        /// <summary>
        /// An out-of-range target is ignored. A forward jump without free navigation validates
        /// every step from the current one up to the one before the target: going from index 1 to 4
        /// checks 1, 2 and 3 and stops at the first failure. The step being left gets OnStepExit
        /// before the index changes, then LoadCurrentStep enters the new step, and StepChanged is
        /// raised last.
        /// </summary>
        public void GoToStep(int stepIndex)
        {
            if (stepIndex < 0 || stepIndex >= _wizardSteps.Count)
                return;

            // Only validate when moving forward AND free navigation is disabled.
            if (stepIndex > CurrentStepIndex && !IsFreeNavigation)
            {
                for (int i = CurrentStepIndex; i < stepIndex; i++)
                {
                    if (!ValidateStep(i))
                        return;
                }
            }

            // Only navigate if it's a different step
            if (stepIndex == CurrentStepIndex)
                return;

            int previousIndex = CurrentStepIndex;
            _wizardSteps[previousIndex].OnStepExit();
            CurrentStepIndex = stepIndex;
            LoadCurrentStep();

            StepChanged?.Invoke(this, new WizardStepChangedEventArgs(
                previousIndex, CurrentStepIndex, stepIndex > previousIndex));
        }

        /// <summary>
        /// Returns null for an out-of-range index or when the step's data is not a T.
        /// </summary>
        public T GetStepData<T>(int stepIndex) where T : class
        {
            if (stepIndex >= 0 && stepIndex < _wizardSteps.Count)
                return _wizardSteps[stepIndex].GetStepData() as T;
            return null;
        }

        /// <summary>
        /// Keys are 1-based, and steps returning null are left out: with three steps where the
        /// second has no data, the keys are "Step1" and "Step3".
        /// </summary>
        public Dictionary<string, object> GetAllStepData()
        {
            var allData = new Dictionary<string, object>();
            for (int i = 0; i < _wizardSteps.Count; i++)
            {
                var data = _wizardSteps[i].GetStepData();
                if (data != null)
                    allData[$"Step{i + 1}"] = data;
            }
            return allData;
        }

        /// <summary>
        /// ColorConverter.ConvertFromString throws for a string it cannot parse, and the string is
        /// stored before that conversion runs.
        /// </summary>
        public void SetHeaderColor(string color)
        {
            HeaderBackgroundColor = color;
            if (HeaderBorder != null)
                HeaderBorder.Background = new System.Windows.Media.SolidColorBrush(
                    (System.Windows.Media.Color)System.Windows.Media.ColorConverter.ConvertFromString(color));
        }

        /// <summary>
        /// Each setter runs its own refresh. Layout does so only when it changes, while the title
        /// and panel width notify every time.
        /// </summary>
        public void SetLayout(WizardLayout layout, string title = "", double stepsPanelWidth = 250)
        {
            Layout = layout;
            WizardTitle = title;
            StepsPanelWidth = stepsPanelWidth;
        }

        #endregion Public Methods

        #region Private Methods

        /// <summary>
        /// The content is fetched and assigned before OnStepEnter, so the enter hook runs with the
        /// step already shown.
        /// </summary>
        private void LoadCurrentStep()
        {
            if (CurrentStepIndex >= 0 && CurrentStepIndex < _wizardSteps.Count)
            {
                var currentStep = _wizardSteps[CurrentStepIndex];
                CurrentStepContent = currentStep.GetStepContent();
                currentStep.OnStepEnter();
            }
        }

        /// <summary>
        /// Returns early while the named elements do not exist yet. Otherwise the panel that
        /// matches Layout is visible, the others are collapsed, and the navigation bars are
        /// reapplied.
        /// </summary>
        private void UpdateLayoutVisibility()
        {
            if (HorizontalLayout == null) return;

            HorizontalLayout.Visibility = Layout == WizardLayout.Horizontal ? Visibility.Visible : Visibility.Collapsed;
            VerticalLayout.Visibility = Layout == WizardLayout.Vertical ? Visibility.Visible : Visibility.Collapsed;
            CompactLayout.Visibility = Layout == WizardLayout.Compact ? Visibility.Visible : Visibility.Collapsed;

            UpdateNavigationBarVisibility();
        }
        private void UpdateNavigationBarVisibility()
        {
            if (HorizontalNavBar == null) return;

            var visibility = ShowNavigationBar ? Visibility.Visible : Visibility.Collapsed;
            HorizontalNavBar.Visibility = visibility;
            VerticalNavBar.Visibility = visibility;
            CompactNavBar.Visibility = visibility;
        }

        /// <summary>
        /// The width applies only to the vertical layout: it sets the steps panel's minimum width
        /// and the first grid column's width.
        /// </summary>
        private void UpdateStepsPanelWidth()
        {
            if (VerticalStepsPanel != null)
            {
                VerticalStepsPanel.MinWidth = StepsPanelWidth;
                VerticalLayout.ColumnDefinitions[0].Width = new System.Windows.GridLength(StepsPanelWidth);
            }
        }

        private void UpdateStepsItemsControls()
        {
            if (HorizontalStepsItemsControl != null)
                HorizontalStepsItemsControl.ItemsSource = Steps;
            if (VerticalStepsItemsControl != null)
                VerticalStepsItemsControl.ItemsSource = Steps;
            if (CompactStepsItemsControl != null)
                CompactStepsItemsControl.ItemsSource = Steps;
        }

        private void UpdateNavigation()
        {
            UpdateNavigationButtons(HorizontalBackButton, HorizontalNextButton, HorizontalFinishButton);
            UpdateNavigationButtons(VerticalBackButton, VerticalNextButton, VerticalFinishButton);
            UpdateNavigationButtons(CompactBackButton, CompactNextButton, CompactFinishButton);
        }

        /// <summary>
        /// Next is hidden on the last step and Finish is shown only there. On the last step Finish
        /// is enabled by _canFinish, and elsewhere it is enabled but hidden. The button texts are
        /// written again on every call.
        /// </summary>
        private void UpdateNavigationButtons(System.Windows.Controls.Button backButton, System.Windows.Controls.Button nextButton, System.Windows.Controls.Button finishButton)
        {
            if (backButton != null)
                backButton.IsEnabled = CanGoBack;
            if (nextButton != null)
                nextButton.Visibility = IsLastStep ? Visibility.Collapsed : Visibility.Visible;
            if (finishButton != null)
            {
                finishButton.Visibility = IsLastStep ? Visibility.Visible : Visibility.Collapsed;
                finishButton.IsEnabled = IsLastStep ? _canFinish : true; // Check CanFinish here
            }

            if (nextButton != null)
                nextButton.Content = NextButtonText;
            if (backButton != null)
                backButton.Content = BackButtonText;
            if (finishButton != null)
                finishButton.Content = FinishButtonText;
        }

        /// <summary>
        /// Without free navigation, with index 2 of five steps, items 0 and 1 become Completed,
        /// item 2 becomes Current, and items 3 and 4 become Pending. With free navigation, items 0
        /// and 1 are Pending instead.
        /// </summary>
        private void UpdateStepsDisplay()
        {
            for (int i = 0; i < Steps.Count; i++)
            {
                if (i < CurrentStepIndex && !IsFreeNavigation)
                {
                    Steps[i].State = StepState.Completed;
                }
                else if (i == CurrentStepIndex)
                {
                    Steps[i].State = StepState.Current;
                }
                else
                {
                    Steps[i].State = StepState.Pending;
                }
            }
        }


        /// <summary>
        /// The step's own result and error message go into the args before StepValidating is
        /// raised, so handlers can change IsValid or ErrorMessage. Both the return value and
        /// whether a message box appears come from the args after the handlers have run. An
        /// out-of-range index returns false.
        /// </summary>
        private bool ValidateStep(int stepIndex)
        {
            if (stepIndex >= 0 && stepIndex < _wizardSteps.Count)
            {
                var step = _wizardSteps[stepIndex];
                var validationArgs = new WizardValidationEventArgs(stepIndex, step);

                bool isValid = step.ValidateStep();
                validationArgs.IsValid = isValid;
                validationArgs.ErrorMessage = step.GetValidationError();

                // Fire validation event
                StepValidating?.Invoke(this, validationArgs);

                // Show error message if validation failed
                if (!validationArgs.IsValid && !string.IsNullOrEmpty(validationArgs.ErrorMessage))
                {
                    MessageBox.Show(validationArgs.ErrorMessage, "Validation Error",
                        MessageBoxButton.OK, MessageBoxImage.Warning);
                }

                return validationArgs.IsValid;
            }
            return false;
        }

        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The parameter is a 1-based number read through ToString, so either an int or a numeric
        /// string works; anything else does nothing.
        /// </summary>
        private void ExecuteGoToStep(object parameter)
        {
            if (parameter != null && int.TryParse(parameter.ToString(), out int stepNumber))
            {
                GoToStep(stepNumber - 1);
            }
        }

        /// <summary>
        /// Without free navigation at index 2, numbers 1 to 3 are allowed; with free navigation,
        /// any number from 1 to the step count is allowed. Non-numeric parameters are refused.
        /// </summary>
        private bool CanExecuteGoToStep(object parameter)
        {
            if (parameter != null && int.TryParse(parameter.ToString(), out int stepNumber))
            {
                int stepIndex = stepNumber - 1;

                // Free navigation allows jumping to any existing step
                if (IsFreeNavigation)
                {
                    return stepIndex >= 0 && stepIndex < (_wizardSteps?.Count ?? 0);
                }
                else
                {
                    // Otherwise only the current or previous steps can be selected
                    return stepIndex <= CurrentStepIndex && stepIndex >= 0;
                }
            }
            return false;
        }



        #endregion Private Methods

        #region Event Handlers

        /// <summary>
        /// Moves back one step without any validation, then loads that step and raises StepChanged
        /// with MovingForward false.
        /// </summary>
        private void BackButton_Click(object sender, RoutedEventArgs e)
        {
            if (CanGoBack)
            {
                var previousIndex = CurrentStepIndex;
                CurrentStepIndex--;
                LoadCurrentStep();
                StepChanged?.Invoke(this, new WizardStepChangedEventArgs(previousIndex, CurrentStepIndex, false));
            }
        }

        /// <summary>
        /// The current step is validated first, and the move happens only when it passes and a next
        /// step exists.
        /// </summary>
        private void NextButton_Click(object sender, RoutedEventArgs e)
        {
            if (ValidateStep(CurrentStepIndex) && CanGoNext)
            {
                var previousIndex = CurrentStepIndex;
                _wizardSteps[CurrentStepIndex].OnStepExit();
                CurrentStepIndex++;
                LoadCurrentStep();
                StepChanged?.Invoke(this, new WizardStepChangedEventArgs(previousIndex, CurrentStepIndex, true));
            }
        }

        /// <summary>
        /// OnStepExit runs before GetAllStepData, so anything the last step's exit hook commits is
        /// visible to GetStepData. The control does not close or reset itself after raising
        /// WizardCompleted.
        /// </summary>
        private void FinishButton_Click(object sender, RoutedEventArgs e)
        {
            if (ValidateStep(CurrentStepIndex))
            {
                _wizardSteps[CurrentStepIndex].OnStepExit();
                var allData = GetAllStepData();
                WizardCompleted?.Invoke(this, new WizardCompletedEventArgs(allData));
            }
        }

        /// <summary>
        /// WizardCanceled is raised only when the confirmation returns true; the wizard's state is
        /// otherwise left as it is.
        /// </summary>
        private void Cancel_Click(object sender, RoutedEventArgs e)
        {
            if (drateTro.TelerikExtensions.MyRadWindow.Confirm("GlobalQuestion-AenderungenVerwerfen",false))
            {
                WizardCanceled?.Invoke(this, EventArgs.Empty);
            }
        }

        #endregion Event Handlers
    }

    // Base implementation for easier step creation
    public abstract class WizardStepBase : IWizardStep
    {
        /// <summary>
        /// Only Title and GetStepContent have to be supplied. The defaults return no data, always
        /// pass validation with an empty error message, and do nothing on enter and exit.
        /// </summary>
        public abstract string Title { get; }
        public abstract object GetStepContent();

        public virtual object GetStepData() => null;
        public virtual bool ValidateStep() => true;
        public virtual string GetValidationError() => string.Empty;
        public virtual void OnStepEnter() { }
        public virtual void OnStepExit() { }
    }

    public class WizardStepInfo : INotifyPropertyChanged
    {
        #region Fields

        private StepState _state;
        private string _meta;
        private string _icon;

        #endregion Fields

        #region Properties

        /// <summary>
        /// Number and Title raise no change notification, unlike Meta, Icon and State, so only
        /// those three update bound views after the item is created.
        /// </summary>
        public string Number { get; set; }
        public string Title { get; set; }
        /// <summary>
        /// Secondary text under the title.
        /// </summary>
        public string Meta
        {
            get => _meta;
            set { _meta = value; OnPropertyChanged(nameof(Meta)); }
        }

        public string Icon
        {
            get => _icon;
            set { _icon = value; OnPropertyChanged(nameof(Icon)); }
        }

        public StepState State
        {
            get => _state;
            set { _state = value; OnPropertyChanged(nameof(State)); }
        }

        #endregion Properties

        #region Events

        public event PropertyChangedEventHandler PropertyChanged;

        #endregion Events

        #region Methods

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion Methods
    }

    public class RelayCommand<T> : ICommand
    {
        /// <summary>
        /// With no predicate, CanExecute returns true for every parameter.
        /// </summary>
        private readonly Action<T> _execute;
        private readonly Predicate<T> _canExecute;

        public RelayCommand(Action<T> execute, Predicate<T> canExecute = null)
        {
            _execute = execute ?? throw new ArgumentNullException(nameof(execute));
            _canExecute = canExecute;
        }

        public bool CanExecute(object parameter)
        {
            // The parameter is cast to T, so a value that is not a T throws here and in Execute.
            return _canExecute?.Invoke((T)parameter) ?? true;
        }

        public void Execute(object parameter)
        {
            _execute((T)parameter);
        }

        public event EventHandler CanExecuteChanged
        {
            // Forwarding to CommandManager.RequerySuggested means WPF rechecks CanExecute on its
            // own triggers, such as input and focus changes, and not on each step change.
            add => CommandManager.RequerySuggested += value;
            remove => CommandManager.RequerySuggested -= value;
        }
    }

    public class WizardStepChangedEventArgs : EventArgs
    {
        public int PreviousStepIndex { get; }
        public int CurrentStepIndex { get;  }
        /// <summary>
        /// True when the new index is greater than the previous one; Next passes true and Back
        /// passes false.
        /// </summary>
        public bool MovingForward { get;  }

        public WizardStepChangedEventArgs(int previousStepIndex, int currentStepIndex, bool movingForward)
        {
            PreviousStepIndex = previousStepIndex;
            CurrentStepIndex = currentStepIndex;
            MovingForward = movingForward;
        }
    }

    public class WizardValidationEventArgs : EventArgs
    {
        public int StepIndex { get; }
        public IWizardStep Step { get; }
        public bool IsValid { get; set; }
        public string ErrorMessage { get; set; }

        public WizardValidationEventArgs(int stepIndex, IWizardStep step)
        {
            StepIndex = stepIndex;
            Step = step;
            // IsValid starts true and stays settable, so a StepValidating handler can override the
            // step's own result.
            IsValid = true;
        }
    }

    public class WizardCompletedEventArgs : EventArgs
    {
        /// <summary>
        /// The dictionary built by GetAllStepData, keyed "Step1", "Step2" and so on, with no key
        /// for steps that returned null data.
        /// </summary>
        public Dictionary<string, object> AllStepData { get;  }

        public WizardCompletedEventArgs(Dictionary<string, object> allStepData)
        {
            AllStepData = allStepData;
        }
    }
}
