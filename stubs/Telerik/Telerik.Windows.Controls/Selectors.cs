// Stand-in for Telerik UI for WPF: combo box, list box, tabs, menus, tree view and navigation view on the WPF selectors.
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Input;

namespace Telerik.Windows.Controls
{
    public partial class RadComboBox : ComboBox
    {
        public static readonly DependencyProperty AllowMultipleSelectionProperty = DependencyProperty.Register(
            nameof(AllowMultipleSelection), typeof(bool), typeof(RadComboBox), new PropertyMetadata(false));

        /// <summary>
        /// EmptyText is only stored, because no template in this stub displays it; the Telerik
        /// RadComboBox shows this text while nothing is selected.
        /// </summary>
        public static readonly DependencyProperty EmptyTextProperty = DependencyProperty.Register(
            nameof(EmptyText), typeof(string), typeof(RadComboBox), new PropertyMetadata(null));

        /// <summary>
        /// This value is only stored and no clear button appears in this stub; in Telerik a visible
        /// value shows a button that clears the selection.
        /// </summary>
        public static readonly DependencyProperty ClearSelectionButtonVisibilityProperty = DependencyProperty.Register(
            nameof(ClearSelectionButtonVisibility), typeof(Visibility), typeof(RadComboBox), new PropertyMetadata(Visibility.Collapsed));

        public static readonly DependencyProperty OpenDropDownOnFocusProperty = DependencyProperty.Register(
            nameof(OpenDropDownOnFocus), typeof(bool), typeof(RadComboBox), new PropertyMetadata(false));

        public bool AllowMultipleSelection
        {
            get => (bool)GetValue(AllowMultipleSelectionProperty);
            set => SetValue(AllowMultipleSelectionProperty, value);
        }

        public string EmptyText
        {
            get => (string)GetValue(EmptyTextProperty);
            set => SetValue(EmptyTextProperty, value);
        }

        public Visibility ClearSelectionButtonVisibility
        {
            get => (Visibility)GetValue(ClearSelectionButtonVisibilityProperty);
            set => SetValue(ClearSelectionButtonVisibilityProperty, value);
        }

        public bool OpenDropDownOnFocus
        {
            get => (bool)GetValue(OpenDropDownOnFocusProperty);
            set => SetValue(OpenDropDownOnFocusProperty, value);
        }

        protected override void OnGotKeyboardFocus(KeyboardFocusChangedEventArgs e)
        {
            base.OnGotKeyboardFocus(e);
            if (OpenDropDownOnFocus)
                IsDropDownOpen = true;
        }

        protected override DependencyObject GetContainerForItemOverride() => new RadComboBoxItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadComboBoxItem;

        private ObservableCollection<object> _selectedItems;
        private bool _syncingSelection;

        /// <summary>
        /// The selected items. With AllowMultipleSelection a click on an item adds it or takes it out
        /// and the drop-down stays open; otherwise it holds the one selected item. The box shows the
        /// first selected item; each change raises SelectionChanged.
        /// </summary>
        public IList SelectedItems
        {
            get
            {
                if (_selectedItems == null)
                {
                    _selectedItems = new ObservableCollection<object>();
                    if (SelectedItem != null)
                        _selectedItems.Add(SelectedItem);
                    _selectedItems.CollectionChanged += SelectedItems_CollectionChanged;
                }
                return _selectedItems;
            }
        }

        private void SelectedItems_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (_syncingSelection)
                return;
            _syncingSelection = true;
            try
            {
                var first = _selectedItems.Count > 0 ? _selectedItems[0] : null;
                if (!Equals(SelectedItem, first))
                    SelectedItem = first;
                else
                    RaiseEvent(new SelectionChangedEventArgs(SelectionChangedEvent, e.OldItems ?? new object[0], e.NewItems ?? new object[0]));
            }
            finally
            {
                _syncingSelection = false;
            }
        }

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            if (!_syncingSelection && _selectedItems != null)
            {
                _syncingSelection = true;
                try
                {
                    if (!AllowMultipleSelection)
                        _selectedItems.Clear();
                    foreach (var item in e.AddedItems)
                        if (!_selectedItems.Contains(item))
                            _selectedItems.Add(item);
                }
                finally
                {
                    _syncingSelection = false;
                }
            }
            base.OnSelectionChanged(e);
        }

        internal void ToggleSelected(object item)
        {
            if (SelectedItems.Contains(item))
                SelectedItems.Remove(item);
            else
                SelectedItems.Add(item);
        }
    }

    public partial class RadComboBoxItem : ComboBoxItem
    {
        protected override void OnMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            if (ItemsControl.ItemsControlFromItemContainer(this) is RadComboBox box && box.AllowMultipleSelection)
            {
                box.ToggleSelected(box.ItemContainerGenerator.ItemFromContainer(this));
                e.Handled = true;
                return;
            }
            base.OnMouseLeftButtonUp(e);
        }
    }

    public partial class RadListBox : ListBox
    {
        protected override DependencyObject GetContainerForItemOverride() => new RadListBoxItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadListBoxItem;
    }

    public partial class RadListBoxItem : ListBoxItem
    {
    }

    /// <summary>Tab control whose SelectionChanged carries RadSelectionChangedEventArgs.</summary>
    public partial class RadTabControl : TabControl
    {
        public new event RadSelectionChangedEventHandler SelectionChanged;

        protected override void OnSelectionChanged(SelectionChangedEventArgs e)
        {
            base.OnSelectionChanged(e);
            if (e.OriginalSource == this)
                SelectionChanged?.Invoke(this, new RadSelectionChangedEventArgs(Selector.SelectionChangedEvent, e.RemovedItems, e.AddedItems));
        }

        protected override DependencyObject GetContainerForItemOverride() => new RadTabItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadTabItem;
    }

    public partial class RadTabItem : TabItem
    {
    }

    public partial class RadExpander : Expander
    {
    }

    public partial class RadToolBar : System.Windows.Controls.ToolBar
    {
    }

    public partial class RadSlider : Slider
    {
    }

    /// <summary>Menu item whose Click carries RadRoutedEventArgs; the WPF click still reaches RadMenu.ItemClick.</summary>
    public partial class RadMenuItem : MenuItem
    {
        public new event Telerik.Windows.RadRoutedEventHandler Click;

        protected override void OnClick()
        {
            base.OnClick();
            Click?.Invoke(this, new Telerik.Windows.RadRoutedEventArgs(MenuItem.ClickEvent, this));
        }

        protected override DependencyObject GetContainerForItemOverride() => new RadMenuItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is MenuItem || item is Separator;
    }

    /// <summary>Menu that reports a click on any of its items through ItemClick.</summary>
    public partial class RadMenu : Menu
    {
        public static readonly RoutedEvent ItemClickEvent = EventManager.RegisterRoutedEvent(
            nameof(ItemClick), RoutingStrategy.Bubble, typeof(Telerik.Windows.RadRoutedEventHandler), typeof(RadMenu));

        public RadMenu()
        {
            AddHandler(MenuItem.ClickEvent, new RoutedEventHandler((s, e) =>
                RaiseEvent(new Telerik.Windows.RadRoutedEventArgs(ItemClickEvent, e.OriginalSource))));
        }

        public event Telerik.Windows.RadRoutedEventHandler ItemClick
        {
            add => AddHandler(ItemClickEvent, value);
            remove => RemoveHandler(ItemClickEvent, value);
        }

        protected override DependencyObject GetContainerForItemOverride() => new RadMenuItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is MenuItem || item is Separator;
    }

    /// <summary>Context menu that is attached to an element by RadContextMenu.ContextMenu and reports item clicks.</summary>
    public partial class RadContextMenu : ContextMenu
    {
        public static readonly RoutedEvent ItemClickEvent = EventManager.RegisterRoutedEvent(
            nameof(ItemClick), RoutingStrategy.Bubble, typeof(Telerik.Windows.RadRoutedEventHandler), typeof(RadContextMenu));

        public static readonly RoutedEvent OpeningEvent = EventManager.RegisterRoutedEvent(
            nameof(Opening), RoutingStrategy.Bubble, typeof(Telerik.Windows.RadRoutedEventHandler), typeof(RadContextMenu));

        public static readonly DependencyProperty ContextMenuProperty = DependencyProperty.RegisterAttached(
            "ContextMenu", typeof(RadContextMenu), typeof(RadContextMenu), new PropertyMetadata(null, OnContextMenuChanged));

        static RadContextMenu()
        {
            EventManager.RegisterClassHandler(typeof(FrameworkElement), ContextMenuOpeningEvent, new ContextMenuEventHandler(Element_ContextMenuOpening), true);
        }

        public RadContextMenu()
        {
            AddHandler(MenuItem.ClickEvent, new RoutedEventHandler((s, e) =>
                RaiseEvent(new Telerik.Windows.RadRoutedEventArgs(ItemClickEvent, e.OriginalSource))));
        }

        /// <summary>Keeps the element under the mouse, before the menu opens and takes the mouse.</summary>
        private static void Element_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (((FrameworkElement)sender).ContextMenu is RadContextMenu menu)
                menu.ClickedElement = e.OriginalSource as UIElement ?? Mouse.DirectlyOver as UIElement;
        }

        public event Telerik.Windows.RadRoutedEventHandler ItemClick
        {
            add => AddHandler(ItemClickEvent, value);
            remove => RemoveHandler(ItemClickEvent, value);
        }

        /// <summary>Raised before the menu opens, so that its items can be filled; a handled event keeps it closed.</summary>
        public event Telerik.Windows.RadRoutedEventHandler Opening
        {
            add => AddHandler(OpeningEvent, value);
            remove => RemoveHandler(OpeningEvent, value);
        }

        /// <summary>The element the menu is attached to.</summary>
        public UIElement UIElement => PlacementTarget;

        /// <summary>The element under the mouse when the menu opened.</summary>
        public UIElement ClickedElement { get; private set; }

        public T GetClickedElement<T>() where T : DependencyObject
        {
            return ClickedElement as T ?? (ClickedElement as DependencyObject)?.ParentOfType<T>();
        }

        public static RadContextMenu GetContextMenu(DependencyObject element) => (RadContextMenu)element.GetValue(ContextMenuProperty);

        public static void SetContextMenu(DependencyObject element, RadContextMenu value) => element.SetValue(ContextMenuProperty, value);

        private static void OnContextMenuChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (d is FrameworkElement fe)
            {
                fe.ContextMenu = e.NewValue as ContextMenu;
                fe.ContextMenuOpening -= Target_ContextMenuOpening;
                if (e.NewValue != null)
                    fe.ContextMenuOpening += Target_ContextMenuOpening;
            }
        }

        private static void Target_ContextMenuOpening(object sender, ContextMenuEventArgs e)
        {
            if (!(GetContextMenu((DependencyObject)sender) is RadContextMenu menu))
                return;
            var args = new Telerik.Windows.RadRoutedEventArgs(OpeningEvent, menu);
            menu.RaiseEvent(args);
            if (args.Handled)
                e.Handled = true;
        }

        protected override DependencyObject GetContainerForItemOverride() => new RadMenuItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is MenuItem || item is Separator;
    }

    /// <summary>Tree view with a SelectionChanged event in the form of the other selectors.</summary>
    public partial class RadTreeView : System.Windows.Controls.TreeView
    {
        public static readonly RoutedEvent SelectionChangedEvent = EventManager.RegisterRoutedEvent(
            nameof(SelectionChanged), RoutingStrategy.Bubble, typeof(SelectionChangedEventHandler), typeof(RadTreeView));

        public static readonly RoutedEvent ItemDoubleClickEvent = EventManager.RegisterRoutedEvent(
            nameof(ItemDoubleClick), RoutingStrategy.Bubble, typeof(Telerik.Windows.RadRoutedEventHandler), typeof(RadTreeView));

        /// <summary>
        /// SelectionMode is stored, but selection stays single as in the WPF TreeView; Telerik's
        /// RadTreeView can select several items in Multiple and Extended mode. SelectedItems below
        /// is a new list on each get that holds at most SelectedItem, so adding to it selects
        /// nothing.
        /// </summary>
        public static readonly DependencyProperty SelectionModeProperty = DependencyProperty.Register(
            nameof(SelectionMode), typeof(SelectionMode), typeof(RadTreeView), new PropertyMetadata(SelectionMode.Single));

        /// <summary>
        /// IsDragDropEnabled turns on no dragging in this stub; in Telerik, true lets the user drag
        /// items within the tree.
        /// </summary>
        public static readonly DependencyProperty IsDragDropEnabledProperty = DependencyProperty.Register(
            nameof(IsDragDropEnabled), typeof(bool), typeof(RadTreeView), new PropertyMetadata(false));

        /// <summary>
        /// IsLineEnabled draws no connecting lines between items in this stub, unlike Telerik,
        /// where true draws them.
        /// </summary>
        public static readonly DependencyProperty IsLineEnabledProperty = DependencyProperty.Register(
            nameof(IsLineEnabled), typeof(bool), typeof(RadTreeView), new PropertyMetadata(false));

        public string PathSeparator { get; set; } = "\\";

        public SelectionMode SelectionMode
        {
            get => (SelectionMode)GetValue(SelectionModeProperty);
            set => SetValue(SelectionModeProperty, value);
        }

        public bool IsDragDropEnabled
        {
            get => (bool)GetValue(IsDragDropEnabledProperty);
            set => SetValue(IsDragDropEnabledProperty, value);
        }

        public bool IsLineEnabled
        {
            get => (bool)GetValue(IsLineEnabledProperty);
            set => SetValue(IsLineEnabledProperty, value);
        }

        public event SelectionChangedEventHandler SelectionChanged
        {
            add => AddHandler(SelectionChangedEvent, value);
            remove => RemoveHandler(SelectionChangedEvent, value);
        }

        /// <summary>The selected item, as a list (single selection).</summary>
        public IList SelectedItems => SelectedItem == null ? new List<object>() : new List<object> { SelectedItem };

        /// <summary>Raised with the double-clicked RadTreeViewItem as OriginalSource.</summary>
        public event Telerik.Windows.RadRoutedEventHandler ItemDoubleClick
        {
            add => AddHandler(ItemDoubleClickEvent, value);
            remove => RemoveHandler(ItemDoubleClickEvent, value);
        }

        /// <summary>Expands every item; the children of an item are expanded once their containers are generated.</summary>
        public void ExpandAll() => ExpandItems(this);

        private static void ExpandItems(ItemsControl parent)
        {
            var generator = parent.ItemContainerGenerator;
            if (parent.Items.Count == 0)
                return;
            if (generator.Status != GeneratorStatus.ContainersGenerated)
            {
                System.EventHandler handler = null;
                handler = (s, e) =>
                {
                    if (generator.Status != GeneratorStatus.ContainersGenerated)
                        return;
                    generator.StatusChanged -= handler;
                    ExpandItems(parent);
                };
                generator.StatusChanged += handler;
                return;
            }
            foreach (var item in parent.Items)
            {
                if (generator.ContainerFromItem(item) is TreeViewItem container)
                {
                    container.IsExpanded = true;
                    ExpandItems(container);
                }
            }
        }

        protected override void OnMouseDoubleClick(MouseButtonEventArgs e)
        {
            base.OnMouseDoubleClick(e);
            var container = e.OriginalSource as RadTreeViewItem ?? (e.OriginalSource as DependencyObject)?.ParentOfType<RadTreeViewItem>();
            if (container != null)
                RaiseEvent(new Telerik.Windows.RadRoutedEventArgs(ItemDoubleClickEvent, container));
        }

        protected override void OnSelectedItemChanged(RoutedPropertyChangedEventArgs<object> e)
        {
            base.OnSelectedItemChanged(e);
            var removed = e.OldValue == null ? new object[0] : new[] { e.OldValue };
            var added = e.NewValue == null ? new object[0] : new[] { e.NewValue };
            RaiseEvent(new RadSelectionChangedEventArgs(SelectionChangedEvent, removed, added));
        }

        /// <summary>Expands the items along a path of header texts (joined by PathSeparator) and selects its last item; false when a part is not found.</summary>
        public bool SelectItemByPath(string path)
        {
            if (string.IsNullOrEmpty(path))
                return false;
            ItemsControl parent = this;
            RadTreeViewItem container = null;
            foreach (var part in path.Split(new[] { PathSeparator }, System.StringSplitOptions.None))
            {
                if (container != null)
                    container.IsExpanded = true;
                parent.UpdateLayout();
                container = parent.Items.Cast<object>()
                    .Select(item => parent.ItemContainerGenerator.ContainerFromItem(item) as RadTreeViewItem)
                    .FirstOrDefault(c => c != null && RadTreeViewItem.HeaderText(c) == part);
                if (container == null)
                    return false;
                parent = container;
            }
            container.IsSelected = true;
            container.BringIntoView();
            return true;
        }

        /// <summary>Returns the container of an item of the first level or below.</summary>
        public RadTreeViewItem ContainerFromItemRecursive(object item)
        {
            return FindContainer(this, item);
        }

        private static RadTreeViewItem FindContainer(ItemsControl parent, object item)
        {
            if (parent.ItemContainerGenerator.ContainerFromItem(item) is RadTreeViewItem direct)
                return direct;
            foreach (var child in parent.Items)
            {
                if (parent.ItemContainerGenerator.ContainerFromItem(child) is RadTreeViewItem container)
                {
                    var found = FindContainer(container, item);
                    if (found != null)
                        return found;
                }
            }
            return null;
        }

        protected override DependencyObject GetContainerForItemOverride() => new RadTreeViewItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadTreeViewItem;
    }

    public partial class RadTreeViewItem : TreeViewItem
    {
        /// <summary>The header texts from the root down to this item, joined by the tree's PathSeparator.</summary>
        public string FullPath
        {
            get
            {
                var parts = new System.Collections.Generic.List<string>();
                for (DependencyObject current = this; current is TreeViewItem item; current = ItemsControl.ItemsControlFromItemContainer(item))
                    parts.Insert(0, HeaderText(item));
                return string.Join(ParentTreeView?.PathSeparator ?? "\\", parts);
            }
        }

        internal static string HeaderText(TreeViewItem item)
        {
            var header = item.Header ?? item.DataContext;
            var path = ItemsControl.ItemsControlFromItemContainer(item)?.GetValue(TextSearch.TextPathProperty) as string;
            if (!string.IsNullOrEmpty(path) && header != null)
                return header.GetType().GetProperty(path)?.GetValue(header)?.ToString() ?? string.Empty;
            return header is HeaderedItemsControl h ? h.Header?.ToString() : header?.ToString() ?? string.Empty;
        }

        public RadTreeView ParentTreeView => this.ParentOfType<RadTreeView>();

        public RadTreeViewItem ParentItem => ItemsControl.ItemsControlFromItemContainer(this) as RadTreeViewItem;

        protected override DependencyObject GetContainerForItemOverride() => new RadTreeViewItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadTreeViewItem;
    }

    /// <summary>Navigation view: a pane with the header built from PaneHeaderTemplate above the item list, and Content beside it; a click on an item of any level is reported through ItemClick.</summary>
    [System.Windows.Markup.ContentProperty(nameof(Content))]
    public partial class RadNavigationView : ListBox
    {
        static RadNavigationView()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadNavigationView), new FrameworkPropertyMetadata(typeof(RadNavigationView)));
            KeyboardNavigation.TabNavigationProperty.OverrideMetadata(typeof(RadNavigationView), new FrameworkPropertyMetadata(KeyboardNavigationMode.Continue));
            var header = new FrameworkElementFactory(typeof(ContentPresenter), "PART_PaneHeader");
            header.SetValue(DockPanel.DockProperty, Dock.Top);
            header.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(PaneHeaderProperty));
            header.SetValue(ContentPresenter.ContentTemplateProperty, new TemplateBindingExtension(PaneHeaderTemplateProperty));
            var items = new FrameworkElementFactory(typeof(ScrollViewer), "PART_Items");
            items.SetValue(ScrollViewer.HorizontalScrollBarVisibilityProperty, ScrollBarVisibility.Disabled);
            items.SetBinding(VisibilityProperty, new System.Windows.Data.Binding(nameof(IsPaneOpen)) { RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent, Converter = new BooleanToVisibilityConverter() });
            items.AppendChild(new FrameworkElementFactory(typeof(ItemsPresenter)));
            var pane = new FrameworkElementFactory(typeof(DockPanel));
            pane.SetValue(DockPanel.DockProperty, Dock.Left);
            pane.AppendChild(header);
            pane.AppendChild(items);
            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            content.SetValue(ContentPresenter.ContentProperty, new TemplateBindingExtension(ContentProperty));
            var root = new FrameworkElementFactory(typeof(DockPanel));
            root.AppendChild(pane);
            root.AppendChild(content);
            var template = new ControlTemplate(typeof(RadNavigationView)) { VisualTree = root };
            template.Seal();
            TemplateProperty.OverrideMetadata(typeof(RadNavigationView), new FrameworkPropertyMetadata(template));
        }

        public static readonly DependencyProperty ContentProperty = DependencyProperty.Register(
            nameof(Content), typeof(object), typeof(RadNavigationView), new PropertyMetadata(null, (d, e) =>
            {
                ((RadNavigationView)d).RemoveLogicalChild(e.OldValue);
                ((RadNavigationView)d).AddLogicalChild(e.NewValue);
            }));

        public static readonly RoutedEvent ItemClickEvent = EventManager.RegisterRoutedEvent(
            nameof(ItemClick), RoutingStrategy.Bubble, typeof(Telerik.Windows.RadRoutedEventHandler), typeof(RadNavigationView));

        public static readonly DependencyProperty PaneHeaderTemplateProperty = DependencyProperty.Register(
            nameof(PaneHeaderTemplate), typeof(DataTemplate), typeof(RadNavigationView), new PropertyMetadata(null));

        public static readonly DependencyProperty PaneHeaderProperty = DependencyProperty.Register(
            nameof(PaneHeader), typeof(object), typeof(RadNavigationView), new PropertyMetadata(null));

        public static readonly DependencyProperty IsPaneOpenProperty = DependencyProperty.Register(
            nameof(IsPaneOpen), typeof(bool), typeof(RadNavigationView), new PropertyMetadata(true));

        /// <summary>The element shown beside the pane.</summary>
        public object Content
        {
            get => GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }

        public DataTemplate PaneHeaderTemplate
        {
            get => (DataTemplate)GetValue(PaneHeaderTemplateProperty);
            set => SetValue(PaneHeaderTemplateProperty, value);
        }

        public object PaneHeader
        {
            get => GetValue(PaneHeaderProperty);
            set => SetValue(PaneHeaderProperty, value);
        }

        public bool IsPaneOpen
        {
            get => (bool)GetValue(IsPaneOpenProperty);
            set => SetValue(IsPaneOpenProperty, value);
        }

        /// <summary>Expanded shows the pane with the item texts; Compact and Minimal close the pane.</summary>
        public static readonly DependencyProperty DisplayModeProperty = DependencyProperty.Register(
            nameof(DisplayMode), typeof(NavigationViewDisplayMode), typeof(RadNavigationView),
            new PropertyMetadata(NavigationViewDisplayMode.Expanded, (d, e) => ((RadNavigationView)d).IsPaneOpen = (NavigationViewDisplayMode)e.NewValue == NavigationViewDisplayMode.Expanded));

        /// <summary>
        /// In this stub Compact closes the whole pane, as Minimal does; in Telerik, Compact keeps a
        /// narrow pane that shows the item icons.
        /// </summary>
        public NavigationViewDisplayMode DisplayMode
        {
            get => (NavigationViewDisplayMode)GetValue(DisplayModeProperty);
            set => SetValue(DisplayModeProperty, value);
        }

        public event Telerik.Windows.RadRoutedEventHandler ItemClick
        {
            add => AddHandler(ItemClickEvent, value);
            remove => RemoveHandler(ItemClickEvent, value);
        }

        protected override DependencyObject GetContainerForItemOverride() => new RadNavigationViewItem();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is RadNavigationViewItem;

        /// <summary>The pane header is built at once, so that its named elements can be found while the view is still collapsed.</summary>
        protected override void OnInitialized(System.EventArgs e)
        {
            base.OnInitialized(e);
            ApplyTemplate();
            (GetTemplateChild("PART_PaneHeader") as FrameworkElement)?.ApplyTemplate();
        }

        /// <summary>Keys reach the item list only from its items, not from the pane header or the content.</summary>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (IsFromItem(e))
                base.OnKeyDown(e);
        }

        protected override void OnTextInput(TextCompositionEventArgs e)
        {
            if (IsFromItem(e))
                base.OnTextInput(e);
        }

        private static bool IsFromItem(RoutedEventArgs e) => e.OriginalSource is RadNavigationViewItem || (e.OriginalSource as DependencyObject)?.ParentOfType<RadNavigationViewItem>() != null;

        /// <summary>A click selects the item, whatever its level, toggles the sub-items of an item that has some and raises ItemClick.</summary>
        protected override void OnPreviewMouseLeftButtonUp(MouseButtonEventArgs e)
        {
            base.OnPreviewMouseLeftButtonUp(e);
            var container = e.OriginalSource as RadNavigationViewItem ?? (e.OriginalSource as DependencyObject)?.ParentOfType<RadNavigationViewItem>();
            if (container != null)
            {
                foreach (var other in (GetTemplateChild("PART_Items") as DependencyObject).ChildrenOfType<RadNavigationViewItem>())
                    other.SetCurrentValue(RadNavigationViewItem.IsSelectedProperty, other == container);
                if (container.ItemsSource?.Cast<object>().Any() == true)
                    container.SetCurrentValue(RadNavigationViewItem.IsExpandedProperty, !container.IsExpanded);
                RaiseEvent(new Telerik.Windows.RadRoutedEventArgs(ItemClickEvent, container));
            }
        }
    }

    /// <summary>Item of the navigation view; the items of its ItemsSource are shown below it, indented, while it is expanded.</summary>
    public partial class RadNavigationViewItem : ListBoxItem
    {
        static RadNavigationViewItem()
        {
            DefaultStyleKeyProperty.OverrideMetadata(typeof(RadNavigationViewItem), new FrameworkPropertyMetadata(typeof(RadNavigationViewItem)));
            var header = new FrameworkElementFactory(typeof(Border), "Bd");
            header.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            header.SetValue(Border.PaddingProperty, new TemplateBindingExtension(PaddingProperty));
            header.AppendChild(new FrameworkElementFactory(typeof(ContentPresenter)));
            var subItems = new FrameworkElementFactory(typeof(SubItemsControl));
            subItems.SetValue(MarginProperty, new Thickness(16, 0, 0, 0));
            subItems.SetValue(ItemsControl.ItemsSourceProperty, new TemplateBindingExtension(ItemsSourceProperty));
            subItems.SetBinding(ItemsControl.ItemContainerStyleProperty, new System.Windows.Data.Binding(nameof(ItemsControl.ItemContainerStyle)) { RelativeSource = new System.Windows.Data.RelativeSource(System.Windows.Data.RelativeSourceMode.FindAncestor, typeof(RadNavigationView), 1) });
            subItems.SetBinding(VisibilityProperty, new System.Windows.Data.Binding(nameof(IsExpanded)) { RelativeSource = System.Windows.Data.RelativeSource.TemplatedParent, Converter = new BooleanToVisibilityConverter() });
            var root = new FrameworkElementFactory(typeof(StackPanel));
            root.AppendChild(header);
            root.AppendChild(subItems);
            var template = new ControlTemplate(typeof(RadNavigationViewItem)) { VisualTree = root };
            template.Triggers.Add(new Trigger { Property = IsSelectedProperty, Value = true, Setters = { new Setter(Border.BackgroundProperty, SystemColors.HighlightBrush, "Bd"), new Setter(ForegroundProperty, SystemColors.HighlightTextBrush) } });
            template.Seal();
            TemplateProperty.OverrideMetadata(typeof(RadNavigationViewItem), new FrameworkPropertyMetadata(template));
        }

        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(RadNavigationViewItem), new PropertyMetadata(null));

        public static readonly DependencyProperty IsExpandedProperty = DependencyProperty.Register(
            nameof(IsExpanded), typeof(bool), typeof(RadNavigationViewItem), new FrameworkPropertyMetadata(false, FrameworkPropertyMetadataOptions.BindsTwoWayByDefault));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public bool IsExpanded
        {
            get => (bool)GetValue(IsExpandedProperty);
            set => SetValue(IsExpandedProperty, value);
        }

        internal sealed class SubItemsControl : ItemsControl
        {
            protected override DependencyObject GetContainerForItemOverride() => new RadNavigationViewItem();

            protected override bool IsItemItsOwnContainerOverride(object item) => item is RadNavigationViewItem;
        }
    }

    public enum NavigationViewDisplayMode
    {
        Minimal,
        Compact,
        Expanded
    }
}
