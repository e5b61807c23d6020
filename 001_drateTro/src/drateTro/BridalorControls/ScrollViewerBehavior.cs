/*
 * Attached property that, set to true on a ScrollViewer, passes mouse-wheel scrolling on to the
 * enclosing element once the viewer cannot scroll further in that direction. At the top with the
 * wheel turned up, or at the bottom turned down, the original event is marked handled and a new
 * MouseWheel event is raised on the viewer's logical parent. On any other element the property has
 * no effect.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace drateTro.BridalorControls
{
    public static class ScrollViewerBehavior
    {
        public static readonly DependencyProperty BubbleScrollProperty =
            DependencyProperty.RegisterAttached(
                "BubbleScroll",
                typeof(bool),
                typeof(ScrollViewerBehavior),
                new PropertyMetadata(false, OnBubbleScrollChanged));

        public static bool GetBubbleScroll(DependencyObject obj)
        {
            return (bool)obj.GetValue(BubbleScrollProperty);
        }

        public static void SetBubbleScroll(DependencyObject obj, bool value)
        {
            obj.SetValue(BubbleScrollProperty, value);
        }

        /// <summary>
        /// Property callbacks fire only on real value changes, so toggling the property adds or
        /// removes the handler exactly once.
        /// </summary>
        private static void OnBubbleScrollChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is not ScrollViewer scrollViewer)
            {
                return;
            }

            if ((bool)e.NewValue)
            {
                scrollViewer.PreviewMouseWheel += OnPreviewMouseWheel;
            }
            else
            {
                scrollViewer.PreviewMouseWheel -= OnPreviewMouseWheel;
            }
        }

        private static void OnPreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (sender is not ScrollViewer scrollViewer)
            {
                return;
            }

            // When the content fits, ScrollableHeight and the offset are both 0, so both flags are
            // true and every wheel turn is forwarded; with ScrollableHeight 300 and offset 300,
            // only downward turns go to the parent.
            bool isScrolledToTop = scrollViewer.VerticalOffset <= 0;
            bool isScrolledToBottom = scrollViewer.VerticalOffset >= scrollViewer.ScrollableHeight;

            // A positive Delta means scrolling up; && binds before ||, so each side pairs a
            // direction with its matching edge.
            if (e.Delta > 0 && isScrolledToTop || e.Delta < 0 && isScrolledToBottom)
            {
                e.Handled = true;

                // If Parent is not a UIElement, the event is already marked handled, so nothing
                // scrolls.
                if (scrollViewer.Parent is UIElement parent)
                {
                    // A new event is needed because the original is marked handled; MouseWheel
                    // bubbles from the parent up to outer scroll viewers.
                    var forwardedEvent = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
                    {
                        RoutedEvent = UIElement.MouseWheelEvent,
                        Source = scrollViewer
                    };

                    parent.RaiseEvent(forwardedEvent);
                }
            }
        }
    }
}
