/*
 * Provides a text box with a clear button and no filtering of its own. SearchText is meant to be
 * bound two-way by a consumer. The template's PART_SearchBox and PART_ClearButton are looked up on
 * each template application. The clear button empties SearchText and puts focus back in the box.
 * FocusSearchBox lets other code move focus into the box.
 */
using System.Windows;
using System.Windows.Controls;

namespace drateTro.BridalorControls
{
    [TemplatePart(Name = PartSearchBox, Type = typeof(TextBox))]
    [TemplatePart(Name = PartClearButton, Type = typeof(Button))]
    public class BridalorSearchbox : Control
    {
        private const string PartSearchBox = "PART_SearchBox";
        private const string PartClearButton = "PART_ClearButton";

        private TextBox _searchBox;
        private Button _clearButton;

        /// <summary>
        /// Two-way by default so a plain binding carries the typed text back to its source. There
        /// is no change callback, so reacting to the text is left to whoever binds it.
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty =
            DependencyProperty.Register(
                nameof(SearchText),
                typeof(string),
                typeof(BridalorSearchbox),
                new FrameworkPropertyMetadata(
                    string.Empty,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public static readonly DependencyProperty SearchPlaceholderProperty =
            DependencyProperty.Register(
                nameof(SearchPlaceholder),
                typeof(string),
                typeof(BridalorSearchbox),
                new PropertyMetadata(string.Empty));

        static BridalorSearchbox()
        {
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(BridalorSearchbox),
                new FrameworkPropertyMetadata(typeof(BridalorSearchbox)));
        }

        public string SearchText
        {
            get => (string)GetValue(SearchTextProperty);
            set => SetValue(SearchTextProperty, value);
        }

        public string SearchPlaceholder
        {
            get => (string)GetValue(SearchPlaceholderProperty);
            set => SetValue(SearchPlaceholderProperty, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Unhooking the previous button before looking up the new parts keeps a re-applied
            // template from firing Clear twice.
            if (_clearButton != null)
            {
                _clearButton.Click -= ClearButton_Click;
            }

            // Either part may be missing. Every later use checks for null, so a template without
            // them still loads.
            _searchBox = GetTemplateChild(PartSearchBox) as TextBox;
            _clearButton = GetTemplateChild(PartClearButton) as Button;

            if (_clearButton != null)
            {
                _clearButton.Click += ClearButton_Click;
            }
        }

        public void FocusSearchBox()
        {
            // Does nothing until the template is applied, because _searchBox stays null before
            // then.
            _searchBox?.Focus();
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            SearchText = string.Empty;
            // Focus returns to the box after clearing, so the user can type the next search
            // straight away.
            _searchBox?.Focus();
        }
    }
}
