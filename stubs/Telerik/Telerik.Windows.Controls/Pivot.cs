// Stand-in for Telerik UI for WPF: local pivot engine (group rows and columns, aggregate values), pivot grid and export model.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media;
using Telerik.Pivot.Core;
using Telerik.Pivot.Core.Aggregates;
using Telerik.Pivot.Core.Fields;
using Telerik.Windows.Controls.Pivot.Export;

namespace Telerik.Pivot.Core
{
    /// <summary>Base of the pivot settings objects that are copied with Clone.</summary>
    public abstract partial class Cloneable
    {
        public Cloneable Clone()
        {
            var copy = CreateInstanceCore();
            copy.CloneCore(this);
            return copy;
        }

        protected abstract Cloneable CreateInstanceCore();

        protected virtual void CloneCore(Cloneable source)
        {
        }
    }

    public enum SortOrder
    {
        Ascending,
        Descending,
        None
    }

    public abstract partial class DescriptionBase : Cloneable, INotifyPropertyChanged
    {
        public string CustomName { get; set; }

        public virtual string DisplayName => CustomName ?? GetDisplayName();

        public event PropertyChangedEventHandler PropertyChanged;

        protected virtual string GetDisplayName() => GetType().Name;

        protected void OnPropertyChanged(string name) => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));

        internal static object ReadMember(object item, string propertyName)
        {
            object value = item;
            foreach (var part in (propertyName ?? string.Empty).Split('.', StringSplitOptions.RemoveEmptyEntries))
                value = value?.GetType().GetProperty(part)?.GetValue(value);
            return value;
        }
    }

    /// <summary>Groups the items by the value of one property.</summary>
    public abstract partial class PropertyGroupDescriptionBase : DescriptionBase
    {
        public string PropertyName { get; set; }

        public SortOrder SortOrder { get; set; } = SortOrder.Ascending;

        public bool ShowGroupsWithNoData { get; set; }

        protected override string GetDisplayName() => PropertyName;

        internal virtual object GroupKey(object item) => ReadMember(item, PropertyName);

        protected override void CloneCore(Cloneable source)
        {
            if (source is PropertyGroupDescriptionBase other)
            {
                PropertyName = other.PropertyName;
                SortOrder = other.SortOrder;
                CustomName = other.CustomName;
            }
        }
    }

    public partial class PropertyGroupDescription : PropertyGroupDescriptionBase
    {
        protected override Cloneable CreateInstanceCore() => new PropertyGroupDescription();
    }

    /// <summary>Aggregates one property of the items with an AggregateFunction.</summary>
    public abstract partial class PropertyAggregateDescriptionBase : DescriptionBase
    {
        public string PropertyName { get; set; }

        public AggregateFunction AggregateFunction { get; set; } = AggregateFunctions.Sum;

        public string StringFormat { get; set; }

        protected override string GetDisplayName() => (AggregateFunction?.DisplayName + " " + PropertyName).Trim();

        protected virtual void CloneOverride(Cloneable source)
        {
        }

        protected sealed override void CloneCore(Cloneable source)
        {
            if (source is PropertyAggregateDescriptionBase other)
            {
                PropertyName = other.PropertyName;
                AggregateFunction = other.AggregateFunction;
                StringFormat = other.StringFormat;
                CustomName = other.CustomName;
            }
            CloneOverride(source);
        }

        internal string Format(object value)
        {
            if (value == null)
                return string.Empty;
            if (!string.IsNullOrEmpty(StringFormat) && value is IFormattable formattable)
                return StringFormat.Contains("{") ? string.Format(CultureInfo.CurrentCulture, StringFormat, value) : formattable.ToString(StringFormat, CultureInfo.CurrentCulture);
            return Convert.ToString(value, CultureInfo.CurrentCulture);
        }
    }

    public partial class PropertyAggregateDescription : PropertyAggregateDescriptionBase
    {
        protected override Cloneable CreateInstanceCore() => new PropertyAggregateDescription();
    }

    public static class AggregateFunctions
    {
        public static AggregateFunction Sum { get; } = new NumericAggregateFunction("Sum", values => values.Sum());

        public static AggregateFunction Count { get; } = new CountAggregateFunction();

        public static AggregateFunction Average { get; } = new NumericAggregateFunction("Average", values => values.Count == 0 ? 0 : values.Average());

        public static AggregateFunction Min { get; } = new NumericAggregateFunction("Min", values => values.Count == 0 ? 0 : values.Min());

        public static AggregateFunction Max { get; } = new NumericAggregateFunction("Max", values => values.Count == 0 ? 0 : values.Max());
    }

    internal sealed class NumericAggregateFunction : AggregateFunction
    {
        private readonly string name;
        private readonly Func<List<decimal>, decimal> reduce;

        public NumericAggregateFunction(string name, Func<List<decimal>, decimal> reduce)
        {
            this.name = name;
            this.reduce = reduce;
        }

        public override string DisplayName => name;

        protected override AggregateValue CreateAggregate(IAggregateContext context) => new NumericAggregate(reduce);

        protected override Cloneable CreateInstanceCore() => new NumericAggregateFunction(name, reduce);

        private sealed class NumericAggregate : AggregateValue
        {
            private readonly Func<List<decimal>, decimal> reduce;
            private readonly List<decimal> values = new List<decimal>();

            public NumericAggregate(Func<List<decimal>, decimal> reduce)
            {
                this.reduce = reduce;
            }

            protected override object GetValueOverride() => reduce(values);

            protected override void AccumulateOverride(object value)
            {
                if (value == null)
                    return;
                try
                {
                    values.Add(Convert.ToDecimal(value, CultureInfo.InvariantCulture));
                }
                catch (Exception)
                {
                }
            }

            protected override void MergeOverride(AggregateValue childAggregate)
            {
                if (childAggregate is NumericAggregate other)
                    values.AddRange(other.values);
            }

            protected override Cloneable CreateInstanceCore() => new NumericAggregate(reduce);
        }
    }

    internal sealed class CountAggregateFunction : AggregateFunction
    {
        public override string DisplayName => "Count";

        protected override AggregateValue CreateAggregate(IAggregateContext context) => new CountAggregate();

        protected override Cloneable CreateInstanceCore() => new CountAggregateFunction();

        private sealed class CountAggregate : AggregateValue
        {
            private int count;

            protected override object GetValueOverride() => count;

            protected override void AccumulateOverride(object value) => count++;

            protected override void MergeOverride(AggregateValue childAggregate) => count += ((CountAggregate)childAggregate).count;

            protected override Cloneable CreateInstanceCore() => new CountAggregate();
        }
    }

    /// <summary>One computed pivot: row and column keys and the aggregate of every cell and total.</summary>
    public partial class PivotResult
    {
        internal PivotResult()
        {
        }

        public IList<object[]> RowKeys { get; internal set; } = new List<object[]>();

        public IList<object[]> ColumnKeys { get; internal set; } = new List<object[]>();

        internal Dictionary<(string row, string column, int aggregate), AggregateValue> Cells { get; } = new Dictionary<(string, string, int), AggregateValue>();

        internal static string Key(object[] parts) => parts == null ? "\u0001" : string.Join("\u0002", parts.Select(p => Convert.ToString(p, CultureInfo.InvariantCulture)));

        /// <summary>The aggregate value of a row and column (null keys give the totals).</summary>
        public object GetValue(object[] rowKey, object[] columnKey, int aggregateIndex)
            => Cells.TryGetValue((Key(rowKey), Key(columnKey), aggregateIndex), out var value) ? value.GetValue() : null;
    }

    /// <summary>Pivots ItemsSource by the row and column group descriptions and the aggregate descriptions.</summary>
    public partial class LocalDataSourceProvider : ISupportInitialize, INotifyPropertyChanged
    {
        private IEnumerable itemsSource;
        private int initCount;

        public LocalDataSourceProvider()
        {
            RowGroupDescriptions.CollectionChanged += (s, e) => Refresh();
            ColumnGroupDescriptions.CollectionChanged += (s, e) => Refresh();
            AggregateDescriptions.CollectionChanged += (s, e) => Refresh();
        }

        public IEnumerable ItemsSource
        {
            get => itemsSource;
            set
            {
                if (itemsSource is INotifyCollectionChanged oldNotify)
                    oldNotify.CollectionChanged -= Source_CollectionChanged;
                itemsSource = value;
                if (itemsSource is INotifyCollectionChanged newNotify)
                    newNotify.CollectionChanged += Source_CollectionChanged;
                PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(ItemsSource)));
                Refresh();
            }
        }

        public ObservableCollection<PropertyGroupDescriptionBase> RowGroupDescriptions { get; } = new ObservableCollection<PropertyGroupDescriptionBase>();

        public ObservableCollection<PropertyGroupDescriptionBase> ColumnGroupDescriptions { get; } = new ObservableCollection<PropertyGroupDescriptionBase>();

        public ObservableCollection<PropertyAggregateDescriptionBase> AggregateDescriptions { get; } = new ObservableCollection<PropertyAggregateDescriptionBase>();

        /// <summary>
        /// Refresh never reads FilterDescriptions, so every item of ItemsSource is grouped and
        /// aggregated; the Telerik provider applies its filter descriptions before grouping.
        /// </summary>
        public ObservableCollection<object> FilterDescriptions { get; } = new ObservableCollection<object>();

        public LocalDataSourceFieldDescriptionsProvider FieldDescriptionsProvider { get; set; }

        public PivotResult Results { get; private set; } = new PivotResult();

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// This stub raises StatusChanged with EventArgs.Empty and has no Status property, unlike
        /// Telerik, which raises it with DataProviderStatusChangedEventArgs that carry the old and
        /// new status.
        /// </summary>
        public event EventHandler StatusChanged;

        public void BeginInit() => initCount++;

        public void EndInit()
        {
            if (initCount > 0)
                initCount--;
            Refresh();
        }

        public IDisposable DeferRefresh()
        {
            BeginInit();
            return new Deferral(this);
        }

        /// <summary>Recomputes the pivot from ItemsSource.</summary>
        public void Refresh()
        {
            // Refresh builds the whole pivot synchronously on the calling thread and raises
            // StatusChanged once, at the end; the Telerik provider does this work in the
            // background and passes through its processing states before the results are ready.
            if (initCount > 0)
                return;
            var result = new PivotResult();
            var items = ItemsSource?.Cast<object>().ToList() ?? new List<object>();
            var rows = new Dictionary<string, object[]>();
            var columns = new Dictionary<string, object[]>();
            for (int a = 0; a < AggregateDescriptions.Count; a++)
            {
                var description = AggregateDescriptions[a];
                foreach (var item in items)
                {
                    var rowKey = RowGroupDescriptions.Select(g => g.GroupKey(item)).ToArray();
                    var columnKey = ColumnGroupDescriptions.Select(g => g.GroupKey(item)).ToArray();
                    rows[PivotResult.Key(rowKey)] = rowKey;
                    columns[PivotResult.Key(columnKey)] = columnKey;
                    var value = DescriptionBase.ReadMember(item, description.PropertyName);
                    foreach (var cell in new[] { (rowKey, columnKey), (rowKey, (object[])null), ((object[])null, columnKey), ((object[])null, (object[])null) })
                    {
                        var key = (PivotResult.Key(cell.Item1), PivotResult.Key(cell.Item2), a);
                        if (!result.Cells.TryGetValue(key, out var aggregate))
                        {
                            aggregate = description.AggregateFunction?.CreateAggregateFor(value?.GetType() ?? typeof(object));
                            if (aggregate == null)
                                continue;
                            result.Cells[key] = aggregate;
                        }
                        aggregate.Accumulate(value);
                    }
                }
            }
            result.RowKeys = Sort(rows.Values, RowGroupDescriptions);
            result.ColumnKeys = Sort(columns.Values, ColumnGroupDescriptions);
            Results = result;
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(nameof(Results)));
            StatusChanged?.Invoke(this, EventArgs.Empty);
        }

        private static List<object[]> Sort(IEnumerable<object[]> keys, IList<PropertyGroupDescriptionBase> descriptions)
        {
            var list = keys.ToList();
            list.Sort((x, y) =>
            {
                for (int i = 0; i < descriptions.Count; i++)
                {
                    if (descriptions[i].SortOrder == SortOrder.None)
                        continue;
                    int c = Comparer.Default.Compare(x[i] as IComparable != null ? x[i] : Convert.ToString(x[i], CultureInfo.CurrentCulture),
                                                     y[i] as IComparable != null ? y[i] : Convert.ToString(y[i], CultureInfo.CurrentCulture));
                    if (x[i] != null && y[i] != null && x[i].GetType() != y[i].GetType())
                        c = string.Compare(Convert.ToString(x[i], CultureInfo.CurrentCulture), Convert.ToString(y[i], CultureInfo.CurrentCulture), StringComparison.CurrentCulture);
                    if (c != 0)
                        return descriptions[i].SortOrder == SortOrder.Descending ? -c : c;
                }
                return 0;
            });
            return list;
        }

        private void Source_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e) => Refresh();

        private sealed class Deferral : IDisposable
        {
            private LocalDataSourceProvider owner;

            public Deferral(LocalDataSourceProvider owner)
            {
                this.owner = owner;
            }

            public void Dispose()
            {
                owner?.EndInit();
                owner = null;
            }
        }
    }
}

namespace Telerik.Pivot.Core.Aggregates
{
    public interface IAggregateContext
    {
        Type DataType { get; }
    }

    internal sealed class AggregateContext : IAggregateContext
    {
        public AggregateContext(Type dataType)
        {
            DataType = dataType;
        }

        public Type DataType { get; }
    }

    /// <summary>A running aggregate: values are accumulated one by one and child aggregates merged in.</summary>
    public abstract partial class AggregateValue : Cloneable
    {
        public object GetValue() => GetValueOverride();

        public void Accumulate(object value) => AccumulateOverride(value);

        public void Merge(AggregateValue childAggregate) => MergeOverride(childAggregate);

        protected abstract object GetValueOverride();

        protected abstract void AccumulateOverride(object value);

        protected abstract void MergeOverride(AggregateValue childAggregate);
    }

    /// <summary>Makes the aggregate values of a description.</summary>
    public abstract partial class AggregateFunction : Cloneable
    {
        public virtual string DisplayName => GetType().Name;

        protected abstract AggregateValue CreateAggregate(IAggregateContext context);

        protected virtual AggregateValue CreateAggregate(Type dataType) => CreateAggregate(new AggregateContext(dataType));

        internal AggregateValue CreateAggregateFor(Type dataType) => CreateAggregate(new AggregateContext(dataType));

        public override string ToString() => DisplayName;
    }
}

namespace Telerik.Pivot.Core.Fields
{
    public partial class ContainerNode
    {
        public ContainerNode(string name, string caption)
        {
            Name = name;
            Caption = caption;
        }

        public string Name { get; }

        public string Caption { get; set; }
    }

    public partial class ContainerNodeEventArgs : EventArgs
    {
        public ContainerNodeEventArgs(ContainerNode containerInfo)
        {
            ContainerInfo = containerInfo;
        }

        public ContainerNode ContainerInfo { get; }

        public bool Cancel { get; set; }
    }

    /// <summary>Lists the properties of the items as fields; AddingContainerNode may drop or rename them.</summary>
    public partial class LocalDataSourceFieldDescriptionsProvider
    {
        public event EventHandler<ContainerNodeEventArgs> AddingContainerNode;

        public IList<ContainerNode> GetFields(Type itemType)
        {
            var fields = new List<ContainerNode>();
            foreach (var property in itemType?.GetProperties() ?? new System.Reflection.PropertyInfo[0])
            {
                var node = new ContainerNode(property.Name, property.Name);
                var args = new ContainerNodeEventArgs(node);
                AddingContainerNode?.Invoke(this, args);
                if (!args.Cancel)
                    fields.Add(node);
            }
            return fields;
        }
    }
}

namespace Telerik.Windows.Controls.Pivot.Export
{
    public partial class PivotExportCellInfo
    {
        public int Row { get; set; }

        public int Column { get; set; }

        public int RowSpan { get; set; } = 1;

        public int ColumnSpan { get; set; } = 1;

        public object Value { get; set; }

        public TextAlignment TextAlignment { get; set; } = TextAlignment.Left;

        public int Indent { get; set; }

        public Brush Background { get; set; }

        public Brush Foreground { get; set; }

        public Brush BorderBrush { get; set; }

        public Thickness? BorderThickness { get; set; }

        public FontWeight? FontWeight { get; set; }
    }

    public partial class PivotExportModel
    {
        public int RowCount { get; set; }

        public int ColumnCount { get; set; }

        public IList<PivotExportCellInfo> Cells { get; } = new List<PivotExportCellInfo>();
    }
}

namespace Telerik.Windows.Controls
{
    /// <summary>Shows the pivot of its DataProvider as a table with row headers, column headers and totals.</summary>
    public partial class RadPivotGrid : Control
    {
        public static readonly DependencyProperty DataProviderProperty = DependencyProperty.Register(
            nameof(DataProvider), typeof(LocalDataSourceProvider), typeof(RadPivotGrid), new PropertyMetadata(null, (d, e) => ((RadPivotGrid)d).OnProviderChanged((LocalDataSourceProvider)e.OldValue, (LocalDataSourceProvider)e.NewValue)));

        private readonly ScrollViewer scroller = new ScrollViewer { HorizontalScrollBarVisibility = ScrollBarVisibility.Auto, VerticalScrollBarVisibility = ScrollBarVisibility.Auto };

        public RadPivotGrid()
        {
            AddVisualChild(scroller);
            AddLogicalChild(scroller);
        }

        public LocalDataSourceProvider DataProvider
        {
            get => (LocalDataSourceProvider)GetValue(DataProviderProperty);
            set => SetValue(DataProviderProperty, value);
        }

        public string GrandTotalText { get; set; } = "Gesamt";

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index) => scroller;

        protected override IEnumerator LogicalChildren => new[] { scroller }.GetEnumerator();

        protected override Size MeasureOverride(Size constraint)
        {
            scroller.Measure(constraint);
            return scroller.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            scroller.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        /// <summary>The table as cells with position, span, value and look.</summary>
        public PivotExportModel GenerateExport()
        {
            // Telerik offers GenerateExport as an extension method in the Export namespace; here
            // it is an instance method that rebuilds the table from provider.Results.
            var model = new PivotExportModel();
            var provider = DataProvider;
            if (provider == null)
                return model;
            var result = provider.Results;
            int rowLevels = Math.Max(1, provider.RowGroupDescriptions.Count);
            int aggregates = Math.Max(1, provider.AggregateDescriptions.Count);
            var columnKeys = result.ColumnKeys.Concat(provider.ColumnGroupDescriptions.Count > 0 ? new object[][] { null } : new object[0][]).ToList();
            if (columnKeys.Count == 0)
                columnKeys.Add(null);
            var rowKeys = result.RowKeys.Concat(provider.RowGroupDescriptions.Count > 0 ? new object[][] { null } : new object[0][]).ToList();
            int headerRows = Math.Max(1, provider.ColumnGroupDescriptions.Count) + (aggregates > 1 ? 1 : 0);
            var headerBrush = new SolidColorBrush(Color.FromRgb(0xEE, 0xEE, 0xF2));
            var border = Brushes.LightGray;
            void Add(int r, int c, object value, TextAlignment alignment, bool header, int colSpan = 1)
            {
                model.Cells.Add(new PivotExportCellInfo
                {
                    Row = r, Column = c, ColumnSpan = colSpan, Value = value, TextAlignment = alignment,
                    Background = header ? headerBrush : null, FontWeight = header ? FontWeights.SemiBold : FontWeights.Normal,
                    BorderBrush = border, BorderThickness = new Thickness(1),
                });
            }
            for (int c = 0; c < columnKeys.Count; c++)
            {
                for (int level = 0; level < Math.Max(1, provider.ColumnGroupDescriptions.Count); level++)
                {
                    object caption = columnKeys[c] == null ? (level == 0 ? GrandTotalText : null) : columnKeys[c][level];
                    Add(level, rowLevels + c * aggregates, caption, TextAlignment.Center, true, aggregates);
                }
                if (aggregates > 1)
                {
                    for (int a = 0; a < aggregates; a++)
                        Add(headerRows - 1, rowLevels + c * aggregates + a, provider.AggregateDescriptions[a].DisplayName, TextAlignment.Center, true);
                }
            }
            for (int r = 0; r < rowKeys.Count; r++)
            {
                for (int level = 0; level < rowLevels; level++)
                {
                    object caption = rowKeys[r] == null ? (level == 0 ? GrandTotalText : null) : (provider.RowGroupDescriptions.Count > 0 ? rowKeys[r][level] : null);
                    Add(headerRows + r, level, caption, TextAlignment.Left, true);
                }
                for (int c = 0; c < columnKeys.Count; c++)
                {
                    for (int a = 0; a < provider.AggregateDescriptions.Count; a++)
                    {
                        var value = result.GetValue(rowKeys[r], columnKeys[c], a);
                        Add(headerRows + r, rowLevels + c * aggregates + a, provider.AggregateDescriptions[a].Format(value), TextAlignment.Right, rowKeys[r] == null || columnKeys[c] == null);
                    }
                }
            }
            model.RowCount = headerRows + rowKeys.Count;
            model.ColumnCount = rowLevels + columnKeys.Count * aggregates;
            return model;
        }

        private void OnProviderChanged(LocalDataSourceProvider oldValue, LocalDataSourceProvider newValue)
        {
            if (oldValue != null)
                oldValue.StatusChanged -= Provider_StatusChanged;
            if (newValue != null)
                newValue.StatusChanged += Provider_StatusChanged;
            Render();
        }

        private void Provider_StatusChanged(object sender, EventArgs e) => Dispatcher.BeginInvoke(new Action(Render));

        private void Render()
        {
            var model = GenerateExport();
            var grid = new Grid();
            for (int r = 0; r < model.RowCount; r++)
                grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            for (int c = 0; c < model.ColumnCount; c++)
                grid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            foreach (var cell in model.Cells)
            {
                var text = new TextBlock
                {
                    Text = Convert.ToString(cell.Value, CultureInfo.CurrentCulture),
                    TextAlignment = cell.TextAlignment,
                    FontWeight = cell.FontWeight ?? FontWeights.Normal,
                    Margin = new Thickness(4, 2, 4, 2),
                };
                var box = new Border { Child = text, Background = cell.Background, BorderBrush = cell.BorderBrush, BorderThickness = new Thickness(0, 0, 1, 1) };
                Grid.SetRow(box, cell.Row);
                Grid.SetColumn(box, cell.Column);
                Grid.SetColumnSpan(box, Math.Max(1, cell.ColumnSpan));
                Grid.SetRowSpan(box, Math.Max(1, cell.RowSpan));
                grid.Children.Add(box);
            }
            scroller.Content = grid;
        }
    }

    /// <summary>Lists the fields and the row, column and value descriptions of a DataProvider.</summary>
    public partial class RadPivotFieldList : Control
    {
        public static readonly DependencyProperty DataProviderProperty = DependencyProperty.Register(
            nameof(DataProvider), typeof(LocalDataSourceProvider), typeof(RadPivotFieldList), new PropertyMetadata(null, (d, e) => ((RadPivotFieldList)d).Render()));

        private readonly ListBox list = new ListBox();

        public RadPivotFieldList()
        {
            AddVisualChild(list);
            AddLogicalChild(list);
        }

        public LocalDataSourceProvider DataProvider
        {
            get => (LocalDataSourceProvider)GetValue(DataProviderProperty);
            set => SetValue(DataProviderProperty, value);
        }

        protected override int VisualChildrenCount => 1;

        protected override Visual GetVisualChild(int index) => list;

        protected override IEnumerator LogicalChildren => new[] { list }.GetEnumerator();

        protected override Size MeasureOverride(Size constraint)
        {
            list.Measure(constraint);
            return list.DesiredSize;
        }

        protected override Size ArrangeOverride(Size arrangeBounds)
        {
            list.Arrange(new Rect(arrangeBounds));
            return arrangeBounds;
        }

        /// <summary>
        /// This field list shows only the field captions, read when DataProvider is set, and a
        /// later change to ItemsSource does not update it; the Telerik field list also lets the
        /// user drag fields into rows, columns, filters and values.
        /// </summary>
        private void Render()
        {
            list.Items.Clear();
            var provider = DataProvider;
            if (provider == null)
                return;
            var itemType = provider.ItemsSource?.Cast<object>().FirstOrDefault()?.GetType();
            foreach (var field in (provider.FieldDescriptionsProvider ?? new LocalDataSourceFieldDescriptionsProvider()).GetFields(itemType))
                list.Items.Add(field.Caption);
        }
    }
}
