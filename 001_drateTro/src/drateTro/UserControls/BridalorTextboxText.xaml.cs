/*
 * A text entry control holding its string in Wert, starting as null. MaxLength is passed through
 * to the inner TxtText box by a change callback. As with the other entry controls, it registers
 * with Model on Loaded and commits textbox text to the binding source on lost focus.
 */
using System.Windows;
using System.Windows.Input;

namespace drateTro.UserControls
{
    public partial class BridalorTextboxText : MyBridalorControl
    {
        public static readonly DependencyProperty WertProperty =
            DependencyProperty.Register("Wert", typeof(string), typeof(BridalorTextboxText),
                new PropertyMetadata(null));

        /// <summary>
        /// The callback fires only when the value changes. The default 0 is therefore never copied
        /// to TxtText, which keeps its own limit until MaxLength is set to something other than 0.
        /// </summary>
        public static readonly DependencyProperty MaxLengthProperty =
            DependencyProperty.Register("MaxLength", typeof(int), typeof(BridalorTextboxText),
                new PropertyMetadata(defaultValue: 0, OnMaxLengthChanged));

        private static void OnMaxLengthChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            if (!(sender is BridalorTextboxText MyTextBoxText)) return;

            // Setting MaxLength="20" on this control calls the callback with NewValue 20, so
            // TxtText.MaxLength becomes 20.
            if (e.NewValue is int newLenght) MyTextBoxText.TxtText.MaxLength = newLenght;
        }

        public BridalorTextboxText()
        {
            InitializeComponent();
            Loaded += BridalorTextboxText_Loaded;
        }

        private void BridalorTextboxText_Loaded(object sender, RoutedEventArgs e)
        {
            // A null Model means the control is never registered.
            Model?.Register(this);
        }

        /// <summary>
        ///     I have defined a single event handler for all textbox LostKeyboardFocus events.
        /// </summary>
        private void OnLostFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // This needs a binding on the TextBox's Text property, because GetBindingExpression
            // returns null when none exists.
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
        ///     Maximale erlaubte Textlänge
        /// </summary>
        public int MaxLength
        {
            get => (int)GetValue(MaxLengthProperty);
            set => SetValue(MaxLengthProperty, value);
        }
    }
}
