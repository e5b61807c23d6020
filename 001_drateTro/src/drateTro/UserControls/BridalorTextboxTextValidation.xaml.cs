/*
 * A text entry control whose visibility follows a field setting. After registering with Model on
 * Loaded, it subscribes to PropertyChanged on the Model[Feld] entry. It shows or collapses
 * MyTextBoxText from that entry's Hoehe, once at load and again whenever Hoehe changes. Wert and
 * InfoTooltip are plain dependency properties, with InfoTooltip starting empty.
 */
using System.ComponentModel;
using System.Windows;
using System.Windows.Input;

namespace drateTro.UserControls
{
    public partial class BridalorTextboxTextValidation : MyBridalorControl
    {
        public static readonly DependencyProperty WertProperty =
            DependencyProperty.Register("Wert", typeof(string), typeof(BridalorTextboxTextValidation),
                new PropertyMetadata(null));

        public static readonly DependencyProperty InfoTooltipProperty =
            DependencyProperty.Register("InfoTooltip", typeof(string), typeof(BridalorTextboxTextValidation),
                new PropertyMetadata(string.Empty));

        public BridalorTextboxTextValidation()
        {
            InitializeComponent();
            Loaded += BridalorTextboxText_Loaded;
        }

        private void BridalorTextboxText_Loaded(object sender, RoutedEventArgs e)
        {
            Model?.Register(this);

            // Set initial visibility based on field configuration
            if (Model != null)
            {
                // Loaded can fire more than once for the same control. Removing the handler before
                // adding it keeps exactly one subscription, so visibility is not recomputed twice
                // per change.
                Model[Feld].PropertyChanged -= BridalorTextboxTextValidation_PropertyChanged;
                Model[Feld].PropertyChanged += BridalorTextboxTextValidation_PropertyChanged;

                // Applied at once so the initial state matches Hoehe without waiting for a change
                // notification.
                UpdateFieldVisibility();
            }
        }

        private void UpdateFieldVisibility()
        {
            // Only a Hoehe of exactly 0 collapses the element. Any other value, for example 25,
            // makes it visible. Collapsed also frees its layout space.
            if (Model[Feld].Hoehe == 0)
            {
                // Hide the entire control if height is 0
                MyTextBoxText.Visibility = Visibility.Collapsed;
            }
            else
            {
                // Show the control if height is not 0
                MyTextBoxText.Visibility = Visibility.Visible;
            }
        }

        private void BridalorTextboxTextValidation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // The filter skips notifications for other properties of the field. A change to Hoehe
            // from 25 to 0 collapses MyTextBoxText at once.
            if (e.PropertyName == "Hoehe")
            {
                UpdateFieldVisibility();
            }
        }

        /// <summary>
        ///     I have defined a single event handler for all textbox LostKeyboardFocus events.
        /// </summary>
        private void OnLostFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // The TextBox sender's Text must be bound, as GetBindingExpression returns null
            // without a binding.
            if (sender is System.Windows.Controls.TextBox tb)
                tb.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).UpdateSource();
        }

        /// <summary>
        ///     Wert ist eine Text-Value
        /// </summary>
        public string Wert
        {
            get => (string)GetValue(WertProperty);
            set => SetValue(WertProperty, value);
        }

        /// <summary>
        ///     Info-Tooltip
        /// </summary>
        public string InfoTooltip
        {
            get => (string)GetValue(InfoTooltipProperty);
            set => SetValue(InfoTooltipProperty, value);
        }
    }
}
