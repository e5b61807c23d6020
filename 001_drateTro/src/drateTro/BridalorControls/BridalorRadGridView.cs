/*
 * Extends Telerik's RadGridView with a search box, a command bar and header slots, and keyboard
 * navigation. It starts read-only and without a group panel. SearchText changes, plus each
 * template application, feed ApplyFilter. ApplyFilter swaps one private filter descriptor in
 * FilterDescriptors. That descriptor builds a case-insensitive "contains" expression over the item
 * type's string properties. Keys pressed in the template's search box, and Tab on the read-only
 * grid, move the selection through MoveSelectionBy. MoveSelectionBy keeps SelectedItem, the
 * current item and the scroll position in step.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Expression = System.Linq.Expressions.Expression;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace drateTro.BridalorControls
{
    [TemplatePart(Name = PartSearchBox, Type = typeof(TextBox))]
    [TemplatePart(Name = PartClearButton, Type = typeof(Button))]
    public class BridalorRadGridView : Telerik.Windows.Controls.RadGridView
    {
        private const string PartSearchBox = "PART_SearchBox";
        private const string PartClearButton = "PART_ClearButton";

        /// <summary>
        /// The template parts found in the latest OnApplyTemplate. They stay null when the template
        /// has no part of that name, and every user checks for that.
        /// </summary>
        private TextBox _searchBox;
        private Button _clearButton;
        /// <summary>
        /// The single descriptor this grid added for the search. It is kept so the next search can
        /// remove exactly that one and leave other filters in place.
        /// </summary>
        private BridalorSearchFilterDescriptor _searchDescriptor;

        /// <summary>
        /// BindsTwoWayByDefault, so a binding on SearchText writes back to its source without an
        /// explicit Mode. Every change refilters the grid.
        /// </summary>
        public static readonly DependencyProperty SearchTextProperty =
            DependencyProperty.Register(
                nameof(SearchText),
                typeof(string),
                typeof(BridalorRadGridView),
                new FrameworkPropertyMetadata(
                    string.Empty,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    OnSearchTextChanged));

        public static readonly DependencyProperty SearchPlaceholderProperty =
            DependencyProperty.Register(
                nameof(SearchPlaceholder),
                typeof(string),
                typeof(BridalorRadGridView),
                new PropertyMetadata("Suchen ..."));

        public static readonly DependencyProperty ShowSearchBoxProperty =
            DependencyProperty.Register(
                nameof(ShowSearchBox),
                typeof(bool),
                typeof(BridalorRadGridView),
                new PropertyMetadata(false));

        /// <summary>
        /// A null or empty list means every public string property of the item type is searched.
        /// Names are matched exactly against property names.
        /// </summary>
        public static readonly DependencyProperty SearchColumnsProperty =
            DependencyProperty.Register(
                nameof(SearchColumns),
                typeof(IList<string>),
                typeof(BridalorRadGridView),
                new PropertyMetadata(null));

        public static readonly DependencyProperty ShowCommandBarProperty =
            DependencyProperty.Register(
                nameof(ShowCommandBar),
                typeof(bool),
                typeof(BridalorRadGridView),
                new PropertyMetadata(false));

        public static readonly DependencyProperty CommandBarContentProperty =
            DependencyProperty.Register(
                nameof(CommandBarContent),
                typeof(object),
                typeof(BridalorRadGridView),
                new PropertyMetadata(null));

        public static readonly DependencyProperty HeaderContentProperty =
            DependencyProperty.Register(
                nameof(HeaderContent),
                typeof(object),
                typeof(BridalorRadGridView),
                new PropertyMetadata(null));

        public static readonly DependencyProperty SearchBoxPlacementProperty =
            DependencyProperty.Register(
                nameof(SearchBoxPlacement),
                typeof(BridalorSearchBoxPlacement),
                typeof(BridalorRadGridView),
                new PropertyMetadata(BridalorSearchBoxPlacement.Right));

        public static readonly DependencyProperty ViewModeProperty =
            DependencyProperty.Register(
                nameof(ViewMode),
                typeof(BridalorRadGridViewMode),
                typeof(BridalorRadGridView),
                new PropertyMetadata(BridalorRadGridViewMode.Default));

        static BridalorRadGridView()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(BridalorRadGridView), new FrameworkPropertyMetadata(typeof(BridalorRadGridView)));
            ShowGroupPanelProperty.OverrideMetadata(typeof(BridalorRadGridView), new PropertyMetadata(false));
            // The grid defaults to read-only. This also turns on the Tab navigation in
            // OnPreviewKeyDown, which only runs while IsReadOnly is true.
            IsReadOnlyProperty.OverrideMetadata(typeof(BridalorRadGridView), new PropertyMetadata(true));
        }

        public BridalorRadGridView()
        {
            Loaded += BridalorRadGridView_Loaded;
        }

        public string SearchText
        {
            get => (string)GetValue(SearchTextProperty);
            set => SetValue(SearchTextProperty, value);
        }

        private static void OnSearchTextChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            ((BridalorRadGridView)d).ApplyFilter((string)e.NewValue);
        }

        public string SearchPlaceholder
        {
            get => (string)GetValue(SearchPlaceholderProperty);
            set => SetValue(SearchPlaceholderProperty, value);
        }

        public bool ShowSearchBox
        {
            get => (bool)GetValue(ShowSearchBoxProperty);
            set => SetValue(ShowSearchBoxProperty, value);
        }

        public IList<string> SearchColumns
        {
            get => (IList<string>)GetValue(SearchColumnsProperty);
            set => SetValue(SearchColumnsProperty, value);
        }

        public bool ShowCommandBar
        {
            get => (bool)GetValue(ShowCommandBarProperty);
            set => SetValue(ShowCommandBarProperty, value);
        }

        public object CommandBarContent
        {
            get => GetValue(CommandBarContentProperty);
            set => SetValue(CommandBarContentProperty, value);
        }

        public object HeaderContent
        {
            get => GetValue(HeaderContentProperty);
            set => SetValue(HeaderContentProperty, value);
        }

        public BridalorSearchBoxPlacement SearchBoxPlacement
        {
            get => (BridalorSearchBoxPlacement)GetValue(SearchBoxPlacementProperty);
            set => SetValue(SearchBoxPlacementProperty, value);
        }

        public BridalorRadGridViewMode ViewMode
        {
            get => (BridalorRadGridViewMode)GetValue(ViewModeProperty);
            set => SetValue(ViewModeProperty, value);
        }

        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // Handlers are removed from the parts of the previous template before the new ones are
            // looked up. A re-templated grid then raises each event once and drops the old parts.
            if (_clearButton != null)
            {
                _clearButton.Click -= ClearButton_Click;
            }

            if (_searchBox != null)
            {
                _searchBox.PreviewKeyDown -= SearchBox_PreviewKeyDown;
            }

            _searchBox = GetTemplateChild(PartSearchBox) as TextBox;
            _clearButton = GetTemplateChild(PartClearButton) as Button;

            if (_clearButton != null)
            {
                _clearButton.Click += ClearButton_Click;
            }

            if (_searchBox != null)
            {
                _searchBox.PreviewKeyDown += SearchBox_PreviewKeyDown;
            }

            if (!ShowGroupPanel)
            {
                // ShowGroupPanel defaults to false here, so without this state the template would
                // show its group panel area while the property says it is hidden.
                VisualStateManager.GoToState(this, "GroupPanelCollapsed", false);
            }

            // Reapplies the current text, so a SearchText set before the template existed still
            // filters the grid.
            ApplyFilter(SearchText);
        }

        private void BridalorRadGridView_Loaded(object sender, RoutedEventArgs e)
        {
            if (!ShowSearchBox)
            {
                return;
            }

            // Focusing is queued at Input priority rather than done inside Loaded. It runs after
            // this handler returns, once the dispatcher reaches that priority.
            Dispatcher.BeginInvoke(
                new Action(FocusSearchBox),
                System.Windows.Threading.DispatcherPriority.Input);
        }

        private void FocusSearchBox()
        {
            if (_searchBox == null)
            {
                return;
            }

            _searchBox.Focus();
            // Focus() sets logical focus and Keyboard.Focus sets keyboard focus, so typing goes
            // straight into the search box.
            Keyboard.Focus(_searchBox);
        }

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            SearchText = string.Empty;
        }

        private void SearchBox_PreviewKeyDown(object sender, KeyEventArgs e)
        {
            int offset;
            switch (e.Key)
            {
                case Key.Return:
                    // Enter only acts when the filter has left exactly one item. The key is never
                    // marked handled, so the TextBox still sees it.
                    SelectSingleVisibleRow();
                    return;

                case Key.Up:
                    offset = -1;
                    break;

                case Key.Down:
                    offset = 1;
                    break;

                case Key.PageUp:
                    offset = -10;
                    break;

                case Key.PageDown:
                    offset = 10;
                    break;

                default:
                    return;
            }

            // handleAtBoundary is true here. At the first or last row, Up and Down are still
            // swallowed and do not reach the TextBox.
            if (MoveSelectionBy(offset, true))
            {
                e.Handled = true;
            }
        }

        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            // Only plain Tab or Shift+Tab count. Ctrl or Alt combinations go to the base grid
            // unchanged.
            if (e.Key == Key.Tab &&
                IsReadOnly &&
                (Keyboard.Modifiers & ~ModifierKeys.Shift) == ModifierKeys.None)
            {
                var offset = (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift ? -1 : 1;
                // Passing false means Tab on the last row (or Shift+Tab on the first) is not
                // handled, so it falls through to the base handling.
                if (MoveSelectionBy(offset, false))
                {
                    e.Handled = true;
                    return;
                }
            }

            base.OnPreviewKeyDown(e);
        }

        private void SelectSingleVisibleRow()
        {
            var items = Items;
            if (items == null || items.Count != 1)
            {
                return;
            }

            var item = items[0];
            // Leaves the grid alone when the single item is already selected, which avoids a
            // redundant selection change and scroll.
            if (Equals(SelectedItem, item))
            {
                return;
            }

            SelectedItem = item;
            // Keeps the collection's current item equal to the selection, so anything tracking the
            // current item moves too.
            items.MoveCurrentTo(item);
            ScrollIntoView(item);
        }

        private bool MoveSelectionBy(int offset, bool handleAtBoundary)
        {
            var items = Items;
            if (items == null || items.Count == 0)
            {
                return false;
            }

            var selectedIndex = -1;
            var selectedItem = SelectedItem;
            if (selectedItem != null)
            {
                // The index is found by a linear Equals scan. A selected item missing from Items
                // counts as no selection.
                for (var index = 0; index < items.Count; index++)
                {
                    if (Equals(items[index], selectedItem))
                    {
                        selectedIndex = index;
                        break;
                    }
                }
            }

            int nextIndex;
            if (selectedIndex < 0)
            {
                // With no selection, moving down starts at the first row and moving up at the
                // last. Example: 5 rows, Up gives index 4.
                nextIndex = offset > 0 ? 0 : items.Count - 1;
            }
            else
            {
                // Clamps instead of wrapping. Example: 5 rows, index 3, PageDown (+10) gives
                // min(4, 13) = 4. From index 4 the result is 4 again.
                nextIndex = Math.Max(0, Math.Min(items.Count - 1, selectedIndex + offset));
            }

            if (nextIndex == selectedIndex)
            {
                // No movement possible. The caller decides whether the key still counts as
                // consumed.
                return handleAtBoundary;
            }

            var nextItem = items[nextIndex];
            SelectedItem = nextItem;
            items.MoveCurrentTo(nextItem);
            ScrollIntoView(nextItem);
            return true;
        }

        private void ApplyFilter(string searchText)
        {
            // The old descriptor is removed first, so at most one search filter is ever active.
            // Clearing the text therefore shows all rows again.
            if (_searchDescriptor != null)
            {
                FilterDescriptors.Remove(_searchDescriptor);
                _searchDescriptor = null;
            }

            // Whitespace-only text counts as empty, so "  " removes the filter instead of
            // searching for spaces.
            var normalized = searchText?.Trim();
            if (string.IsNullOrEmpty(normalized))
            {
                return;
            }

            // SearchColumns is read only here. Changing it later has no effect until SearchText
            // changes or the template is applied again.
            _searchDescriptor = new BridalorSearchFilterDescriptor(normalized, SearchColumns);
            FilterDescriptors.Add(_searchDescriptor);
        }

        /// <summary>
        /// Builds a LINQ expression tree for Telerik's filtering instead of a delegate: one OR-ed
        /// test per searchable string property of the item type.
        /// </summary>
        private sealed class BridalorSearchFilterDescriptor : FilterDescriptorBase
        {
            private readonly string _searchText;
            private readonly IList<string> _searchColumns;
            private static readonly Expression TrueExpression = Expression.Constant(true);

            public BridalorSearchFilterDescriptor(string searchText, IList<string> searchColumns)
            {
                _searchText = searchText;
                _searchColumns = searchColumns;
            }

            protected override Expression CreateFilterExpression(ParameterExpression parameterExpression)
            {
                if (string.IsNullOrEmpty(_searchText))
                {
                    return TrueExpression;
                }
                Expression filterExpression = null;

                // Reflection over the parameter's type, meaning the row item type. Properties of
                // any other type, including numbers and dates, are never searched.
                foreach (var property in parameterExpression.Type.GetProperties())
                {
                    if (property.PropertyType != typeof(string))
                    {
                        continue;
                    }

                    if (_searchColumns != null && _searchColumns.Count > 0 && !_searchColumns.Contains(property.Name))
                    {
                        continue;
                    }

                    var propertyAccess = Expression.Property(parameterExpression, property);
                    // Null values are skipped through AndAlso, so IndexOf is only called on a
                    // non-null string.
                    var notNull = Expression.NotEqual(propertyAccess, Expression.Constant(null, typeof(string)));
                    // Example: text "mei" and Name "Meier". IndexOf with OrdinalIgnoreCase returns
                    // 0, 0 >= 0 holds, and the row is kept.
                    var contains = Expression.GreaterThanOrEqual(
                        Expression.Call(
                            propertyAccess,
                            typeof(string).GetMethod("IndexOf", new[] { typeof(string), typeof(StringComparison) })!,
                            Expression.Constant(_searchText),
                            Expression.Constant(StringComparison.OrdinalIgnoreCase)),
                        Expression.Constant(0));
                    var propertyFilterExpression = Expression.AndAlso(notNull, contains);
                    filterExpression = filterExpression == null
                        ? propertyFilterExpression
                        : Expression.OrElse(filterExpression, propertyFilterExpression);
                }

                // When no property qualifies, the filter is constant true and every row stays
                // visible.
                return filterExpression ?? TrueExpression;
            }
        }
    }
}
