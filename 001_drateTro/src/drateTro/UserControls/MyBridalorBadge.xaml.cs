/*
 * Renders a status badge whose background, border, text colour and icon are derived from its Type.
 * UpdateColors sets those four properties; it runs once in the constructor and again whenever Type
 * changes. The constructor call is needed because the default Type, Info, never raises the change
 * callback. Because the values are set locally on the control, anything markup assigned to them is
 * overwritten each time Type changes.
 */
using privoRo.Global;
using System;
using System.Security.Cryptography;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace drateTro.UserControls
{
    /// <summary>
    /// Interaktionslogik für MyBridalorBadge.xaml
    /// </summary>
    public partial class MyBridalorBadge : UserControl
    {

        public enum BadgeType
        {
            Info,
            Success,
            Error,
            Warning
        }

        /// <summary>
        /// Defaults to Info; OnTypeChanged recomputes the colours for each new value.
        /// </summary>
        public static readonly DependencyProperty TypeProperty = DependencyProperty.Register(
            "Type", typeof(BadgeType), typeof(MyBridalorBadge),
            new PropertyMetadata(BadgeType.Info, OnTypeChanged));

        public BadgeType Type
        {
            get => (BadgeType)GetValue(TypeProperty);
            set => SetValue(TypeProperty, value);
        }

        /// <summary>
        /// Plain text with no callback; it does not affect the colours.
        /// </summary>
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            "Text", typeof(string), typeof(MyBridalorBadge), new PropertyMetadata(string.Empty));

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        /// <summary>
        /// These metadata defaults only hold until the constructor's UpdateColors replaces them
        /// with the Info colours.
        /// </summary>
        public static readonly DependencyProperty BadgeBackgroundProperty = DependencyProperty.Register(
    "BadgeBackground", typeof(Brush), typeof(MyBridalorBadge), new PropertyMetadata(Brushes.LightGray));

        public Brush BadgeBackground
        {
            get => (Brush)GetValue(BadgeBackgroundProperty);
            set => SetValue(BadgeBackgroundProperty, value);
        }

        public static readonly DependencyProperty BadgeBorderBrushProperty = DependencyProperty.Register(
            "BadgeBorderBrush", typeof(Brush), typeof(MyBridalorBadge), new PropertyMetadata(Brushes.Gray));

        public Brush BadgeBorderBrush
        {
            get => (Brush)GetValue(BadgeBorderBrushProperty);
            set => SetValue(BadgeBorderBrushProperty, value);
        }

        public static readonly DependencyProperty BadgeForegroundProperty = DependencyProperty.Register(
            "BadgeForeground", typeof(Brush), typeof(MyBridalorBadge), new PropertyMetadata(Brushes.Black));

        public Brush BadgeForeground
        {
            get => (Brush)GetValue(BadgeForegroundProperty);
            set => SetValue(BadgeForegroundProperty, value);
        }

        public static readonly DependencyProperty BadgeIconProperty = DependencyProperty.Register(
            "BadgeIcon", typeof(string), typeof(MyBridalorBadge), new PropertyMetadata(string.Empty));

        public string BadgeIcon
        {
            get => (string)GetValue(BadgeIconProperty);
            set => SetValue(BadgeIconProperty, value);
        }

        public MyBridalorBadge()
        {
            InitializeComponent();

            // Needed because the default Info value raises no change callback; without this call
            // the badge would keep the metadata defaults until Type is set to another value.
            UpdateColors();
        }

        private static void OnTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is MyBridalorBadge control)
            {
                control.UpdateColors();
            }
        }

        /// <summary>
        /// Every branch assigns the same icon, so only the colours differ between types. The Info
        /// case reads theme resources from the application, and the as cast leaves a brush null if
        /// a resource is missing or is not a SolidColorBrush.
        /// </summary>
        private void UpdateColors()
        {
            switch (Type)
            {
                case BadgeType.Info:
                    BadgeBackground = Application.Current.Resources["BrandFill"] as SolidColorBrush;
                    BadgeBorderBrush = Application.Current.Resources["BrandStrokeWeak"] as SolidColorBrush;
                    BadgeForeground = Application.Current.Resources["BrandText"] as SolidColorBrush;
                    BadgeIcon = MyLBImageButtonIconType.CircleInfo;
                    break;
                case BadgeType.Success:
                    BadgeBackground = Brushes.LightGreen;
                    BadgeBorderBrush = Brushes.Green;
                    BadgeForeground = Brushes.DarkGreen;
                    BadgeIcon = MyLBImageButtonIconType.CircleInfo;
                    break;
                case BadgeType.Error:
                    BadgeBackground = Brushes.MistyRose;
                    BadgeBorderBrush = Brushes.Red;
                    BadgeForeground = Brushes.DarkRed;
                    BadgeIcon = MyLBImageButtonIconType.CircleInfo;
                    break;
                case BadgeType.Warning:
                    BadgeBackground = Brushes.LightYellow;
                    BadgeBorderBrush = Brushes.Goldenrod;
                    BadgeForeground = Brushes.DarkOrange;
                    BadgeIcon = MyLBImageButtonIconType.CircleInfo;
                    break;
                // Reached only by a BadgeType value outside the four named members, for example
                // one cast from an integer; it falls back to the metadata default colours.
                default:
                    BadgeBackground = Brushes.LightGray;
                    BadgeBorderBrush = Brushes.Gray;
                    BadgeForeground = Brushes.Black;
                    BadgeIcon = MyLBImageButtonIconType.CircleInfo;
                    break;
            }
        }
    }

}
