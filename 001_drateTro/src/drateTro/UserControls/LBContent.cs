/*
 * Content control carrying a bindable LabelText string. It is registered without metadata, so it
 * defaults to null and has no change callback.
 */
using System.Windows;
using System.Windows.Controls;

namespace drateTro.UserControls
{
    public class LBContent : ContentControl
    {
        public string LabelText
        {
            get { return (string)GetValue(LabelTextProperty); }
            set { SetValue(LabelTextProperty, value); }
        }

        public static readonly DependencyProperty LabelTextProperty =
            DependencyProperty.Register("LabelText", typeof(string),typeof(LBContent));
    }
}
