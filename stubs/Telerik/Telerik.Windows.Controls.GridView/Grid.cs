// Stand-in for Telerik UI for WPF: RadGridView on the WPF DataGrid, with Telerik columns, descriptors and events.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Input;
using System.Windows.Threading;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;
using SelectionMode = System.Windows.Controls.SelectionMode;

namespace Telerik.Windows.Controls
{
    /// <summary>Base of the data controls.</summary>
    public abstract partial class DataControl : DataGrid
    {
    }

    public partial class RadGridView : GridViewDataControl
    {
    }

    /// <summary>Tree list: a grid whose rows may carry child items (ChildrenPropertyName) shown beneath them.</summary>
    public partial class RadTreeListView : GridViewDataControl
    {
    }
}

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>
    /// The grid: columns are GridViewColumns, rows GridViewRows and cells GridViewCells; filter, group and sort
    /// descriptors drive the item view; selection and editing are reported through the Telerik events.
    /// </summary>
    public partial class GridViewDataControl : DataControl, INotifyPropertyChanged
    {
        /// <summary>
        /// ShowGroupPanel, ShowColumnSortIndicators, ShowColumnFooters, ShowGroupFooters,
        /// CanUserFreezeColumns and IsFilteringAllowed are only stored in this stub, and nothing
        /// here reads them. Telerik uses them to show the group panel, sort indicators, footers and
        /// filtering UI, and to allow column freezing.
        /// </summary>
        public static readonly DependencyProperty ShowGroupPanelProperty = DependencyProperty.Register(
            nameof(ShowGroupPanel), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowColumnHeadersProperty = DependencyProperty.Register(
            nameof(ShowColumnHeaders), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(true, (d, e) => ((GridViewDataControl)d).UpdateHeaders()));

        public static readonly DependencyProperty RowIndicatorVisibilityProperty = DependencyProperty.Register(
            nameof(RowIndicatorVisibility), typeof(Visibility), typeof(GridViewDataControl), new PropertyMetadata(Visibility.Visible, (d, e) => ((GridViewDataControl)d).UpdateHeaders()));

        public static readonly DependencyProperty ShowColumnSortIndicatorsProperty = DependencyProperty.Register(
            nameof(ShowColumnSortIndicators), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(true));

        public static readonly DependencyProperty ShowColumnFootersProperty = DependencyProperty.Register(
            nameof(ShowColumnFooters), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(false));

        public static readonly DependencyProperty ShowGroupFootersProperty = DependencyProperty.Register(
            nameof(ShowGroupFooters), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(false));

        public static readonly DependencyProperty AutoExpandGroupsProperty = DependencyProperty.Register(
            nameof(AutoExpandGroups), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(false));

        public static readonly DependencyProperty CanUserInsertRowsProperty = DependencyProperty.Register(
            nameof(CanUserInsertRows), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(false, (d, e) => ((DataGrid)d).CanUserAddRows = (bool)e.NewValue));

        public static readonly DependencyProperty CanUserFreezeColumnsProperty = DependencyProperty.Register(
            nameof(CanUserFreezeColumns), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(true));

        public static readonly DependencyProperty CanUserSelectProperty = DependencyProperty.Register(
            nameof(CanUserSelect), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(true));

        public static readonly DependencyProperty IsFilteringAllowedProperty = DependencyProperty.Register(
            nameof(IsFilteringAllowed), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(true));

        /// <summary>
        /// In this stub IsBusy only disables the grid. Telerik's RadGridView shows a busy indicator
        /// over the grid instead.
        /// </summary>
        public static readonly DependencyProperty IsBusyProperty = DependencyProperty.Register(
            nameof(IsBusy), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(false, (d, e) => ((UIElement)d).IsEnabled = !(bool)e.NewValue));

        public static new readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register(
            nameof(SelectionMode), typeof(SelectionMode), typeof(GridViewDataControl),
            new PropertyMetadata(SelectionMode.Single, (d, e) => ((DataGrid)d).SelectionMode = (SelectionMode)e.NewValue == SelectionMode.Single ? DataGridSelectionMode.Single : DataGridSelectionMode.Extended));

        public static readonly DependencyProperty LeftFrozenColumnCountProperty = DependencyProperty.Register(
            nameof(LeftFrozenColumnCount), typeof(int), typeof(GridViewDataControl), new PropertyMetadata(0, (d, e) => ((DataGrid)d).FrozenColumnCount = (int)e.NewValue));

        /// <summary>
        /// ShowSearchPanel is only stored here, and the stub draws no search panel, unlike Telerik.
        /// Searching works only through the SearchByText command, which goes to Search.
        /// </summary>
        public static readonly DependencyProperty ShowSearchPanelProperty = DependencyProperty.Register(
            nameof(ShowSearchPanel), typeof(bool), typeof(GridViewDataControl), new PropertyMetadata(false));

        public static readonly DependencyProperty RowStyleSelectorProperty2 = DependencyProperty.Register(
            "RowStyleSelector", typeof(StyleSelector), typeof(GridViewDataControl), new PropertyMetadata(null, (d, e) => ((DataGrid)d).RowStyleSelector = (StyleSelector)e.NewValue));

        public static readonly DependencyProperty AlternateRowStyleProperty = DependencyProperty.Register(
            nameof(AlternateRowStyle), typeof(Style), typeof(GridViewDataControl), new PropertyMetadata(null, (d, e) => ((DataGrid)d).AlternationCount = e.NewValue != null ? 2 : 0));

        private readonly GridViewColumnCollection columns = new GridViewColumnCollection();
        private readonly FilterDescriptorCollection filterDescriptors = new FilterDescriptorCollection();
        private readonly GroupDescriptorCollection groupDescriptors = new GroupDescriptorCollection();
        private readonly SortDescriptorCollection sortDescriptors = new SortDescriptorCollection();
        private readonly System.Collections.ObjectModel.ObservableCollection<GridViewColumnGroup> columnGroups = new System.Collections.ObjectModel.ObservableCollection<GridViewColumnGroup>();
        private DataItemCollection items;
        private bool syncingColumns;
        private readonly List<GridViewColumn> childColumns = new List<GridViewColumn>();
        private readonly System.Collections.ObjectModel.ObservableCollection<object> selectedItems = new System.Collections.ObjectModel.ObservableCollection<object>();
        private bool syncingSelection;
        private object lastCurrentItem;
        private GridViewCellInfo lastCurrentCell;
        private readonly Dictionary<GridViewCell, object> editStartValues = new Dictionary<GridViewCell, object>();

        private string searchText = string.Empty;

        static GridViewDataControl()
        {
            GridViewThemeResourceKey.RegisterStyles();
            CommandManager.RegisterClassCommandBinding(typeof(GridViewDataControl), new CommandBinding(RadGridViewCommands.SearchByText,
                (s, e) => ((GridViewDataControl)s).Search(e.Parameter as string)));
        }

        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>Keeps the rows in which some bound column's value contains the text (case ignored); empty text shows all.</summary>
        private void Search(string text)
        {
            searchText = text ?? string.Empty;
            ApplyDescriptors();
        }

        private bool MatchesSearch(object item)
        {
            if (searchText.Length == 0)
                return true;
            foreach (var column in columns.OfType<GridViewBoundColumnBase>())
            {
                var path = column.DataMemberBinding?.Path?.Path;
                if (string.IsNullOrEmpty(path))
                    continue;
                object value = item;
                foreach (var part in path.Split('.'))
                    value = value == null ? null : TypeDescriptor.GetProperties(value).Find(part, false)?.GetValue(value);
                if (value != null && Convert.ToString(value, CultureInfo.CurrentCulture).IndexOf(searchText, StringComparison.CurrentCultureIgnoreCase) >= 0)
                    return true;
            }
            return false;
        }

        public GridViewDataControl()
        {
            CanUserAddRows = false;
            GroupStyle.Add(CreateGroupStyle());
            System.Windows.Controls.Grid.SetIsSharedSizeScope(this, true);
            columnGroups.CollectionChanged += (s, e) => UpdateColumnGroups();
            SelectionMode = SelectionMode.Single;
            base.SelectionMode = DataGridSelectionMode.Single;
            columns.CollectionChanged += OwnColumns_CollectionChanged;
            selectedItems.CollectionChanged += SelectedItems_CollectionChanged;
            base.Columns.CollectionChanged += BaseColumns_CollectionChanged;
            filterDescriptors.CollectionChanged += (s, e) => ApplyDescriptors();
            groupDescriptors.CollectionChanged += (s, e) => ApplyDescriptors();
            sortDescriptors.CollectionChanged += (s, e) => ApplyDescriptors();
            base.SelectedCellsChanged += (s, e) => SelectedCellsChanged?.Invoke(this, new GridViewSelectedCellsChangedEventArgs(
                e.AddedCells.Select(ToCellInfo).ToList(), e.RemovedCells.Select(ToCellInfo).ToList()));
            base.BeginningEdit += Base_BeginningEdit;
            base.CellEditEnding += Base_CellEditEnding;
            base.RowEditEnding += Base_RowEditEnding;
            base.PreparingCellForEdit += (s, e) => PreparingCellForEdit?.Invoke(this, new GridViewPreparingCellForEditEventArgs(null, GridViewColumn.Of(e.Column), e.Row as GridViewRow, e.EditingElement));
            base.LoadingRow += (s, e) =>
            {
                if (AlternateRowStyle != null && RowStyleSelector == null)
                    e.Row.Style = e.Row.GetIndex() % 2 == 1 ? AlternateRowStyle : RowStyle;
                RowLoaded?.Invoke(this, new RowLoadedEventArgs(e.Row as GridViewRowItem, this));
            };
            base.CurrentCellChanged += (s, e) =>
            {
                var cell = new GridViewCellInfo(CurrentCell.Item, GridViewColumn.Of(CurrentCell.Column));
                CurrentCellInfoChanged?.Invoke(this, new GridViewCurrentCellInfoChangedEventArgs(null, lastCurrentCell, cell));
                lastCurrentCell = cell;
            };
            ItemContainerGenerator.StatusChanged += (s, e) =>
            {
                if (ItemContainerGenerator.Status == System.Windows.Controls.Primitives.GeneratorStatus.ContainersGenerated)
                    DataLoaded?.Invoke(this, EventArgs.Empty);
            };
        }

        /// <summary>Style of every second row; the others keep RowStyle. A RowStyleSelector takes precedence.</summary>
        public Style AlternateRowStyle
        {
            get => (Style)GetValue(AlternateRowStyleProperty);
            set => SetValue(AlternateRowStyleProperty, value);
        }

        public bool ShowGroupPanel
        {
            get => (bool)GetValue(ShowGroupPanelProperty);
            set => SetValue(ShowGroupPanelProperty, value);
        }

        public bool ShowColumnHeaders
        {
            get => (bool)GetValue(ShowColumnHeadersProperty);
            set => SetValue(ShowColumnHeadersProperty, value);
        }

        public Visibility RowIndicatorVisibility
        {
            get => (Visibility)GetValue(RowIndicatorVisibilityProperty);
            set => SetValue(RowIndicatorVisibilityProperty, value);
        }

        public bool ShowColumnSortIndicators
        {
            get => (bool)GetValue(ShowColumnSortIndicatorsProperty);
            set => SetValue(ShowColumnSortIndicatorsProperty, value);
        }

        public bool ShowColumnFooters
        {
            get => (bool)GetValue(ShowColumnFootersProperty);
            set => SetValue(ShowColumnFootersProperty, value);
        }

        public bool ShowGroupFooters
        {
            get => (bool)GetValue(ShowGroupFootersProperty);
            set => SetValue(ShowGroupFootersProperty, value);
        }

        public bool AutoExpandGroups
        {
            get => (bool)GetValue(AutoExpandGroupsProperty);
            set => SetValue(AutoExpandGroupsProperty, value);
        }

        public bool CanUserInsertRows
        {
            get => (bool)GetValue(CanUserInsertRowsProperty);
            set => SetValue(CanUserInsertRowsProperty, value);
        }

        public bool CanUserFreezeColumns
        {
            get => (bool)GetValue(CanUserFreezeColumnsProperty);
            set => SetValue(CanUserFreezeColumnsProperty, value);
        }

        public bool CanUserSelect
        {
            get => (bool)GetValue(CanUserSelectProperty);
            set => SetValue(CanUserSelectProperty, value);
        }

        public bool IsFilteringAllowed
        {
            get => (bool)GetValue(IsFilteringAllowedProperty);
            set => SetValue(IsFilteringAllowedProperty, value);
        }

        public bool IsBusy
        {
            get => (bool)GetValue(IsBusyProperty);
            set => SetValue(IsBusyProperty, value);
        }

        public new SelectionMode SelectionMode
        {
            get => (SelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        public int LeftFrozenColumnCount
        {
            get => (int)GetValue(LeftFrozenColumnCountProperty);
            set => SetValue(LeftFrozenColumnCountProperty, value);
        }

        public bool ShowSearchPanel
        {
            get => (bool)GetValue(ShowSearchPanelProperty);
            set => SetValue(ShowSearchPanelProperty, value);
        }

        /// <summary>The Telerik columns of the grid.</summary>
        public new GridViewColumnCollection Columns => columns;

        public System.Collections.ObjectModel.ObservableCollection<GridViewColumnGroup> ColumnGroups => columnGroups;

        /// <summary>The items as shown: filtered, sorted and grouped.</summary>
        public new DataItemCollection Items => items ?? (items = new DataItemCollection(base.Items));

        public FilterDescriptorCollection FilterDescriptors => filterDescriptors;

        public GroupDescriptorCollection GroupDescriptors => groupDescriptors;

        public SortDescriptorCollection SortDescriptors => sortDescriptors;

        public int GroupCount => base.Items.Groups?.Count ?? 0;

        public new IList<GridViewCellInfo> SelectedCells => base.SelectedCells.Select(ToCellInfo).ToList();

        public GridViewCellInfo CurrentCellInfo
        {
            get => new GridViewCellInfo(CurrentCell.Item, GridViewColumn.Of(CurrentCell.Column));
            set => CurrentCell = value == null || value.Column == null ? new DataGridCellInfo() : new DataGridCellInfo(value.Item, value.Column.Host);
        }

        /// <summary>The selected items; adding or removing items here selects or unselects their rows.</summary>
        public new System.Collections.ObjectModel.ObservableCollection<object> SelectedItems => selectedItems;

        public new event EventHandler<SelectionChangeEventArgs> SelectionChanged;

        public event EventHandler<GridViewSelectionChangingEventArgs> SelectionChanging;

        public event EventHandler<RowEventArgs> RowActivated;

        public event EventHandler<RowLoadedEventArgs> RowLoaded;

        public event EventHandler<GridViewCellEditEndedEventArgs> CellEditEnded;

        public event EventHandler<GridViewRowEditEndedEventArgs> RowEditEnded;

        public new event EventHandler<GridViewBeginningEditRoutedEventArgs> BeginningEdit;

        public new event EventHandler<GridViewPreparingCellForEditEventArgs> PreparingCellForEdit;

        public new event EventHandler<GridViewSelectedCellsChangedEventArgs> SelectedCellsChanged;

        public event EventHandler<GridViewCurrentCellInfoChangedEventArgs> CurrentCellInfoChanged;

        public event EventHandler DataLoaded;

        /// <summary>Refreshes the shown items from the source.</summary>
        public void Rebind()
        {
            base.Items.Refresh();
        }

        /// <summary>Recomputes the column footers from the shown items.</summary>
        public void CalculateAggregates()
        {
            foreach (var column in columns)
            {
                if (column.AggregateFunctions.Count == 0)
                    continue;
                var parts = new List<string>();
                foreach (var function in column.AggregateFunctions)
                {
                    if (string.IsNullOrEmpty(function.SourceField) && column is GridViewBoundColumnBase bound && bound.DataMemberBinding?.Path != null)
                        function.SourceField = bound.DataMemberBinding.Path.Path;
                    var value = function.Calculate(base.Items.Cast<object>().Where(i => i != CollectionView.NewItemPlaceholder));
                    string text = value is IFormattable formattable
                        ? formattable.ToString(string.IsNullOrEmpty(function.ResultFormatString) ? "N2" : function.ResultFormatString.Trim('{', '}').Replace("0:", string.Empty), CultureInfo.CurrentCulture)
                        : Convert.ToString(value, CultureInfo.CurrentCulture);
                    parts.Add(string.IsNullOrEmpty(function.Caption) ? text : function.Caption + " " + text);
                }
                column.Footer = string.Join(Environment.NewLine, parts);
            }
        }

        /// <summary>Scrolls to an item and calls back once its row is shown.</summary>
        public void ScrollIntoViewAsync(object item, Action<FrameworkElement> scrollFinishedCallback)
        {
            ScrollIntoView(item);
            Dispatcher.BeginInvoke(new Action(() => scrollFinishedCallback?.Invoke(ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement)), DispatcherPriority.Loaded);
        }

        public void ScrollIntoViewAsync(object item, GridViewColumn column, Action<FrameworkElement> scrollFinishedCallback)
        {
            ScrollIntoView(item, column?.Host);
            Dispatcher.BeginInvoke(new Action(() => scrollFinishedCallback?.Invoke(ItemContainerGenerator.ContainerFromItem(item) as FrameworkElement)), DispatcherPriority.Loaded);
        }

        public void ExpandAllGroups()
        {
            // In this stub only the Expander elements that currently exist in the visual tree are
            // changed. Groups whose containers are not realized, or that are created later, take
            // their expansion from the one-time AutoExpandGroups binding. Telerik expands or
            // collapses every group.
            foreach (var expander in this.ChildrenOfType<Expander>())
                expander.IsExpanded = true;
        }

        public void CollapseAllGroups()
        {
            foreach (var expander in this.ChildrenOfType<Expander>())
                expander.IsExpanded = false;
        }

        /// <summary>Writes the shown rows and columns as tab-separated text.</summary>
        public void Export(System.IO.Stream stream, GridViewExportOptions options)
        {
            // This stub always writes tab-separated text from the bound visible columns. It
            // ignores ShowColumnFooters, while Telerik's Export supports several formats and can
            // write footers.
            var visible = columns.Where(c => c.IsVisible && c is GridViewBoundColumnBase).Cast<GridViewBoundColumnBase>().ToList();
            var writer = new System.IO.StreamWriter(stream, options?.Encoding ?? System.Text.Encoding.UTF8);
            if (options == null || options.ShowColumnHeaders)
                writer.WriteLine(string.Join("\t", visible.Select(c => Convert.ToString(c.Header, CultureInfo.CurrentCulture))));
            foreach (var item in base.Items.Cast<object>().Where(i => i != CollectionView.NewItemPlaceholder))
            {
                writer.WriteLine(string.Join("\t", visible.Select(c =>
                {
                    object value = item;
                    foreach (var part in (c.DataMemberBinding?.Path?.Path ?? string.Empty).Split('.', StringSplitOptions.RemoveEmptyEntries))
                        value = value?.GetType().GetProperty(part)?.GetValue(value);
                    return Convert.ToString(value, CultureInfo.CurrentCulture);
                })));
            }
            writer.Flush();
        }

        /// <summary>A pending edit is committed when the keyboard focus leaves the grid.</summary>
        protected override void OnIsKeyboardFocusWithinChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnIsKeyboardFocusWithinChanged(e);
            if (!(bool)e.NewValue)
                CommitEdit(DataGridEditingUnit.Row, true);
        }

        protected override DependencyObject GetContainerForItemOverride() => new GridViewRow();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is GridViewRow;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (!CanUserSelect && (e.AddedItems.Count > 0) && IsKeyboardFocusWithin)
            {
                UnselectAll();
                return;
            }
            base.OnSelectionChanged(e);
            if (!syncingSelection)
            {
                syncingSelection = true;
                try
                {
                    foreach (var item in e.RemovedItems)
                        selectedItems.Remove(item);
                    foreach (var item in e.AddedItems)
                        if (!selectedItems.Contains(item))
                            selectedItems.Add(item);
                }
                finally
                {
                    syncingSelection = false;
                }
            }
            SelectionChanged?.Invoke(this, new SelectionChangeEventArgs(e.RemovedItems.Cast<object>().ToList(), e.AddedItems.Cast<object>().ToList()));
        }

        private void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (syncingSelection)
                return;
            syncingSelection = true;
            try
            {
                if (base.SelectionMode == DataGridSelectionMode.Single)
                {
                    SelectedItem = selectedItems.LastOrDefault();
                    return;
                }
                if (e.Action == NotifyCollectionChangedAction.Reset)
                    base.SelectedItems.Clear();
                foreach (var item in e.OldItems?.Cast<object>() ?? Enumerable.Empty<object>())
                    base.SelectedItems.Remove(item);
                foreach (var item in (e.Action == NotifyCollectionChangedAction.Reset ? selectedItems : e.NewItems?.Cast<object>()) ?? Enumerable.Empty<object>())
                    if (!base.SelectedItems.Contains(item))
                        base.SelectedItems.Add(item);
            }
            finally
            {
                syncingSelection = false;
            }
        }

        protected override void OnPreviewMouseLeftButtonDown(MouseButtonEventArgs e)
        {
            // This stub raises SelectionChanging only when a mouse click lands on a row that is
            // not yet selected. Keyboard and code-driven selection changes pass without the event,
            // so they cannot be cancelled here, unlike in Telerik.
            if (SelectionChanging != null)
            {
                var row = (e.OriginalSource as DependencyObject)?.ParentOfType<GridViewRow>();
                if (row != null && !row.IsSelected)
                {
                    var args = new GridViewSelectionChangingEventArgs(null, SelectedItems.Cast<object>().ToList(), new List<object> { row.Item });
                    SelectionChanging(this, args);
                    if (args.Cancel)
                    {
                        e.Handled = true;
                        return;
                    }
                }
            }
            base.OnPreviewMouseLeftButtonDown(e);
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var row = (e.OriginalSource as DependencyObject)?.ParentOfType<GridViewRow>();
            if (row != null && !row.IsEditing)
                RowActivated?.Invoke(this, new RowEventArgs(row));
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Enter && CurrentItem != null && !IsCurrentRowEditing())
            {
                if (ItemContainerGenerator.ContainerFromItem(CurrentItem) is GridViewRow row)
                {
                    RowActivated?.Invoke(this, new RowEventArgs(row));
                    e.Handled = true;
                    return;
                }
            }
            base.OnKeyDown(e);
        }

        private bool IsCurrentRowEditing() => ItemContainerGenerator.ContainerFromItem(CurrentItem) is DataGridRow row && row.IsEditing;

        protected override void OnAutoGeneratingColumn(DataGridAutoGeneratingColumnEventArgs e)
        {
            base.OnAutoGeneratingColumn(e);
            if (e.Cancel || e.Column is GridViewColumn.ColumnHost)
                return;
            var column = e.PropertyType == typeof(bool) || e.PropertyType == typeof(bool?)
                ? (GridViewBoundColumnBase)new GridViewCheckBoxColumn()
                : new GridViewDataColumn();
            column.Header = e.Column.Header;
            column.UniqueName = e.PropertyName;
            column.DataMemberBinding = new Binding(e.PropertyName);
            column.IsReadOnly = e.Column.IsReadOnly;
            e.Column = column.Host;
        }

        private void Base_BeginningEdit(object sender, DataGridBeginningEditEventArgs e)
        {
            if (GridViewColumn.Of(e.Column) is GridViewColumn column && (column.EditTriggers == GridViewEditTriggers.None || !column.IsEnabled))
            {
                e.Cancel = true;
                return;
            }
            var cell = e.Column?.GetCellContent(e.Row)?.ParentOfType<GridViewCell>();
            var args = new GridViewBeginningEditRoutedEventArgs(null, cell);
            BeginningEdit?.Invoke(this, args);
            if (args.Cancel == true)
            {
                e.Cancel = true;
                return;
            }
            if (cell != null)
                editStartValues[cell] = cell.Value;
        }

        private void Base_CellEditEnding(object sender, DataGridCellEditEndingEventArgs e)
        {
            var cell = e.EditingElement?.ParentOfType<GridViewCell>();
            object oldValue = null;
            if (cell != null && editStartValues.TryGetValue(cell, out oldValue))
                editStartValues.Remove(cell);
            var action = e.EditAction == DataGridEditAction.Commit ? GridViewEditAction.Commit : GridViewEditAction.Cancel;
            Dispatcher.BeginInvoke(new Action(() =>
            {
                var args = new GridViewCellEditEndedEventArgs(null, cell, oldValue, cell?.Value, action) { EditingElement = e.EditingElement };
                CellEditEnded?.Invoke(this, args);
            }), DispatcherPriority.DataBind);
        }

        private void Base_RowEditEnding(object sender, DataGridRowEditEndingEventArgs e)
        {
            var action = e.EditAction == DataGridEditAction.Commit ? GridViewEditAction.Commit : GridViewEditAction.Cancel;
            var row = e.Row as GridViewRow;
            Dispatcher.BeginInvoke(new Action(() =>
                RowEditEnded?.Invoke(this, new GridViewRowEditEndedEventArgs(null, row, action, row != null && row.IsNewItem ? GridViewEditOperationType.Insert : GridViewEditOperationType.Edit))),
                DispatcherPriority.DataBind);
        }

        private static GridViewCellInfo ToCellInfo(DataGridCellInfo info) => new GridViewCellInfo(info.Item, GridViewColumn.Of(info.Column));

        private void UpdateHeaders()
        {
            var headers = DataGridHeadersVisibility.None;
            if (ShowColumnHeaders)
                headers |= DataGridHeadersVisibility.Column;
            if (RowIndicatorVisibility == Visibility.Visible)
                headers |= DataGridHeadersVisibility.Row;
            HeadersVisibility = headers;
        }

        /// <summary>The columns are logical children of the grid, so they take its DataContext and their events go on from it.</summary>
        protected override IEnumerator LogicalChildren
        {
            get
            {
                var children = base.LogicalChildren;
                while (children != null && children.MoveNext())
                    yield return children.Current;
                foreach (var column in childColumns)
                    yield return column;
            }
        }

        private void OwnColumns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var column in childColumns.Except(columns).ToList())
            {
                childColumns.Remove(column);
                RemoveLogicalChild(column);
            }
            foreach (var column in columns.Where(c => c.Parent == null))
            {
                childColumns.Add(column);
                AddLogicalChild(column);
            }
            UpdateColumnGroups();
            if (syncingColumns)
                return;
            syncingColumns = true;
            try
            {
                base.Columns.Clear();
                foreach (var column in columns)
                    base.Columns.Add(column.Host);
            }
            finally
            {
                syncingColumns = false;
            }
        }

        private void BaseColumns_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (syncingColumns)
                return;
            syncingColumns = true;
            try
            {
                columns.Clear();
                foreach (var column in base.Columns.OfType<GridViewColumn.ColumnHost>())
                    columns.Add(column.Column);
            }
            finally
            {
                syncingColumns = false;
            }
        }

        /// <summary>Turns the descriptors into the filter, grouping and sorting of the item view.</summary>
        private void ApplyDescriptors()
        {
            var view = base.Items;
            using (view.DeferRefresh())
            {
                view.Filter = filterDescriptors.Count == 0 && searchText.Length == 0 ? null
                    : new Predicate<object>(item => filterDescriptors.Matches(item) && MatchesSearch(item));
                view.GroupDescriptions.Clear();
                view.SortDescriptions.Clear();
                foreach (var group in groupDescriptors)
                {
                    view.GroupDescriptions.Add(new DescriptorGroupDescription(group) { CustomSort = group.CreateGroupComparer(view.SourceCollection) });
                    if (group is Telerik.Windows.Data.GroupDescriptor plain && !string.IsNullOrEmpty(plain.Member) && group.SortDirection.HasValue)
                        view.SortDescriptions.Add(new SortDescription(plain.Member, group.SortDirection.Value));
                }
                foreach (var sort in sortDescriptors)
                    view.SortDescriptions.Add(new SortDescription(sort.Member, sort.SortDirection));
            }
        }

        /// <summary>Each group shows as a header row with an expander over its rows; groups start expanded when AutoExpandGroups is set.</summary>
        private static GroupStyle CreateGroupStyle()
        {
            var expander = new FrameworkElementFactory(typeof(Expander));
            expander.SetBinding(HeaderedContentControl.HeaderProperty, new Binding(nameof(CollectionViewGroup.Name)));
            expander.SetBinding(Expander.IsExpandedProperty, new Binding(nameof(AutoExpandGroups))
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(GridViewDataControl), 1),
                Mode = BindingMode.OneTime,
            });
            expander.AppendChild(new FrameworkElementFactory(typeof(ItemsPresenter)));
            var style = new Style(typeof(GroupItem));
            style.Setters.Add(new Setter(TemplateProperty, new ControlTemplate(typeof(GroupItem)) { VisualTree = expander }));
            return new GroupStyle { ContainerStyle = style };
        }

        /// <summary>Shows the header of each column's group over the column; a run of columns of one group shows it once.</summary>
        internal void UpdateColumnGroups()
        {
            string previous = null;
            foreach (var column in columns)
            {
                var group = FindColumnGroup(columnGroups, column.ColumnGroupName);
                column.ShowColumnGroup(group, group != null && column.ColumnGroupName != previous);
                previous = group?.Name;
            }
        }

        private static GridViewColumnGroup FindColumnGroup(IEnumerable<GridViewColumnGroup> groups, string name)
        {
            if (string.IsNullOrEmpty(name))
                return null;
            foreach (var group in groups)
            {
                var found = group.Name == name ? group : FindColumnGroup(group.ChildGroups, name);
                if (found != null)
                    return found;
            }
            return null;
        }

        private sealed class DescriptorGroupDescription : GroupDescription
        {
            private readonly GroupDescriptorBase descriptor;

            public DescriptorGroupDescription(GroupDescriptorBase descriptor)
            {
                this.descriptor = descriptor;
            }

            public override object GroupNameFromItem(object item, int level, CultureInfo culture) => descriptor.GetGroupKey(item);
        }
    }

    /// <summary>Commands the grid handles; SearchByText takes the search text as its parameter.</summary>
    public static class RadGridViewCommands
    {
        public static ICommand SearchByText { get; } = new RoutedUICommand("Search by text", nameof(SearchByText), typeof(RadGridViewCommands));
    }

    /// <summary>The element that indents the rows of grouped or hierarchical grids; the stand-in rows draw no indent.</summary>
    public partial class IndentPresenter : Control
    {
    }

    public partial class GridViewExportOptions
    {
        public bool ShowColumnHeaders { get; set; } = true;

        public bool ShowColumnFooters { get; set; }

        public System.Text.Encoding Encoding { get; set; }
    }
}
