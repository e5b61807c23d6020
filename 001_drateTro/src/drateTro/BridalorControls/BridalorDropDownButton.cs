/*
 * Telerik drop-down button that adds mode and variant settings and a text icon. Setting Icon
 * recomputes the read-only IconVisibility. The icon's brush is IconForeground, or Foreground when
 * that is null, and it is pushed into the template's "iconBlock" TextBlock. This happens after the
 * template is applied and whenever either brush changes. A handler registered for all Click events
 * closes the drop-down when the click came from a BridalorMenuItem.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;
using Telerik.Windows.Controls;

namespace drateTro.BridalorControls;

/// <summary>
/// Drop-down button with an optional text icon. A click on a BridalorMenuItem inside it closes the
/// drop-down.
/// </summary>
public class BridalorDropDownButton : RadDropDownButton
{
    public static readonly DependencyProperty ButtonModeProperty =
        DependencyProperty.Register(
            nameof(ButtonMode),
            typeof(BridalorButtonMode),
            typeof(BridalorDropDownButton),
            new PropertyMetadata(BridalorButtonMode.Default)
        );

    public static readonly DependencyProperty ButtonVariantProperty =
        DependencyProperty.Register(
            nameof(ButtonVariant),
            typeof(BridalorButtonVariant),
            typeof(BridalorDropDownButton),
            new PropertyMetadata(BridalorButtonVariant.Default)
        );

    public static readonly DependencyProperty IconProperty =
        DependencyProperty.Register(
            nameof(Icon),
            typeof(string),
            typeof(BridalorDropDownButton),
            new PropertyMetadata(null, OnIconChanged)
        );

    public static readonly DependencyProperty IconForegroundProperty =
        DependencyProperty.Register(
            nameof(IconForeground),
            typeof(Brush),
            typeof(BridalorDropDownButton),
            new PropertyMetadata(null, OnIconForegroundChanged)
        );

    /// <summary>
    /// Read-only key: only this class can write IconVisibility, which it does in OnIconChanged. Its
    /// default of Collapsed matches an unset Icon.
    /// </summary>
    private static readonly DependencyPropertyKey IconVisibilityPropertyKey =
        DependencyProperty.RegisterReadOnly(
            nameof(IconVisibility),
            typeof(System.Windows.Visibility),
            typeof(BridalorDropDownButton),
            new PropertyMetadata(System.Windows.Visibility.Collapsed)
        );

    public static readonly DependencyProperty IconVisibilityProperty =
        IconVisibilityPropertyKey.DependencyProperty;

    static BridalorDropDownButton()
    {
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(BridalorDropDownButton),
            new FrameworkPropertyMetadata(typeof(BridalorDropDownButton)));
    }

    public BridalorDropDownButton()
    {
        // handledEventsToo is set so clicks that an inner button has already marked handled still
        // reach OnMenuItemClick.
        AddHandler(
            ButtonBase.ClickEvent,
            new RoutedEventHandler(OnMenuItemClick),
            handledEventsToo: true);
    }

    public BridalorButtonMode ButtonMode
    {
        get => (BridalorButtonMode)GetValue(ButtonModeProperty);
        set => SetValue(ButtonModeProperty, value);
    }

    public BridalorButtonVariant ButtonVariant
    {
        get => (BridalorButtonVariant)GetValue(ButtonVariantProperty);
        set => SetValue(ButtonVariantProperty, value);
    }

    public string Icon
    {
        get => (string)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public Brush IconForeground
    {
        get => (Brush)GetValue(IconForegroundProperty);
        set => SetValue(IconForegroundProperty, value);
    }

    public Visibility IconVisibility => (Visibility)GetValue(IconVisibilityProperty);

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();
        // The icon TextBlock exists only once the template is applied, so the brush set before
        // that point is applied here.
        ApplyIconForeground();
    }

    protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
    {
        base.OnPropertyChanged(e);

        // A Foreground change matters only while IconForeground is null, because an explicit
        // IconForeground always takes precedence over it.
        if (e.Property == Control.ForegroundProperty && IconForeground == null)
        {
            ApplyIconForeground();
        }
    }

    private void OnMenuItemClick(object sender, RoutedEventArgs e)
    {
        // Only clicks that start on a BridalorMenuItem close the drop-down; other buttons in the
        // content leave it open.
        if (e.OriginalSource is not BridalorMenuItem)
        {
            return;
        }

        // The event is not marked handled, so the click keeps bubbling to outer elements.
        IsOpen = false;
    }

    private static void OnIconChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var instance = (BridalorDropDownButton)d;
        // For example, an Icon of null or "" gives Collapsed, and any non-empty string, even a
        // single space, gives Visible.
        instance.SetValue(IconVisibilityPropertyKey, string.IsNullOrEmpty((string)e.NewValue) ? System.Windows.Visibility.Collapsed : System.Windows.Visibility.Visible);
    }

    private static void OnIconForegroundChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((BridalorDropDownButton)d).ApplyIconForeground();
    }

    private void ApplyIconForeground()
    {
        // Returns quietly before the template is applied or when the template lacks a TextBlock
        // named iconBlock; OnApplyTemplate calls this again later.
        if (GetTemplateChild("iconBlock") is not TextBlock iconBlock)
        {
            return;
        }

        iconBlock.Foreground = IconForeground ?? Foreground;
    }
}
