/*
 * Read-only, unsortable, unfilterable Telerik grid column that shows one fixed glyph in a row only
 * when the bound member's value counts as present. Each cell is a centred, non-hit-testable
 * TextBlock. Its font family, and its brush when none is given, are dynamic resource references.
 * Its Text is bound one-way to the column's member path through a converter that returns Icon or
 * an empty string.
 */
using System;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.BridalorControls;

public class BridalorIconColumn : GridViewBoundColumnBase
{
    public static readonly DependencyProperty IconProperty =
        DependencyProperty.Register(
            nameof(Icon),
            typeof(string),
            typeof(BridalorIconColumn),
            new PropertyMetadata(null));

    public static readonly DependencyProperty IconFontFamilyKeyProperty =
        DependencyProperty.Register(
            nameof(IconFontFamilyKey),
            typeof(string),
            typeof(BridalorIconColumn),
            new PropertyMetadata("FontAwesomeRegular"));

    public static readonly DependencyProperty IconForegroundProperty =
        DependencyProperty.Register(
            nameof(IconForeground),
            typeof(Brush),
            typeof(BridalorIconColumn),
            new PropertyMetadata(null));

    public static readonly DependencyProperty IconSizeProperty =
        DependencyProperty.Register(
            nameof(IconSize),
            typeof(double),
            typeof(BridalorIconColumn),
            new PropertyMetadata(14d));

    public BridalorIconColumn()
    {
        // Cells can never enter edit mode, and the column takes no part in sorting or filtering.
        EditTriggers   = GridViewEditTriggers.None;
        IsReadOnly     = true;
        IsFilterable   = false;
        IsSortable     = false;
    }

    public string Icon
    {
        get => (string)GetValue(IconProperty);
        set => SetValue(IconProperty, value);
    }

    public string IconFontFamilyKey
    {
        get => (string)GetValue(IconFontFamilyKeyProperty);
        set => SetValue(IconFontFamilyKeyProperty, value);
    }

    public Brush IconForeground
    {
        get => (Brush)GetValue(IconForegroundProperty);
        set => SetValue(IconForegroundProperty, value);
    }

    public double IconSize
    {
        get => (double)GetValue(IconSizeProperty);
        set => SetValue(IconSizeProperty, value);
    }

    private class PresentToIconConverter : IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
        {
            // A null Icon yields an empty glyph, so every row shows blank.
            string icon = parameter as string ?? "";
            return IsPresent(value) ? (object)icon : "";
        }

        public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            => Binding.DoNothing;

        /// <summary>
        /// Examples: null gives false, Guid.Empty gives false, 0 or -3 as int or long gives false
        /// and 5 gives true, "  " gives false, and any other type, such as a double 0.0 or a
        /// DateTime, gives true.
        /// </summary>
        private static bool IsPresent(object value) => value switch
        {
            null                        => false,
            Guid g                      => g != Guid.Empty,
            bool b                      => b,
            int i                       => i > 0,
            long l                      => l > 0,
            string s                    => !string.IsNullOrWhiteSpace(s),
            _                           => true
        };
    }

    public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
    {
        var tb = new TextBlock
        {
            FontSize             = IconSize,
            HorizontalAlignment  = HorizontalAlignment.Center,
            VerticalAlignment    = VerticalAlignment.Center,
            TextAlignment        = TextAlignment.Center,
            IsHitTestVisible     = false
        };

        // A dynamic reference, so a later change of that resource also restyles cells that already
        // exist.
        tb.SetResourceReference(TextBlock.FontFamilyProperty, IconFontFamilyKey);

        if (IconForeground != null)
            tb.Foreground = IconForeground;
        else
            tb.SetResourceReference(TextBlock.ForegroundProperty, "Brush.Brand.ButtonFill");

        // Only the path of DataMemberBinding is reused; its converter, source and other settings
        // are not carried over. DataMemberBinding must therefore be set with a path.
        var binding = new Binding(DataMemberBinding.Path.Path)
        {
            Mode      = BindingMode.OneWay,
            Converter = new PresentToIconConverter(),
            ConverterParameter = Icon
        };
        tb.SetBinding(TextBlock.TextProperty, binding);

        return tb;
    }
}
