namespace TreeListFiltering
{
    using System;
    using System.Collections;
    using System.Collections.Generic;

    /// <summary>
    /// One entry of a column's filter popup: a value of the column and its display text. Two
    /// items are equal when their values are.
    /// </summary>
    public class FilterItem
    {
        public FilterItem(object value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public object Value { get; }

        public string DisplayText { get; }

        public virtual bool IsEmpty => Value == null || Value == DBNull.Value || Convert.ToString(Value) == string.Empty;

        public override string ToString() => DisplayText;

        public override bool Equals(object obj) => obj is FilterItem item && GetType() == item.GetType() && Equals(Value, item.Value);

        public override int GetHashCode() => Value == null ? 0 : Value.GetHashCode();

        public static bool operator ==(FilterItem a, FilterItem b) => ReferenceEquals(a, b) || (a is object && a.Equals(b));

        public static bool operator !=(FilterItem a, FilterItem b) => !(a == b);
    }

    /// <summary>
    /// Removes the column's condition.
    /// </summary>
    public class ShowAllFilterItem : FilterItem
    {
        public ShowAllFilterItem() : base(null, "(All)") { }

        public override bool IsEmpty => false;
    }

    /// <summary>
    /// Removes the conditions of every column.
    /// </summary>
    public class ClearAllFiltersItem : FilterItem
    {
        public ClearAllFiltersItem() : base(null, "(Clear all filters)") { }

        public override bool IsEmpty => false;
    }

    /// <summary>
    /// Opens the dialog for a condition of the user's own.
    /// </summary>
    public class CustomFilterItem : FilterItem
    {
        public CustomFilterItem() : base(null, "(Custom...)") { }

        public override bool IsEmpty => false;
    }

    /// <summary>
    /// Keeps the nodes with the column's largest value.
    /// </summary>
    public class TopMaxFilterItem : FilterItem
    {
        public TopMaxFilterItem() : base(null, "(Top)") { }

        public override bool IsEmpty => false;
    }

    /// <summary>
    /// Keeps the nodes with the column's smallest value.
    /// </summary>
    public class BottomMaxFilterItem : FilterItem
    {
        public BottomMaxFilterItem() : base(null, "(Bottom)") { }

        public override bool IsEmpty => false;
    }

    /// <summary>
    /// The line between the fixed entries and the values; choosing it does nothing.
    /// </summary>
    public class FooterFilterItem : FilterItem
    {
        public FooterFilterItem() : base(null, "----------") { }
    }

    /// <summary>
    /// Orders items by value: empty values first, values of one comparable type by their order,
    /// others by their text.
    /// </summary>
    public class FilterItemComparer : IComparer<FilterItem>
    {
        public int Compare(FilterItem x, FilterItem y) => FilterValues.Compare(x.Value, y.Value);
    }

    internal static class FilterValues
    {
        public static bool IsEmpty(object value) => value == null || value == DBNull.Value;

        public static int Compare(object x, object y)
        {
            if (IsEmpty(x) || IsEmpty(y))
            {
                return IsEmpty(x).CompareTo(IsEmpty(y)) * -1;
            }
            if (x.GetType() == y.GetType() && x is IComparable)
            {
                return Comparer.Default.Compare(x, y);
            }
            return string.CompareOrdinal(x.ToString(), y.ToString());
        }
    }
}
