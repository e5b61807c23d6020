/*
 * Declares a RadButton subclass with three dependency properties, Unicode, Caption and
 * HideCaption, which styles and bindings can set; the class itself contains no code that reads
 * them.
 */
using System.Windows;
using Telerik.Windows.Controls;

namespace drateTro.UserControls
{
    public class MyLBFontAwesomeButton : RadButton
    {
        static MyLBFontAwesomeButton()
        {
            // Points the default style key at this type, so WPF looks for a style keyed by
            // MyLBFontAwesomeButton rather than using the RadButton style.
            FrameworkElement.DefaultStyleKeyProperty.OverrideMetadata(typeof(MyLBFontAwesomeButton), new FrameworkPropertyMetadata(typeof(MyLBFontAwesomeButton)));
        }

        public static readonly DependencyProperty UnicodeProperty =
        DependencyProperty.Register("Unicode", typeof(string), typeof(MyLBFontAwesomeButton),
           new UIPropertyMetadata(new PropertyChangedCallback(UnicodePropChanged)));

        /// <summary>
        /// Registered without metadata, so HideCaption starts as false, the default for bool.
        /// </summary>
        public static readonly DependencyProperty HideCaptionProperty =
        DependencyProperty.Register("HideCaption", typeof(bool), typeof(MyLBFontAwesomeButton));

        public static readonly DependencyProperty CaptionProperty =
        DependencyProperty.Register("Caption", typeof(string), typeof(MyLBFontAwesomeButton));


        private static void UnicodePropChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
        }

        public string Unicode
        {
            get { return (string)GetValue(UnicodeProperty); }
            set { SetValue(UnicodeProperty, value); }
        }

        public bool HideCaption
        {
            get { return (bool)GetValue(HideCaptionProperty); }
            set { SetValue(HideCaptionProperty, value); }
        }

        public string Caption
        {
            get { return (string)GetValue(CaptionProperty); }
            set { SetValue(CaptionProperty, value); }
        }

    }
}
