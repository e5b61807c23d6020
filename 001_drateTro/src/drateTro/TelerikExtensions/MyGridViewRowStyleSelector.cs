/*
 * Picks a GridViewRow style for each item from a fixed set of prebuilt styles, chosen by the
 * eColor value the item exposes through IGridViewRowColor. The static constructor builds these
 * styles once. Each is based on the application's implicit GridViewRow style and adds one setter
 * for background, foreground or font weight. Items that do not implement the interface go to the
 * base selector; eColor values not in the switch get the transparent style.
 */
using privoRo.Global;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows.Controls.GridView;
using static privoRo.Global.MyGlobalEnums;

namespace drateTro.TelerikExtensions
{
    public class MyGridViewRowStyleSelector : StyleSelector
    {
        /// <summary>
        /// Static, so every selector instance and every row that selects a style share the same
        /// Style objects.
        /// </summary>
        private static Style _originalStyle;
        private static Style _brushTransparent;
        private static Style _brushRed;
        private static Style _brushYellow;
        private static Style _fontGrey;
        private static Style _fontBold;
        private static Style _fontBlue;
        private static Style _fontRed;

        static MyGridViewRowStyleSelector()
        {
            // Availble Colors
            SolidColorBrush brushTransparent = new SolidColorBrush(Colors.Transparent);
            // The same red brush serves as the background of _brushRed and the text colour of
            // _fontRed.
            SolidColorBrush brushRed = new SolidColorBrush(Colors.Red);
            SolidColorBrush brushYellow = new SolidColorBrush(Colors.Yellow);
            SolidColorBrush brushBlue = new SolidColorBrush(Colors.Blue);
            // The gray font style uses Colors.Silver.
            SolidColorBrush brushGray = new SolidColorBrush(Colors.Silver);
            
            // Original Style
            _originalStyle = System.Windows.Application.Current.TryFindResource(typeof(GridViewRow)) as Style;

            // Style with Transparent Background
            _brushTransparent = new Style();
            // BasedOn keeps the setters of the original row style, so each style below changes
            // only its one property.
            _brushTransparent.BasedOn = _originalStyle;
            _brushTransparent.TargetType = typeof(GridViewRow);
            _brushTransparent.Setters.Add(new Setter(Control.BackgroundProperty, brushTransparent));

            // Style with Read Background
            _brushRed = new Style();
            _brushRed.BasedOn = _originalStyle;
            _brushRed.TargetType = typeof(GridViewRow);
            _brushRed.Setters.Add(new Setter(Control.BackgroundProperty, brushRed));

            // Style with Yellow Background
            _brushYellow = new Style();
            _brushYellow.BasedOn = _originalStyle;
            _brushYellow.TargetType = typeof(GridViewRow);
            _brushYellow.Setters.Add(new Setter(Control.BackgroundProperty, brushYellow));

            // Font Color Gray
            _fontGrey = new Style();
            _fontGrey.BasedOn = _originalStyle;
            _fontGrey.TargetType = typeof(GridViewRow);
            _fontGrey.Setters.Add(new Setter(Control.ForegroundProperty, brushGray));

            // Font Bold
            _fontBold = new Style();
            _fontBold.BasedOn = _originalStyle;
            _fontBold.TargetType = typeof(GridViewRow);
            // A row gets exactly one style, so bold cannot be combined with a colour from the
            // other styles.
            _fontBold.Setters.Add(new Setter(Control.FontWeightProperty, FontWeights.Bold));

            // Font Color Blue
            _fontBlue = new Style();
            _fontBlue.BasedOn = _originalStyle;
            _fontBlue.TargetType = typeof(GridViewRow);
            _fontBlue.Setters.Add(new Setter(Control.ForegroundProperty, brushBlue));

            // Font Color Red
            _fontRed = new Style();
            _fontRed.BasedOn = _originalStyle;
            _fontRed.TargetType = typeof(GridViewRow);
            _fontRed.Setters.Add(new Setter(Control.ForegroundProperty, brushRed));

        }

        public MyGridViewRowStyleSelector()
        {
        }

        public override Style SelectStyle(object item, DependencyObject container)
        {
            if (item is IGridViewRowColor)
            { 
                IGridViewRowColor orderRow = item as IGridViewRowColor;
                if (orderRow == null)
                    return _brushTransparent;

                // Example: RowBackground eColor.Gelb returns _brushYellow, a yellow background;
                // eColor.Standard returns the unmodified original style.
                switch (orderRow.RowBackground)
                {
                    case eColor.Standard:   
                        return _originalStyle;
                    case eColor.Rot:
                        return _brushRed;
                    case eColor.Gelb:
                        return _brushYellow;
                    case eColor.Transparent:
                        return _brushTransparent;
                    case eColor.SchriftGrau:
                        return _fontGrey;
                    case eColor.SchriftFett:
                        return _fontBold;
                    case eColor.SchriftBlau:
                        return _fontBlue;
                    case eColor.SchriftRot:
                        return _fontRed;
                }
            }
            else
            {
                // StyleSelector's default implementation returns null, so the grid applies its
                // usual row style.
                return base.SelectStyle(item, container);
            }

            // Reached for eColor values not listed in the switch.
            return _brushTransparent;
        }
    }
}
