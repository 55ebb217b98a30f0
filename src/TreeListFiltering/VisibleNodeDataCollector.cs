namespace TreeListFiltering
{
    using System.Collections.Generic;
    using DevExpress.XtraTreeList.Nodes;
    using DevExpress.XtraTreeList.Nodes.Operations;

    /// <summary>
    /// Collects the data records of the visible nodes of a tree list.
    /// </summary>
    public class VisibleNodeDataCollector<TItem> : TreeListOperation where TItem:class
    {
        /// <summary>
        /// Records build up across Execute calls and are never cleared, so use a new collector for
        /// each pass.
        /// </summary>
        private readonly List<TItem> visibleItems;
        public VisibleNodeDataCollector()
        {
            RuntimeSupport.Instance.EnsureInitialized();
            visibleItems      = new List<TItem>();
        }
        /// <summary>
        /// The collected records.
        /// </summary>
        public List<TItem> VisibleItems
        {
            get { return visibleItems; }
        }
        /// <summary>
        /// Adds the record of a visible node.
        /// </summary>
        /// <param name="node"></param>
        public override void Execute(TreeListNode node)
        {
            // Hidden nodes are skipped. Records that are null or not a TItem are skipped too; the
            // class constraint allows the as cast.
            if (node == null || !node.Visible) { return; }
            TItem dataObject     = node.TreeList.GetDataRecordByNode(node) as TItem;
            if (dataObject == null) { return; }
            visibleItems.Add(dataObject);
        }
    }
}
