// Stand-in for Telerik UI for WPF: label, badge, theme palette and style manager, animation switch, file dialogs, list primitives.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    public partial class Label : System.Windows.Controls.Label
    {
    }

    public partial class Expander : System.Windows.Controls.Expander
    {
    }

    public partial class SelectionChangingEventArgs : Telerik.Windows.RadRoutedEventArgs
    {
        public SelectionChangingEventArgs(IList<object> removedItems, IList<object> addedItems)
        {
            RemovedItems = removedItems ?? new List<object>();
            AddedItems = addedItems ?? new List<object>();
        }

        public IList<object> AddedItems { get; }

        public IList<object> RemovedItems { get; }

        public bool Cancel { get; set; }
    }

    public partial class UploadCancellingEventArgs : Telerik.Windows.RadRoutedEventArgs
    {
        public bool Cancel { get; set; }
    }

    /// <summary>A badge shown over the top-right corner of the element it is attached to.</summary>
    public partial class RadBadge : ContentControl
    {
        public static readonly DependencyProperty BadgeProperty = DependencyProperty.RegisterAttached(
            "Badge", typeof(RadBadge), typeof(RadBadge), new PropertyMetadata(null, OnBadgeChanged));

        /// <summary>
        /// Geometry and BadgeType are only stored in this stub and never change how the badge is
        /// drawn, so every badge shows as its content on a red box, whereas Telerik draws the shape
        /// and the badge type it is given.
        /// </summary>
        public static readonly DependencyProperty GeometryProperty = DependencyProperty.Register(
            nameof(Geometry), typeof(Geometry), typeof(RadBadge), new PropertyMetadata(null));

        public static readonly DependencyProperty BadgeTypeProperty = DependencyProperty.Register(
            nameof(BadgeType), typeof(Badge.BadgeType), typeof(RadBadge), new PropertyMetadata(Badge.BadgeType.ContentOnly));

        public static readonly DependencyProperty StrokeProperty = DependencyProperty.Register(
            nameof(Stroke), typeof(Brush), typeof(RadBadge), new PropertyMetadata(null, (d, e) => ((RadBadge)d).BorderBrush = (Brush)e.NewValue));

        public static readonly DependencyProperty StrokeThicknessProperty = DependencyProperty.Register(
            nameof(StrokeThickness), typeof(double), typeof(RadBadge), new PropertyMetadata(0d, (d, e) => ((RadBadge)d).BorderThickness = new Thickness((double)e.NewValue)));

        public RadBadge()
        {
            IsHitTestVisible = false;
            HorizontalAlignment = HorizontalAlignment.Right;
            VerticalAlignment = VerticalAlignment.Top;
            Background = Brushes.Red;
            Foreground = Brushes.White;
            Padding = new Thickness(3, 0, 3, 0);
        }

        public Geometry Geometry
        {
            get => (Geometry)GetValue(GeometryProperty);
            set => SetValue(GeometryProperty, value);
        }

        public Badge.BadgeType BadgeType
        {
            get => (Badge.BadgeType)GetValue(BadgeTypeProperty);
            set => SetValue(BadgeTypeProperty, value);
        }

        public Brush Stroke
        {
            get => (Brush)GetValue(StrokeProperty);
            set => SetValue(StrokeProperty, value);
        }

        public double StrokeThickness
        {
            get => (double)GetValue(StrokeThicknessProperty);
            set => SetValue(StrokeThicknessProperty, value);
        }

        public static RadBadge GetBadge(DependencyObject element) => (RadBadge)element.GetValue(BadgeProperty);

        public static void SetBadge(DependencyObject element, RadBadge value) => element.SetValue(BadgeProperty, value);

        private static void OnBadgeChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (!(d is UIElement element))
                return;
            void Apply()
            {
                var layer = AdornerLayer.GetAdornerLayer(element);
                if (layer == null)
                    return;
                foreach (var adorner in layer.GetAdorners(element)?.OfType<BadgeAdorner>().ToList() ?? new List<BadgeAdorner>())
                    layer.Remove(adorner);
                if (e.NewValue is RadBadge badge)
                    layer.Add(new BadgeAdorner(element, badge));
            }
            if (element is FrameworkElement fe && !fe.IsLoaded)
                fe.Loaded += (s, a) => Apply();
            else
                Apply();
        }

        private sealed class BadgeAdorner : Adorner
        {
            private readonly RadBadge badge;

            public BadgeAdorner(UIElement adorned, RadBadge badge) : base(adorned)
            {
                this.badge = badge;
                AddVisualChild(badge);
                IsHitTestVisible = false;
            }

            protected override int VisualChildrenCount => 1;

            protected override Visual GetVisualChild(int index) => badge;

            protected override Size MeasureOverride(Size constraint)
            {
                badge.Measure(constraint);
                return AdornedElement.RenderSize;
            }

            protected override Size ArrangeOverride(Size finalSize)
            {
                var size = badge.DesiredSize;
                badge.Arrange(new Rect(new Point(finalSize.Width - size.Width / 2, -size.Height / 2), size));
                return finalSize;
            }
        }
    }


    /// <summary>Colours of the VisualStudio2013 theme.</summary>
    public partial class VisualStudio2013Palette
    {
        public enum ColorVariation
        {
            Light,
            Dark,
            Blue
        }

        private static readonly VisualStudio2013Palette Instance = new VisualStudio2013Palette();

        public static VisualStudio2013Palette Palette => Instance;

        /// <summary>
        /// Until LoadPreset runs, every colour of this palette is the default Color with all
        /// channels zero, whereas Telerik's palette starts out with the Light colours.
        /// </summary>
        public Color AccentColor { get; set; }

        public Color AccentDarkColor { get; set; }

        public Color AccentMainColor { get; set; }

        public Color BasicColor { get; set; }

        public Color ComplementaryColor { get; set; }

        public Color HeaderColor { get; set; }

        public Color MainColor { get; set; }

        public Color MarkerColor { get; set; }

        public Color MouseOverColor { get; set; }

        public Color PrimaryColor { get; set; }

        public Color SelectedColor { get; set; }

        public Color StrongColor { get; set; }

        public Color ValidationColor { get; set; }

        public Color ReadOnlyBackgroundColor { get; set; }

        public Color ReadOnlyBorderColor { get; set; }

        public double ReadOnlyOpacity { get; set; } = 1;

        public double DisabledOpacity { get; set; } = 0.3;

        /// <summary>Sets the colours of one of the three variations.</summary>
        public static void LoadPreset(ColorVariation variation)
        {
            var p = Instance;
            switch (variation)
            {
                case ColorVariation.Dark:
                    p.MainColor = Color.FromRgb(0x25, 0x25, 0x26);
                    p.PrimaryColor = Color.FromRgb(0x3F, 0x3F, 0x46);
                    p.BasicColor = Color.FromRgb(0x43, 0x43, 0x46);
                    p.StrongColor = Color.FromRgb(0xF1, 0xF1, 0xF1);
                    p.MarkerColor = Color.FromRgb(0xF1, 0xF1, 0xF1);
                    break;
                case ColorVariation.Blue:
                    p.MainColor = Color.FromRgb(0xFF, 0xFF, 0xFF);
                    p.PrimaryColor = Color.FromRgb(0xCC, 0xD5, 0xF0);
                    p.BasicColor = Color.FromRgb(0x8E, 0x9B, 0xBC);
                    p.StrongColor = Color.FromRgb(0x1E, 0x1E, 0x1E);
                    p.MarkerColor = Color.FromRgb(0x1E, 0x1E, 0x1E);
                    break;
                default:
                    p.MainColor = Color.FromRgb(0xFF, 0xFF, 0xFF);
                    p.PrimaryColor = Color.FromRgb(0xEE, 0xEE, 0xF2);
                    p.BasicColor = Color.FromRgb(0xCC, 0xCE, 0xDB);
                    p.StrongColor = Color.FromRgb(0x1E, 0x1E, 0x1E);
                    p.MarkerColor = Color.FromRgb(0x1E, 0x1E, 0x1E);
                    break;
            }
            p.AccentColor = Color.FromRgb(0x30, 0x99, 0xF6);
            p.AccentMainColor = Color.FromRgb(0x00, 0x7A, 0xCC);
            p.AccentDarkColor = Color.FromRgb(0x00, 0x5C, 0x99);
            p.HeaderColor = p.AccentMainColor;
            p.SelectedColor = Color.FromRgb(0xFF, 0xFF, 0xFF);
            p.MouseOverColor = Color.FromRgb(0xC9, 0xDE, 0xF5);
            p.ComplementaryColor = Color.FromRgb(0xDB, 0xDD, 0xE6);
            p.ValidationColor = Color.FromRgb(0xFF, 0x39, 0x39);
        }
    }

    /// <summary>Theme of the Telerik controls; kept as an attached value.</summary>
    public static class StyleManager
    {
        public static readonly DependencyProperty ThemeProperty = DependencyProperty.RegisterAttached(
            "Theme", typeof(object), typeof(StyleManager), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.Inherits));

        /// <summary>
        /// Setting this only stores the value in this stub, whereas Telerik applies the theme to
        /// its controls when it is set.
        /// </summary>
        public static object ApplicationTheme { get; set; }

        public static object GetTheme(DependencyObject element) => element.GetValue(ThemeProperty);

        public static void SetTheme(DependencyObject element, object value) => element.SetValue(ThemeProperty, value);
    }
}

namespace Telerik.Windows.Controls
{
    public enum GeometryType
    {
        ExclamationTriangle
    }

    /// <summary>Ready-made shapes, e.g. for RadBadge.Geometry.</summary>
    public static class GeometryFactory
    {
        public static Geometry GetGeometry(GeometryType type)
        {
            // Warning triangle with the exclamation mark cut out (even-odd fill).
            var geometry = Geometry.Parse("F0 M8,0 L16,15 L0,15 Z M7,5 L9,5 L9,10 L7,10 Z M7,11 L9,11 L9,13 L7,13 Z");
            geometry.Freeze();
            return geometry;
        }
    }
}

namespace Telerik.Windows.Controls.Badge
{
    public enum BadgeType
    {
        ContentOnly,
        CornerIcon,
        DotOnly
    }
}

namespace Telerik.Windows.Documents.Converters
{
    /// <summary>True shows, false collapses.</summary>
    public partial class BoolToVisibilityConverter : System.Windows.Data.IValueConverter
    {
        public object Convert(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            => value is bool b && b ? Visibility.Visible : Visibility.Collapsed;

        public object ConvertBack(object value, Type targetType, object parameter, System.Globalization.CultureInfo culture)
            => value is Visibility v && v == Visibility.Visible;
    }
}

namespace Telerik.Windows.Controls.Animation
{
    /// <summary>Switches the control animations on and off; the stand-in controls do not animate.</summary>
    public static class AnimationManager
    {
        public static readonly DependencyProperty IsAnimationEnabledProperty = DependencyProperty.RegisterAttached(
            "IsAnimationEnabled", typeof(bool), typeof(AnimationManager), new FrameworkPropertyMetadata(true, FrameworkPropertyMetadataOptions.Inherits));

        public static bool IsGlobalAnimationEnabled { get; set; } = true;

        public static bool GetIsAnimationEnabled(DependencyObject element) => (bool)element.GetValue(IsAnimationEnabledProperty);

        public static void SetIsAnimationEnabled(DependencyObject element, bool value) => element.SetValue(IsAnimationEnabledProperty, value);
    }
}

namespace Telerik.Windows.Controls.Primitives
{
    /// <summary>Base of list controls with their own item containers.</summary>
    public partial class ListControl : ListBox
    {
        protected override DependencyObject GetContainerForItemOverride() => new ListItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is ListItem;
    }

    public partial class ListItem : ListBoxItem
    {
    }
}

namespace Telerik.Windows.Controls.FileDialogs
{
    public enum LayoutType
    {
        Tiles,
        SmallIcons,
        List,
        Details,
        MediumIcons,
        LargeIcons,
        ExtraLargeIcons
    }
}

namespace Telerik.Windows.Controls
{
    using Telerik.Windows.Controls.FileDialogs;

    /// <summary>Common settings of the file dialogs, shown through the WPF/Win32 dialogs.</summary>
    public abstract partial class FileDialogBase
    {
        public string InitialDirectory { get; set; }

        /// <summary>
        /// Never passed on to the Win32 dialog in this stub, so the chosen layout has no effect,
        /// whereas Telerik's own dialog opens in that layout.
        /// </summary>
        public LayoutType InitialSelectedLayout { get; set; }

        public string Filter { get; set; }

        public int FilterIndex { get; set; } = 1;

        public bool RestoreDirectory { get; set; }

        public string Title { get; set; }

        /// <summary>The dialog title (same as Title).</summary>
        public string Header
        {
            get => Title;
            set => Title = value;
        }

        public string DefaultExt { get; set; }

        /// <summary>Extra folders in the side bar: paths or Win32 FileDialogCustomPlace objects.</summary>
        public IList<object> CustomPlaces { get; } = new List<object>();

        public ContentControl Owner { get; set; }

        public bool? DialogResult { get; protected set; }

        public abstract bool? ShowDialog();

        protected void AddPlaces(Microsoft.Win32.FileDialog dialog)
        {
            foreach (var place in CustomPlaces)
            {
                if (place is Microsoft.Win32.FileDialogCustomPlace custom)
                    dialog.CustomPlaces.Add(custom);
                else if (place is string path && !string.IsNullOrEmpty(path))
                    dialog.CustomPlaces.Add(new Microsoft.Win32.FileDialogCustomPlace(path));
            }
        }

        protected Window OwnerWindow => Owner as Window ?? (Owner != null ? Window.GetWindow(Owner) : Application.Current?.MainWindow);
    }

    public partial class RadOpenFileDialog : FileDialogBase
    {
        public bool Multiselect { get; set; }

        public string FileName { get; set; }

        public IEnumerable<string> FileNames { get; private set; } = new string[0];

        public string SafeFileName => Path.GetFileName(FileName ?? string.Empty);

        public Stream OpenFile() => File.OpenRead(FileName);

        public override bool? ShowDialog()
        {
            var dialog = new Microsoft.Win32.OpenFileDialog
            {
                InitialDirectory = InitialDirectory ?? string.Empty,
                Filter = Filter ?? string.Empty,
                FilterIndex = FilterIndex,
                Multiselect = Multiselect,
                RestoreDirectory = RestoreDirectory,
                Title = Title ?? string.Empty,
                FileName = FileName ?? string.Empty,
                DefaultExt = DefaultExt ?? string.Empty,
            };
            AddPlaces(dialog);
            DialogResult = OwnerWindow != null ? dialog.ShowDialog(OwnerWindow) : dialog.ShowDialog();
            if (DialogResult == true)
            {
                FileName = dialog.FileName;
                FileNames = dialog.FileNames;
            }
            return DialogResult;
        }
    }

    public partial class RadSaveFileDialog : FileDialogBase
    {
        public string FileName { get; set; }

        public Stream OpenFile() => File.Create(FileName);

        public override bool? ShowDialog()
        {
            var dialog = new Microsoft.Win32.SaveFileDialog
            {
                InitialDirectory = InitialDirectory ?? string.Empty,
                Filter = Filter ?? string.Empty,
                FilterIndex = FilterIndex,
                RestoreDirectory = RestoreDirectory,
                Title = Title ?? string.Empty,
                FileName = FileName ?? string.Empty,
                DefaultExt = DefaultExt ?? string.Empty,
            };
            AddPlaces(dialog);
            DialogResult = OwnerWindow != null ? dialog.ShowDialog(OwnerWindow) : dialog.ShowDialog();
            if (DialogResult == true)
                FileName = dialog.FileName;
            return DialogResult;
        }
    }

    public partial class RadOpenFolderDialog : FileDialogBase
    {
        public string FileName { get; set; }

        public bool Multiselect { get; set; }

        public IEnumerable<string> FileNames { get; private set; } = new string[0];

        public override bool? ShowDialog()
        {
            var dialog = new Microsoft.Win32.OpenFolderDialog
            {
                InitialDirectory = InitialDirectory ?? string.Empty,
                Multiselect = Multiselect,
                Title = Title ?? string.Empty,
            };
            DialogResult = OwnerWindow != null ? dialog.ShowDialog(OwnerWindow) : dialog.ShowDialog();
            if (DialogResult == true)
            {
                FileName = dialog.FolderName;
                FileNames = dialog.FolderNames;
            }
            return DialogResult;
        }
    }

    /// <summary>A glyph of an icon font; fonts are registered once under a name that glyphs refer to.</summary>
    public partial class RadGlyph : FrameworkElement
    {
        private static readonly Dictionary<string, FontFamily> _fonts = new Dictionary<string, FontFamily>();

        public static void RegisterFont(FontFamily fontFamily, string fontName)
        {
            _fonts[fontName] = fontFamily;
        }

        /// <summary>Draws the glyph text in the registered font (or the system font of that name) as an image of the given size.</summary>
        public static ImageSource GetImageSource(string glyph, double size, Brush foreground, string fontFamily)
        {
            if (!_fonts.TryGetValue(fontFamily ?? string.Empty, out var family))
                family = new FontFamily(fontFamily ?? "Segoe UI");
            var text = new FormattedText(glyph ?? string.Empty, System.Globalization.CultureInfo.CurrentUICulture, FlowDirection.LeftToRight,
                new Typeface(family, FontStyles.Normal, FontWeights.Normal, FontStretches.Normal), size, foreground ?? Brushes.Black, 1.0);
            var drawing = new GeometryDrawing(foreground ?? Brushes.Black, null, text.BuildGeometry(new Point(0, 0)));
            var group = new DrawingGroup();
            group.Children.Add(new GeometryDrawing(Brushes.Transparent, null, new RectangleGeometry(new Rect(0, 0, size, size))));
            group.Children.Add(drawing);
            var image = new DrawingImage(group);
            image.Freeze();
            return image;
        }
    }
}
