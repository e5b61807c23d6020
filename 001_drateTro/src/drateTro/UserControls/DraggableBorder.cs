using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media;

namespace drateTro.UserControls
{
    /// <summary>
    /// A Border that lets the user drag the window it sits in.
    /// </summary>
    public class DraggableBorder : Border
    {
        public DraggableBorder()
        {
            this.MouseLeftButtonDown += DraggableBorder_MouseLeftButtonDown;
        }

        private void DraggableBorder_MouseLeftButtonDown(object? sender, MouseButtonEventArgs e)
        {
            // Hole das Fenster, in dem das Border-Element enthalten ist
            Window? parentWindow = GetParentWindow(this);
            if (parentWindow != null)
            {
                try
                {
                    // DragMove throws unless the left button is pressed, so exceptions are
                    // swallowed.
                    parentWindow.DragMove();
                }
                catch
                {
                    // Ignoriere mögliche Ausnahmen (z. B. wenn DragMove nicht sofort aufgerufen werden kann)
                }
            }
            // Ereignis nicht als "behandelt" markieren, damit alle untergeordneten Elemente (wie Buttons) weiterhin
            // an Mausereignissen interessiert bleiben.
            e.Handled = false;
        }

        /// <summary>
        /// Rekursive Suche nach dem übergeordneten Window.
        /// </summary>
        /// <param name="child">Das Element, dessen übergeordnetes Window gesucht wird.</param>
        /// <returns>Das gefundene Window oder null, wenn keines gefunden wird.</returns>
        private Window? GetParentWindow(DependencyObject child)
        {
            // Walks up the visual tree; elements not in a window return null.
            while (child != null)
            {
                if (child is Window window)
                {
                    return window;
                }
                child = VisualTreeHelper.GetParent(child);
            }
            return null;
        }
    }
}
