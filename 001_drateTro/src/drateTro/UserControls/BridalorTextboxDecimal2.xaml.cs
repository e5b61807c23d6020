/*
 * A decimal entry control whose value is held in Wert. On Loaded it registers with Model, and it
 * pushes each textbox's text to the binding source when that textbox loses keyboard focus.
 */
using System.Windows;
using System.Windows.Input;

namespace drateTro.UserControls
{
    public partial class BridalorTextboxDecimal2 : MyBridalorControl
    {
        /// <summary>
        /// Wert starts at decimal.Zero, so a fresh control reads 0 rather than an empty value.
        /// </summary>
        public static readonly DependencyProperty WertProperty =
            DependencyProperty.Register("Wert", typeof(decimal), typeof(BridalorTextboxDecimal2),
                new PropertyMetadata(decimal.Zero));

        public BridalorTextboxDecimal2()
        {
            InitializeComponent();
            Loaded += BridalorTextboxDecimal2_Loaded;
        }

        private void BridalorTextboxDecimal2_Loaded(object sender, RoutedEventArgs e)
        {
            // Registration only happens when Model is non-null.
            Model?.Register(this);
        }

        /// <summary>
        ///     I have defined a single event handler for all textbox LostKeyboardFocus events.
        /// </summary>
        private void OnLostFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Only a TextBox sender is handled, and its Text must be bound for
            // GetBindingExpression to return an expression.
            if (sender is System.Windows.Controls.TextBox tb)
                tb.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).UpdateSource();
        }

        /// <summary>
        ///     Wert ist eine Decimal-Value
        /// </summary>
        public decimal Wert
        {
            get => (decimal)GetValue(WertProperty);
            set => SetValue(WertProperty, value);
        }
    }
}
