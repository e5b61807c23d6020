/*
 * A WPF alert box keeps its message and its text, background and border brushes in dependency
 * properties, and the control's XAML content binds to those properties. Setting Type runs
 * OnTypeChanged, and only the Error case does anything there: it overwrites the three brushes with
 * shared red-toned brushes and sets the icon glyph. Info, Warning and Success assign nothing, so
 * they keep the current brushes or the registered defaults of black text, transparent background
 * and transparent border.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;

namespace drateTro.UserControls;

public partial class AlertGlobal : UserControl
{

    /// <summary>
    /// The XAML binds directly to these properties because the constructor sets the DataContext of the
    /// control's content to the control itself.
    /// </summary>
    public static readonly DependencyProperty AlertTextProperty =
        DependencyProperty.Register("AlertText", typeof(string), typeof(AlertGlobal), new PropertyMetadata(string.Empty));

    public static readonly DependencyProperty AlertTextColorProperty =
        DependencyProperty.Register("AlertTextColor", typeof(Brush), typeof(AlertGlobal), new PropertyMetadata(Brushes.Black));
    public static readonly DependencyProperty AlertBackgroundColorProperty =
        DependencyProperty.Register("AlertBackgroundColor", typeof(Brush), typeof(AlertGlobal), new PropertyMetadata(Brushes.Transparent));

    public static readonly DependencyProperty AlertBorderColorProperty =
        DependencyProperty.Register("AlertBorderColor", typeof(Brush), typeof(AlertGlobal), new PropertyMetadata(Brushes.Transparent));

    /// <summary>
    /// The default is Info, and WPF runs the callback only when the effective value actually
    /// changes. A control whose Type never moves away from Info therefore never runs OnTypeChanged.
    /// </summary>
    public static readonly DependencyProperty TypeProperty =
        DependencyProperty.Register("Type", typeof(AlertType), typeof(AlertGlobal), 
                                    new PropertyMetadata(AlertType.Info, OnTypeChanged));

    public AlertGlobal( )
    {
        InitializeComponent();
        // Only the content gets this DataContext, so bindings set by a host on this control's own
        // properties still resolve against the host's view model.
        if (Content is FrameworkElement root)
        {
            root.DataContext = this;
        }
    }

    /// <summary>
    /// Runs on every change of Type and writes the brushes through the public setters. This
    /// replaces any local brush values a host set earlier, and a brush the host sets after Type
    /// takes precedence again.
    /// </summary>
    private static void OnTypeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        if (d is not AlertGlobal alertGlobal)
        {
            return;
        }

        switch ((AlertType)e.NewValue)
        {
            case AlertType.Info:
            case AlertType.Warning:
                break;
            case AlertType.Error:
                alertGlobal.AlertBackgroundColor = BrushFill;
                alertGlobal.AlertBorderColor = BrushStrokeStrong;
                alertGlobal.AlertTextColor = BrushText;
                // IconText is an element named in the XAML. Only the Error case changes its glyph,
                // so the other types leave whatever glyph it already has.
                alertGlobal.IconText.Text = MyLBImageButtonIconType.HexagonXMark;
                break;
            case AlertType.Success:
                break;
        }
    }
    public string AlertText
    {
        get => (string)GetValue(AlertTextProperty);
        set => SetValue(AlertTextProperty, value);
    }

    public Brush AlertTextColor
    {
        get => (Brush)GetValue(AlertTextColorProperty);
        set => SetValue(AlertTextColorProperty, value);
    }

    public Brush AlertBackgroundColor
    {
        get => (Brush)GetValue(AlertBackgroundColorProperty);
        set => SetValue(AlertBackgroundColorProperty, value);
    }

    public Brush AlertBorderColor
    {
        get => (Brush)GetValue(AlertBorderColorProperty);
        set => SetValue(AlertBorderColorProperty, value);
    }

    public AlertType Type
    {
        get => (AlertType)GetValue(TypeProperty);
        set => SetValue(TypeProperty, value);
    }

    /// <summary>
    /// These brushes are static, so all AlertGlobal instances share them. BrushText is opaque
    /// (201,63,63), BrushStrokeStrong is the same colour at alpha 204 of 255 (80%), and BrushFill
    /// is an opaque, very light tint.
    /// </summary>
    private static SolidColorBrush BrushText = new ( Color.FromArgb( 255, 201, 63, 63 ) );
    private static SolidColorBrush BrushStrokeStrong = new ( Color.FromArgb( 204, 201, 63, 63 ) );
    private static SolidColorBrush BrushStrokeWeak = new ( Color.FromArgb( 51, 201, 63, 63 ) );
    private static SolidColorBrush BrushFill = new ( Color.FromArgb( 255, 252, 245, 245 ) );
}
