using drateTro.BridalorControls;
using drateTro.TelerikExtensions;
using System;
using System.Reflection;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;

namespace drateTro.MaterialIcons
{
    /// <summary>
    /// Gives a filled (solid) icon as button content, e.g. {MaterialIcons:Filled RotateLeft, Color=#055191, Size=28};
    /// the glyph is the BridalorIconType field of that name in the solid icon font.
    /// </summary>
    [MarkupExtensionReturnType(typeof(TextBlock))]
    public class Filled : MarkupExtension
    {
        public Filled()
        {
        }

        public Filled(string icon)
        {
            Icon = icon;
        }

        [ConstructorArgument("icon")]
        public string Icon { get; set; }

        public Color Color { get; set; } = Colors.Black;

        public double Size { get; set; } = 16;

        public override object ProvideValue(IServiceProvider serviceProvider)
        {
            FieldInfo feld = typeof(BridalorIconType).GetField(Icon ?? "", BindingFlags.Public | BindingFlags.Static);
            return new TextBlock
            {
                Text = feld?.GetValue(null) as string ?? "",
                FontFamily = GridViewInsertDeleteColumnFA.FontAwesomeSolidFont,
                FontSize = Size,
                Foreground = new SolidColorBrush(Color),
            };
        }
    }
}
