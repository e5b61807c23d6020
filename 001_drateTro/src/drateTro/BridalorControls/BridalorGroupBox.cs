/*
 * Headered content control that carries an icon string, an expanded flag and an accordion switch.
 * Each instance binds the routed ToggleExpandedCommand in its constructor. Invoking the command
 * from inside the control flips IsExpanded, but only when IsAccordion is true. When IsAccordion is
 * false, the command does nothing and IsExpanded changes only when set directly.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace drateTro.BridalorControls;

public class BridalorGroupBox : HeaderedContentControl
{
    /// <summary>
    /// Routed command, so a button anywhere inside the control can raise it and the nearest
    /// enclosing group box runs it.
    /// </summary>
    public static readonly RoutedCommand ToggleExpandedCommand =
        new RoutedCommand("ToggleExpandedCommand", typeof(BridalorGroupBox));

    public static readonly DependencyProperty IconProperty =
        DependencyProperty.Register(
            nameof(Icon),
            typeof(string),
            typeof(BridalorGroupBox),
            new PropertyMetadata(null));

    public static readonly DependencyProperty IsExpandedProperty =
        DependencyProperty.Register(
            nameof(IsExpanded),
            typeof(bool),
            typeof(BridalorGroupBox),
            new PropertyMetadata(false));

    public static readonly DependencyProperty IsAccordionProperty =
        DependencyProperty.Register(
            nameof(IsAccordion),
            typeof(bool),
            typeof(BridalorGroupBox),
            new PropertyMetadata(false));

    static BridalorGroupBox()
    {
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(BridalorGroupBox),
            new FrameworkPropertyMetadata(typeof(BridalorGroupBox)));
    }

    public BridalorGroupBox()
    {
        CommandBindings.Add(new CommandBinding(ToggleExpandedCommand, OnToggleExpanded));
    }

    private void OnToggleExpanded(object sender, ExecutedRoutedEventArgs e)
    {
        // For a non-accordion box the command has no effect, so IsExpanded keeps whatever value
        // was set directly.
        if (IsAccordion)
        {
            IsExpanded = !IsExpanded;
        }
    }

    public string Icon
    {
        get => (string)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public bool IsExpanded
    {
        get => (bool)GetValue(IsExpandedProperty);
        set => SetValue(IsExpandedProperty, value);
    }

    public bool IsAccordion
    {
        get => (bool)GetValue(IsAccordionProperty);
        set => SetValue(IsAccordionProperty, value);
    }
}
