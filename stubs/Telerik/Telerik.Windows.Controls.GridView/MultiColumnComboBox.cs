// Stand-in for Telerik UI for WPF: combo box whose drop-down is a RadGridView over its ItemsSourceProvider.
using System;
using System.Collections;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    /// <summary>The rows a RadMultiColumnComboBox shows in its drop-down grid.</summary>
    public partial class GridViewItemsSourceProvider : FrameworkElement
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(GridViewItemsSourceProvider), new PropertyMetadata(null, (d, e) => ((GridViewItemsSourceProvider)d).Changed?.Invoke(d, EventArgs.Empty)));

        public static readonly DependencyProperty AutoGenerateColumnsProperty = DependencyProperty.Register(
            nameof(AutoGenerateColumns), typeof(bool), typeof(GridViewItemsSourceProvider), new PropertyMetadata(true));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public bool AutoGenerateColumns
        {
            get => (bool)GetValue(AutoGenerateColumnsProperty);
            set => SetValue(AutoGenerateColumnsProperty, value);
        }

        public GridViewColumnCollection Columns { get; } = new GridViewColumnCollection();

        internal event EventHandler Changed;
    }

    /// <summary>A text box with a drop-down grid; choosing a row sets SelectedItem and the text (DisplayMemberPath).</summary>
    public partial class RadMultiColumnComboBox : Control
    {
        public static readonly DependencyProperty ItemsSourceProviderProperty = DependencyProperty.Register(
            nameof(ItemsSourceProvider), typeof(GridViewItemsSourceProvider), typeof(RadMultiColumnComboBox), new PropertyMetadata(null, (d, e) => ((RadMultiColumnComboBox)d).OnProviderChanged((GridViewItemsSourceProvider)e.OldValue, (GridViewItemsSourceProvider)e.NewValue)));

        public static readonly DependencyProperty SelectedItemProperty = DependencyProperty.Register(
            nameof(SelectedItem), typeof(object), typeof(RadMultiColumnComboBox), new FrameworkPropertyMetadata(null, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault, (d, e) => ((RadMultiColumnComboBox)d).ShowSelection()));

        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register(
            nameof(DisplayMemberPath), typeof(string), typeof(RadMultiColumnComboBox), new PropertyMetadata(null));

        public static readonly DependencyProperty IsDropDownOpenProperty = DependencyProperty.Register(
            nameof(IsDropDownOpen), typeof(bool), typeof(RadMultiColumnComboBox), new PropertyMetadata(false, (d, e) => ((RadMultiColumnComboBox)d).popup.IsOpen = (bool)e.NewValue));

        /// <summary>
        /// The text box in this stub is always read-only, so users cannot type to search the rows.
        /// Telerik's RadMultiColumnComboBox, by contrast, accepts typed text in its input box to
        /// find and filter items.
        /// </summary>
        private readonly TextBox text = new TextBox { IsReadOnly = true };
        private readonly RadGridView grid = new RadGridView { IsReadOnly = true, MaxHeight = 300, MinWidth = 250 };
        private readonly Popup popup;
        private readonly System.Windows.Controls.Grid root = new System.Windows.Controls.Grid();

        public RadMultiColumnComboBox()
        {
            popup = new Popup { Child = grid, PlacementTarget = this, Placement = PlacementMode.Bottom, StaysOpen = false };
            popup.Closed += (s, e) => IsDropDownOpen = false;
            root.Children.Add(text);
            root.Children.Add(popup);
            AddVisualChild(root);
            AddLogicalChild(root);
            text.PreviewMouseLeftButtonDown += (s, e) => IsDropDownOpen = !IsDropDownOpen;
            grid.RowActivated += (s, e) =>
            {
                SelectedItem = e.Row?.Item;
                CloseDropDown();
            };
            grid.SelectionChanged += (s, e) =>
            {
                if (Mouse.LeftButton == MouseButtonState.Released && grid.SelectedItem != null)
                    SelectedItem = grid.SelectedItem;
            };
        }

        public GridViewItemsSourceProvider ItemsSourceProvider
        {
            get => (GridViewItemsSourceProvider)GetValue(ItemsSourceProviderProperty);
            set => SetValue(ItemsSourceProviderProperty, value);
        }

        public object SelectedItem
        {
            get => GetValue(SelectedItemProperty);
            set => SetValue(SelectedItemProperty, value);
        }

        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public bool IsDropDownOpen
        {
            get => (bool)GetValue(IsDropDownOpenProperty);
            set => SetValue(IsDropDownOpenProperty, value);
        }

        public void OpenDropDown() => IsDropDownOpen = true;

        public void CloseDropDown() => IsDropDownOpen = false;

        protected override int VisualChildrenCount => 1;

        protected override System.Windows.Media.Visual GetVisualChild(int index) => root;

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

        private void OnProviderChanged(GridViewItemsSourceProvider oldValue, GridViewItemsSourceProvider newValue)
        {
            if (oldValue != null)
                oldValue.Changed -= Provider_Changed;
            if (newValue != null)
                newValue.Changed += Provider_Changed;
            Provider_Changed(this, EventArgs.Empty);
        }

        private void Provider_Changed(object sender, EventArgs e)
        {
            var provider = ItemsSourceProvider;
            grid.AutoGenerateColumns = provider?.AutoGenerateColumns ?? true;
            grid.Columns.Clear();
            if (provider != null)
                foreach (var column in provider.Columns)
                    grid.Columns.Add(column);
            grid.ItemsSource = provider?.ItemsSource;
        }

        private void ShowSelection()
        {
            var item = SelectedItem;
            object value = item;
            if (item != null && !string.IsNullOrEmpty(DisplayMemberPath))
                value = item.GetType().GetProperty(DisplayMemberPath)?.GetValue(item);
            text.Text = Convert.ToString(value, System.Globalization.CultureInfo.CurrentCulture);
            if (grid.SelectedItem != item)
                grid.SelectedItem = item;
        }
    }
}
