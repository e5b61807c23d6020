/*
 * Attached properties that let XAML bind a command to an element's PreviewKeyDown or Loaded event.
 * Setting a property attaches one static handler to the element. When the event fires, that
 * handler reads the command currently bound and runs it with the event arguments as the parameter,
 * if CanExecute allows.
 */
using System.Windows;
using System.Windows.Input;

namespace drateTro.TelerikExtensions
{
    /// <summary>
    /// Attached properties that hand an element's PreviewKeyDown or Loaded event, with its
    /// arguments, to a bound command (e.g. a command of the view model).
    /// </summary>
    public static class EventCommandExtension
    {
        /// <summary>
        /// The default is null, and the callback wires or unwires the event whenever the value
        /// changes.
        /// </summary>
        public static readonly DependencyProperty PreviewKeyDownCommandProperty =
            DependencyProperty.RegisterAttached
            (
                "PreviewKeyDownCommand",
                typeof(ICommand),
                typeof(EventCommandExtension),
                new PropertyMetadata(null, new PropertyChangedCallback(OnPreviewKeyDownCommandChanged))
            );

        public static readonly DependencyProperty LoadedCommandProperty =
            DependencyProperty.RegisterAttached
            (
                "LoadedCommand",
                typeof(ICommand),
                typeof(EventCommandExtension),
                new PropertyMetadata(null, new PropertyChangedCallback(OnLoadedCommandChanged))
            );

        public static ICommand GetPreviewKeyDownCommand(DependencyObject d)
        {
            return (ICommand)d.GetValue(PreviewKeyDownCommandProperty);
        }

        public static void SetPreviewKeyDownCommand(DependencyObject d, ICommand value)
        {
            d.SetValue(PreviewKeyDownCommandProperty, value);
        }

        public static ICommand GetLoadedCommand(DependencyObject d)
        {
            return (ICommand)d.GetValue(LoadedCommandProperty);
        }

        public static void SetLoadedCommand(DependencyObject d, ICommand value)
        {
            d.SetValue(LoadedCommandProperty, value);
        }

        private static void OnPreviewKeyDownCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            UIElement element = d as UIElement;

            // Elements of any other type are ignored.
            if (element == null)
            {
                return;
            }

            // Detaching first means setting a new command never subscribes twice. A null value
            // leaves the event unsubscribed.
            element.PreviewKeyDown -= OnPreviewKeyDown;
            if (e.NewValue != null)
            {
                element.PreviewKeyDown += OnPreviewKeyDown;
            }
        }

        private static void OnLoadedCommandChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            FrameworkElement element = d as FrameworkElement;

            // Elements of any other type are ignored.
            if (element == null)
            {
                return;
            }

            // The Loaded handler is wired the same way: detach first, then attach only for a
            // non-null command.
            element.Loaded -= OnLoaded;
            if (e.NewValue != null)
            {
                element.Loaded += OnLoaded;
            }
        }

        private static void OnPreviewKeyDown(object sender, KeyEventArgs e)
        {
            // The command is looked up when the event fires, so replacing it needs no rewiring.
            Execute(GetPreviewKeyDownCommand((DependencyObject)sender), e);
        }

        private static void OnLoaded(object sender, RoutedEventArgs e)
        {
            Execute(GetLoadedCommand((DependencyObject)sender), e);
        }

        /// <summary>
        /// The event arguments are passed to both CanExecute and Execute. A null command or a false
        /// CanExecute skips the call silently.
        /// </summary>
        private static void Execute(ICommand command, object parameter)
        {
            if (command != null && command.CanExecute(parameter))
            {
                command.Execute(parameter);
            }
        }
    }
}
