/*
 * Code-behind for a user control with a bindable LabelText string, null by default.
 */
using System.Windows;
using System.Windows.Controls;

namespace drateTro.UserControls
{
    /// <summary>
    /// LBContentControl.xaml 的交互逻辑
    /// </summary>
    public partial class LBContentControl : UserControl
    {

        public LBContentControl()
        {
            InitializeComponent();
            // Its own DataContext lets the XAML bind straight to LabelText, but it hides any
            // DataContext inherited from the parent.
            this.DataContext = this;
        }

        public string LabelText
        {
            get { return (string)GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }

        public static readonly DependencyProperty LabelTextProperty =
            DependencyProperty.Register("LabelText", typeof(string), typeof(LBContentControl));

    }

}
