/*
 * Extends the Telerik tree view with a throttled text search and an optional way to restore the
 * last selection by path after the items change. Each change to SearchText is pushed into a
 * signal. The pipeline waits out typing pauses and snapshots the item tree on the UI thread. It
 * then computes the matching set on a pool thread and applies it back on the UI thread. When
 * ItemsSource is bound, filtering uses its default ICollectionView. When items are added directly
 * as containers, they are removed and reinserted against the snapshot, and _isRestoringItems stops
 * those edits from discarding that snapshot.
 */
using ReactiveUI;
using ReactiveUI.Primitives;
using ReactiveUI.Primitives.Signals;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using System.Windows.Input;
using Telerik.Windows.Controls;

namespace drateTro.TelerikExtensions
{
    /// <summary>
    /// OnApplyTemplate looks these parts up by name, and the control keeps working when the
    /// template lacks either of them.
    /// </summary>
    [TemplatePart(Name = PartSearchBox, Type = typeof(TextBox))]
    [TemplatePart(Name = PartClearButton, Type = typeof(Button))]
    public class MyBridalorRadTreeView : RadTreeView
    {
        // ── Template part names ────────────────────────────────────────────────
        private const string PartSearchBox = "PART_SearchBox";
        private const string PartClearButton = "PART_ClearButton";

        private const string Log = "[MyBridalorRadTreeView]";

        private Button? _clearButton;
        private TextBox? _searchBox;
        /// <summary>
        /// Receives every SearchText value from the property-changed callback; the pipeline built
        /// in the constructor is its only consumer.
        /// </summary>
        private readonly Signal<string> _searchSubject = new();
        /// <summary>
        /// Default view of ItemsSource, set by AttachView. It is null when items are added
        /// directly, and that choice sends filtering down the snapshot path instead of a view
        /// refresh.
        /// </summary>
        private ICollectionView? _view;
        private readonly IDisposable _searchSubscription;
        /// <summary>
        /// Structure of the unfiltered tree, captured before filtering removes items so they can be
        /// put back. Null means no snapshot; EnsureSnapshot builds it lazily and InvalidateSnapshot
        /// drops it.
        /// </summary>
        private List<ItemSnapshot>? _snapshotRoots;
        /// <summary>
        /// Set while this class mutates Items itself, so OnItemsChanged does not throw away the
        /// snapshot it is working from.
        /// </summary>
        private bool _isRestoringItems;
        /// <summary>
        /// Static, so every instance of this control in the process shares one remembered path.
        /// </summary>
        private static string? _lastSelectedFullPath;

        public static readonly DependencyProperty EnablePersistencePathProperty =
            DependencyProperty.Register(
                nameof(EnablePersistencePath),
                typeof(bool),
                typeof(MyBridalorRadTreeView),
                new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty ShowSearchProperty =
            DependencyProperty.Register(
                nameof(ShowSearch),
                typeof(bool),
                typeof(MyBridalorRadTreeView),
                new FrameworkPropertyMetadata(false));

        public static readonly DependencyProperty SearchTextProperty =
            DependencyProperty.Register(
                nameof(SearchText),
                typeof(string),
                typeof(MyBridalorRadTreeView),
                new FrameworkPropertyMetadata(
                    string.Empty,
                    FrameworkPropertyMetadataOptions.BindsTwoWayByDefault,
                    (d, e) =>
                    {
                        ((MyBridalorRadTreeView)d)._searchSubject.OnNext((string)e.NewValue ?? string.Empty);
                    }));


        static MyBridalorRadTreeView()
        {
            // Makes the theme style for this exact type supply the template that carries the
            // search parts.
            DefaultStyleKeyProperty.OverrideMetadata(
                typeof(MyBridalorRadTreeView),
                new FrameworkPropertyMetadata(typeof(MyBridalorRadTreeView)));
        }

        public MyBridalorRadTreeView()
        {
            // Emits only after 150 ms without a new value and drops a value equal to the last one
            // emitted. For example, typing "a","b" quickly yields only "ab", and clearing then
            // retyping "ab" within the window yields nothing new.
            _searchSubscription = _searchSubject
                .Throttle(TimeSpan.FromMilliseconds(150))
                .DistinctUntilChanged()
                .ObserveOn(RxSchedulers.MainThreadScheduler)    // optional but explicit
                .Select(text =>
                {
                    // The snapshot is read from live UI elements, so it has to be built here on
                    // the UI thread before the hop to the pool.
                    EnsureSnapshot();
                    var roots = _snapshotRoots;
                    return new { Text = text, Roots = roots };
                })
                .ObserveOn(RxSchedulers.TaskpoolScheduler)
                .Select(ctx => ComputeMatchingSet(ctx.Text, ctx.Roots))
                .ObserveOn(RxSchedulers.MainThreadScheduler) // wichtig: ObservableCollection nur UI-Thread
                .Subscribe(result =>
                {
                    // Back on the UI thread; removing and inserting items can pull focus away, so
                    // focus is handed back to the search box afterwards.
                    ApplyMatchingResult(result);

                    if (_searchBox is not null)
                    {
                        _searchBox.Focus();
                    }
                });


            // Re-attaches the focus handlers on load; the attach method removes before adding, so
            // repeated loads never double-subscribe.
            Loaded += (_, __) =>
            {
                AttachSearchBoxFocusLogging();
            };
        }

        public bool EnablePersistencePath
        {
            get => (bool)GetValue(EnablePersistencePathProperty);
            set => SetValue(EnablePersistencePathProperty, value);
        }

        public bool ShowSearch
        {
            get => (bool)GetValue(ShowSearchProperty);
            set => SetValue(ShowSearchProperty, value);
        }

        public string SearchText
        {
            get => (string)GetValue(SearchTextProperty);
            set => SetValue(SearchTextProperty, value);
        }

        public void FocusSearchBox()
        {
            // Deferred through the dispatcher so it runs after pending work; SelectAll lets the
            // next keystroke replace the old query, and without a search box the tree itself takes
            // focus.
            Dispatcher.BeginInvoke(() =>
            {
                if (_searchBox is not null)
                {
                    _searchBox.Focus();
                    _searchBox.SelectAll();
                }
                else
                {
                    Focus();
                }
            });
        }

        #region Tasten Up/Down bei aktivem Filter

        /// <summary>
        /// Pfeiltasten Up/Down navigieren zwischen gefilterten, sichtbaren Items.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPreviewKeyDown(KeyEventArgs e)
        {
            if (e.Key == Key.Down || e.Key == Key.Up)
            {
                // Custom navigation applies only in snapshot mode (active filter and no collection
                // view); otherwise the base class handles the arrows.
                if (IsFilterActive() && _view is null)
                {
                    e.Handled = true;
                    NavigateFilteredItems(downward: e.Key == Key.Down);
                    return;
                }
            }
            base.OnPreviewKeyDown(e);
        }

        private bool IsFilterActive()
        {
            // Whitespace-only text does not count, and the filter counts as active only once a
            // snapshot exists.
            return !string.IsNullOrEmpty(SearchText?.Trim()) && _snapshotRoots is not null;
        }

        /// <summary>
        /// Navigiert durch alle aktuell sichtbaren Items des gefilterten Baums.
        /// </summary>
        private void NavigateFilteredItems(bool downward)
        {
            // Depth-first order of visible items, which matches their on-screen order.
            var flat = GetFlatVisibleItems().ToList();
            if (flat.Count == 0) return;

            // SelectedItem in RadTreeView ist object?, kann also entweder das
            // RadTreeViewItem-Wrapper ODER das darunterliegende Model sein.
            var current = SelectedItem as RadTreeViewItem
                          ?? flat.FirstOrDefault(i => i.IsSelected);

            if (current is null)
            {
                // With nothing selected, Down picks the first visible item and Up picks the last.
                flat[downward ? 0 : flat.Count - 1].IsSelected = true;
                return;
            }

            int idx = flat.IndexOf(current);
            // A selection that is not among the visible items is treated like no selection.
            if (idx < 0)
            {
                flat[downward ? 0 : flat.Count - 1].IsSelected = true;
                return;
            }

            int newIdx = downward ? idx + 1 : idx - 1;
            // There is no wrap-around: Down on the last item and Up on the first do nothing.
            if (newIdx >= 0 && newIdx < flat.Count)
                flat[newIdx].IsSelected = true;
        }

        /// <summary>
        /// Tiefensuche über alle RadTreeViewItems, die in der aktuellen Baum-Presenter-
        /// Hierarchie als Visibility.Visible markiert sind (also den Filter überlebt haben).
        /// </summary>
        private IEnumerable<RadTreeViewItem> GetFlatVisibleItems()
        {
            foreach (var root in Items.OfType<RadTreeViewItem>())
            {
                foreach (var item in GetFlatVisibleRecursive(root))
                    yield return item;
            }
        }

        private static IEnumerable<RadTreeViewItem> GetFlatVisibleRecursive(RadTreeViewItem item)
        {
            // A non-visible item hides its whole subtree; a collapsed item is yielded but its
            // children are not.
            if (item.Visibility != Visibility.Visible) yield break;

            yield return item;

            if (!item.IsExpanded) yield break;

            foreach (var child in item.Items.OfType<RadTreeViewItem>())
            {
                foreach (var nested in GetFlatVisibleRecursive(child))
                    yield return nested;
            }
        }

        #endregion
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();

            // The template can be applied more than once, so handlers on the old parts are removed
            // before the new parts are looked up.
            if (_clearButton is not null)
                _clearButton.Click -= ClearButton_Click;

            if (_searchBox is not null)
            {
                _searchBox.LostFocus -= SearchBox_LostFocus;
                _searchBox.GotFocus -= SearchBox_GotFocus;
            }

            _clearButton = GetTemplateChild(PartClearButton) as Button;
            _searchBox = GetTemplateChild(PartSearchBox) as TextBox;

            if (_clearButton is not null)
                _clearButton.Click += ClearButton_Click;

            AttachSearchBoxFocusLogging();

            // The view is attached here as well as on an ItemsSource change, so the filter is in
            // place either way.
            AttachView();
        }

        // ── Search Box focus logging ───────────────────────────────────────────

        private void AttachSearchBoxFocusLogging()
        {
            if (_searchBox is null) return;
            _searchBox.LostFocus -= SearchBox_LostFocus;
            _searchBox.GotFocus -= SearchBox_GotFocus;
            _searchBox.LostFocus += SearchBox_LostFocus;
            _searchBox.GotFocus += SearchBox_GotFocus;
        }

        private void SearchBox_GotFocus(object sender, RoutedEventArgs e)
        {
        }

        private void SearchBox_LostFocus(object sender, RoutedEventArgs e)
        {
            var nativeWindow = Keyboard.FocusedElement;
        }

        // ── Events ─────────────────────────────────────────────────────────────

        private void ClearButton_Click(object sender, RoutedEventArgs e)
        {
            SearchText = string.Empty;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);

            // Selection changes refresh the stored path; toggling persistence refreshes it too,
            // and switching it off clears it.
            if (e.Property == SelectedItemProperty)
            {
                UpdateLastSelectedPath();
                return;
            }

            if (e.Property == EnablePersistencePathProperty)
            {
                UpdateLastSelectedPath();
                return;
            }

            if (e.Property == ItemsSourceProperty)
                AttachView();

        }

        protected override void OnItemsChanged(NotifyCollectionChangedEventArgs e)
        {
            // CRITICAL: Capture the last selected path BEFORE base.OnItemsChanged()
            // because RadTreeView clears SelectedItem during collection mutations.
            string? lastSelected = _lastSelectedFullPath;
            base.OnItemsChanged(e);

            // Only invalidate snapshot when NOT in filter mode (search is empty).
            // When filter is active, the search pipeline manages its own snapshot.
            if (!_isRestoringItems && string.IsNullOrWhiteSpace(SearchText))
                InvalidateSnapshot();

            // Restore selection after collection change when persistence is enabled
            if (EnablePersistencePath && !string.IsNullOrWhiteSpace(lastSelected))
            {
                // Runs after the current collection change has been processed, using the path
                // captured before the base call.
                Dispatcher.BeginInvoke(() =>
                {
                    // First: set selection without moving focus
                    SelectItemByPath(lastSelected);

                    // Second: if search box doesn't have focus, claim focus on parent window
                    // to prevent the tree view from stealing focus
                    if (_searchBox is null || !_searchBox.IsKeyboardFocused)
                    {
                        // Looks for the nearest RadWindow ancestor; if there is none, focus is
                        // left alone.
                        var parentWindow = this.ParentOfType<RadWindow>();
                        parentWindow?.Focus();
                    }
                });
            }
        }

        /// <summary>
        /// Returns early when SelectedItem is null, so clearing the selection keeps the previously
        /// stored path.
        /// </summary>
        private void UpdateLastSelectedPath()
        {
            if (SelectedItem is null)
                return;

            _lastSelectedFullPath = EnablePersistencePath
                ? (SelectedItem as RadTreeViewItem ?? ContainerFromItemRecursive(SelectedItem))?.FullPath
                : null;
        }

        // ── Search / Filter ────────────────────────────────────────────────────

        private void AttachView()
        {
            var source = ItemsSource;

            // Without an ItemsSource there is no view, and the snapshot path is used instead.
            _view = source is not null
                ? CollectionViewSource.GetDefaultView(source)
                : null;

            if (_view is not null)
                _view.Filter = FilterItem;
        }

        /// <summary>
        /// Called per item on every Refresh. For example, " ab " is trimmed to "ab" and matches an
        /// item whose string property is "Cabin", ignoring case.
        /// </summary>
        private bool FilterItem(object item)
        {
            string? text = SearchText?.Trim();
            if (string.IsNullOrEmpty(text))
                return true;

            return GetSearchTexts(item).Any(v =>
                v.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);
        }

        private MatchingResult ComputeMatchingSet(string searchText, List<ItemSnapshot>? roots)
        {
            string? text = searchText?.Trim();
            // With no snapshot the result is an empty set, meaning nothing stays visible.
            if (roots is null)
                return new MatchingResult { SearchText = text, VisibleItems = new HashSet<RadTreeViewItem>() };

            // Blank text yields a null set, which ApplyMatchingResult treats as restoring
            // everything.
            if (string.IsNullOrWhiteSpace(text))
            {
                // null = kein Filter = alles sichtbar
                return new MatchingResult { SearchText = text, VisibleItems = null };
            }

            var result = new HashSet<RadTreeViewItem>();
            foreach (var root in roots)
                CollectMatches(root, text, result);

            return new MatchingResult { SearchText = text, VisibleItems = result };
        }

        /// <summary>
        /// Children are visited first so ancestors of matches are kept. For example, with Fruit
        /// &gt; Apple and Fruit &gt; Pear, searching "app" keeps Apple and Fruit and drops Pear.
        /// </summary>
        private bool CollectMatches(ItemSnapshot snap, string text, HashSet<RadTreeViewItem> result)
        {
            bool anyChildMatches = false;
            foreach (var child in snap.Children)
            {
                if (CollectMatches(child, text, result))
                    anyChildMatches = true;
            }

            bool selfMatches = snap.SearchTexts.Any(
                t => t.IndexOf(text, StringComparison.OrdinalIgnoreCase) >= 0);

            if (selfMatches || anyChildMatches)
            {
                result.Add(snap.Item);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Wendet das Suchergebnis an: mit ItemsSource über die ICollectionView,
        /// sonst durch Abgleich der Items mit dem Schnappschuss.
        /// Kein Filter -> alle Items wiederherstellen.
        /// </summary>
        private void ApplyMatchingResult(MatchingResult result)
        {
            // FILTER-MODUS
            if (_view is not null)
            {
                // Verlass auf die ICollectionView statt auf die 3-Ebenen-Filter-Logik
                _view.Refresh();
                return;
            }

            // Rebuilds the snapshot if it was dropped since the pipeline took it.
            EnsureSnapshot();

            if (result.VisibleItems is null)
            {
                // Restoring also invalidates the snapshot, so the next query captures the tree
                // afresh.
                RestoreAllItems();
                return;
            }

            _isRestoringItems = true;
            try
            {
                // The desired roots keep snapshot order, which is the original order of the tree.
                var desiredRoots = _snapshotRoots!
                .Where(s => result.VisibleItems.Contains(s.Item))
                .Select(s => s.Item)
                .ToList();

                // OC und snapshot nach dem ausgewählte Root-Items umordnen und fehlende Items zurucksetzen.
                ApplyDiff(Items, desiredRoots);

                foreach (var root in _snapshotRoots!.Where(s => result.VisibleItems.Contains(s.Item)))
                {
                    // Matched roots are expanded so that their matching descendants can be seen.
                    root.Item.IsExpanded = true;
                    ApplyChildDiff(root, result.VisibleItems);
                }
            }
            finally
            {
                _isRestoringItems = false;
            }
        }

        /// <summary>
        /// Applies the same diff one level down, recursing only into children that are kept.
        /// </summary>
        private void ApplyChildDiff(ItemSnapshot snap, HashSet<RadTreeViewItem> visible)
        {
            // Filter children that are designated as visible
            var desiredChildren = snap.Children
                .Where(c => visible.Contains(c.Item))
                .Select(c => c.Item)
                .ToList();

            ApplyDiff(snap.Item.Items, desiredChildren);

            // Recurse: set state for every snapshot node in the tree
            foreach (var child in snap.Children.Where(c => visible.Contains(c.Item)))
            {
                child.Item.Visibility = Visibility.Visible;
                child.Item.IsExpanded = true;
                ApplyChildDiff(child, visible);
            }
        }

        /// <summary>
        /// Reshapes the collection into the desired list in order. For example, with [A,B,C] and
        /// desired [C,A], B is removed giving [A,C]; at index 0, C is moved to the front giving
        /// [C,A]; at index 1, A already fits.
        /// </summary>
        private static void ApplyDiff(ItemCollection collection, List<RadTreeViewItem> desired)
        {
            // 1. Remove items that are no longer visible
            var toRemove = collection.OfType<RadTreeViewItem>()
                .Except(desired)
                .ToList();

            foreach (var item in toRemove)
                collection.Remove(item);

            // 2. Insert missing items at correct position (skip if already in place)
            for (int i = 0; i < desired.Count; i++)
            {
                // An item found elsewhere is removed before insertion, so it is moved rather than
                // added twice.
                if (i >= collection.Count || collection[i] != desired[i])
                {
                    if (collection.Contains(desired[i]))
                        collection.Remove(desired[i]);

                    collection.Insert(i, desired[i]);
                }
            }

            // 3. Defensive explicit Visible reset for all items in the filtered set.
            foreach (var item in desired)
                item.Visibility = Visibility.Visible;
        }

        private void RestoreAllItems()
        {
            if (_snapshotRoots is null) return;

            _isRestoringItems = true;
            try
            {
                // Clearing and re-adding in snapshot order brings back the filtered-out items in
                // their original positions.
                Items.Clear();

                foreach (var snap in _snapshotRoots)
                {
                    RestoreChildrenRecursive(snap);
                    snap.Item.Visibility = Visibility.Visible;
                    Items.Add(snap.Item);
                }
            }
            finally
            {
                _isRestoringItems = false;
                // Runs even if restoring fails, so a stale snapshot is never reused.
                InvalidateSnapshot();
            }
        }

        private void RestoreChildrenRecursive(ItemSnapshot snap)
        {
            // Rebuilds the children from the snapshot, and every restored node ends up visible and
            // expanded.
            snap.Item.Items.Clear();
            foreach (var child in snap.Children)
            {
                child.Item.Visibility = Visibility.Visible;
                RestoreChildrenRecursive(child);
                snap.Item.Items.Add(child.Item);
            }
            snap.Item.IsExpanded = true;
        }


        /// <summary>
        /// An existing snapshot is kept until it is invalidated, so items removed by a filter are
        /// still remembered across queries.
        /// </summary>
        private void EnsureSnapshot()
        {
            if (_snapshotRoots is not null)
                return;

            _snapshotRoots = Items
                .OfType<RadTreeViewItem>()
                .Select(BuildSnapshot)
                .ToList();
        }

        private void InvalidateSnapshot()
        {
            _snapshotRoots = null;
        }

        /// <summary>
        /// Recurses through the container children, capturing each node's search strings once.
        /// </summary>
        private static ItemSnapshot BuildSnapshot(RadTreeViewItem item)
        {
            var children = item.Items.OfType<RadTreeViewItem>()
                .Select(BuildSnapshot)
                .ToList();

            return new ItemSnapshot
            {
                Item = item,
                SearchTexts = ExtractSearchTexts(item),
                Children = children
            };
        }

        // ── Text extraction ────────────────────────────────────────────────────

        private static string[] ExtractSearchTexts(RadTreeViewItem item)
        {
            var texts = new List<string>();
            Collect(item.Header, texts);
            Collect(item.DataContext, texts);
            return texts.ToArray();
        }

        /// <summary>
        /// Used by the view filter: a string item is its own text, and any other item offers its
        /// non-empty readable string properties, read by reflection on each call.
        /// </summary>
        private static IEnumerable<string> GetSearchTexts(object item)
        {
            if (item is string text)
            {
                yield return text;
                yield break;
            }

            foreach (var prop in item.GetType().GetProperties())
            {
                if (!prop.CanRead || prop.PropertyType != typeof(string))
                    continue;

                if (prop.GetValue(item) is string s && !string.IsNullOrEmpty(s))
                    yield return s;
            }
        }

        /// <summary>
        /// A string source is added as is; any other source contributes its non-empty readable
        /// string properties. Null and empty values add nothing.
        /// </summary>
        private static void Collect(object? src, List<string> list)
        {
            if (src is null) return;

            if (src is string s)
            {
                if (!string.IsNullOrEmpty(s))
                    list.Add(s);
                return;
            }

            foreach (var prop in src.GetType().GetProperties())
            {
                if (!prop.CanRead || prop.PropertyType != typeof(string))
                    continue;

                if (prop.GetValue(src) is string val && !string.IsNullOrEmpty(val))
                    list.Add(val);
            }
        }

        // ── Snapshot data type ─────────────────────────────────────────────────

        private class ItemSnapshot
        {
            /// <summary>
            /// The container itself, reused when items are reinserted.
            /// </summary>
            public RadTreeViewItem Item { get; set; } = null!;
            public string[] SearchTexts { get; set; } = null!;
            public List<ItemSnapshot> Children { get; set; } = null!;
        }

        private class MatchingResult
        {
            public string? SearchText { get; set; }
            /// <summary>
            /// Null means no filter; an empty set means nothing matches.
            /// </summary>
            public HashSet<RadTreeViewItem>? VisibleItems { get; set; } // null = kein Filter
        }

    }
}
