using drateTro.WebApi;
using privoRo.Lohn;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;

namespace drateTro.Global
{
    public static class MyTooltipExtension
    {
        static private Dictionary<string, DataLohnTooltip> _tooltips;

        /// <summary>
        /// Tooltips are looked up by the window's full type name, "#", and the element name; a
        /// variante above 1 adds a two-digit suffix, so variante 3 gives "...#BtnSave-03". align is
        /// the text alignment of the tooltip: 0 left, 1 right, 2 centre.
        /// </summary>
        public static void SetToolTip(this FrameworkElement element, FrameworkElement parentWindow, int variante = 1, int align = 0)
        {
            string item = element.Name;
            string index = parentWindow.GetType().FullName + "#" + item;

            if (variante > 1)
            {
                index += "-" + variante.ToString("00");
            }

            SetToolTip(element, index, (TextAlignment)align);
        }

        /// <summary>
        /// Enabled asks the server again for the tooltip of the element, so a text changed since
        /// the first call is shown.
        /// </summary>
        public enum eRefreshState
        {
            Disabled,
            Enabled
        }

        public static void SetToolTip(this FrameworkElement element, FrameworkElement parentWindow, eRefreshState refreshState)
        {
            if (refreshState == eRefreshState.Enabled)
            {
                _tooltips?.Remove(parentWindow.GetType().FullName + "#" + element.Name);
            }
            SetToolTip(element, parentWindow);
        }

        /// <summary>
        /// The tooltips of a help category are shared by all windows of that category, so the key
        /// is the category and the element name, e.g. "LohnMonatsdaten#EdtBemerkung".
        /// </summary>
        public static void SetToolTip(this FrameworkElement element, FrameworkElement parentWindow, MyGlobal.HelpCategory category)
        {
            SetToolTip(element, category.ToString() + "#" + element.Name, TextAlignment.Left);
        }

        /// <summary>
        /// The help image type also shows the help cursor over the element, so the user sees that
        /// it carries a help text.
        /// </summary>
        public static void SetToolTip(this FrameworkElement element, FrameworkElement parentWindow, DelLanguageSwitch.eImageType imageType)
        {
            SetToolTip(element, parentWindow);
            if (imageType == DelLanguageSwitch.eImageType.Help)
            {
                element.Cursor = System.Windows.Input.Cursors.Help;
            }
        }

        public static void SetToolTip(this FrameworkElement element, FrameworkElement parentWindow, EnumExtensions.ShortTooltip shortTooltip)
        {
            SetToolTip(element, parentWindow, (int)shortTooltip);
        }

        /// <summary>
        /// The tooltip opens on the given side of the element (toolbar buttons show it above).
        /// </summary>
        public static void SetToolTip(this FrameworkElement element, FrameworkElement parentWindow, MyGlobalEnumsCW.eTooltipPlacement placement)
        {
            SetToolTip(element, parentWindow);
            ToolTipService.SetPlacement(element, (System.Windows.Controls.Primitives.PlacementMode)System.Enum.Parse(typeof(System.Windows.Controls.Primitives.PlacementMode), placement.ToString()));
        }

        private static void SetToolTip(FrameworkElement element, string index, TextAlignment align)
        {
            // The cache is shared by all windows and is filled lazily on the first call.
            if (_tooltips == null)
            {
                _tooltips = new Dictionary<string, DataLohnTooltip>();
            }
            // A cache miss asks the server for this key; every tooltip it returns is cached, and
            // indexes already cached keep their first entry.
            if (!_tooltips.ContainsKey(index))
            {
                LohnRequest request = new LohnRequest();
                request.QueryParamString = index;
                LohnResult result = WebApiLohn.Execute(LohnRequestXamarin.eCommand.GetTooltips, request);
                if (result?.Tooltips != null)
                {
                    foreach (var tooltip in result.Tooltips)
                    {
                        if (!_tooltips.ContainsKey(tooltip.Index))
                        {
                            _tooltips.Add(tooltip.Index, tooltip);
                        }
                    }
                }
            }
            // A key the server does not know leaves the element without a tooltip, and is
            // requested again on each later call.
            if (_tooltips.ContainsKey(index))
            {
                DataLohnTooltip tooltip = _tooltips[index];

                var title = new TextBlock()
                {
                    FontWeight = FontWeights.Bold,
                    FontSize = 14,
                    Margin = new Thickness(5, 5, 5, 5),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    TextAlignment = align,
                };
                title.Text = tooltip.Ueberschrift;
                title.HorizontalAlignment = HorizontalAlignment.Left;

                var txt = new TextBlock()
                {
                    Margin = new Thickness(5, 0, 5, 5),
                    HorizontalAlignment = HorizontalAlignment.Left,
                    TextAlignment = align,
                };
                txt.Text = tooltip.Text;
                txt.TextWrapping = TextWrapping.WrapWithOverflow;

                var panel = new StackPanel();
                // Width and height come from the server record, so long text wraps inside a fixed
                // box.
                panel.Width = tooltip.Breite;
                panel.Height = tooltip.Hoehe;
                panel.Children.Add(title);
                panel.Children.Add(txt);

                var tt = new ToolTip();
                tt.Content = panel;

                ToolTipService.SetToolTip(element, tt);
                // Show duration is 10000 ms, i.e. 10 seconds.
                ToolTipService.SetShowDuration(element, 10000);
            }
        }
    }
}
