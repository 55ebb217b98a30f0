namespace TreeListFiltering
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;

    /// <summary>
    /// A condition on one column: the column's values are compared with Value.
    /// </summary>
    public class ColumnFilterConditionItem
    {
        public ColumnFilterConditionItem(string fieldName, FilterConditionEnum condition, object value, string displayText)
        {
            FieldName = fieldName;
            Condition = condition;
            Value = value;
            DisplayText = displayText;
        }

        public string FieldName { get; }

        public FilterConditionEnum Condition { get; }

        public object Value { get; }

        public string DisplayText { get; }

        /// <summary>
        /// The column of the tree list the condition was added to.
        /// </summary>
        public TreeListColumn Column { get; internal set; }

        /// <summary>
        /// limit is the column's largest value for TopMax and its smallest for BottomMax.
        /// </summary>
        internal bool Matches(object value, object limit)
        {
            switch (Condition)
            {
                case FilterConditionEnum.Equal: return FilterValues.Compare(value, Value) == 0;
                case FilterConditionEnum.NotEqual: return FilterValues.Compare(value, Value) != 0;
                case FilterConditionEnum.Less: return FilterValues.Compare(value, Value) < 0;
                case FilterConditionEnum.LessOrEqual: return FilterValues.Compare(value, Value) <= 0;
                case FilterConditionEnum.Greater: return FilterValues.Compare(value, Value) > 0;
                case FilterConditionEnum.GreaterOrEqual: return FilterValues.Compare(value, Value) >= 0;
                case FilterConditionEnum.TopMax:
                case FilterConditionEnum.BottomMax: return !FilterValues.IsEmpty(value) && FilterValues.Compare(value, limit) == 0;
                default: return true;
            }
        }
    }

    /// <summary>
    /// The column conditions of a filterable tree list; every change filters the tree again.
    /// </summary>
    public class ColumnFilterConditionCollection : Collection<ColumnFilterConditionItem>
    {
        private readonly FilterableTreeList treeList;

        public ColumnFilterConditionCollection(FilterableTreeList treeList)
        {
            this.treeList = treeList;
        }

        public bool ContainsColumn(TreeListColumn column) => this.Any(item => item.Column == column);

        protected override void InsertItem(int index, ColumnFilterConditionItem item)
        {
            item.Column = treeList.Columns.ColumnByFieldName(item.FieldName);
            base.InsertItem(index, item);
            treeList.ApplyColumnFilters();
        }

        protected override void SetItem(int index, ColumnFilterConditionItem item)
        {
            item.Column = treeList.Columns.ColumnByFieldName(item.FieldName);
            base.SetItem(index, item);
            treeList.ApplyColumnFilters();
        }

        protected override void RemoveItem(int index)
        {
            base.RemoveItem(index);
            treeList.ApplyColumnFilters();
        }

        protected override void ClearItems()
        {
            base.ClearItems();
            treeList.ApplyColumnFilters();
        }
    }
}
