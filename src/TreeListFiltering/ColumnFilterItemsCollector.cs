namespace TreeListFiltering
{
    using System.Collections.Generic;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.Nodes.Operations;

    /// <summary>
    /// Gathers one filter item per node: the node's value in the column and its display text.
    /// </summary>
    public class ColumnFilterItemsCollector : TreeListOperation
    {
        private readonly TreeListColumn column;

        public ColumnFilterItemsCollector(TreeListColumn column)
        {
            this.column = column;
        }

        public List<FilterItem> Result { get; } = new List<FilterItem>();

        public override void Execute(TreeListNode node)
        {
            Result.Add(new FilterItem(node.GetValue(column), node.GetDisplayText(column)));
        }
    }
}
