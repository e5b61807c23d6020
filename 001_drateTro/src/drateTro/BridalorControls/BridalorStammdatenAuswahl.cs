/*
 * Builds a templated control that shows text next to a button. The button runs an optional command
 * and raises a bubbling ButtonClick event. The template's PART_Button is looked up after the
 * template is applied, and its Click runs the command and then the event. Text, IsReadOnly and the
 * command are plain dependency properties the template and callers bind to. The control itself
 * does not change them.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;

namespace drateTro.BridalorControls
{
    public class BridalorStammdatenAuswahl : Control
    {
        public static readonly DependencyProperty TextProperty =
            DependencyProperty.Register(
                nameof(Text),
                typeof(string),
                typeof(BridalorStammdatenAuswahl),
                new PropertyMetadata(null));

        public static readonly DependencyProperty CommandProperty =
            DependencyProperty.Register(
                nameof(Command),
                typeof(ICommand),
                typeof(BridalorStammdatenAuswahl),
                new PropertyMetadata(null));

        public static readonly DependencyProperty CommandParameterProperty =
            DependencyProperty.Register(
                nameof(CommandParameter),
                typeof(object),
                typeof(BridalorStammdatenAuswahl),
                new PropertyMetadata(null));

        /// <summary>
        /// This IsReadOnly is registered on this class and has no change callback. The click
        /// handler does not read it, so whatever it restricts happens elsewhere, not in this class.
        /// </summary>
        public static readonly DependencyProperty IsReadOnlyProperty =
            DependencyProperty.Register(
                nameof(IsReadOnly),
                typeof(bool),
                typeof(BridalorStammdatenAuswahl),
                new PropertyMetadata(false));

        /// <summary>
        /// Bubbling, so handlers on any ancestor element receive the click without a reference to
        /// this control.
        /// </summary>
        public static readonly RoutedEvent ButtonClickEvent =
            EventManager.RegisterRoutedEvent(
                nameof(ButtonClick),
                RoutingStrategy.Bubble,
                typeof(RoutedEventHandler),
                typeof(BridalorStammdatenAuswahl));

        static BridalorStammdatenAuswahl()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(BridalorStammdatenAuswahl),
                new FrameworkPropertyMetadata(typeof(BridalorStammdatenAuswahl)));
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public ICommand Command
        {
            get => (ICommand)GetValue(CommandProperty);
            set => SetValue(CommandProperty, value);
        }

        public object CommandParameter
        {
            get => GetValue(CommandParameterProperty);
            set => SetValue(CommandParameterProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        public event RoutedEventHandler ButtonClick
        {
            add => AddHandler(ButtonClickEvent, value);
            remove => RemoveHandler(ButtonClickEvent, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Without a PART_Button the control shows its template but never runs the command or
            // raises ButtonClick.
            if (GetTemplateChild("PART_Button") is Button button)
            {
                button.Click += (_, _) =>
                {
                    // The command runs only when it exists and CanExecute returns true. A null
                    // Command is simply skipped.
                    if (Command?.CanExecute(CommandParameter) == true)
                    {
                        Command.Execute(CommandParameter);
                    }

                    // Raised after the command and whether or not the command ran. Listeners also
                    // hear clicks whose command was refused.
                    this.RaiseEvent(new RoutedEventArgs(ButtonClickEvent, this));
                };
            }
        }
    }
}
