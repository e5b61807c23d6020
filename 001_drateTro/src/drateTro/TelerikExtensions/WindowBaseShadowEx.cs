/*
 * Provides an attached IsShadow flag for windows. When the flag is set on a RadWindow, the change
 * callback dims every open application window. It does this by adding a translucent black
 * AdornerEx over the first Grid under each window's first AdornerDecorator. Clearing the flag
 * removes that overlay. Closing the RadWindow clears the flag through Window_Closed, which
 * re-enters the callback and removes the overlays.
 */
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Application = System.Windows.Application;
using Window = System.Windows.Window;

namespace drateTro.TelerikExtensions
{
    public static class WindowBaseShadowEx
    {
        public static readonly DependencyProperty IsShadowProperty = DependencyProperty.RegisterAttached(
            "IsShadow",
            typeof(bool),
            typeof(WindowBaseShadowEx),
            new PropertyMetadata(false, propchange));

        /// <summary>
        /// Returns false for a null window or when the stored value is not a bool.
        /// </summary>
        public static bool GetIsShadow(WindowBase obj) => obj?.GetValue(IsShadowProperty) is bool val && val;

        public static void SetIsShadow(this WindowBase obj, bool value = true) => obj?.SetValue(IsShadowProperty, value);

        private static void propchange(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            RadWindow rw = d as RadWindow;

            for (int i = 0; i < Application.Current.Windows.Count; i++)
            {
                Window w = Application.Current.Windows[i];
                // This return exits the whole callback, so nothing happens when the target is not
                // a RadWindow. Windows after a null entry are also not processed.
                if (w is null || rw is null) return;
                AdornerDecorator adorner = w.ChildrenOfType<AdornerDecorator>().FirstOrDefault();
                if (adorner != null)
                {
                    Grid grid = adorner.ChildrenOfType<Grid>().FirstOrDefault();
                    if (adorner is null || grid is null) return;

                    if (e.NewValue is bool b && b)
                    {
                        // The Closed handler ensures the overlay is removed when the dialog
                        // closes, even if the flag is never cleared explicitly.
                        rw.Closed += Window_Closed;
                        AdornerEx ad = new AdornerEx(grid);
                        adorner.AdornerLayer.Add(ad);
                    }
                    else
                    {
                        rw.Closed -= Window_Closed;

                        // Only the first AdornerEx in the layer is removed, so each clear removes
                        // at most one overlay per window.
                        adorner?.AdornerLayer.Remove(adorner.AdornerLayer.ChildrenOfType<AdornerEx>().FirstOrDefault());
                    }
                }
            }
        }

        private static void Window_Closed(object sender, System.EventArgs e)
        {
            if (!(sender is RadWindow rw)) return;

            // Setting false re-runs propchange with a false value, which detaches this handler and
            // removes the overlays.
            rw.SetIsShadow(false);
        }

        public class AdornerEx : Adorner
        {
            public AdornerEx(UIElement ui) : base(ui)
            {
            }

            protected override void OnRender(System.Windows.Media.DrawingContext drawingContext)
            {
                base.OnRender(drawingContext);

                var b = new SolidColorBrush(Colors.Black);
                b.Opacity = 0.45;

                // The rectangle spans the adorned Grid's render size from its origin. With 0.45
                // opacity, about 45% black covers the content.
                drawingContext.DrawRectangle(b, null, new System.Windows.Rect(AdornedElement.RenderSize));
            }
        }
    }
}
