/*
 * Lookless wrapper around a Telerik RadGridView taken from its template. It forwards columns,
 * items, selection and the sort setting, and adds a text search. ItemsSource is replaced by its
 * default collection view, whose filter matches the trimmed SearchText against the string
 * properties of each item, optionally limited to SearchColumns. Changing SearchText refreshes that
 * view. Columns declared as content live in a local collection and are copied into the inner grid
 * whenever that collection changes and when the template is applied. Selection is kept in step
 * both ways, and the grid's selection, row-activation and edit-preparation events are raised again
 * from this control.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Reflection;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;
using System.Windows.Markup;
using System.Windows.Media;
using Telerik.Windows.Controls;
using Telerik.Windows.Controls.GridView;

namespace drateTro.BridalorControls;

/// <summary>
/// Both parts are optional: each use of the grid and the clear button is guarded by a null check.
/// </summary>
[TemplatePart(Name = PartGrid,        Type = typeof(RadGridView))]
[TemplatePart(Name = PartClearButton, Type = typeof(Button))]
[ContentProperty(nameof(Columns))]
public class BridalorGridView : Control
{
    private const string PartGrid        = "PART_Grid";
    private const string PartClearButton = "PART_ClearButton";

    private RadGridView _grid;
    private Button      _clearButton;

    /// <summary>
    /// The default view of ItemsSource, which carries this control's filter. Other controls that
    /// use the same source's default view see the same filter.
    /// </summary>
    private ICollectionView _view;

    static BridalorGridView()
    {
        DefaultStyleKeyProperty.OverrideMetadata(
            typeof(BridalorGridView),
            new FrameworkPropertyMetadata(typeof(BridalorGridView)));
    }

    public BridalorGridView()
    {
        // Any change in the declared columns copies the whole set again; before the template is
        // applied, SyncColumns returns without doing anything.
        _columns.CollectionChanged += (_, __) => SyncColumns();
    }

    #region Properties

    public static readonly DependencyProperty ItemsSourceProperty =
        DependencyProperty.Register(
            nameof(ItemsSource),
            typeof(IEnumerable),
            typeof(BridalorGridView),
            new PropertyMetadata(null, OnItemsSourceChanged));

    public IEnumerable ItemsSource
    {
        get => (IEnumerable)GetValue(ItemsSourceProperty);
        set => SetValue(ItemsSourceProperty, value);
    }

    private static void OnItemsSourceChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        ((BridalorGridView)d).AttachView();
    }

    public static readonly DependencyProperty SearchTextProperty =
        DependencyProperty.Register(
            nameof(SearchText),
            typeof(string),
            typeof(BridalorGridView),
            new FrameworkPropertyMetadata(
                string.Empty,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                (d, _) => ((BridalorGridView)d).RefreshFilter()));

    public string SearchText
    {
        get => (string)GetValue(SearchTextProperty);
        set => SetValue(SearchTextProperty, value);
    }

    public static readonly DependencyProperty SearchPlaceholderProperty =
        DependencyProperty.Register(
            nameof(SearchPlaceholder),
            typeof(string),
            typeof(BridalorGridView),
            new PropertyMetadata("Suchen ..."));

    public string SearchPlaceholder
    {
        get => (string)GetValue(SearchPlaceholderProperty);
        set => SetValue(SearchPlaceholderProperty, value);
    }

    public static readonly DependencyProperty ShowSearchBoxProperty =
        DependencyProperty.Register(
            nameof(ShowSearchBox),
            typeof(bool),
            typeof(BridalorGridView),
            new PropertyMetadata(false));

    public bool ShowSearchBox
    {
        get => (bool)GetValue(ShowSearchBoxProperty);
        set => SetValue(ShowSearchBoxProperty, value);
    }

    public static readonly DependencyProperty SearchColumnsProperty =
        DependencyProperty.Register(
            nameof(SearchColumns),
            typeof(IList<string>),
            typeof(BridalorGridView),
            new PropertyMetadata(null));       // null ⇒ “search all columns”

    public IList<string> SearchColumns
    {
        get => (IList<string>)GetValue(SearchColumnsProperty);
        set => SetValue(SearchColumnsProperty, value);
    }

    public static readonly DependencyProperty SelectedItemProperty =
        DependencyProperty.Register(
            nameof(SelectedItem),
            typeof(object),
            typeof(BridalorGridView),
            new FrameworkPropertyMetadata(
                null,
                FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                OnSelectedItemChanged));

    public object SelectedItem
    {
        get => GetValue(SelectedItemProperty);
        set => SetValue(SelectedItemProperty, value);
    }

    private static void OnSelectedItemChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var c = (BridalorGridView)d;
        // The equality check stops a loop, because Grid_SelectionChanged writes the grid's value
        // back into this property. It also covers changes made before the template, when _grid is
        // still null; OnApplyTemplate copies the value over later.
        if (c._grid != null && c._grid.SelectedItem != e.NewValue)
            c._grid.SelectedItem = e.NewValue;
    }

    /// <summary>
    /// Bubbling routed event, so handlers on ancestors receive selection changes from this control.
    /// </summary>
    public static readonly RoutedEvent SelectionChangedEvent =
        EventManager.RegisterRoutedEvent(
            nameof(SelectionChanged),
            RoutingStrategy.Bubble,
            typeof(System.Windows.Controls.SelectionChangedEventHandler),
            typeof(BridalorGridView));

    public event System.Windows.Controls.SelectionChangedEventHandler SelectionChanged
    {
        add => AddHandler(SelectionChangedEvent, value);
        remove => RemoveHandler(SelectionChangedEvent, value);
    }

    /// <summary>
    /// Plain CLR event raised with this control as sender, not the inner grid.
    /// </summary>
    public event EventHandler<RowEventArgs> RowActivated;

    public static readonly DependencyProperty ShowCommandBarProperty =
        DependencyProperty.Register(
            nameof(ShowCommandBar),
            typeof(bool),
            typeof(BridalorGridView),
            new PropertyMetadata(false));

    public bool ShowCommandBar
    {
        get => (bool)GetValue(ShowCommandBarProperty);
        set => SetValue(ShowCommandBarProperty, value);
    }

    public static readonly DependencyProperty CommandBarContentProperty =
        DependencyProperty.Register(
            nameof(CommandBarContent),
            typeof(object),
            typeof(BridalorGridView),
            new PropertyMetadata(null));

    public object CommandBarContent
    {
        get => GetValue(CommandBarContentProperty);
        set => SetValue(CommandBarContentProperty, value);
    }

    /// <summary>
    /// Content property target, so column elements written inside the control in XAML land here.
    /// </summary>
    private readonly ObservableCollection<Telerik.Windows.Controls.GridViewColumn> _columns = new();

    public ObservableCollection<Telerik.Windows.Controls.GridViewColumn> Columns => _columns;

    public static readonly DependencyProperty CanUserSortColumnsProperty =
        DependencyProperty.Register(
            nameof(CanUserSortColumns),
            typeof(bool),
            typeof(BridalorGridView),
            new PropertyMetadata(true, OnCanUserSortColumnsChanged));

    public bool CanUserSortColumns
    {
        get => (bool)GetValue(CanUserSortColumnsProperty);
        set => SetValue(CanUserSortColumnsProperty, value);
    }

    private static void OnCanUserSortColumnsChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
    {
        var c = (BridalorGridView)d;
        if (c._grid != null)
            c._grid.CanUserSortColumns = (bool)e.NewValue;
    }

    public event EventHandler<GridViewPreparingCellForEditEventArgs> PreparingCellForEdit;

    #endregion Properties

    public override void OnApplyTemplate()
    {
        base.OnApplyTemplate();

        _grid = GetTemplateChild(PartGrid) as RadGridView;
        if (_grid is not null)
        {
            _grid.AutoGenerateColumns     = false;
            // Copies the current settings into the new grid, because property callbacks that fired
            // before this point found _grid null.
            _grid.CanUserSortColumns      = CanUserSortColumns;
            SyncColumns();
            _grid.ItemsSource             = _view;
            _grid.SelectedItem            = SelectedItem;

            _grid.SelectionChanged        += Grid_SelectionChanged;
            _grid.RowActivated            += Grid_RowActivated;
            _grid.PreparingCellForEdit    += Grid_PreparingCellForEdit;
            // Fetches the view again and assigns it to the grid, so a source set before the
            // template was applied is attached now.
            AttachView();

            // One-shot handler: it removes itself on first load, because the scroll viewers exist
            // only after the grid has built its visual tree.
            _grid.Loaded += Grid_Loaded;
        }

        // Unhooks the previous clear button, so a re-applied template does not leave a handler on
        // an old button.
        if (_clearButton is not null)
            _clearButton.Click -= ClearButton_Click;

        _clearButton = GetTemplateChild(PartClearButton) as Button;
        if (_clearButton is not null)
            _clearButton.Click += ClearButton_Click;
    }

    private void Grid_Loaded(object sender, RoutedEventArgs e)
    {
        _grid.Loaded -= Grid_Loaded;
        RemoveScrollViewerMargin(_grid);
    }

    /// <summary>
    /// Depth-first walk of the whole visual subtree that zeroes Margin, Padding and BorderThickness
    /// on every element whose type name contains "ScrollViewer"; the walk continues below those
    /// elements.
    /// </summary>
    private static void RemoveScrollViewerMargin(DependencyObject root)
    {
        int count = VisualTreeHelper.GetChildrenCount(root);
        for (int i = 0; i < count; i++)
        {
            DependencyObject child = VisualTreeHelper.GetChild(root, i);
            if (child is FrameworkElement fe)
            {
                string name = fe.GetType().Name;
                if (name.Contains("ScrollViewer") || name.Contains("GridViewScrollViewer"))
                {
                    fe.Margin = new Thickness(0);
                    fe.SetValue(PaddingProperty, new Thickness(0));
                    fe.SetValue(BorderThicknessProperty, new Thickness(0));
                }
            }
            RemoveScrollViewerMargin(child);
        }
    }

    private void ClearButton_Click(object sender, RoutedEventArgs e)
    {
        // Setting the text to empty triggers RefreshFilter through the property callback, so all
        // rows show again.
        SearchText = string.Empty;
    }

    private void Grid_SelectionChanged(object sender, SelectionChangeEventArgs e)
    {
        // Writing back here makes OnSelectedItemChanged see an equal value, so it does not
        // reassign the grid.
        SelectedItem = _grid?.SelectedItem;

        // Telerik's added and removed collections are cast to IList so the standard WPF args type
        // can carry them.
        RaiseEvent(new System.Windows.Controls.SelectionChangedEventArgs(
            SelectionChangedEvent,
            (IList)e.RemovedItems,
            (IList)e.AddedItems));
    }

    private void Grid_RowActivated(object sender, Telerik.Windows.Controls.GridView.RowEventArgs e)
    {
        RowActivated?.Invoke(this, e);
    }

    private void Grid_PreparingCellForEdit(object sender, GridViewPreparingCellForEditEventArgs e)
    {
        PreparingCellForEdit?.Invoke(this, e);
    }

    private void SyncColumns()
    {
        if (_grid is null) return;

        // Clear then re-add keeps the grid's column order identical to the order in Columns.
        _grid.Columns.Clear();
        foreach (var col in _columns)
            _grid.Columns.Add(col);
    }

    private void AttachView()
    {
        // A null ItemsSource leaves the grid with no items; otherwise the shared default view for
        // that source is used.
        _view = ItemsSource is null
                ? null
                : CollectionViewSource.GetDefaultView(ItemsSource);

        if (_view != null)
            _view.Filter = FilterItem;

        if (_grid is not null)
            _grid.ItemsSource = _view;
    }

    private bool FilterItem(object item)
    {
        // Trimmed first, so a query of spaces only counts as empty and every item passes.
        string query = SearchText?.Trim();
        if (string.IsNullOrEmpty(query))
            return true;

        // Only public properties of type string are checked. Example: an item with Title "Blue
        // Order" and query " ORDER " is trimmed to "ORDER", which is found case-insensitively, so
        // the item is kept.
        var props = item.GetType().GetProperties();
        foreach (var prop in props)
        {
            if (prop.PropertyType != typeof(string))
                continue;

            // A null or empty SearchColumns means every string property is searched; otherwise a
            // property is checked only if its name is found by the list's Contains.
            if (SearchColumns?.Count > 0 &&
                !SearchColumns.Contains(prop.Name))
                continue;

            var value = prop.GetValue(item) as string;
            // A null property value never matches; the item is kept on the first property that
            // contains the query.
            if (value?.IndexOf(query, StringComparison.OrdinalIgnoreCase) >= 0)
                return true;
        }

        return false;
    }

    /// <summary>
    /// Does nothing while no ItemsSource is attached.
    /// </summary>
    private void RefreshFilter() => _view?.Refresh();
}
