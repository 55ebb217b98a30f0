namespace TreeListFiltering
{
    using System.Collections.Generic;
    using System.Linq;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Nodes;

    /// <summary>
    /// Tree list whose nodes can be filtered by column conditions: a node stays visible when it
    /// meets every condition or one of its child nodes stays visible.
    /// </summary>
    public class FilterableTreeList : TreeList
    {
        private Dictionary<ColumnFilterConditionItem, object> limits;

        public FilterableTreeList()
        {
            ColumnFilterConditions = new ColumnFilterConditionCollection(this);
        }

        public ColumnFilterConditionCollection ColumnFilterConditions { get; }

        /// <summary>
        /// The nodes left visible by the last filtering.
        /// </summary>
        public List<TreeListNode> FilteredVisibleNodes { get; } = new List<TreeListNode>();

        protected internal virtual void ApplyColumnFilters()
        {
            FilteredVisibleNodes.Clear();
            limits = new Dictionary<ColumnFilterConditionItem, object>();
            foreach (ColumnFilterConditionItem item in ColumnFilterConditions)
            {
                if (item.Condition == FilterConditionEnum.TopMax || item.Condition == FilterConditionEnum.BottomMax)
                {
                    List<object> values = new List<object>();
                    NodesIterator.DoOperation(node => values.Add(node.GetValue(item.Column)));
                    values.Sort(FilterValues.Compare);
                    limits[item] = item.Condition == FilterConditionEnum.TopMax ? values.LastOrDefault() : values.FirstOrDefault(value => !FilterValues.IsEmpty(value));
                }
            }
            foreach (TreeListNode node in Nodes)
            {
                Filter(node);
            }
        }

        private bool Filter(TreeListNode node)
        {
            bool childVisible = false;
            foreach (TreeListNode child in node.Nodes)
            {
                childVisible = Filter(child) || childVisible;
            }
            bool visible = childVisible || ColumnFilterConditions.All(item => item.Matches(node.GetValue(item.Column), limits.TryGetValue(item, out object limit) ? limit : null));
            node.Visible = visible;
            if (visible)
            {
                FilteredVisibleNodes.Add(node);
            }
            return visible;
        }
    }
}
