// Stand-in for Telerik UI for WPF: filter, sort and group descriptors that build LINQ expressions.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Linq.Expressions;

namespace Telerik.Windows.Data
{
    public enum FilterOperator
    {
        IsLessThan,
        IsLessThanOrEqualTo,
        IsEqualTo,
        IsNotEqualTo,
        IsGreaterThanOrEqualTo,
        IsGreaterThan,
        StartsWith,
        EndsWith,
        Contains,
        DoesNotContain,
        IsContainedIn,
        IsNotContainedIn,
        IsNull,
        IsNotNull,
        IsEmpty,
        IsNotEmpty
    }

    public interface IFilterDescriptor : INotifyPropertyChanged
    {
        Expression CreateFilterExpression(Expression instance);
    }

    /// <summary>Base of the filters; a derived class builds the predicate over one item.</summary>
    public abstract partial class FilterDescriptorBase : IFilterDescriptor
    {
        public event PropertyChangedEventHandler PropertyChanged;

        public Expression CreateFilterExpression(Expression instance)
        {
            if (instance is ParameterExpression parameter)
                return CreateFilterExpression(parameter);
            var p = Expression.Parameter(instance.Type, "item");
            return Expression.Invoke(Expression.Lambda(CreateFilterExpression(p), p), instance);
        }

        protected virtual Expression CreateFilterExpression(ParameterExpression parameterExpression)
        {
            return Expression.Constant(true);
        }

        /// <summary>Returns whether the item passes this filter.</summary>
        public bool Matches(object item)
        {
            if (item == null)
                return false;
            var parameter = Expression.Parameter(item.GetType(), "item");
            var body = CreateFilterExpression(parameter);
            return (bool)Expression.Lambda(body, parameter).Compile().DynamicInvoke(item);
        }

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>Compares one member of the item with a value.</summary>
    public partial class FilterDescriptor : FilterDescriptorBase
    {
        private string member;
        private FilterOperator filterOperator;
        private object value;

        public FilterDescriptor()
        {
        }

        public FilterDescriptor(string member, FilterOperator filterOperator, object filterValue)
        {
            this.member = member;
            this.filterOperator = filterOperator;
            value = filterValue;
        }

        public string Member
        {
            get => member;
            set { member = value; OnPropertyChanged(nameof(Member)); }
        }

        public FilterOperator Operator
        {
            get => filterOperator;
            set { filterOperator = value; OnPropertyChanged(nameof(Operator)); }
        }

        public object Value
        {
            get => value;
            set { this.value = value; OnPropertyChanged(nameof(Value)); }
        }

        public bool IsCaseSensitive { get; set; }

        protected override Expression CreateFilterExpression(ParameterExpression parameterExpression)
        {
            Expression memberValue = parameterExpression;
            foreach (var part in (Member ?? string.Empty).Split('.', StringSplitOptions.RemoveEmptyEntries))
                memberValue = Expression.PropertyOrField(memberValue, part);
            var compare = typeof(FilterDescriptor).GetMethod(nameof(Compare), System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            return Expression.Call(compare,
                Expression.Convert(memberValue, typeof(object)),
                Expression.Constant(Operator),
                Expression.Constant(Value, typeof(object)),
                Expression.Constant(IsCaseSensitive));
        }

        private static bool Compare(object left, FilterOperator op, object right, bool caseSensitive)
        {
            var comparison = caseSensitive ? StringComparison.Ordinal : StringComparison.OrdinalIgnoreCase;
            string ls = left?.ToString() ?? string.Empty;
            string rs = right?.ToString() ?? string.Empty;
            switch (op)
            {
                case FilterOperator.IsNull: return left == null;
                case FilterOperator.IsNotNull: return left != null;
                case FilterOperator.IsEmpty: return ls.Length == 0;
                case FilterOperator.IsNotEmpty: return ls.Length != 0;
                case FilterOperator.StartsWith: return ls.StartsWith(rs, comparison);
                case FilterOperator.EndsWith: return ls.EndsWith(rs, comparison);
                case FilterOperator.Contains: return ls.IndexOf(rs, comparison) >= 0;
                case FilterOperator.DoesNotContain: return ls.IndexOf(rs, comparison) < 0;
                case FilterOperator.IsContainedIn: return rs.IndexOf(ls, comparison) >= 0;
                case FilterOperator.IsNotContainedIn: return rs.IndexOf(ls, comparison) < 0;
            }
            int result = CompareValues(left, right, caseSensitive);
            switch (op)
            {
                case FilterOperator.IsEqualTo: return result == 0;
                case FilterOperator.IsNotEqualTo: return result != 0;
                case FilterOperator.IsLessThan: return result < 0;
                case FilterOperator.IsLessThanOrEqualTo: return result <= 0;
                case FilterOperator.IsGreaterThan: return result > 0;
                default: return result >= 0;
            }
        }

        private static int CompareValues(object left, object right, bool caseSensitive)
        {
            if (left == null || right == null)
                return left == null ? (right == null ? 0 : -1) : 1;
            if (left is string || right is string)
                return string.Compare(left.ToString(), right.ToString(), !caseSensitive, System.Globalization.CultureInfo.CurrentCulture);
            if (left.GetType() != right.GetType())
            {
                try
                {
                    var target = Nullable.GetUnderlyingType(left.GetType()) ?? left.GetType();
                    right = target.IsEnum ? Enum.ToObject(target, right) : Convert.ChangeType(right, target, System.Globalization.CultureInfo.InvariantCulture);
                }
                catch (Exception)
                {
                    return Equals(left, right) ? 0 : 1;
                }
            }
            if (left is IComparable comparable)
                return comparable.CompareTo(right);
            return Equals(left, right) ? 0 : 1;
        }
    }

    public partial class FilterDescriptorCollection : ObservableCollection<IFilterDescriptor>
    {
        private readonly Dictionary<(IFilterDescriptor, Type), Delegate> compiled = new Dictionary<(IFilterDescriptor, Type), Delegate>();

        /// <summary>Returns whether the item passes every filter of the collection.</summary>
        public bool Matches(object item)
        {
            if (Count > 0 && item == null)
                return false;
            foreach (var descriptor in this)
            {
                var key = (descriptor, item.GetType());
                if (!compiled.TryGetValue(key, out var predicate))
                {
                    var parameter = Expression.Parameter(item.GetType(), "item");
                    predicate = Expression.Lambda(descriptor.CreateFilterExpression(parameter), parameter).Compile();
                    compiled[key] = predicate;
                }
                if (!(bool)predicate.DynamicInvoke(item))
                    return false;
            }
            return true;
        }

        protected override void InsertItem(int index, IFilterDescriptor item)
        {
            base.InsertItem(index, item);
            if (item != null)
                item.PropertyChanged += Descriptor_PropertyChanged;
        }

        protected override void RemoveItem(int index)
        {
            this[index].PropertyChanged -= Descriptor_PropertyChanged;
            base.RemoveItem(index);
            compiled.Clear();
        }

        protected override void ClearItems()
        {
            foreach (var item in this)
                item.PropertyChanged -= Descriptor_PropertyChanged;
            base.ClearItems();
            compiled.Clear();
        }

        private void Descriptor_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            compiled.Clear();
            OnCollectionChanged(new System.Collections.Specialized.NotifyCollectionChangedEventArgs(System.Collections.Specialized.NotifyCollectionChangedAction.Reset));
        }
    }

    public abstract partial class GroupDescriptorBase : INotifyPropertyChanged
    {
        private ListSortDirection? sortDirection;

        public event PropertyChangedEventHandler PropertyChanged;

        public ListSortDirection? SortDirection
        {
            get => sortDirection;
            set { sortDirection = value; OnPropertyChanged(nameof(SortDirection)); }
        }

        public object DisplayContent { get; set; }

        /// <summary>Returns the group key of an item.</summary>
        public abstract object GetGroupKey(object item);

        /// <summary>Orders the groups (CollectionViewGroups) of the items; null keeps them in the order of their items.</summary>
        internal virtual System.Collections.IComparer CreateGroupComparer(System.Collections.IEnumerable items) => null;

        protected void OnPropertyChanged(string propertyName)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }

    /// <summary>Groups by the value of one member.</summary>
    public partial class GroupDescriptor : GroupDescriptorBase
    {
        /// <summary>
        /// Setting Member raises no PropertyChanged in this stub, unlike Telerik UI for WPF, where
        /// a changed group member notifies; only SortDirection notifies here.
        /// </summary>
        public string Member { get; set; }

        public Type MemberType { get; set; }

        public override object GetGroupKey(object item)
        {
            object value = item;
            foreach (var part in (Member ?? string.Empty).Split('.', StringSplitOptions.RemoveEmptyEntries))
                value = value?.GetType().GetProperty(part)?.GetValue(value);
            return value;
        }
    }

    /// <summary>Groups by a key expression and orders the groups by a sort expression over their items.</summary>
    public partial class GroupDescriptor<TElement, TKey, TSortingKey> : GroupDescriptorBase
    {
        public Expression<Func<TElement, TKey>> GroupingExpression { get; set; }

        public Expression<Func<IGrouping<TKey, TElement>, TSortingKey>> GroupSortingExpression { get; set; }

        public override object GetGroupKey(object item)
        {
            return item is TElement element && GroupingExpression != null ? GroupingExpression.Compile()(element) : null;
        }

        /// <summary>Orders the groups by GroupSortingExpression over the items of each group, in SortDirection.</summary>
        internal override System.Collections.IComparer CreateGroupComparer(System.Collections.IEnumerable items)
        {
            if (GroupingExpression == null || GroupSortingExpression == null)
                return null;
            var key = GroupingExpression.Compile();
            var sortingKey = GroupSortingExpression.Compile();
            int sign = SortDirection == ListSortDirection.Descending ? -1 : 1;
            Func<object, TSortingKey> keyOfGroup = name =>
            {
                var members = items.OfType<TElement>().Where(e => Equals(key(e), name)).ToList();
                return members.Count == 0 ? default : sortingKey(members.GroupBy(key).First());
            };
            return Comparer<object>.Create((x, y) => sign * Comparer<TSortingKey>.Default.Compare(
                keyOfGroup((x as System.Windows.Data.CollectionViewGroup)?.Name), keyOfGroup((y as System.Windows.Data.CollectionViewGroup)?.Name)));
        }
    }

    public partial class GroupDescriptorCollection : ObservableCollection<GroupDescriptorBase>
    {
    }

    public partial class SortDescriptor : INotifyPropertyChanged
    {
        /// <summary>
        /// In this stub the event is never raised, because Member and SortDirection are plain
        /// auto-properties; in Telerik UI for WPF, changing a sort descriptor's member or direction
        /// raises PropertyChanged.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        public string Member { get; set; }

        public ListSortDirection SortDirection { get; set; }
    }

    public partial class SortDescriptorCollection : ObservableCollection<SortDescriptor>
    {
    }
}
