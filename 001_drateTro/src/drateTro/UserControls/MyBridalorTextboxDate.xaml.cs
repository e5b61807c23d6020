/*
 * A date input control whose Wert dependency property holds a DateTime. Once loaded, it registers
 * itself with Model if one is present. When focus leaves a TextBox, its handler pushes the TextBox
 * text into the binding source.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.UserControls
{
    public partial class MyBridalorTextboxDate : MyBridalorControl
    {
        public MyBridalorTextboxDate()
        {
            InitializeComponent();
            Loaded += BridalorTextboxDate_Loaded;
        }

        private void BridalorTextboxDate_Loaded(object sender, RoutedEventArgs e)
        {
            // With a null Model the control is not registered.
            Model?.Register(this);
        }
        private void OnLostFocus(object sender, System.Windows.Input.KeyboardFocusChangedEventArgs e)
        {
            // A sender that is not a TextBox is ignored.
            var txtBox = sender as TextBox;
            if (txtBox != null)
            {
                // Only update the binding source when the focus changes from inside 
                // the textbox to outside the textbox
                txtBox.GetBindingExpression(TextBox.TextProperty).UpdateSource();
            }
        }

        public DateTime Wert
        {
            get { return (DateTime)GetValue(WertProperty); }
            set { SetValue(WertProperty, value);  }
        }

        /// <summary>
        /// Registered without metadata, so Wert starts as default(DateTime), which is
        /// DateTime.MinValue.
        /// </summary>
        public static readonly DependencyProperty WertProperty =
            DependencyProperty.Register("Wert", typeof(DateTime), typeof(MyBridalorTextboxDate));
    }
}
