/*
 * Picks a row style for Telerik grid rows from the colour value that each bound item reports. The
 * static constructor runs once, before first use: it reads four row styles from the application
 * resources and builds six more from them, each adding one setter. SelectStyle then hands out
 * these shared instances. Rows whose item implements IGridViewRowColor are matched by
 * GetStyleForRow. All other rows get the plain normal or alternate style, chosen by IsAlternating.
 */
using privoRo.Global;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.TelerikExtensions
{
    public class MyBridalorRadGridViewRowStyleSelector : StyleSelector
    {
        /// <summary>
        /// Shared by every selector instance. The four resource-backed fields are null if the key
        /// is missing or the resource is not a Style, because TryFindResource and the as-cast both
        /// yield null then.
        /// </summary>
        private static Style _originalRowStyle;
        private static Style _originalAlternateRowStyle;
        private static Style _fontRedRowStyle;
        private static Style _fontRedAlternateRowStyle;
        private static Style _brushYellow;
        private static Style _fontGreyNormal;
        private static Style _fontBold;
        private static Style _fontBlue;
        private static Style _fontRed;
        private static Style _fontGreyAlternate;

        /// <summary>
        /// Needs Application.Current and its merged resources to be in place when the type is first
        /// touched. Styles built here keep whatever base was found at that moment.
        /// </summary>
        static MyBridalorRadGridViewRowStyleSelector()
        {
            var brushRed = new SolidColorBrush(Colors.Red);
            var brushYellow = new SolidColorBrush(Colors.Yellow);
            var brushBlue = new SolidColorBrush(Colors.Blue);
            var brushGrey = new SolidColorBrush(Color.FromRgb(169, 169, 169));

            _originalRowStyle = Application.Current.TryFindResource("MyLBGridViewRowStyle") as Style;
            _originalAlternateRowStyle = Application.Current.TryFindResource("MyLBGridViewAlternateRowStyle") as Style;
            _fontRedRowStyle = Application.Current.TryFindResource("MyLBGridViewRowStyleRedForeground") as Style;
            _fontRedAlternateRowStyle = Application.Current.TryFindResource("MyLBGridViewAlternateRowStyleRedForeground") as Style;

            // Based only on the normal row style. An alternating row coloured yellow therefore
            // takes the normal base, not the alternate one.
            _brushYellow = new Style();
            _brushYellow.BasedOn = _originalRowStyle;
            _brushYellow.TargetType = typeof(GridViewRow);
            _brushYellow.Setters.Add(new Setter(Control.BackgroundProperty, brushYellow));

            _fontGreyNormal = new Style();
            _fontGreyNormal.BasedOn = _originalRowStyle;
            _fontGreyNormal.TargetType = typeof(GridViewRow);
            _fontGreyNormal.Setters.Add(new Setter(Control.ForegroundProperty, brushGrey));

            // Only grey has its own alternate variant built here, so striping survives for grey
            // rows. Bold, blue and yellow rows lose the alternate base.
            _fontGreyAlternate = new Style();
            _fontGreyAlternate.BasedOn = _originalAlternateRowStyle;
            _fontGreyAlternate.TargetType = typeof(GridViewRow);
            _fontGreyAlternate.Setters.Add(new Setter(Control.ForegroundProperty, brushGrey));

            _fontBold = new Style();
            _fontBold.BasedOn = _originalRowStyle;
            _fontBold.TargetType = typeof(GridViewRow);
            _fontBold.Setters.Add(new Setter(Control.FontWeightProperty, FontWeights.Bold));

            _fontBlue = new Style();
            _fontBlue.BasedOn = _originalRowStyle;
            _fontBlue.TargetType = typeof(GridViewRow);
            _fontBlue.Setters.Add(new Setter(Control.ForegroundProperty, brushBlue));

            _fontRed = new Style();
            _fontRed.BasedOn = _originalRowStyle;
            _fontRed.TargetType = typeof(GridViewRow);
            _fontRed.Setters.Add(new Setter(Control.ForegroundProperty, brushRed));
        }

        private static SolidColorBrush CreateBrushFromHex(string hex)
        {
            return new SolidColorBrush((Color)ColorConverter.ConvertFromString(hex));
        }

        /// <summary>
        /// A container that is not a GridViewRow falls through to the base StyleSelector.
        /// </summary>
        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (container is GridViewRow row)
            {
                if (item is IGridViewRowColor)
                {
                    var colorItem = item as IGridViewRowColor;
                    // The row is passed along so the colour mapping can still choose between the
                    // normal and alternate variants.
                    return GetStyleForRow(row, colorItem.RowBackground);
                }
                else if (!row.IsAlternating)
                {
                    return _originalRowStyle;
                }
                else
                {
                    return _originalAlternateRowStyle;
                }
            }

            return base.SelectStyle(item, container);
        }

        /// <summary>
        /// Example: an item reporting SchriftGrau on an alternating row returns _fontGreyAlternate,
        /// which is the alternate base with a grey foreground. Transparent, SchriftBlauDisabled,
        /// Standard and any value not listed leave the switch. They end at the default normal or
        /// alternate style.
        /// </summary>
        private Style GetStyleForRow(GridViewRow row, MyGlobalEnums.eColor color)
        {
            if (row != null)
            {
                switch (color)
                {
                    case MyGlobalEnums.eColor.Transparent:
                        break;
                    case MyGlobalEnums.eColor.SchriftBlauDisabled:
                        break;
                    case MyGlobalEnums.eColor.Standard:
                        break;
                    case MyGlobalEnums.eColor.Rot:
                    // Both red values use the red-foreground styles taken from the resources, not
                    // a style built in the constructor.
                    case MyGlobalEnums.eColor.SchriftRot:
                        return row.IsAlternating ? _fontRedAlternateRowStyle : _fontRedRowStyle;
                    case MyGlobalEnums.eColor.Gelb:
                        return _brushYellow;
                    case MyGlobalEnums.eColor.SchriftGrau:
                        return row.IsAlternating ? _fontGreyAlternate : _fontGreyNormal;
                    case MyGlobalEnums.eColor.SchriftFett:
                        return _fontBold;
                    case MyGlobalEnums.eColor.SchriftBlau:
                        return _fontBlue;
                }
            }

            return row.IsAlternating ? _originalAlternateRowStyle : _originalRowStyle;
        }
    }
}
