/*
 * A date entry control that keeps its value in the Wert dependency property. Once loaded, it
 * registers itself with Model and writes a textbox's text back to its binding source when keyboard
 * focus leaves it.
 */
using System;
using System.Windows;
using System.Windows.Input;

namespace drateTro.UserControls
{
    public partial class BridalorTextboxDate : MyBridalorControl
    {
        /// <summary>
        /// default(DateTime) is DateTime.MinValue, so Wert reads as 0001-01-01 00:00 until a value
        /// is set.
        /// </summary>
        public static readonly DependencyProperty WertProperty =
            DependencyProperty.Register("Wert", typeof(DateTime), typeof(BridalorTextboxDate),
                new PropertyMetadata(default(DateTime)));

        public BridalorTextboxDate()
        {
            InitializeComponent();
            Loaded += BridalorTextboxDate_Loaded;
        }


        private void BridalorTextboxDate_Loaded(object sender, RoutedEventArgs e)
        {
            // When Model is null, registration is skipped and nothing else happens.
            Model?.Register(this);
        }

        /// <summary>
        ///     I have defined a single event handler for all textbox LostKeyboardFocus events.
        /// </summary>
        private void OnLostFocus(object sender, KeyboardFocusChangedEventArgs e)
        {
            // Requires TextBox.Text to carry a binding, since GetBindingExpression returns null
            // for an unbound property.
            if (sender is System.Windows.Controls.TextBox tb)
                tb.GetBindingExpression(System.Windows.Controls.TextBox.TextProperty).UpdateSource();
        }

        /// <summary>
        ///     Wert ist eine Date-Value
        /// </summary>
        public DateTime Wert
        {
            get => (DateTime)GetValue(WertProperty);
            set => SetValue(WertProperty, value);
        }
    }
}
