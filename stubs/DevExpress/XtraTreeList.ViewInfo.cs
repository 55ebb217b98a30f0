// Replaces DevExpress (XtraTreeList.ViewInfo, .Scrolling, .Menu) for this project: the tree list's computed layout, scroll state and context menu.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace DevExpress.XtraTreeList.ViewInfo
{
    public class ColumnInfo : ObjectInfoArgs
    {
        public ColumnInfo(TreeListColumn column) { Column = column; }
        public TreeListColumn Column { get; }
        public Rectangle CaptionRect { get; set; }
        public DrawElementInfoCollection InnerElements { get; } = new DrawElementInfoCollection();
    }

    public class RowInfo : ObjectInfoArgs
    {
        public RowInfo(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }

    public class ColumnsInfo : IEnumerable
    {
        private readonly List<ColumnInfo> list = new List<ColumnInfo>();
        public ColumnInfo this[TreeListColumn column] => list.FirstOrDefault(c => c.Column == column);
        public int Count => list.Count;
        internal void Add(ColumnInfo info) => list.Add(info);
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class RowsInfo : IEnumerable
    {
        private readonly List<RowInfo> list = new List<RowInfo>();
        public RowInfo this[TreeListNode node] => list.FirstOrDefault(r => r.Node == node);
        public int Count => list.Count;
        internal void Add(RowInfo info) => list.Add(info);
        public IEnumerator GetEnumerator() => list.GetEnumerator();
    }

    public class TreeListViewInfo
    {
        public TreeListViewInfo(TreeList treeList) { TreeList = treeList; }

        public TreeList TreeList { get; }
        public ColumnsInfo ColumnsInfo { get; private set; } = new ColumnsInfo();
        public RowsInfo RowsInfo { get; private set; } = new RowsInfo();
        public int ColumnsWidth { get; private set; }

        public virtual void Calc()
        {
            ColumnsInfo = new ColumnsInfo();
            RowsInfo = new RowsInfo();
            List<TreeListColumn> columns = TreeList.Columns.VisibleColumns();
            int left = TreeList.IndicatorWidth;
            int client = TreeList.ClientSize.Width - left - (TreeList.Controls.OfType<System.Windows.Forms.VScrollBar>().Any(s => s.Visible) ? System.Windows.Forms.SystemInformation.VerticalScrollBarWidth : 0);
            int total = columns.Sum(c => c.Width);
            int x = left;
            foreach (TreeListColumn column in columns)
            {
                int width = TreeList.OptionsView.AutoWidth && total > 0 ? column.Width * client / total : column.Width;
                ColumnInfo info = new ColumnInfo(column) { Bounds = new Rectangle(x, 0, width, TreeList.HeaderHeight) };
                info.CaptionRect = new Rectangle(x + TreeList.CellPadding, 0, Math.Max(0, width - 2 * TreeList.CellPadding), TreeList.HeaderHeight);
                ColumnsInfo.Add(info);
                x += width;
            }
            ColumnsWidth = x;
            int y = TreeList.HeaderHeight;
            List<TreeListNode> nodes = TreeList.GetVisibleNodes();
            int bottom = TreeList.RowsBottom;
            for (int i = TreeList.TopVisibleNodeIndex; i < nodes.Count && y < bottom; i++)
            {
                RowsInfo.Add(new RowInfo(nodes[i]) { Bounds = new Rectangle(left, y, Math.Max(0, x - left), TreeList.RowHeight) });
                y += TreeList.RowHeight;
            }
        }
    }
}

namespace DevExpress.XtraTreeList.Scrolling
{
    public class ScrollInfo
    {
        private readonly TreeList treeList;
        public ScrollInfo(TreeList treeList) { this.treeList = treeList; }
    }
}

namespace DevExpress.XtraTreeList.Menu
{
    public enum TreeListMenuType { User, Column, Node, Footer }

    public class TreeListMenu : DXPopupMenu
    {
        public TreeListMenu(TreeList treeList, TreeListMenuType menuType) { TreeList = treeList; MenuType = menuType; }
        public TreeList TreeList { get; }
        public TreeListMenuType MenuType { get; }
    }
}
