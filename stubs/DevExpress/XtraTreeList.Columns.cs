// Replaces DevExpress (XtraTreeList.Columns) for this project: tree list columns and their collection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.XtraEditors.Repository;

namespace DevExpress.XtraTreeList.Columns
{
    public class TreeListOptionsColumn
    {
        public bool AllowMove { get; set; } = true;
        public bool AllowEdit { get; set; } = true;
        public bool AllowSort { get; set; } = true;
        public bool AllowSize { get; set; } = true;
        public bool ReadOnly { get; set; }
    }

    public class TreeListColumn : Component
    {
        private int visibleIndex = -1;
        private SortOrder sortOrder;
        private int width = 75;
        private string caption = "";

        public TreeList TreeList { get; internal set; }
        public string Name { get; set; } = "";
        public string FieldName { get; set; } = "";
        public object Tag { get; set; }
        public int MinWidth { get; set; } = 20;
        public int SortIndex { get; set; } = -1;
        public int ImageIndex { get; set; } = -1;
        public Type ColumnType => TreeList?.GetColumnType(this) ?? typeof(object);
        public RepositoryItem ColumnEdit { get; set; }
        public TreeListOptionsColumn OptionsColumn { get; } = new TreeListOptionsColumn();
        public FormatInfo Format { get; } = new FormatInfo();

        public string Caption
        {
            get { return caption; }
            set { caption = value ?? ""; TreeList?.LayoutChanged(); }
        }

        public string GetCaption() => string.IsNullOrEmpty(caption) ? FieldName : caption;

        public int AbsoluteIndex => TreeList == null ? -1 : TreeList.Columns.IndexOf(this);

        public int Width
        {
            get { return width; }
            set { width = Math.Max(value, MinWidth); TreeList?.LayoutChanged(); }
        }

        public bool Visible
        {
            get { return visibleIndex >= 0; }
            set
            {
                if (value == Visible) return;
                VisibleIndex = value ? int.MaxValue : -1;
            }
        }

        public int VisibleIndex
        {
            get { return visibleIndex; }
            set
            {
                if (TreeList == null) { visibleIndex = value < 0 ? -1 : value; return; }
                TreeList.Columns.SetVisibleIndex(this, value);
            }
        }

        internal void SetVisibleIndexDirect(int index) => visibleIndex = index;

        public SortOrder SortOrder
        {
            get { return sortOrder; }
            set
            {
                if (sortOrder == value) return;
                sortOrder = value;
                if (value == SortOrder.None) SortIndex = -1;
                else if (SortIndex < 0) SortIndex = TreeList == null ? 0 : TreeList.Columns.Cast<TreeListColumn>().Max(c => c.SortIndex) + 1;
                TreeList?.OnSortChanged();
            }
        }

        public void BestFit()
        {
            if (TreeList == null) return;
            TreeList.NodesIterator.DoOperation(new Nodes.Operations.TreeListOperationColumnBestWidth(TreeList, this));
        }

        public override string ToString() => GetCaption();
    }

    public class TreeListColumnCollection : CollectionBase
    {
        private readonly TreeList treeList;

        public TreeListColumnCollection(TreeList treeList)
        {
            this.treeList = treeList;
        }

        public TreeList TreeList => treeList;

        public TreeListColumn this[int index] => (TreeListColumn)InnerList[index];
        public TreeListColumn this[string fieldName] => ColumnByFieldName(fieldName);

        public TreeListColumn Add()
        {
            TreeListColumn column = new TreeListColumn();
            Add(column);
            return column;
        }

        public TreeListColumn Add(TreeListColumn column)
        {
            List.Add(column);
            return column;
        }

        public void AddRange(TreeListColumn[] columns)
        {
            foreach (TreeListColumn column in columns) Add(column);
        }

        public TreeListColumn AddField(string fieldName)
        {
            TreeListColumn column = Add();
            column.FieldName = fieldName;
            column.Caption = fieldName;
            return column;
        }

        public void Remove(TreeListColumn column) => List.Remove(column);
        public int IndexOf(TreeListColumn column) => InnerList.IndexOf(column);
        public bool Contains(TreeListColumn column) => InnerList.Contains(column);

        public TreeListColumn ColumnByFieldName(string fieldName) =>
            InnerList.Cast<TreeListColumn>().FirstOrDefault(c => c.FieldName == fieldName);

        public TreeListColumn ColumnByName(string name) =>
            InnerList.Cast<TreeListColumn>().FirstOrDefault(c => c.Name == name);

        internal TreeListColumn Resolve(object column)
        {
            if (column is TreeListColumn c) return c;
            if (column is int i) return i >= 0 && i < Count ? this[i] : null;
            if (column is string s) return ColumnByFieldName(s) ?? ColumnByName(s);
            return null;
        }

        internal List<TreeListColumn> VisibleColumns() =>
            InnerList.Cast<TreeListColumn>().Where(c => c.Visible).OrderBy(c => c.VisibleIndex).ToList();

        internal void SetVisibleIndex(TreeListColumn column, int index)
        {
            List<TreeListColumn> visible = VisibleColumns();
            visible.Remove(column);
            if (index >= 0) visible.Insert(Math.Min(index, visible.Count), column);
            else column.SetVisibleIndexDirect(-1);
            for (int i = 0; i < visible.Count; i++) visible[i].SetVisibleIndexDirect(i);
            treeList.LayoutChanged();
        }

        protected override void OnInsertComplete(int index, object value)
        {
            TreeListColumn column = (TreeListColumn)value;
            int pending = column.VisibleIndex;
            column.TreeList = treeList;
            column.SetVisibleIndexDirect(-1);
            if (pending >= 0) SetVisibleIndex(column, pending);
            treeList.LayoutChanged();
        }

        protected override void OnRemoveComplete(int index, object value)
        {
            TreeListColumn column = (TreeListColumn)value;
            column.VisibleIndex = -1;
            column.TreeList = null;
            treeList.LayoutChanged();
        }

        protected override void OnClearComplete()
        {
            treeList.LayoutChanged();
        }
    }
}
