// Stand-in for Telerik UI for WPF: grid rows, cells and the grid's event arguments.
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Media;

namespace Telerik.Windows.Controls
{
    /// <summary>A row of a data control; Item is the data item it shows.</summary>
    public partial class RadRowItem : DataGridRow
    {
        /// <summary>
        /// IsCurrent is worked out on every read from the owning WPF DataGrid. It is true only when
        /// the row's item is non-null and equals that grid's CurrentItem, and false for a row
        /// outside a DataGrid. In Telerik it is a dependency property that the grid sets; here no
        /// change notification is raised, so bindings and triggers on it do not update.
        /// </summary>
        public virtual bool IsCurrent => DataGridOwnerOf(this)?.CurrentItem == Item && Item != null;

        internal static DataGrid DataGridOwnerOf(DependencyObject row) => ItemsControl.ItemsControlFromItemContainer(row) as DataGrid;
    }

    /// <summary>The cell of a grid column and row: item, column, value.</summary>
    public partial class GridViewCellInfo
    {
        public GridViewCellInfo(object item, GridViewColumn column)
        {
            Item = item;
            Column = column;
        }

        public GridViewCellInfo(GridView.GridViewCell cell) : this(cell?.DataContext, cell?.Column)
        {
        }

        public object Item { get; }

        public GridViewColumn Column { get; }
    }

    /// <summary>Resource key of the grid theme styles (GridViewCenterAlignedCellStyle and the like).</summary>
    public partial class GridViewThemeResourceKey : ResourceKey
    {
        /// <summary>Puts the cell styles under their keys into the application's resources, once.</summary>
        internal static void RegisterStyles()
        {
            var resources = Application.Current?.Resources;
            // Telerik's themes supply these keys with full cell styles. This stub instead adds
            // them to the running application's resources, and only as styles that set
            // HorizontalContentAlignment. With no Application.Current nothing is added. Finding
            // the left-aligned key is taken to mean all three were already added.
            if (resources == null || resources.Contains(new GridViewThemeResourceKey { ResourceKey = "GridViewLeftAlignedCellStyle" }))
                return;
            foreach (var (name, alignment) in new[] { ("GridViewLeftAlignedCellStyle", HorizontalAlignment.Left), ("GridViewCenterAlignedCellStyle", HorizontalAlignment.Center), ("GridViewRightAlignedCellStyle", HorizontalAlignment.Right) })
            {
                var style = new Style(typeof(GridView.GridViewCell));
                style.Setters.Add(new Setter(Control.HorizontalContentAlignmentProperty, alignment));
                resources.Add(new GridViewThemeResourceKey { ResourceKey = name }, style);
            }
            if (!resources.Contains(typeof(CommonColumnHeader)))
                resources.Add(typeof(CommonColumnHeader), new Style(typeof(CommonColumnHeader)));
        }

        public string ResourceKey { get; set; }

        public override System.Reflection.Assembly Assembly => typeof(GridViewThemeResourceKey).Assembly;

        public override bool Equals(object obj) => obj is GridViewThemeResourceKey other && other.ResourceKey == ResourceKey;

        public override int GetHashCode() => (ResourceKey ?? string.Empty).GetHashCode();

        public override string ToString() => ResourceKey;
    }

    /// <summary>Header cell of a column group (GridViewColumnGroup.HeaderStyle targets it).</summary>
    public partial class CommonColumnHeader : ContentControl
    {
    }

    public partial class GridViewCellEditEndedEventArgs : RadRoutedEventArgs
    {
        public GridViewCellEditEndedEventArgs(RoutedEvent routedEvent, GridView.GridViewCell cell, object oldData, object newData, GridViewEditAction editAction)
            : base(routedEvent, cell)
        {
            Cell = cell;
            OldData = oldData;
            NewData = newData;
            EditAction = editAction;
        }

        public GridView.GridViewCell Cell { get; }

        public object OldData { get; }

        public object NewData { get; }

        public GridViewEditAction EditAction { get; }

        public FrameworkElement EditingElement { get; set; }
    }

    public enum GridViewEditAction
    {
        Commit,
        Cancel
    }

    public enum GridViewEditOperationType
    {
        None,
        Insert,
        Edit
    }

    public partial class GridViewRowEditEndedEventArgs : RadRoutedEventArgs
    {
        public GridViewRowEditEndedEventArgs(RoutedEvent routedEvent, GridView.GridViewRow row, GridViewEditAction editAction, GridViewEditOperationType operationType)
            : base(routedEvent, row)
        {
            Row = row;
            NewData = row?.Item;
            EditAction = editAction;
            EditOperationType = operationType;
        }

        public GridView.GridViewRow Row { get; }

        public object NewData { get; }

        public GridViewEditAction EditAction { get; }

        public GridViewEditOperationType EditOperationType { get; }
    }

    public partial class GridViewBeginningEditRoutedEventArgs : RadRoutedEventArgs
    {
        public GridViewBeginningEditRoutedEventArgs(RoutedEvent routedEvent, GridView.GridViewCell cell) : base(routedEvent, cell)
        {
            Cell = cell;
            Row = cell?.ParentRow;
        }

        public GridView.GridViewCell Cell { get; }

        public GridView.GridViewRow Row { get; }

        public bool? Cancel { get; set; }
    }

    public partial class GridViewPreparingCellForEditEventArgs : RadRoutedEventArgs
    {
        public GridViewPreparingCellForEditEventArgs(RoutedEvent routedEvent, GridViewColumn column, GridView.GridViewRow row, FrameworkElement editingElement)
            : base(routedEvent, row)
        {
            Column = column;
            Row = row;
            EditingElement = editingElement;
        }

        public GridViewColumn Column { get; }

        public GridView.GridViewRow Row { get; }

        public FrameworkElement EditingElement { get; }
    }

    public partial class GridViewCurrentCellInfoChangedEventArgs : RadRoutedEventArgs
    {
        public GridViewCurrentCellInfoChangedEventArgs(RoutedEvent routedEvent, GridViewCellInfo oldCell, GridViewCellInfo newCell) : base(routedEvent)
        {
            OldCell = oldCell;
            NewCell = newCell;
        }

        public GridViewCellInfo OldCell { get; }

        public GridViewCellInfo NewCell { get; }
    }

    /// <summary>The grid's selection-changing args; handlers may take the general SelectionChangingEventArgs.</summary>
    public partial class GridViewSelectionChangingEventArgs : SelectionChangingEventArgs
    {
        public GridViewSelectionChangingEventArgs(RoutedEvent routedEvent, IList<object> removedItems, IList<object> addedItems) : base(removedItems, addedItems)
        {
            RoutedEvent = routedEvent;
        }
    }
}

namespace Telerik.Windows.Controls.GridView
{
    /// <summary>A row of a grid with its data item.</summary>
    public partial class GridViewRowItem : RadRowItem
    {
        public GridViewDataControl GridViewDataControl => RadRowItem.DataGridOwnerOf(this) as GridViewDataControl;
    }

    public partial class GridViewRow : GridViewRowItem
    {
        /// <summary>Whether the row shows in the alternate style (odd index when AlternationCount is 2).</summary>
        public bool IsAlternating => ItemsControl.GetAlternationIndex(this) % 2 == 1
            || (GridViewDataControl?.AlternationCount == 0 && GetIndex() % 2 == 1 && GridViewDataControl?.AlternatingRowBackground != null);

        static GridViewRow()
        {
            // Same layout as the WPF row, with GridViewCellsPresenter so that the cells are GridViewCells.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GridViewRow), new FrameworkPropertyMetadata(typeof(GridViewRow)));
            var border = new FrameworkElementFactory(typeof(Border), "DGR_Border");
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(BorderBrushProperty));
            border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(BorderThicknessProperty));
            border.SetValue(SnapsToDevicePixelsProperty, true);
            var grid = new FrameworkElementFactory(typeof(SelectiveScrollingGrid));
            var column0 = new FrameworkElementFactory(typeof(ColumnDefinition));
            column0.SetValue(ColumnDefinition.WidthProperty, GridLength.Auto);
            var column1 = new FrameworkElementFactory(typeof(ColumnDefinition));
            column1.SetValue(ColumnDefinition.WidthProperty, new GridLength(1, GridUnitType.Star));
            var row0 = new FrameworkElementFactory(typeof(RowDefinition));
            row0.SetValue(RowDefinition.HeightProperty, new GridLength(1, GridUnitType.Star));
            var row1 = new FrameworkElementFactory(typeof(RowDefinition));
            row1.SetValue(RowDefinition.HeightProperty, GridLength.Auto);
            grid.AppendChild(column0);
            grid.AppendChild(column1);
            grid.AppendChild(row0);
            grid.AppendChild(row1);
            var cells = new FrameworkElementFactory(typeof(GridViewCellsPresenter));
            cells.SetValue(System.Windows.Controls.Grid.ColumnProperty, 1);
            cells.SetValue(ItemsControl.ItemsPanelProperty, new TemplateBindingExtension(ItemsPanelProperty));
            cells.SetValue(SnapsToDevicePixelsProperty, new TemplateBindingExtension(SnapsToDevicePixelsProperty));
            var details = new FrameworkElementFactory(typeof(DataGridDetailsPresenter));
            details.SetValue(System.Windows.Controls.Grid.ColumnProperty, 1);
            details.SetValue(System.Windows.Controls.Grid.RowProperty, 1);
            details.SetValue(VisibilityProperty, new TemplateBindingExtension(DetailsVisibilityProperty));
            details.SetValue(SelectiveScrollingGrid.SelectiveScrollingOrientationProperty, new System.Windows.Data.Binding(nameof(DataGrid.AreRowDetailsFrozen))
            {
                RelativeSource = new System.Windows.Data.RelativeSource(System.Windows.Data.RelativeSourceMode.FindAncestor, typeof(DataGrid), 1),
                Converter = DataGrid.RowDetailsScrollingConverter,
                ConverterParameter = SelectiveScrollingOrientation.Vertical,
            });
            var header = new FrameworkElementFactory(typeof(DataGridRowHeader));
            header.SetValue(System.Windows.Controls.Grid.RowSpanProperty, 2);
            header.SetValue(SelectiveScrollingGrid.SelectiveScrollingOrientationProperty, SelectiveScrollingOrientation.Vertical);
            header.SetValue(VisibilityProperty, new System.Windows.Data.Binding(nameof(DataGrid.HeadersVisibility))
            {
                RelativeSource = new System.Windows.Data.RelativeSource(System.Windows.Data.RelativeSourceMode.FindAncestor, typeof(DataGrid), 1),
                Converter = DataGrid.HeadersVisibilityConverter,
                ConverterParameter = DataGridHeadersVisibility.Row,
            });
            grid.AppendChild(cells);
            grid.AppendChild(details);
            grid.AppendChild(header);
            border.AppendChild(grid);
            var template = new ControlTemplate(typeof(GridViewRow)) { VisualTree = border };
            template.Seal();
            TemplateProperty.OverrideMetadata(typeof(GridViewRow), new FrameworkPropertyMetadata(template));
            BackgroundProperty.OverrideMetadata(typeof(GridViewRow), new FrameworkPropertyMetadata(SystemColors.WindowBrush));
        }

        /// <summary>The cells of the row.</summary>
        public IEnumerable<GridViewCell> Cells => this.ChildrenOfType<GridViewCell>();

        /// <summary>
        /// In Telerik, IsExpanded opens the row's hierarchy of child data. Here it only shows or
        /// collapses the WPF row details presenter through DetailsVisibility, and a Hidden details
        /// visibility reads as false.
        /// </summary>
        public bool IsExpanded
        {
            get => DetailsVisibility == Visibility.Visible;
            set => DetailsVisibility = value ? Visibility.Visible : Visibility.Collapsed;
        }
    }

    public partial class GridViewCellBase : DataGridCell
    {
    }

    /// <summary>A cell of a grid row.</summary>
    public partial class GridViewCell : GridViewCellBase
    {
        static GridViewCell()
        {
            // A border around the content that honours Padding and the content alignments; selected cells are highlighted.
            DefaultStyleKeyProperty.OverrideMetadata(typeof(GridViewCell), new FrameworkPropertyMetadata(typeof(GridViewCell)));
            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(BackgroundProperty));
            border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(BorderBrushProperty));
            border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(BorderThicknessProperty));
            border.SetValue(SnapsToDevicePixelsProperty, true);
            var presenter = new FrameworkElementFactory(typeof(ContentPresenter));
            presenter.SetValue(MarginProperty, new TemplateBindingExtension(PaddingProperty));
            presenter.SetValue(HorizontalAlignmentProperty, new TemplateBindingExtension(HorizontalContentAlignmentProperty));
            presenter.SetValue(VerticalAlignmentProperty, new TemplateBindingExtension(VerticalContentAlignmentProperty));
            presenter.SetValue(SnapsToDevicePixelsProperty, new TemplateBindingExtension(SnapsToDevicePixelsProperty));
            border.AppendChild(presenter);
            var template = new ControlTemplate(typeof(GridViewCell)) { VisualTree = border };
            var selected = new Trigger { Property = IsSelectedProperty, Value = true };
            selected.Setters.Add(new Setter(BackgroundProperty, SystemColors.HighlightBrush));
            selected.Setters.Add(new Setter(ForegroundProperty, SystemColors.HighlightTextBrush));
            selected.Setters.Add(new Setter(BorderBrushProperty, SystemColors.HighlightBrush));
            template.Triggers.Add(selected);
            var focused = new Trigger { Property = IsKeyboardFocusWithinProperty, Value = true };
            focused.Setters.Add(new Setter(BorderBrushProperty, new DynamicResourceExtension(DataGrid.FocusBorderBrushKey)));
            template.Triggers.Add(focused);
            template.Seal();
            TemplateProperty.OverrideMetadata(typeof(GridViewCell), new FrameworkPropertyMetadata(template));
            BackgroundProperty.OverrideMetadata(typeof(GridViewCell), new FrameworkPropertyMetadata(Brushes.Transparent));
            BorderBrushProperty.OverrideMetadata(typeof(GridViewCell), new FrameworkPropertyMetadata(Brushes.Transparent));
            BorderThicknessProperty.OverrideMetadata(typeof(GridViewCell), new FrameworkPropertyMetadata(new Thickness(1)));
            PaddingProperty.OverrideMetadata(typeof(GridViewCell), new FrameworkPropertyMetadata(new Thickness(3, 0, 3, 0)));
            VerticalContentAlignmentProperty.OverrideMetadata(typeof(GridViewCell), new FrameworkPropertyMetadata(VerticalAlignment.Center));
        }

        public new GridViewColumn Column => GridViewColumn.Of(base.Column);

        public GridViewRow ParentRow => this.ParentOfType<GridViewRow>();

        public GridViewDataControl DataControl => ParentRow?.GridViewDataControl;

        /// <summary>
        /// In Telerik, Value is a dependency property that the cell keeps from its column. This
        /// stub computes it on each read, and only for bound columns that have a path and a
        /// DataContext; otherwise it returns null. The path is followed by reflection over dotted
        /// public property names. Indexers, attached properties and the binding's Converter are
        /// ignored, and a missing property gives null instead of a binding error.
        /// </summary>
        public object Value => Column is GridViewBoundColumnBase bound && bound.DataMemberBinding?.Path != null && DataContext != null
            ? ReadPath(DataContext, bound.DataMemberBinding.Path.Path)
            : null;

        public bool IsInEditMode => IsEditing;

        private static object ReadPath(object source, string path)
        {
            foreach (var part in path.Split('.'))
                source = source?.GetType().GetProperty(part)?.GetValue(source);
            return source;
        }
    }

    /// <summary>The cells panel of a grid row; it makes GridViewCell containers.</summary>
    public partial class GridViewCellsPresenter : DataGridCellsPresenter
    {
        protected override DependencyObject GetContainerForItemOverride() => new GridViewCell();

        protected override bool IsItemItsOwnContainerOverride(object item) => item is GridViewCell;
    }

    public partial class RowEventArgs : RadRoutedEventArgs
    {
        public RowEventArgs(RoutedEvent routedEvent, GridViewRowItem row) : base(routedEvent, row)
        {
            Row = row;
        }

        public RowEventArgs(GridViewRowItem row)
        {
            Row = row;
        }

        public GridViewRowItem Row { get; }
    }

    public partial class RowLoadedEventArgs : EventArgs
    {
        public RowLoadedEventArgs(GridViewRowItem row, GridViewDataControl control)
        {
            Row = row;
            DataElement = row?.Item;
            GridViewDataControl = control;
        }

        public GridViewRowItem Row { get; }

        public object DataElement { get; }

        public GridViewDataControl GridViewDataControl { get; }
    }

    public partial class GridViewSelectedCellsChangedEventArgs : EventArgs
    {
        public GridViewSelectedCellsChangedEventArgs(IList<GridViewCellInfo> addedCells, IList<GridViewCellInfo> removedCells)
        {
            AddedCells = addedCells;
            RemovedCells = removedCells;
        }

        public IList<GridViewCellInfo> AddedCells { get; }

        public IList<GridViewCellInfo> RemovedCells { get; }
    }
}
