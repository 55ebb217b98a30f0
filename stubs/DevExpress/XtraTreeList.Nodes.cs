// Replaces DevExpress (XtraTreeList.Nodes and .Operations) for this project: nodes, node collections, selection, node iteration.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace DevExpress.XtraTreeList.Nodes
{
    public class TreeListNode
    {
        private static int nextId;
        private readonly TreeListNodes nodes;
        private readonly Dictionary<TreeListColumn, object> values = new Dictionary<TreeListColumn, object>();
        private bool expanded;
        private bool visible = true;
        private CheckState checkState;
        internal bool childrenLoaded = true;

        public TreeListNode(TreeList treeList, TreeListNode parent, object record)
        {
            TreeList = treeList;
            ParentNode = parent;
            Record = record;
            Id = nextId++;
            nodes = new TreeListNodes(treeList, this);
        }

        public int Id { get; }
        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; internal set; }
        public object Tag { get; set; }
        internal object Record { get; }
        public TreeListNodes Nodes => nodes;
        public bool HasChildren => nodes.Count > 0;
        public TreeListNode FirstNode => nodes.Count > 0 ? nodes[0] : null;
        public int Level => ParentNode == null ? 0 : ParentNode.Level + 1;
        public TreeListNodes Owner => ParentNode != null ? ParentNode.Nodes : TreeList.Nodes;

        public bool Expanded
        {
            get { return expanded; }
            set
            {
                if (expanded == value) return;
                if (value) TreeList.LoadChildren(this);
                expanded = value;
                TreeList.LayoutChanged();
            }
        }

        public bool Visible
        {
            get { return visible; }
            set { if (visible != value) { visible = value; TreeList.LayoutChanged(); } }
        }

        public bool Selected
        {
            get { return TreeList.Selection.Contains(this); }
            set
            {
                if (value == Selected) return;
                if (value) TreeList.Selection.Add(this); else TreeList.Selection.Remove(this);
            }
        }

        public bool Focused => TreeList.FocusedNode == this;

        public CheckState CheckState
        {
            get { return checkState; }
            set { checkState = value; TreeList.Invalidate(); }
        }

        public bool Checked
        {
            get { return checkState == CheckState.Checked; }
            set { CheckState = value ? CheckState.Checked : CheckState.Unchecked; }
        }

        public object this[object column]
        {
            get { return GetValue(column); }
            set { SetValue(column, value); }
        }

        public object GetValue(object column)
        {
            TreeListColumn col = TreeList.Columns.Resolve(column);
            if (col == null) return null;
            if (values.TryGetValue(col, out object value)) return value;
            return TreeList.GetRecordValue(this, col);
        }

        public void SetValue(object column, object value)
        {
            TreeListColumn col = TreeList.Columns.Resolve(column);
            if (col == null) return;
            if (!TreeList.SetRecordValue(this, col, value)) values[col] = value;
            TreeList.Invalidate();
        }

        public string GetDisplayText(object column)
        {
            TreeListColumn col = TreeList.Columns.Resolve(column);
            object value = GetValue(col);
            return col != null && col.ColumnEdit != null ? col.ColumnEdit.GetDisplayText(value) : Convert.ToString(value);
        }

        public void ExpandAll()
        {
            Expanded = true;
            foreach (TreeListNode node in Nodes) node.ExpandAll();
        }
    }

    public class TreeListNodes : IEnumerable<TreeListNode>
    {
        private readonly List<TreeListNode> list = new List<TreeListNode>();

        public TreeListNodes(TreeList treeList, TreeListNode parentNode)
        {
            TreeList = treeList;
            ParentNode = parentNode;
        }

        public TreeList TreeList { get; }
        public TreeListNode ParentNode { get; }
        public int Count => list.Count;
        public TreeListNode this[int index] => list[index];
        public TreeListNode FirstNode => list.Count > 0 ? list[0] : null;
        public int IndexOf(TreeListNode node) => list.IndexOf(node);

        internal void Add(TreeListNode node) => list.Add(node);
        internal void Sort(Comparison<TreeListNode> comparison)
        {
            int i = 0;
            foreach (TreeListNode node in System.Linq.Enumerable.OrderBy(list.ToArray(), n => n, Comparer<TreeListNode>.Create(comparison))) list[i++] = node;
        }

        public void Remove(TreeListNode node)
        {
            if (!list.Remove(node)) return;
            TreeList.OnNodeRemoved(node);
        }

        public void Clear()
        {
            foreach (TreeListNode node in list.ToArray()) Remove(node);
        }

        public IEnumerator<TreeListNode> GetEnumerator() => list.GetEnumerator();
        IEnumerator IEnumerable.GetEnumerator() => list.GetEnumerator();
    }

    public class TreeListMultiSelection : CollectionBase
    {
        private readonly TreeList treeList;

        public TreeListMultiSelection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public TreeListNode this[int index] => (TreeListNode)InnerList[index];
        public bool Contains(TreeListNode node) => InnerList.Contains(node);

        public void Add(TreeListNode node)
        {
            if (node == null || Contains(node)) return;
            if (!treeList.OptionsSelection.MultiSelect) InnerList.Clear();
            InnerList.Add(node);
            treeList.SelectionChangedInternal();
        }

        public void Add(IEnumerable nodes)
        {
            foreach (TreeListNode node in nodes) if (!Contains(node)) InnerList.Add(node);
            treeList.SelectionChangedInternal();
        }

        public void Remove(TreeListNode node)
        {
            if (!Contains(node)) return;
            InnerList.Remove(node);
            treeList.SelectionChangedInternal();
        }

        public void Set(TreeListNode node)
        {
            InnerList.Clear();
            if (node != null) InnerList.Add(node);
            treeList.SelectionChangedInternal();
        }

        public void Set(IEnumerable nodes)
        {
            InnerList.Clear();
            foreach (TreeListNode node in nodes) if (!Contains(node)) InnerList.Add(node);
            treeList.SelectionChangedInternal();
        }

        public new void Clear()
        {
            if (Count == 0) return;
            InnerList.Clear();
            treeList.SelectionChangedInternal();
        }

        internal void RemoveSilently(TreeListNode node) => InnerList.Remove(node);
    }

    public class TreeListNodesIterator
    {
        private readonly TreeList treeList;

        public TreeListNodesIterator(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public void DoOperation(TreeListOperation operation) => DoLocalOperation(operation, treeList.Nodes);

        public void DoOperation(Action<TreeListNode> action) => DoLocalOperation(new ActionOperation(action), treeList.Nodes);

        public void DoLocalOperation(TreeListOperation operation, TreeListNodes nodes)
        {
            if (nodes != null) Visit(operation, nodes);
            operation.FinalizeOperation();
        }

        private static bool Visit(TreeListOperation operation, TreeListNodes nodes)
        {
            foreach (TreeListNode node in new List<TreeListNode>(nodes))
            {
                if (!operation.CanContinueIteration(node)) return false;
                if (operation.Skips(node)) continue;
                operation.Execute(node);
                if (operation.NeedsVisitChildren(node) && !Visit(operation, node.Nodes)) return false;
            }
            return true;
        }

        private class ActionOperation : TreeListOperation
        {
            private readonly Action<TreeListNode> action;
            public ActionOperation(Action<TreeListNode> action) { this.action = action; }
            public override void Execute(TreeListNode node) => action(node);
        }
    }
}

namespace DevExpress.XtraTreeList.Nodes.Operations
{
    using DevExpress.XtraTreeList.Nodes;

    public abstract class TreeListOperation
    {
        public abstract void Execute(TreeListNode node);
        public virtual bool CanContinueIteration(TreeListNode node) => true;
        public virtual bool NeedsVisitChildren(TreeListNode node) => true;
        public virtual void FinalizeOperation() { }
        internal virtual bool Skips(TreeListNode node) => false;
    }

    public abstract class TreeListVisibleNodeOperation : TreeListOperation
    {
        public override bool NeedsVisitChildren(TreeListNode node) => node.Expanded;
        internal override bool Skips(TreeListNode node) => !node.Visible;
    }

    public class TreeListOperationColumnBestWidth : TreeListVisibleNodeOperation
    {
        private readonly TreeList treeList;
        private readonly TreeListColumn column;

        public TreeListOperationColumnBestWidth(TreeList treeList, TreeListColumn column)
        {
            this.treeList = treeList;
            this.column = column;
            BestWidth = treeList.MeasureText(column.Caption) + 2 * TreeList.CellPadding;
        }

        public int BestWidth { get; protected set; }

        public override void Execute(TreeListNode node)
        {
            int indent = column.VisibleIndex == 0 ? treeList.GetIndent(node) : 0;
            BestWidth = Math.Max(BestWidth, indent + treeList.MeasureText(node.GetDisplayText(column)) + 2 * TreeList.CellPadding);
        }

        public override void FinalizeOperation()
        {
            column.Width = BestWidth;
        }
    }
}
