// Stand-in for Telerik UI for WPF: grid columns are content elements that the grid shows through a DataGridColumn of its own; cells are built by CreateCellElement.
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Globalization;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Controls.Primitives;
using System.Windows.Data;
using Telerik.Windows.Controls.GridView;
using Telerik.Windows.Data;

namespace Telerik.Windows.Controls
{
    public enum GridViewLengthUnitType
    {
        Auto,
        Pixel,
        SizeToCells,
        SizeToHeader,
        Star
    }

    /// <summary>Column width: a pixel value, Auto, size-to-cells, size-to-header or a star share.</summary>
    [TypeConverter(typeof(GridViewLengthConverter))]
    public struct GridViewLength : IEquatable<GridViewLength>
    {
        public GridViewLength(double pixels) : this(pixels, GridViewLengthUnitType.Pixel)
        {
        }

        public GridViewLength(double value, GridViewLengthUnitType type)
        {
            Value = value;
            UnitType = type;
        }

        public double Value { get; }

        public GridViewLengthUnitType UnitType { get; }

        public bool IsAuto => UnitType == GridViewLengthUnitType.Auto;

        public bool IsStar => UnitType == GridViewLengthUnitType.Star;

        public bool IsAbsolute => UnitType == GridViewLengthUnitType.Pixel;

        public static GridViewLength Auto => new GridViewLength(1, GridViewLengthUnitType.Auto);

        public static GridViewLength SizeToCells => new GridViewLength(1, GridViewLengthUnitType.SizeToCells);

        public static GridViewLength SizeToHeader => new GridViewLength(1, GridViewLengthUnitType.SizeToHeader);

        public static GridViewLength Star => new GridViewLength(1, GridViewLengthUnitType.Star);

        public static implicit operator DataGridLength(GridViewLength length)
        {
            switch (length.UnitType)
            {
                case GridViewLengthUnitType.Auto: return DataGridLength.Auto;
                case GridViewLengthUnitType.SizeToCells: return DataGridLength.SizeToCells;
                case GridViewLengthUnitType.SizeToHeader: return DataGridLength.SizeToHeader;
                case GridViewLengthUnitType.Star: return new DataGridLength(length.Value, DataGridLengthUnitType.Star);
                default: return new DataGridLength(length.Value);
            }
        }

        public static implicit operator GridViewLength(DataGridLength length)
        {
            switch (length.UnitType)
            {
                case DataGridLengthUnitType.Auto: return Auto;
                case DataGridLengthUnitType.SizeToCells: return SizeToCells;
                case DataGridLengthUnitType.SizeToHeader: return SizeToHeader;
                case DataGridLengthUnitType.Star: return new GridViewLength(length.Value, GridViewLengthUnitType.Star);
                default: return new GridViewLength(length.Value);
            }
        }

        public static implicit operator GridViewLength(double pixels) => new GridViewLength(pixels);

        public bool Equals(GridViewLength other) => UnitType == other.UnitType && Value.Equals(other.Value);

        public override bool Equals(object obj) => obj is GridViewLength other && Equals(other);

        public override int GetHashCode() => Value.GetHashCode() ^ (int)UnitType;

        public static bool operator ==(GridViewLength a, GridViewLength b) => a.Equals(b);

        public static bool operator !=(GridViewLength a, GridViewLength b) => !a.Equals(b);

        public override string ToString() => ((DataGridLength)this).ToString();
    }

    public partial class GridViewLengthConverter : TypeConverter
    {
        private static readonly DataGridLengthConverter Inner = new DataGridLengthConverter();

        public override bool CanConvertFrom(ITypeDescriptorContext context, Type sourceType) => Inner.CanConvertFrom(context, sourceType);

        public override object ConvertFrom(ITypeDescriptorContext context, CultureInfo culture, object value)
            => (GridViewLength)(DataGridLength)Inner.ConvertFrom(context, culture, value);

        public override bool CanConvertTo(ITypeDescriptorContext context, Type destinationType) => destinationType == typeof(string);

        public override object ConvertTo(ITypeDescriptorContext context, CultureInfo culture, object value, Type destinationType)
            => value is GridViewLength length ? Inner.ConvertTo(context, culture, (DataGridLength)length, destinationType) : base.ConvertTo(context, culture, value, destinationType);
    }

    [Flags]
    public enum GridViewEditTriggers
    {
        None = 0,
        CellClick = 1,
        CurrentCellClick = 2,
        F2 = 4,
        TextInput = 8,
        Default = CurrentCellClick | F2 | TextInput
    }

    public enum SortingState
    {
        None,
        Ascending,
        Descending
    }

    /// <summary>
    /// A grid column, a content element as Telerik's: it takes the grid's DataContext and raises its routed events
    /// on to the grid. The grid shows it through a DataGridColumn of its own (Host) that hands the cells, the edit
    /// cells, header, width, visibility and sorting to the column; the cell content comes from CellTemplate,
    /// CellTemplateSelector or CreateCellElement.
    /// </summary>
    public partial class GridViewColumn : FrameworkContentElement
    {
        public static readonly DependencyProperty HeaderProperty = DependencyProperty.Register(
            nameof(Header), typeof(object), typeof(GridViewColumn), new PropertyMetadata(null, (d, e) => ((GridViewColumn)d).Host.Header = e.NewValue));

        public static readonly DependencyProperty WidthProperty = DependencyProperty.Register(
            nameof(Width), typeof(GridViewLength), typeof(GridViewColumn),
            new PropertyMetadata(GridViewLength.Auto, (d, e) => ((GridViewColumn)d).Host.Width = (GridViewLength)e.NewValue));

        public static readonly DependencyProperty MinWidthProperty = DependencyProperty.Register(
            nameof(MinWidth), typeof(double), typeof(GridViewColumn), new PropertyMetadata(20d, (d, e) => ((GridViewColumn)d).Host.MinWidth = (double)e.NewValue));

        public static readonly DependencyProperty IsReadOnlyProperty = DependencyProperty.Register(
            nameof(IsReadOnly), typeof(bool), typeof(GridViewColumn), new PropertyMetadata(false, (d, e) => ((GridViewColumn)d).Host.IsReadOnly = (bool)e.NewValue));

        public static readonly DependencyProperty SortMemberPathProperty = DependencyProperty.Register(
            nameof(SortMemberPath), typeof(string), typeof(GridViewColumn), new PropertyMetadata(null, (d, e) => ((GridViewColumn)d).Host.SortMemberPath = (string)e.NewValue));

        public static readonly DependencyProperty CellStyleProperty = DependencyProperty.Register(
            nameof(CellStyle), typeof(Style), typeof(GridViewColumn), new PropertyMetadata(null, (d, e) => ((GridViewColumn)d).Host.CellStyle = (Style)e.NewValue));

        public static readonly DependencyProperty UniqueNameProperty = DependencyProperty.Register(
            nameof(UniqueName), typeof(string), typeof(GridViewColumn), new PropertyMetadata(null));

        public static readonly DependencyProperty IsVisibleProperty = DependencyProperty.Register(
            nameof(IsVisible), typeof(bool), typeof(GridViewColumn),
            new PropertyMetadata(true, (d, e) => ((GridViewColumn)d).Host.Visibility = (bool)e.NewValue ? Visibility.Visible : Visibility.Collapsed));

        public static readonly DependencyProperty IsFilterableProperty = DependencyProperty.Register(
            nameof(IsFilterable), typeof(bool), typeof(GridViewColumn), new PropertyMetadata(true));

        public static readonly DependencyProperty IsGroupableProperty = DependencyProperty.Register(
            nameof(IsGroupable), typeof(bool), typeof(GridViewColumn), new PropertyMetadata(true));

        public static readonly DependencyProperty IsResizableProperty = DependencyProperty.Register(
            nameof(IsResizable), typeof(bool), typeof(GridViewColumn), new PropertyMetadata(true, (d, e) => ((GridViewColumn)d).Host.CanUserResize = (bool)e.NewValue));

        public static readonly DependencyProperty IsSortableProperty = DependencyProperty.Register(
            nameof(IsSortable), typeof(bool), typeof(GridViewColumn), new PropertyMetadata(true, (d, e) => ((GridViewColumn)d).Host.CanUserSort = (bool)e.NewValue));

        public static readonly DependencyProperty SortingStateProperty = DependencyProperty.Register(
            nameof(SortingState), typeof(SortingState), typeof(GridViewColumn), new PropertyMetadata(SortingState.None, (d, e) =>
            {
                var state = (SortingState)e.NewValue;
                ((GridViewColumn)d).Host.SortDirection = state == SortingState.None ? (ListSortDirection?)null
                    : state == SortingState.Ascending ? ListSortDirection.Ascending : ListSortDirection.Descending;
            }));

        public static readonly DependencyProperty TextAlignmentProperty = DependencyProperty.Register(
            nameof(TextAlignment), typeof(TextAlignment), typeof(GridViewColumn), new PropertyMetadata(TextAlignment.Left));

        public static readonly DependencyProperty CellTemplateProperty = DependencyProperty.Register(
            nameof(CellTemplate), typeof(DataTemplate), typeof(GridViewColumn), new PropertyMetadata(null));

        public static readonly DependencyProperty CellTemplateSelectorProperty = DependencyProperty.Register(
            nameof(CellTemplateSelector), typeof(DataTemplateSelector), typeof(GridViewColumn), new PropertyMetadata(null));

        public static readonly DependencyProperty CellEditTemplateProperty = DependencyProperty.Register(
            nameof(CellEditTemplate), typeof(DataTemplate), typeof(GridViewColumn), new PropertyMetadata(null));

        public static readonly DependencyProperty FooterProperty = DependencyProperty.Register(
            nameof(Footer), typeof(object), typeof(GridViewColumn), new PropertyMetadata(null));

        public static readonly DependencyProperty ColumnGroupNameProperty = DependencyProperty.Register(
            nameof(ColumnGroupName), typeof(string), typeof(GridViewColumn), new PropertyMetadata(null, (d, e) => ((GridViewColumn)d).DataControl?.UpdateColumnGroups()));

        public static readonly DependencyProperty HeaderTextAlignmentProperty = DependencyProperty.Register(
            nameof(HeaderTextAlignment), typeof(TextAlignment), typeof(GridViewColumn), new PropertyMetadata(TextAlignment.Left));

        public static readonly DependencyProperty FooterTextAlignmentProperty = DependencyProperty.Register(
            nameof(FooterTextAlignment), typeof(TextAlignment), typeof(GridViewColumn), new PropertyMetadata(TextAlignment.Left));

        public static readonly DependencyProperty CellStyleSelectorProperty = DependencyProperty.Register(
            nameof(CellStyleSelector), typeof(StyleSelector), typeof(GridViewColumn), new PropertyMetadata(null));

        public static readonly DependencyProperty EditTriggersProperty = DependencyProperty.Register(
            nameof(EditTriggers), typeof(GridViewEditTriggers), typeof(GridViewColumn), new PropertyMetadata(GridViewEditTriggers.Default));

        public static readonly DependencyProperty HeaderCellStyleProperty = DependencyProperty.Register(
            nameof(HeaderCellStyle), typeof(Style), typeof(GridViewColumn), new PropertyMetadata(null, (d, e) => ((GridViewColumn)d).UpdateHeaderStyle()));

        private readonly AggregateFunctionCollection aggregateFunctions = new AggregateFunctionCollection();
        private GridViewColumnGroup columnGroup;
        private bool showsGroupHeader;

        public GridViewColumn()
        {
            // Telerik's RadGridView builds its own cells and headers, but this stub shows every
            // column through a WPF DataGrid column (Host). That is why the property callbacks
            // above copy header, width, visibility, sorting and styles onto Host.
            Host = new ColumnHost(this);
        }

        /// <summary>The DataGridColumn through which the grid shows this column.</summary>
        internal ColumnHost Host { get; }

        public object Header
        {
            get => GetValue(HeaderProperty);
            set => SetValue(HeaderProperty, value);
        }

        [TypeConverter(typeof(GridViewLengthConverter))]
        public GridViewLength Width
        {
            get => (GridViewLength)GetValue(WidthProperty);
            set => SetValue(WidthProperty, value);
        }

        public double MinWidth
        {
            get => (double)GetValue(MinWidthProperty);
            set => SetValue(MinWidthProperty, value);
        }

        public bool IsReadOnly
        {
            get => (bool)GetValue(IsReadOnlyProperty);
            set => SetValue(IsReadOnlyProperty, value);
        }

        public string SortMemberPath
        {
            get => (string)GetValue(SortMemberPathProperty);
            set => SetValue(SortMemberPathProperty, value);
        }

        /// <summary>Style of the column's cells.</summary>
        public Style CellStyle
        {
            get => (Style)GetValue(CellStyleProperty);
            set => SetValue(CellStyleProperty, value);
        }

        public string UniqueName
        {
            get => (string)GetValue(UniqueNameProperty);
            set => SetValue(UniqueNameProperty, value);
        }

        public bool IsVisible
        {
            get => (bool)GetValue(IsVisibleProperty);
            set => SetValue(IsVisibleProperty, value);
        }

        public bool IsFilterable
        {
            get => (bool)GetValue(IsFilterableProperty);
            set => SetValue(IsFilterableProperty, value);
        }

        public bool IsGroupable
        {
            get => (bool)GetValue(IsGroupableProperty);
            set => SetValue(IsGroupableProperty, value);
        }

        public bool IsResizable
        {
            get => (bool)GetValue(IsResizableProperty);
            set => SetValue(IsResizableProperty, value);
        }

        public bool IsSortable
        {
            get => (bool)GetValue(IsSortableProperty);
            set => SetValue(IsSortableProperty, value);
        }

        public SortingState SortingState
        {
            get => (SortingState)GetValue(SortingStateProperty);
            set => SetValue(SortingStateProperty, value);
        }

        public TextAlignment TextAlignment
        {
            get => (TextAlignment)GetValue(TextAlignmentProperty);
            set => SetValue(TextAlignmentProperty, value);
        }

        public DataTemplate CellTemplate
        {
            get => (DataTemplate)GetValue(CellTemplateProperty);
            set => SetValue(CellTemplateProperty, value);
        }

        public DataTemplateSelector CellTemplateSelector
        {
            get => (DataTemplateSelector)GetValue(CellTemplateSelectorProperty);
            set => SetValue(CellTemplateSelectorProperty, value);
        }

        public DataTemplate CellEditTemplate
        {
            get => (DataTemplate)GetValue(CellEditTemplateProperty);
            set => SetValue(CellEditTemplateProperty, value);
        }

        public object Footer
        {
            get => GetValue(FooterProperty);
            set => SetValue(FooterProperty, value);
        }

        public string ColumnGroupName
        {
            get => (string)GetValue(ColumnGroupNameProperty);
            set => SetValue(ColumnGroupNameProperty, value);
        }

        public TextAlignment HeaderTextAlignment
        {
            get => (TextAlignment)GetValue(HeaderTextAlignmentProperty);
            set => SetValue(HeaderTextAlignmentProperty, value);
        }

        public TextAlignment FooterTextAlignment
        {
            get => (TextAlignment)GetValue(FooterTextAlignmentProperty);
            set => SetValue(FooterTextAlignmentProperty, value);
        }

        /// <summary>Picks the style of each cell of the column from its row item.</summary>
        public StyleSelector CellStyleSelector
        {
            get => (StyleSelector)GetValue(CellStyleSelectorProperty);
            set => SetValue(CellStyleSelectorProperty, value);
        }

        /// <summary>How the user starts editing a cell of the column; None keeps the cells from entering edit mode.</summary>
        public GridViewEditTriggers EditTriggers
        {
            get => (GridViewEditTriggers)GetValue(EditTriggersProperty);
            set => SetValue(EditTriggersProperty, value);
        }

        /// <summary>Style of the column's header cell.</summary>
        public Style HeaderCellStyle
        {
            get => (Style)GetValue(HeaderCellStyleProperty);
            set => SetValue(HeaderCellStyleProperty, value);
        }

        /// <summary>The header shows HeaderCellStyle, with the ToolTip added on top when one is set, and the column group's header above it.</summary>
        private void UpdateHeaderStyle()
        {
            var style = HeaderCellStyle;
            if (ToolTip != null)
            {
                style = new Style(HeaderCellStyle?.TargetType ?? typeof(DataGridColumnHeader), HeaderCellStyle);
                style.Setters.Add(new Setter(FrameworkElement.ToolTipProperty, ToolTip));
            }
            if (columnGroup != null)
            {
                var grouped = new Style(style?.TargetType ?? typeof(DataGridColumnHeader), style);
                grouped.Setters.Add(new Setter(Control.TemplateProperty, CreateGroupedHeaderTemplate(showsGroupHeader ? columnGroup : null)));
                style = grouped;
            }
            Host.HeaderStyle = style;
        }

        protected override void OnPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            base.OnPropertyChanged(e);
            if (e.Property == ToolTipProperty)
                UpdateHeaderStyle();
        }

        /// <summary>Puts the column under a column group; the first column of a run of the group shows the group's header.</summary>
        internal void ShowColumnGroup(GridViewColumnGroup group, bool showHeader)
        {
            if (group == columnGroup && showHeader == showsGroupHeader)
                return;
            columnGroup = group;
            showsGroupHeader = showHeader;
            UpdateHeaderStyle();
        }

        /// <summary>
        /// Header of a grouped column: a row for the group's header (one height in all headers of the grid), then the column header
        /// with its resize grip. The group's header may reach over the next columns of its group.
        /// </summary>
        private static ControlTemplate CreateGroupedHeaderTemplate(GridViewColumnGroup group)
        {
            var root = new FrameworkElementFactory(typeof(GroupedHeaderGrid));

            var groupPanel = new FrameworkElementFactory(typeof(OverflowPanel));
            var groupHeader = new FrameworkElementFactory(typeof(CommonColumnHeader));
            groupHeader.SetValue(FrameworkElement.TagProperty, group);
            if (group?.HeaderStyle != null)
                groupHeader.SetValue(FrameworkElement.StyleProperty, group.HeaderStyle);
            if (group?.HeaderTemplate != null)
                groupHeader.SetValue(ContentControl.ContentTemplateProperty, group.HeaderTemplate);
            groupHeader.AddHandler(FrameworkElement.LoadedEvent, new RoutedEventHandler(GroupHeader_Loaded));
            groupPanel.AppendChild(groupHeader);
            root.AppendChild(groupPanel);

            var border = new FrameworkElementFactory(typeof(Border));
            border.SetValue(System.Windows.Controls.Grid.RowProperty, 1);
            border.SetValue(Border.BackgroundProperty, new TemplateBindingExtension(Control.BackgroundProperty));
            border.SetValue(Border.BorderBrushProperty, new TemplateBindingExtension(Control.BorderBrushProperty));
            border.SetValue(Border.BorderThicknessProperty, new TemplateBindingExtension(Control.BorderThicknessProperty));
            border.SetValue(Border.PaddingProperty, new TemplateBindingExtension(Control.PaddingProperty));
            var content = new FrameworkElementFactory(typeof(ContentPresenter));
            content.SetValue(FrameworkElement.HorizontalAlignmentProperty, new TemplateBindingExtension(Control.HorizontalContentAlignmentProperty));
            content.SetValue(FrameworkElement.VerticalAlignmentProperty, new TemplateBindingExtension(Control.VerticalContentAlignmentProperty));
            border.AppendChild(content);
            root.AppendChild(border);

            var gripper = new FrameworkElementFactory(typeof(Thumb), "PART_RightHeaderGripper");
            gripper.SetValue(System.Windows.Controls.Grid.RowSpanProperty, 2);
            gripper.SetValue(FrameworkElement.WidthProperty, 8d);
            gripper.SetValue(FrameworkElement.HorizontalAlignmentProperty, HorizontalAlignment.Right);
            gripper.SetValue(FrameworkElement.CursorProperty, System.Windows.Input.Cursors.SizeWE);
            var grip = new FrameworkElementFactory(typeof(Border));
            grip.SetValue(Border.BackgroundProperty, System.Windows.Media.Brushes.Transparent);
            gripper.SetValue(Control.TemplateProperty, new ControlTemplate(typeof(Thumb)) { VisualTree = grip });
            root.AppendChild(gripper);
            return new ControlTemplate(typeof(DataGridColumnHeader)) { VisualTree = root };
        }

        /// <summary>Shows the group's header; an element header moves from the header element shown before.</summary>
        private static void GroupHeader_Loaded(object sender, RoutedEventArgs e)
        {
            var header = (CommonColumnHeader)sender;
            if (!(header.Tag is GridViewColumnGroup group) || header.Content == group.Header)
                return;
            if (group.Header is FrameworkElement element && element.Parent is ContentControl owner)
                owner.Content = null;
            header.Content = group.Header;
        }

        /// <summary>Two rows: the group's header, of one height in all headers of the grid, and the column header.</summary>
        private sealed class GroupedHeaderGrid : System.Windows.Controls.Grid
        {
            public GroupedHeaderGrid()
            {
                RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto, SharedSizeGroup = "ColumnGroupHeader" });
                RowDefinitions.Add(new RowDefinition());
            }
        }

        /// <summary>Gives its child the width it asks for, beyond its own width, and takes the child's height.</summary>
        private sealed class OverflowPanel : Panel
        {
            protected override Size MeasureOverride(Size availableSize)
            {
                double height = 0;
                foreach (UIElement child in InternalChildren)
                {
                    child.Measure(new Size(double.PositiveInfinity, availableSize.Height));
                    height = Math.Max(height, child.DesiredSize.Height);
                }
                return new Size(0, height);
            }

            protected override Size ArrangeOverride(Size finalSize)
            {
                foreach (UIElement child in InternalChildren)
                    child.Arrange(new Rect(new Point(), new Size(Math.Max(finalSize.Width, child.DesiredSize.Width), finalSize.Height)));
                return finalSize;
            }
        }

        /// <summary>The aggregates shown in the column footer and the group footers.</summary>
        public AggregateFunctionCollection AggregateFunctions => aggregateFunctions;

        /// <summary>The grid that shows this column.</summary>
        public GridViewDataControl DataControl => Host.Owner as GridViewDataControl;

        /// <summary>The dependency property of the cell element that carries the bound value.</summary>
        public DependencyProperty BindingTarget { get; set; }

        /// <summary>Builds the element of a cell in view mode.</summary>
        public virtual FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            return new TextBlock();
        }

        /// <summary>Builds the element of a cell in edit mode.</summary>
        public virtual FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            return CreateCellElement(cell, dataItem);
        }

        /// <summary>Returns the value that an editor holds.</summary>
        public virtual object GetNewValueFromEditor(object editor)
        {
            return editor is DependencyObject d && BindingTarget != null ? d.GetValue(BindingTarget) : null;
        }

        private FrameworkElement GenerateElement(DataGridCell cell, object dataItem)
        {
            var cellStyle = CellStyleSelector?.SelectStyle(dataItem, cell);
            if (cellStyle != null)
                cell.Style = cellStyle;
            var template = CellTemplateSelector?.SelectTemplate(dataItem, cell) ?? CellTemplate;
            if (template != null)
                return new ContentPresenter { Content = dataItem, ContentTemplate = template };
            var element = CreateCellElement(cell as GridViewCell, dataItem);
            if (element is TextBlock text && TextAlignment != TextAlignment.Left)
                text.TextAlignment = TextAlignment;
            return element;
        }

        private FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem)
        {
            if (CellEditTemplate != null)
                return new ContentPresenter { Content = dataItem, ContentTemplate = CellEditTemplate };
            return CreateCellEditElement(cell as GridViewCell, dataItem);
        }

        private object PrepareCellForEdit(FrameworkElement editingElement)
        {
            if (editingElement is TextBox textBox)
            {
                textBox.Focus();
                textBox.SelectAll();
                return textBox.Text;
            }
            var focusable = editingElement is ContentPresenter presenter && System.Windows.Media.VisualTreeHelper.GetChildrenCount(presenter) > 0
                ? System.Windows.Media.VisualTreeHelper.GetChild(presenter, 0) as UIElement
                : editingElement;
            focusable?.Focus();
            return GetNewValueFromEditor(editingElement);
        }

        private static bool CommitCellEdit(FrameworkElement editingElement)
        {
            foreach (var expression in BindingOperations.GetSourceUpdatingBindings(editingElement))
                expression.UpdateSource();
            return true;
        }

        /// <summary>The grid's column of a GridViewColumn: it builds its cells through the GridViewColumn.</summary>
        internal sealed class ColumnHost : DataGridColumn
        {
            public ColumnHost(GridViewColumn column)
            {
                Column = column;
            }

            public GridViewColumn Column { get; }

            public DataGrid Owner => DataGridOwner;

            protected override FrameworkElement GenerateElement(DataGridCell cell, object dataItem) => Column.GenerateElement(cell, dataItem);

            protected override FrameworkElement GenerateEditingElement(DataGridCell cell, object dataItem) => Column.GenerateEditingElement(cell, dataItem);

            protected override object PrepareCellForEdit(FrameworkElement editingElement, RoutedEventArgs editingEventArgs) => Column.PrepareCellForEdit(editingElement);

            protected override bool CommitCellEdit(FrameworkElement editingElement) => GridViewColumn.CommitCellEdit(editingElement);
        }

        /// <summary>The GridViewColumn that a column of the grid shows.</summary>
        internal static GridViewColumn Of(DataGridColumn column) => (column as ColumnHost)?.Column;
    }

    /// <summary>A column bound to one member of the row item through DataMemberBinding.</summary>
    public partial class GridViewBoundColumnBase : GridViewColumn
    {
        public static readonly DependencyProperty DataFormatStringProperty = DependencyProperty.Register(
            nameof(DataFormatString), typeof(string), typeof(GridViewBoundColumnBase), new PropertyMetadata(null));

        private Binding dataMemberBinding;

        public Binding DataMemberBinding
        {
            get => dataMemberBinding;
            set
            {
                dataMemberBinding = value;
                if (value?.Path != null)
                {
                    // This stub fills SortMemberPath and Header from the binding path, but it
                    // leaves UniqueName unset. Telerik also takes UniqueName from the
                    // DataMemberBinding path when none is given.
                    if (string.IsNullOrEmpty(SortMemberPath))
                        SortMemberPath = value.Path.Path;
                    if (Header == null)
                        Header = value.Path.Path;
                }
            }
        }

        public string DataFormatString
        {
            get => (string)GetValue(DataFormatStringProperty);
            set => SetValue(DataFormatStringProperty, value);
        }

        /// <summary>
        /// Two-way for an item whose bound member has a public setter, else one-way: a member that
        /// cannot be set is shown but not edited.
        /// </summary>
        private protected BindingMode EditMode(object dataItem)
        {
            string path = DataMemberBinding?.Path?.Path;
            if (dataItem == null || string.IsNullOrEmpty(path) || DataMemberBinding.Source != null)
                return BindingMode.TwoWay;
            object target = dataItem;
            string[] parts = path.Split('.');
            for (int i = 0; i < parts.Length - 1 && target != null; i++)
                target = target.GetType().GetProperty(parts[i])?.GetValue(target);
            var property = target?.GetType().GetProperty(parts[parts.Length - 1]);
            return property != null && property.GetSetMethod() == null ? BindingMode.OneWay : BindingMode.TwoWay;
        }

        /// <summary>Returns a copy of DataMemberBinding for one cell element.</summary>
        protected Binding CreateValueBinding(BindingMode mode)
        {
            var source = DataMemberBinding;
            if (source == null)
                return null;
            var binding = new Binding
            {
                Path = source.Path,
                Mode = mode,
                Converter = source.Converter,
                ConverterParameter = source.ConverterParameter,
                ConverterCulture = source.ConverterCulture ?? CultureInfo.CurrentCulture,
                StringFormat = source.StringFormat,
                TargetNullValue = source.TargetNullValue,
                FallbackValue = source.FallbackValue,
                ValidatesOnDataErrors = source.ValidatesOnDataErrors,
                ValidatesOnExceptions = source.ValidatesOnExceptions,
                NotifyOnValidationError = source.NotifyOnValidationError,
                UpdateSourceTrigger = mode == BindingMode.TwoWay ? UpdateSourceTrigger.Explicit : source.UpdateSourceTrigger,
            };
            if (source.Source != null)
                binding.Source = source.Source;
            else if (source.RelativeSource != null)
                binding.RelativeSource = source.RelativeSource;
            else if (source.ElementName != null)
                binding.ElementName = source.ElementName;
            if (mode != BindingMode.TwoWay && !string.IsNullOrEmpty(DataFormatString) && binding.Converter == null)
                binding.StringFormat = DataFormatString.Contains("{") ? DataFormatString : "{0:" + DataFormatString + "}";
            foreach (var rule in source.ValidationRules)
                binding.ValidationRules.Add(rule);
            return binding;
        }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var text = new TextBlock { TextAlignment = TextAlignment, TextTrimming = TextTrimming.CharacterEllipsis, VerticalAlignment = VerticalAlignment.Center };
            var binding = CreateValueBinding(BindingMode.OneWay);
            if (binding != null)
                text.SetBinding(TextBlock.TextProperty, binding);
            BindingTarget = TextBlock.TextProperty;
            return text;
        }

        public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem)
        {
            var mode = EditMode(dataItem);
            var box = new TextBox { TextAlignment = TextAlignment, BorderThickness = new Thickness(0), Padding = new Thickness(0), IsReadOnly = mode != BindingMode.TwoWay };
            var binding = CreateValueBinding(mode);
            if (binding != null)
                box.SetBinding(TextBox.TextProperty, binding);
            BindingTarget = TextBox.TextProperty;
            return box;
        }
    }

    public partial class GridViewDataColumn : GridViewBoundColumnBase
    {
    }

    /// <summary>Shows the item of ItemsSource whose SelectedValueMemberPath matches the bound value.</summary>
    public partial class GridViewComboBoxColumn : GridViewBoundColumnBase
    {
        public static readonly DependencyProperty ItemsSourceProperty = DependencyProperty.Register(
            nameof(ItemsSource), typeof(IEnumerable), typeof(GridViewComboBoxColumn), new PropertyMetadata(null));

        public static readonly DependencyProperty DisplayMemberPathProperty = DependencyProperty.Register(
            nameof(DisplayMemberPath), typeof(string), typeof(GridViewComboBoxColumn), new PropertyMetadata(null));

        public static readonly DependencyProperty SelectedValueMemberPathProperty = DependencyProperty.Register(
            nameof(SelectedValueMemberPath), typeof(string), typeof(GridViewComboBoxColumn), new PropertyMetadata(null));

        public IEnumerable ItemsSource
        {
            get => (IEnumerable)GetValue(ItemsSourceProperty);
            set => SetValue(ItemsSourceProperty, value);
        }

        public string DisplayMemberPath
        {
            get => (string)GetValue(DisplayMemberPathProperty);
            set => SetValue(DisplayMemberPathProperty, value);
        }

        public string SelectedValueMemberPath
        {
            get => (string)GetValue(SelectedValueMemberPathProperty);
            set => SetValue(SelectedValueMemberPathProperty, value);
        }

        private ComboBox CreateComboBox(bool editable, object dataItem)
        {
            editable = editable && EditMode(dataItem) == BindingMode.TwoWay;
            // The view-mode cell here is a combo box with its border removed and hit testing
            // turned off. Telerik shows a view-mode cell of this column as plain text of the
            // looked-up display value.
            var combo = new RadComboBox
            {
                ItemsSource = ItemsSource,
                DisplayMemberPath = DisplayMemberPath,
                SelectedValuePath = SelectedValueMemberPath,
                IsHitTestVisible = editable,
                Focusable = editable,
                BorderThickness = new Thickness(editable ? 1 : 0),
                Background = editable ? null : System.Windows.Media.Brushes.Transparent,
            };
            var binding = CreateValueBinding(editable ? BindingMode.TwoWay : BindingMode.OneWay);
            if (binding != null)
            {
                binding.StringFormat = null;
                if (string.IsNullOrEmpty(SelectedValueMemberPath))
                    combo.SetBinding(Selector.SelectedItemProperty, binding);
                else
                    combo.SetBinding(Selector.SelectedValueProperty, binding);
            }
            BindingTarget = string.IsNullOrEmpty(SelectedValueMemberPath) ? Selector.SelectedItemProperty : Selector.SelectedValueProperty;
            return combo;
        }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem) => CreateComboBox(false, dataItem);

        public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem) => CreateComboBox(true, dataItem);
    }

    public partial class GridViewCheckBoxColumn : GridViewBoundColumnBase
    {
        private CheckBox CreateCheckBox(bool editable, object dataItem)
        {
            editable = editable && EditMode(dataItem) == BindingMode.TwoWay;
            var box = new CheckBox { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center, IsHitTestVisible = editable, Focusable = editable };
            var binding = CreateValueBinding(editable ? BindingMode.TwoWay : BindingMode.OneWay);
            if (binding != null)
            {
                binding.StringFormat = null;
                box.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, binding);
            }
            BindingTarget = System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty;
            return box;
        }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem) => CreateCheckBox(false, dataItem);

        public override FrameworkElement CreateCellEditElement(GridViewCell cell, object dataItem) => CreateCheckBox(true, dataItem);
    }

    /// <summary>A check box per row that shows and changes whether the row is selected.</summary>
    public partial class GridViewSelectColumn : GridViewColumn
    {
        public GridViewSelectColumn()
        {
            IsReadOnly = true;
            Width = GridViewLength.Auto;
        }

        public override FrameworkElement CreateCellElement(GridViewCell cell, object dataItem)
        {
            var box = new CheckBox { HorizontalAlignment = HorizontalAlignment.Center, VerticalAlignment = VerticalAlignment.Center };
            box.SetBinding(System.Windows.Controls.Primitives.ToggleButton.IsCheckedProperty, new Binding(nameof(DataGridRow.IsSelected))
            {
                RelativeSource = new RelativeSource(RelativeSourceMode.FindAncestor, typeof(DataGridRow), 1),
                Mode = BindingMode.TwoWay,
            });
            return box;
        }
    }

    /// <summary>A named header over several columns (ColumnGroupName).</summary>
    public partial class GridViewColumnGroup : DependencyObject
    {
        public string Name { get; set; }

        public Style HeaderStyle { get; set; }

        public object Header { get; set; }

        public DataTemplate HeaderTemplate { get; set; }

        public ObservableCollection<GridViewColumnGroup> ChildGroups { get; } = new ObservableCollection<GridViewColumnGroup>();
    }

    /// <summary>The columns of a grid.</summary>
    public partial class GridViewColumnCollection : ObservableCollection<GridViewColumn>
    {
    }
}
