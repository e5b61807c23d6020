// Stand-in for Telerik UI for WPF: auto-suggest box, a text box with a suggestion list in a popup.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Media;
using TextChangedEventArgs = Telerik.Windows.Controls.AutoSuggestBox.TextChangedEventArgs;
using QuerySubmittedEventArgs = Telerik.Windows.Controls.AutoSuggestBox.QuerySubmittedEventArgs;
using SuggestionChosenEventArgs = Telerik.Windows.Controls.AutoSuggestBox.SuggestionChosenEventArgs;
using TextChangeReason = Telerik.Windows.Controls.AutoSuggestBox.TextChangeReason;

namespace Telerik.Windows.Controls.AutoSuggestBox
{
    public enum TextChangeReason
    {
        UserInput,
        ProgrammaticChange,
        SuggestionChosen,
        Autocomplete
    }

    public partial class TextChangedEventArgs : RoutedEventArgs
    {
        public TextChangedEventArgs(string oldValue, string newValue, TextChangeReason reason)
        {
            OldValue = oldValue;
            NewValue = newValue;
            Reason = reason;
        }

        public string OldValue { get; }

        public string NewValue { get; }

        public TextChangeReason Reason { get; }
    }

    public partial class QuerySubmittedEventArgs : RoutedEventArgs
    {
        public QuerySubmittedEventArgs(string queryText, object suggestion)
        {
            QueryText = queryText;
            Suggestion = suggestion;
        }

        public string QueryText { get; }

        /// <summary>The chosen suggestion, or null when the text was submitted without one.</summary>
        public object Suggestion { get; }
    }

    public partial class SuggestionChosenEventArgs : RoutedEventArgs
    {
        public SuggestionChosenEventArgs(object suggestion)
        {
            Suggestion = suggestion;
        }

        public object Suggestion { get; }
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>
    /// Text input with suggestions: the caller filters ItemsSource on TextChanged; choosing a suggestion
    /// writes its TextMemberPath text and raises SuggestionChosen and QuerySubmitted; Enter submits the text.
    /// </summary>
    public partial class RadAutoSuggestBox : Control
    {
        public static readonly DependencyProperty TextProperty = DependencyProperty.Register(
            nameof(Text), typeof(string), typeof(RadAutoSuggestBox),
            new FrameworkPropertyMetadata(string.Empty, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadAutoSuggestBox)d).OnTextChanged((string)e.OldValue, (string)e.NewValue)));

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(RadAutoSuggestBox), new PropertyMetadata(null, (d, e) => ((RadAutoSuggestBox)d).list.ItemsSource = (IEnumerable)e.NewValue));

        public static readonly DependencyProperty ItemTemplateProperty = DependencyProperty.Register(
            nameof(ItemTemplate), typeof(DataTemplate), typeof(RadAutoSuggestBox), new PropertyMetadata(null, (d, e) => ((RadAutoSuggestBox)d).list.ItemTemplate = (DataTemplate)e.NewValue));

        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register(
            nameof(DisplayMemberPath), typeof(string), typeof(RadAutoSuggestBox), new PropertyMetadata(null, (d, e) => ((RadAutoSuggestBox)d).list.DisplayMemberPath = (string)e.NewValue));

        public static readonly DependencyProperty TextMemberPathProperty = DependencyProperty.Register(
            nameof(TextMemberPath), typeof(string), typeof(RadAutoSuggestBox), new PropertyMetadata(null));

        public static readonly DependencyProperty WatermarkContentProperty = DependencyProperty.Register(
            nameof(WatermarkContent), typeof(object), typeof(RadAutoSuggestBox), new PropertyMetadata(null, (d, e) => ((RadAutoSuggestBox)d).textBox.WatermarkContent = e.NewValue));

        /// <summary>
        /// NoResultsContent is only stored here. The drop-down opens only when the list has items,
        /// so this content is never shown. Telerik shows it in the drop-down when there are no
        /// results.
        /// </summary>
        public static readonly DependencyProperty NoResultsContentProperty = DependencyProperty.Register(
            nameof(NoResultsContent), typeof(object), typeof(RadAutoSuggestBox), new PropertyMetadata(null));

        public static readonly DependencyProperty ClearButtonVisibilityProperty = DependencyProperty.Register(
            nameof(ClearButtonVisibility), typeof(Visibility), typeof(RadAutoSuggestBox), new PropertyMetadata(Visibility.Collapsed, (d, e) => ((RadAutoSuggestBox)d).UpdateClearButton()));

        public static readonly DependencyProperty ClearButtonCommandProperty = DependencyProperty.Register(
            nameof(ClearButtonCommand), typeof(ICommand), typeof(RadAutoSuggestBox), new PropertyMetadata(null, (d, e) => ((RadAutoSuggestBox)d).UpdateClearButton()));

        public static readonly DependencyProperty UpdateTextOnSuggestionChosenProperty = DependencyProperty.Register(
            nameof(UpdateTextOnSuggestionChosen), typeof(bool), typeof(RadAutoSuggestBox), new PropertyMetadata(true));

        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register(
            nameof(IsDropDownOpen), typeof(bool), typeof(RadAutoSuggestBox), new PropertyMetadata(false, (d, e) => ((RadAutoSuggestBox)d).popup.IsOpen = (bool)e.NewValue));

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
            nameof(IsReadOnly), typeof(bool), typeof(RadAutoSuggestBox), new PropertyMetadata(false, (d, e) => ((RadAutoSuggestBox)d).textBox.IsReadOnly = (bool)e.NewValue));

        public static readonly DependencyProperty QueryButtonCommandProperty = DependencyProperty.Register(
            nameof(QueryButtonCommand), typeof(ICommand), typeof(RadAutoSuggestBox), new PropertyMetadata(null, (d, e) => ((RadAutoSuggestBox)d).UpdateQueryButton()));

        public static readonly DependencyProperty QueryButtonVisibilityProperty = DependencyProperty.Register(
            nameof(QueryButtonVisibility), typeof(Visibility), typeof(RadAutoSuggestBox), new PropertyMetadata(Visibility.Visible, (d, e) => ((RadAutoSuggestBox)d).UpdateQueryButton()));

        private readonly Button queryButton = new Button { Content = "…", MinWidth = 22, Margin = new Thickness(2, 0, 0, 0), Visibility = Visibility.Collapsed };
        private readonly Button clearButton = new Button { Content = "✕", MinWidth = 22, Margin = new Thickness(2, 0, 0, 0), Visibility = Visibility.Collapsed };
        private readonly RadWatermarkTextBox textBox;
        private readonly ListBox list;
        private readonly Popup popup;
        private readonly Grid root;
        private TextChangeReason pendingReason = TextChangeReason.ProgrammaticChange;
        private bool syncingText;

        /// <summary>
        /// Telerik's box gets its parts from a control template and theme. This stub builds its
        /// text box, buttons and popup in code and reports their grid as its only visual child, so
        /// templates and theme styles do not change those parts.
        /// </summary>
        public RadAutoSuggestBox()
        {
            textBox = new RadWatermarkTextBox();
            list = new ListBox { MaxHeight = 300, MinWidth = 150 };
            popup = new Popup { Child = list, PlacementTarget = this, Placement = PlacementMode.Bottom, StaysOpen = false };
            popup.Closed += (s, e) => IsDropDownOpen = false;
            root = new Grid();
            root.ColumnDefinitions.Add(new ColumnDefinition());
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            root.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetColumn(clearButton, 1);
            Grid.SetColumn(queryButton, 2);
            root.Children.Add(textBox);
            root.Children.Add(clearButton);
            root.Children.Add(queryButton);
            root.Children.Add(popup);
            queryButton.Click += (s, e) =>
            {
                if (QueryButtonCommand?.CanExecute(Text) == true)
                    QueryButtonCommand.Execute(Text);
            };
            clearButton.Click += (s, e) =>
            {
                if (ClearButtonCommand == null)
                    Text = string.Empty;
                else if (ClearButtonCommand.CanExecute(null))
                    ClearButtonCommand.Execute(null);
            };
            AddVisualChild(root);
            AddLogicalChild(root);

            textBox.TextChanged += (s, e) =>
            {
                if (syncingText)
                    return;
                pendingReason = TextChangeReason.UserInput;
                Text = textBox.Text;
                pendingReason = TextChangeReason.ProgrammaticChange;
                IsDropDownOpen = textBox.IsKeyboardFocusWithin && list.Items.Count > 0;
            };
            textBox.PreviewKeyDown += TextBox_PreviewKeyDown;
            list.PreviewMouseLeftButtonUp += (s, e) =>
            {
                var container = (e.OriginalSource as DependencyObject)?.ParentOfType<ListBoxItem>();
                if (container != null)
                    Choose(list.ItemContainerGenerator.ItemFromContainer(container));
            };
            list.KeyDown += (s, e) =>
            {
                if (e.Key == Key.Enter && list.SelectedItem != null)
                {
                    Choose(list.SelectedItem);
                    e.Handled = true;
                }
            };
        }

        public string Text
        {
            get => (string)GetValue(TextProperty);
            set => SetValue(TextProperty, value);
        }

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public DataTemplate ItemTemplate
        {
            get => (DataTemplate)GetValue(ItemTemplateProperty);
            set => SetValue(ItemTemplateProperty, value);
        }

        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public string TextMemberPath
        {
            get => (string)GetValue(TextMemberPathProperty);
            set => SetValue(TextMemberPathProperty, value);
        }

        public object WatermarkContent
        {
            get => GetValue(WatermarkContentProperty);
            set => SetValue(WatermarkContentProperty, value);
        }

        public object NoResultsContent
        {
            get => GetValue(NoResultsContentProperty);
            set => SetValue(NoResultsContentProperty, value);
        }

        public Visibility ClearButtonVisibility
        {
            get => (Visibility)GetValue(ClearButtonVisibilityProperty);
            set => SetValue(ClearButtonVisibilityProperty, value);
        }

        /// <summary>Run by the clear button instead of emptying the text.</summary>
        public ICommand ClearButtonCommand
        {
            get => (ICommand)GetValue(ClearButtonCommandProperty);
            set => SetValue(ClearButtonCommandProperty, value);
        }

        /// <summary>Whether choosing a suggestion writes its text into the box.</summary>
        public bool UpdateTextOnSuggestionChosen
        {
            get => (bool)GetValue(UpdateTextOnSuggestionChosenProperty);
            set => SetValue(UpdateTextOnSuggestionChosenProperty, value);
        }

        public bool IsDropDownOpen
        {
            get => (bool)GetValue(IsDropDownOpenProperty);
            set => SetValue(IsDropDownOpenProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        /// <summary>Run by the button beside the text (the "search" button); the button shows while a command is set.</summary>
        public ICommand QueryButtonCommand
        {
            get => (ICommand)GetValue(QueryButtonCommandProperty);
            set => SetValue(QueryButtonCommandProperty, value);
        }

        public Visibility QueryButtonVisibility
        {
            get => (Visibility)GetValue(QueryButtonVisibilityProperty);
            set => SetValue(QueryButtonVisibilityProperty, value);
        }

        public event EventHandler<TextChangedEventArgs> TextChanged;

        public event EventHandler<QuerySubmittedEventArgs> QuerySubmitted;

        public event EventHandler<SuggestionChosenEventArgs> SuggestionChosen;

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index) => root;

        protected override IEnumerator LogicalChildren => new[] { root }.GetEnumerator();

        protected override Size MeasureOverride(Size constraint)
        {
            root.Measure(constraint);
            return root.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            root.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (e.NewFocus == this)
                textBox.Focus();
        }

        /// <summary>Returns the text of an item through TextMemberPath.</summary>
        protected string GetTextOf(object item)
        {
            if (item == null)
                return string.Empty;
            if (string.IsNullOrEmpty(TextMemberPath))
                return item.ToString();
            object value = item;
            foreach (var part in TextMemberPath.Split('.'))
                value = value?.GetType().GetProperty(part)?.GetValue(value);
            return value?.ToString() ?? string.Empty;
        }

        /// <summary>The clear button shows while there is text and ClearButtonVisibility is Visible or a ClearButtonCommand is set.</summary>
        private void UpdateClearButton()
        {
            clearButton.Visibility = !string.IsNullOrEmpty(Text) && (ClearButtonVisibility == Visibility.Visible || ClearButtonCommand != null)
                ? Visibility.Visible : Visibility.Collapsed;
        }

        private void UpdateQueryButton()
        {
            queryButton.Visibility = QueryButtonCommand != null ? QueryButtonVisibility : Visibility.Collapsed;
        }

        private void Choose(object item)
        {
            SuggestionChosen?.Invoke(this, new SuggestionChosenEventArgs(item));
            pendingReason = TextChangeReason.SuggestionChosen;
            if (UpdateTextOnSuggestionChosen)
                Text = GetTextOf(item);
            pendingReason = TextChangeReason.ProgrammaticChange;
            IsDropDownOpen = false;
            QuerySubmitted?.Invoke(this, new QuerySubmittedEventArgs(Text, item));
            textBox.CaretIndex = textBox.Text.Length;
        }

        private void TextBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            switch (e.Key)
            {
                case Key.Down:
                    if (list.Items.Count > 0)
                    {
                        IsDropDownOpen = true;
                        list.SelectedIndex = Math.Min(list.SelectedIndex + 1, list.Items.Count - 1);
                        e.Handled = true;
                    }
                    break;
                case Key.Up:
                    if (list.Items.Count > 0 && list.SelectedIndex > 0)
                    {
                        list.SelectedIndex--;
                        e.Handled = true;
                    }
                    break;
                case Key.Enter:
                    if (IsDropDownOpen && list.SelectedItem != null)
                        Choose(list.SelectedItem);
                    else
                        QuerySubmitted?.Invoke(this, new QuerySubmittedEventArgs(Text, null));
                    e.Handled = true;
                    break;
                case Key.Escape:
                    IsDropDownOpen = false;
                    break;
            }
        }

        private void OnTextChanged(string oldValue, string newValue)
        {
            if (textBox.Text != (newValue ?? string.Empty))
            {
                syncingText = true;
                try
                {
                    textBox.Text = newValue ?? string.Empty;
                }
                finally
                {
                    syncingText = false;
                }
            }
            UpdateClearButton();
            TextChanged?.Invoke(this, new TextChangedEventArgs(oldValue, newValue, pendingReason));
        }
    }
}
