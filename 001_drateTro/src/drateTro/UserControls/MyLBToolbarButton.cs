/*
 * A Telerik RadButton subclass with two bindable dependency properties, a string Unicode and a
 * bool HideCaption. The static constructor registers both and points the default style key at this
 * type, so WPF looks up a style keyed by this class. The instance constructor sets DataContext to
 * the button itself, so bindings with no explicit source resolve against its own properties.
 */
using System.Windows;

using Telerik.Windows.Controls;

namespace drateTro.UserControls;

public class MyLBToolbarButton : RadButton
{
    
    public static readonly DependencyProperty UnicodeProperty;
    public static readonly DependencyProperty ShowCaptionProperty;

    static MyLBToolbarButton()
    {
        UnicodeProperty =
            DependencyProperty.Register(
                name: "Unicode",
                propertyType: typeof(string),
                ownerType: typeof(MyLBToolbarButton),
                typeMetadata:
                new UIPropertyMetadata
                {
                    PropertyChangedCallback = UnicodePropChanged
                });

        // This is registered under the name "HideCaption", so XAML uses HideCaption even though
        // the field is named ShowCaptionProperty.
        ShowCaptionProperty =
            DependencyProperty.Register(
                name: "HideCaption",
                propertyType: typeof(bool),
                ownerType: typeof(MyLBToolbarButton));

        DefaultStyleKeyProperty.OverrideMetadata(typeof(MyLBToolbarButton),
            new FrameworkPropertyMetadata(typeof(MyLBToolbarButton)));
    }

    public MyLBToolbarButton()
    {
        DataContext = this;
    }
    private static void UnicodePropChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
    {
    }

    public string Unicode
    {
        get => (string)GetValue(UnicodeProperty);
        set => SetValue(UnicodeProperty, value);
    }

    public bool HideCaption
    {
        get => (bool)GetValue(ShowCaptionProperty);
        set => SetValue(ShowCaptionProperty, value);
    }
}
