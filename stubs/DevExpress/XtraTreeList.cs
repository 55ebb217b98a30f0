// Replaces DevExpress (XtraTreeList) for this project: a tree list control built on System.Windows.Forms.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.LookAndFeel;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Menu;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Container;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Menu;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.ViewInfo;

namespace DevExpress.XtraTreeList
{
    public enum TreeListState { Regular, Editing, ColumnPressed, ColumnSizing, ColumnDragging, NodePressed }

    public enum HitInfoType { None, Empty, Column, ColumnEdge, BehindColumn, Cell, Button, Row, RowIndent, NodeCheckBox, RowIndicator }

    public enum TreeListDragNodesMode { Standard, Advanced, Single, Multiple }

    public class TreeListOptionsBehavior
    {
        public bool ShowEditorOnMouseUp { get; set; }
        public bool MoveOnEdit { get; set; } = true;
        public bool CloseEditorOnLostFocus { get; set; } = true;
        public bool AllowIncrementalSearch { get; set; }
        public bool KeepSelectedOnClick { get; set; } = true;
        public bool EnableFiltering { get; set; }
        public bool DragNodes { get; set; }
        public bool Editable { get; set; } = true;
        public bool ImmediateEditor { get; set; } = true;
    }

    public class TreeListOptionsSelection
    {
        public bool MultiSelect { get; set; }
        public bool EnableAppearanceFocusedCell { get; set; } = true;
    }

    public class TreeListOptionsView
    {
        public bool AutoWidth { get; set; } = true;
        public bool ShowFocusedFrame { get; set; } = true;
        public bool ShowButtons { get; set; } = true;
        public bool ShowColumns { get; set; } = true;
        public bool ShowRoot { get; set; } = true;
        public bool ShowHorzLines { get; set; } = true;
        public bool ShowVertLines { get; set; } = true;
        public bool ShowIndicator { get; set; } = true;
        public bool ShowCheckBoxes { get; set; }
    }

    public class VirtualTreeGetChildNodesInfo
    {
        public VirtualTreeGetChildNodesInfo(object node) { Node = node; }
        public object Node { get; }
        public IList Children { get; set; }
    }

    public class VirtualTreeGetCellValueInfo
    {
        public VirtualTreeGetCellValueInfo(object node, TreeListColumn column) { Node = node; Column = column; }
        public object Node { get; }
        public TreeListColumn Column { get; }
        public object CellData { get; set; }
    }

    public class VirtualTreeSetCellValueInfo
    {
        public VirtualTreeSetCellValueInfo(object node, TreeListColumn column, object oldData, object newData)
        {
            Node = node; Column = column; OldCellData = oldData; NewCellData = newData;
        }
        public object Node { get; }
        public TreeListColumn Column { get; }
        public object OldCellData { get; }
        public object NewCellData { get; }
        public bool Cancel { get; set; }
    }

    public class TreeListHitInfo
    {
        public HitInfoType HitInfoType { get; internal set; }
        public TreeListNode Node { get; internal set; }
        public TreeListColumn Column { get; internal set; }
        public Point MousePoint { get; internal set; }
    }

    public class NodeEventArgs : EventArgs
    {
        public NodeEventArgs(TreeListNode node) { Node = node; }
        public TreeListNode Node { get; }
    }
    public delegate void NodeEventHandler(object sender, NodeEventArgs e);

    public class FocusedNodeChangedEventArgs : NodeEventArgs
    {
        public FocusedNodeChangedEventArgs(TreeListNode oldNode, TreeListNode node) : base(node) { OldNode = oldNode; }
        public TreeListNode OldNode { get; }
    }
    public delegate void FocusedNodeChangedEventHandler(object sender, FocusedNodeChangedEventArgs e);

    public class CheckNodeEventArgs : NodeEventArgs
    {
        public CheckNodeEventArgs(TreeListNode node, CheckState prevState, CheckState state) : base(node) { PrevState = prevState; State = state; }
        public CheckState PrevState { get; }
        public CheckState State { get; set; }
        public bool CanCheck { get; set; } = true;
    }
    public delegate void CheckNodeEventHandler(object sender, CheckNodeEventArgs e);

    public class FilterNodeEventArgs : NodeEventArgs
    {
        public FilterNodeEventArgs(TreeListNode node) : base(node) { }
        public bool Handled { get; set; }
    }
    public delegate void FilterNodeEventHandler(object sender, FilterNodeEventArgs e);

    public class CellValueChangedEventArgs : NodeEventArgs
    {
        public CellValueChangedEventArgs(TreeListNode node, TreeListColumn column, object value) : base(node) { Column = column; Value = value; }
        public TreeListColumn Column { get; }
        public object Value { get; }
    }
    public delegate void CellValueChangedEventHandler(object sender, CellValueChangedEventArgs e);

    public class GetCustomNodeCellStyleEventArgs : NodeEventArgs
    {
        public GetCustomNodeCellStyleEventArgs(TreeListNode node, TreeListColumn column, AppearanceObject appearance) : base(node) { Column = column; Appearance = appearance; }
        public TreeListColumn Column { get; }
        public AppearanceObject Appearance { get; }
    }
    public delegate void GetCustomNodeCellStyleEventHandler(object sender, GetCustomNodeCellStyleEventArgs e);

    public class CustomDrawColumnHeaderEventArgs : EventArgs
    {
        internal CustomDrawColumnHeaderEventArgs(ColumnInfo info, GraphicsCache cache)
        {
            ObjectArgs = info; Cache = cache; Painter = new HeaderObjectPainter();
        }
        public ColumnInfo ObjectArgs { get; }
        public TreeListColumn Column => ObjectArgs.Column;
        public GraphicsCache Cache { get; }
        public Graphics Graphics => Cache.Graphics;
        public ObjectPainter Painter { get; }
        public Rectangle Bounds => ObjectArgs.Bounds;
        public Rectangle CaptionRect => ObjectArgs.CaptionRect;
        public bool Handled { get; set; }
    }
    public delegate void CustomDrawColumnHeaderEventHandler(object sender, CustomDrawColumnHeaderEventArgs e);

    public class TreeListMenuEventArgs : EventArgs
    {
        public TreeListMenuEventArgs(TreeListMenu menu, Point point) { Menu = menu; Point = point; }
        public TreeListMenu Menu { get; }
        public Point Point { get; }
        public bool Allow { get; set; } = true;
    }
    public delegate void TreeListMenuEventHandler(object sender, TreeListMenuEventArgs e);

    public class DragInsertPosition { }

    public class DropInfo
    {
        public int Index { get; set; }
        public bool Valid { get; set; } = true;
    }

    public class DragObjectOverEventArgs : EventArgs
    {
        public DragObjectOverEventArgs(object dragObject, DropInfo dropInfo) { DragObject = dragObject; DropInfo = dropInfo; }
        public object DragObject { get; }
        public DropInfo DropInfo { get; }
    }
    public delegate void DragObjectOverEventHandler(object sender, DragObjectOverEventArgs e);

    public class DragObjectDropEventArgs : DragObjectOverEventArgs
    {
        public DragObjectDropEventArgs(object dragObject, DropInfo dropInfo) : base(dragObject, dropInfo) { }
        public bool Canceled => !DropInfo.Valid;
    }
    public delegate void DragObjectDropEventHandler(object sender, DragObjectDropEventArgs e);

    public class TreeList : Control, ISupportInitialize
    {
        public interface IVirtualTreeListData
        {
            void VirtualTreeGetChildNodes(VirtualTreeGetChildNodesInfo info);
            void VirtualTreeGetCellValue(VirtualTreeGetCellValueInfo info);
            void VirtualTreeSetCellValue(VirtualTreeSetCellValueInfo info);
        }

        internal const int CellPadding = 3;
        private const int LevelIndent = 18;
        private const int CheckBoxSize = 13;

        private int lockSort;
        private int updateCount;
        private object dataSource;
        private TreeListNode focusedNode;
        private TreeListColumn focusedColumn;
        private int topVisibleNodeIndex;
        private TreeListViewInfo viewInfo;
        private BaseEdit activeEditor;
        private TreeListNode editingNode;
        private TreeListColumn editingColumn;
        private TreeListColumn pressedColumn;
        private Point pressPoint;
        private int sizingStartWidth;
        private TreeListNode mouseUpEditorNode;
        private string incrementalText = "";
        private readonly System.Windows.Forms.VScrollBar vScroll;

        public TreeList()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.Selectable | ControlStyles.UserPaint, true);
            BackColor = SystemColors.Window;
            Columns = new TreeListColumnCollection(this);
            Nodes = new TreeListNodes(this, null);
            Selection = new TreeListMultiSelection(this);
            NodesIterator = new TreeListNodesIterator(this);
            vScroll = new System.Windows.Forms.VScrollBar { Dock = DockStyle.Right, Visible = false };
            vScroll.ValueChanged += (s, e) => TopVisibleNodeIndex = vScroll.Value;
            Controls.Add(vScroll);
        }

        public TreeListColumnCollection Columns { get; }
        public TreeListNodes Nodes { get; }
        public TreeListMultiSelection Selection { get; }
        public TreeListNodesIterator NodesIterator { get; }
        public TreeListOptionsBehavior OptionsBehavior { get; } = new TreeListOptionsBehavior();
        public TreeListOptionsSelection OptionsSelection { get; } = new TreeListOptionsSelection();
        public TreeListOptionsView OptionsView { get; } = new TreeListOptionsView();
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
        public RepositoryItemCollection RepositoryItems { get; } = new RepositoryItemCollection();
        public TreeListDragNodesMode DragNodesMode { get; set; }
        public TreeListState State { get; private set; }
        public BaseEdit ActiveEditor => activeEditor;

        public event FocusedNodeChangedEventHandler FocusedNodeChanged;
        public event EventHandler SelectionChanged;
        public event CheckNodeEventHandler BeforeCheckNode;
        public event NodeEventHandler AfterCheckNode;
        public event CustomDrawColumnHeaderEventHandler CustomDrawColumnHeader;
        public event GetCustomNodeCellStyleEventHandler NodeCellStyle;
        public event TreeListMenuEventHandler ShowTreeListMenu;
        public event KeyEventHandler EditorKeyDown;
        public event InvalidValueExceptionEventHandler InvalidValueException;
        public event DragObjectOverEventHandler DragObjectOver;
        public event DragObjectDropEventHandler DragObjectDrop;
        public event FilterNodeEventHandler FilterNode;
        public event EventHandler NodesReloaded;
        public event CellValueChangedEventHandler CellValueChanged;
        public event EventHandler FocusedColumnChanged;

        public void BeginInit() => BeginUpdate();
        public void EndInit() => EndUpdate();

        public object DataSource
        {
            get { return dataSource; }
            set { dataSource = value; RefreshDataSource(); }
        }

        public TreeListNode FocusedNode
        {
            get { return focusedNode; }
            set { SetFocusedNode(value); }
        }

        public void SetFocusedNode(TreeListNode node)
        {
            if (node == focusedNode) return;
            CloseEditor();
            if (activeEditor != null) return;
            TreeListNode old = focusedNode;
            focusedNode = node;
            if (node != null) Selection.Set(node);
            MakeNodeVisible(node);
            Invalidate();
            RaiseFocusedNodeChanged(old, node);
        }

        public TreeListColumn FocusedColumn
        {
            get { return focusedColumn ?? Columns.VisibleColumns().FirstOrDefault(); }
            set
            {
                if (value == focusedColumn) return;
                CloseEditor();
                if (activeEditor != null) return;
                focusedColumn = value;
                Invalidate();
                FocusedColumnChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public int FocusedCellIndex
        {
            get { return FocusedColumn == null ? -1 : FocusedColumn.VisibleIndex; }
            set { FocusedColumn = Columns.VisibleColumns().ElementAtOrDefault(value); }
        }

        public TreeListViewInfo ViewInfo
        {
            get
            {
                // A Calc that moves a control along the bottom lays the rows out again (OnLayout).
                while (viewInfo == null) { viewInfo = CreateViewInfo(); viewInfo.Calc(); }
                return viewInfo;
            }
        }

        protected virtual TreeListViewInfo CreateViewInfo() => new TreeListViewInfo(this);

        protected bool IsNeededHScrollBar => ViewInfo.ColumnsWidth > ClientSize.Width;
        protected bool IsNeededVScrollBar => VisibleNodesCount * RowHeight > RowsBottom - HeaderHeight;

        // The rows end where a shown control that the owner lays along the bottom, such as a filter panel, begins.
        internal int RowsBottom => Controls.Cast<Control>().Where(c => c.Visible && c != vScroll && c != activeEditor && c.Bottom >= ClientSize.Height).Select(c => c.Top).DefaultIfEmpty(ClientSize.Height).Min();

        internal int RowHeight => Font.Height + 4;
        internal int HeaderHeight => OptionsView.ShowColumns ? Font.Height + 8 : 0;
        internal int IndicatorWidth => OptionsView.ShowIndicator ? 12 : 0;
        internal int MeasureText(string text) => TextRenderer.MeasureText(text ?? "", Font).Width;

        internal int GetIndent(TreeListNode node)
        {
            int indent = (node.Level + (OptionsView.ShowRoot ? 1 : 0)) * LevelIndent;
            return OptionsView.ShowCheckBoxes ? indent + CheckBoxSize + CellPadding : indent;
        }

        // data

        public void RefreshDataSource()
        {
            HashSet<object> expanded = new HashSet<object>();
            CollectExpanded(Nodes, expanded);
            CloseEditor();
            Nodes.Clear();
            if (dataSource is IVirtualTreeListData root) AddChildren(root, null, Nodes);
            else if (dataSource is IEnumerable list) foreach (object record in list) AddRecord(record, null, Nodes);
            RestoreExpanded(Nodes, expanded);
            if (lockSort == 0) DoSort();
            if (OptionsBehavior.EnableFiltering) FilterNodes();
            if (focusedNode == null && Nodes.Count > 0) FocusedNode = Nodes[0];
            LayoutChanged();
            NodesReloaded?.Invoke(this, EventArgs.Empty);
        }

        private void CollectExpanded(TreeListNodes nodes, HashSet<object> expanded)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.Expanded && node.Record != null) expanded.Add(node.Record);
                CollectExpanded(node.Nodes, expanded);
            }
        }

        private void RestoreExpanded(TreeListNodes nodes, HashSet<object> expanded)
        {
            foreach (TreeListNode node in nodes)
            {
                if (node.Record != null && expanded.Contains(node.Record)) node.Expanded = true;
                RestoreExpanded(node.Nodes, expanded);
            }
        }

        private void AddRecord(object record, TreeListNode parent, TreeListNodes into)
        {
            TreeListNode node = new TreeListNode(this, parent, record);
            node.childrenLoaded = !(record is IVirtualTreeListData);
            into.Add(node);
        }

        private void AddChildren(IVirtualTreeListData record, TreeListNode parent, TreeListNodes into)
        {
            VirtualTreeGetChildNodesInfo info = new VirtualTreeGetChildNodesInfo(record);
            record.VirtualTreeGetChildNodes(info);
            if (info.Children != null) foreach (object child in info.Children) AddRecord(child, parent, into);
        }

        internal void LoadChildren(TreeListNode node)
        {
            if (node.childrenLoaded) return;
            node.childrenLoaded = true;
            AddChildren((IVirtualTreeListData)node.Record, node, node.Nodes);
        }

        public TreeListNode AppendNode(object nodeData, TreeListNode parentNode)
        {
            TreeListNode node = new TreeListNode(this, parentNode, null);
            (parentNode == null ? Nodes : parentNode.Nodes).Add(node);
            if (nodeData is object[] values)
                for (int i = 0; i < values.Length && i < Columns.Count; i++) node.SetValue(Columns[i], values[i]);
            if (focusedNode == null) FocusedNode = node;
            LayoutChanged();
            return node;
        }

        public TreeListNode AppendNode(object nodeData, int parentNodeId) => AppendNode(nodeData, FindNodeByID(parentNodeId));

        public TreeListNode FindNodeByID(int id)
        {
            TreeListNode found = null;
            NodesIterator.DoOperation(n => { if (n.Id == id) found = n; });
            return found;
        }

        public void DeleteSelectedNodes()
        {
            foreach (TreeListNode node in Selection.Cast<TreeListNode>().ToList())
            {
                if (dataSource is IList list && node.Record != null && list.Contains(node.Record)) list.Remove(node.Record);
                node.Owner.Remove(node);
            }
        }

        internal void OnNodeRemoved(TreeListNode node)
        {
            bool selectionChanged = false;
            for (TreeListNode n = focusedNode; n != null; n = n.ParentNode)
                if (n == node) { focusedNode = null; RaiseFocusedNodeChanged(node, null); break; }
            foreach (TreeListNode selected in Selection.Cast<TreeListNode>().ToList())
                for (TreeListNode n = selected; n != null; n = n.ParentNode)
                    if (n == node) { Selection.RemoveSilently(selected); selectionChanged = true; break; }
            if (selectionChanged) SelectionChangedInternal();
            LayoutChanged();
        }

        public object GetDataRecordByNode(TreeListNode node) => node?.Record;

        internal object GetRecordValue(TreeListNode node, TreeListColumn column)
        {
            if (node.Record is IVirtualTreeListData data)
            {
                VirtualTreeGetCellValueInfo info = new VirtualTreeGetCellValueInfo(node.Record, column);
                data.VirtualTreeGetCellValue(info);
                return info.CellData;
            }
            if (node.Record == null || string.IsNullOrEmpty(column.FieldName)) return null;
            return TypeDescriptor.GetProperties(node.Record)[column.FieldName]?.GetValue(node.Record);
        }

        internal bool SetRecordValue(TreeListNode node, TreeListColumn column, object value)
        {
            if (node.Record is IVirtualTreeListData data)
            {
                data.VirtualTreeSetCellValue(new VirtualTreeSetCellValueInfo(node.Record, column, GetRecordValue(node, column), value));
                return true;
            }
            PropertyDescriptor property = node.Record == null || string.IsNullOrEmpty(column.FieldName) ? null : TypeDescriptor.GetProperties(node.Record)[column.FieldName];
            if (property == null || property.IsReadOnly) return false;
            property.SetValue(node.Record, value);
            return true;
        }

        public void ForceInitialize() => LayoutChanged();

        // visible nodes

        internal List<TreeListNode> GetVisibleNodes()
        {
            List<TreeListNode> result = new List<TreeListNode>();
            CollectVisible(Nodes, result);
            return result;
        }

        private static void CollectVisible(TreeListNodes nodes, List<TreeListNode> result)
        {
            foreach (TreeListNode node in nodes)
            {
                if (!node.Visible) continue;
                result.Add(node);
                if (node.Expanded) CollectVisible(node.Nodes, result);
            }
        }

        public int VisibleNodesCount => GetVisibleNodes().Count;

        public TreeListNode GetNodeByVisibleIndex(int index) => GetVisibleNodes().ElementAtOrDefault(index);

        public int GetVisibleIndexByNode(TreeListNode node) => GetVisibleNodes().IndexOf(node);

        public int TopVisibleNodeIndex
        {
            get { return topVisibleNodeIndex; }
            set
            {
                int max = Math.Max(0, VisibleNodesCount - VisibleRowCount);
                int index = Math.Max(0, Math.Min(value, max));
                if (index == topVisibleNodeIndex) return;
                topVisibleNodeIndex = index;
                LayoutChanged();
            }
        }

        internal int VisibleRowCount => Math.Max(1, (RowsBottom - HeaderHeight) / RowHeight);

        public void MakeNodeVisible(TreeListNode node)
        {
            if (node == null) return;
            for (TreeListNode parent = node.ParentNode; parent != null; parent = parent.ParentNode) parent.Expanded = true;
            int index = GetVisibleIndexByNode(node);
            if (index < 0) return;
            if (index < topVisibleNodeIndex) TopVisibleNodeIndex = index;
            else if (index >= topVisibleNodeIndex + VisibleRowCount) TopVisibleNodeIndex = index - VisibleRowCount + 1;
        }

        public void ExpandAll() { foreach (TreeListNode node in Nodes) node.ExpandAll(); }

        // update, sort, filter

        public void BeginUpdate() => updateCount++;

        public void EndUpdate()
        {
            if (updateCount > 0) updateCount--;
            LayoutChanged();
        }

        public void BeginUnboundLoad() => BeginUpdate();

        public void EndUnboundLoad()
        {
            if (lockSort == 0) DoSort();
            EndUpdate();
        }

        public void BeginSort() => lockSort++;

        public void EndSort()
        {
            if (lockSort > 0) lockSort--;
            if (lockSort == 0) DoSort();
        }

        internal void OnSortChanged()
        {
            if (lockSort == 0) DoSort();
            else Invalidate();
        }

        private void DoSort()
        {
            List<TreeListColumn> sorted = Columns.Cast<TreeListColumn>().Where(c => c.SortOrder != SortOrder.None).OrderBy(c => c.SortIndex).ToList();
            if (sorted.Count > 0) SortNodes(Nodes, sorted);
            LayoutChanged();
        }

        private void SortNodes(TreeListNodes nodes, List<TreeListColumn> sorted)
        {
            nodes.Sort((a, b) =>
            {
                foreach (TreeListColumn column in sorted)
                {
                    int result = CompareValues(a.GetValue(column), b.GetValue(column));
                    if (result != 0) return column.SortOrder == SortOrder.Descending ? -result : result;
                }
                return 0;
            });
            foreach (TreeListNode node in nodes) SortNodes(node.Nodes, sorted);
        }

        private static int CompareValues(object a, object b)
        {
            if (a == null || b == null) return a == null ? (b == null ? 0 : -1) : 1;
            if (a.GetType() == b.GetType() && a is IComparable comparable) return comparable.CompareTo(b);
            return string.Compare(a.ToString(), b.ToString(), StringComparison.CurrentCulture);
        }

        public TreeListColumn GetSortColumn(int sortIndex) =>
            Columns.Cast<TreeListColumn>().Where(c => c.SortOrder != SortOrder.None).OrderBy(c => c.SortIndex).ElementAtOrDefault(sortIndex);

        public void ClearSorting()
        {
            BeginSort();
            foreach (TreeListColumn column in Columns) column.SortOrder = SortOrder.None;
            EndSort();
        }

        internal Type GetColumnType(TreeListColumn column)
        {
            object value = null;
            NodesIterator.DoOperation(n => { if (value == null) value = n.GetValue(column); });
            return value?.GetType() ?? typeof(object);
        }

        public virtual void FilterNodes()
        {
            if (!OptionsBehavior.EnableFiltering) return;
            BeginUpdate();
            try
            {
                NodesIterator.DoOperation(node =>
                {
                    FilterNodeEventArgs e = new FilterNodeEventArgs(node);
                    FilterNode?.Invoke(this, e);
                    if (!e.Handled) node.Visible = true;
                });
            }
            finally
            {
                EndUpdate();
            }
        }

        // events

        internal void SelectionChangedInternal()
        {
            Invalidate();
            RaiseSelectionChanged();
        }

        protected virtual void RaiseSelectionChanged() => SelectionChanged?.Invoke(this, EventArgs.Empty);

        protected virtual void RaiseFocusedNodeChanged(TreeListNode oldNode, TreeListNode newNode) =>
            FocusedNodeChanged?.Invoke(this, new FocusedNodeChangedEventArgs(oldNode, newNode));

        protected internal virtual CheckNodeEventArgs RaiseBeforeCheckNode(TreeListNode node, CheckState prevState, CheckState state)
        {
            CheckNodeEventArgs e = new CheckNodeEventArgs(node, prevState, state);
            BeforeCheckNode?.Invoke(this, e);
            return e;
        }

        protected internal virtual void RaiseAfterCheckNode(TreeListNode node) => AfterCheckNode?.Invoke(this, new NodeEventArgs(node));

        // editing

        public void ShowEditor()
        {
            TreeListNode node = focusedNode;
            TreeListColumn column = FocusedColumn;
            if (activeEditor != null || node == null || column == null || !OptionsBehavior.Editable || !column.OptionsColumn.AllowEdit || column.OptionsColumn.ReadOnly) return;
            RowInfo row = ViewInfo.RowsInfo[node];
            ColumnInfo col = ViewInfo.ColumnsInfo[column];
            if (row == null || col == null) return;
            RepositoryItem item = column.ColumnEdit ?? new RepositoryItemTextEdit();
            BaseEdit editor = item.CreateEditor();
            editor.Properties.Assign(item);
            editor.EditValue = node.GetValue(column);
            int left = col.Bounds.Left + (column.VisibleIndex == 0 ? GetIndent(node) : 0);
            editor.Bounds = new Rectangle(left, row.Bounds.Top, col.Bounds.Right - left, row.Bounds.Height);
            editor.KeyDown += HandleEditorKeyDown;
            editor.LostFocus += HandleEditorLostFocus;
            (node.Record as IEditableObject)?.BeginEdit();
            activeEditor = editor;
            editingNode = node;
            editingColumn = column;
            State = TreeListState.Editing;
            Controls.Add(editor);
            editor.Focus();
            editor.SelectAll();
        }

        private void HandleEditorKeyDown(object sender, KeyEventArgs e)
        {
            EditorKeyDown?.Invoke(this, e);
            if (e.Handled) return;
            if (e.KeyCode == Keys.Enter) { CloseEditor(); Focus(); e.Handled = true; }
            else if (e.KeyCode == Keys.Escape) { HideEditor(); Focus(); e.Handled = true; }
        }

        private void HandleEditorLostFocus(object sender, EventArgs e)
        {
            if (OptionsBehavior.CloseEditorOnLostFocus && activeEditor != null && !activeEditor.ContainsFocus) CloseEditor();
        }

        public void CloseEditor()
        {
            if (activeEditor == null) return;
            BaseEdit editor = activeEditor;
            if (!editor.DoValidate())
            {
                InvalidValueExceptionEventArgs e = new InvalidValueExceptionEventArgs(editor.ErrorText, editor.EditValue);
                InvalidValueException?.Invoke(this, e);
                switch (e.ExceptionMode)
                {
                    case ExceptionMode.NoAction: return;
                    case ExceptionMode.DisplayError: MessageBox.Show(this, e.ErrorText, e.WindowCaption); return;
                    case ExceptionMode.ThrowException: throw new WarningException(e.ErrorText);
                    default: HideEditor(); return;
                }
            }
            TreeListNode node = editingNode;
            TreeListColumn column = editingColumn;
            object value = editor.EditValue;
            RemoveEditor();
            if (!Equals(node.GetValue(column), value))
            {
                node.SetValue(column, value);
                CellValueChanged?.Invoke(this, new CellValueChangedEventArgs(node, column, value));
            }
        }

        public void HideEditor() => RemoveEditor();

        private void RemoveEditor()
        {
            if (activeEditor == null) return;
            BaseEdit editor = activeEditor;
            activeEditor = null;
            State = TreeListState.Regular;
            editor.KeyDown -= HandleEditorKeyDown;
            editor.LostFocus -= HandleEditorLostFocus;
            Controls.Remove(editor);
            editor.Dispose();
            Invalidate();
        }

        public void EndCurrentEdit() => (editingNode?.Record as IEditableObject)?.EndEdit();

        public void CancelCurrentEdit() => (editingNode?.Record as IEditableObject)?.CancelEdit();

        // layout and painting

        internal void LayoutChanged()
        {
            if (updateCount > 0) return;
            viewInfo = null;
            int count = VisibleNodesCount;
            if (topVisibleNodeIndex > Math.Max(0, count - VisibleRowCount)) topVisibleNodeIndex = Math.Max(0, count - VisibleRowCount);
            bool needScroll = IsNeededVScrollBar;
            vScroll.Visible = needScroll;
            if (needScroll)
            {
                vScroll.Maximum = Math.Max(0, count - 1);
                vScroll.LargeChange = VisibleRowCount;
                vScroll.Value = Math.Min(topVisibleNodeIndex, vScroll.Maximum);
            }
            Invalidate();
        }

        // A resize lays the control out too, so this also follows its own size. A control that the
        // view info moves along the bottom from here doesn't lay this out again: lay the rows out
        // until they end where it now begins.
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int bottom;
            do { bottom = RowsBottom; LayoutChanged(); } while (ViewInfo != null && RowsBottom != bottom);
        }

        public void InvalidateNode(TreeListNode node)
        {
            RowInfo row = ViewInfo.RowsInfo[node];
            if (row != null) Invalidate(row.Bounds);
        }

        public void InvalidateColumnHeader(TreeListColumn column)
        {
            ColumnInfo info = ViewInfo.ColumnsInfo[column];
            if (info != null) Invalidate(info.Bounds);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            GraphicsCache cache = new GraphicsCache(e.Graphics);
            foreach (ColumnInfo column in ViewInfo.ColumnsInfo) DrawColumnHeader(cache, column);
            foreach (RowInfo row in ViewInfo.RowsInfo) DrawRow(e.Graphics, row);
            base.OnPaint(e);
        }

        private void DrawColumnHeader(GraphicsCache cache, ColumnInfo info)
        {
            ControlPaint.DrawButton(cache.Graphics, info.Bounds, ButtonState.Normal);
            CustomDrawColumnHeaderEventArgs e = new CustomDrawColumnHeaderEventArgs(info, cache);
            CustomDrawColumnHeader?.Invoke(this, e);
            if (e.Handled) return;
            TextRenderer.DrawText(cache.Graphics, info.Column.GetCaption(), Font, info.CaptionRect, ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis);
            if (info.Column.SortOrder != SortOrder.None)
            {
                int x = info.CaptionRect.Right - 8, y = info.Bounds.Top + info.Bounds.Height / 2;
                Point[] glyph = info.Column.SortOrder == SortOrder.Ascending
                    ? new[] { new Point(x, y + 2), new Point(x + 6, y + 2), new Point(x + 3, y - 2) }
                    : new[] { new Point(x, y - 2), new Point(x + 6, y - 2), new Point(x + 3, y + 2) };
                cache.Graphics.FillPolygon(SystemBrushes.ControlDark, glyph);
            }
            foreach (DrawElementInfo element in info.InnerElements)
            {
                element.ElementInfo.Cache = cache;
                element.ElementInfo.Graphics = cache.Graphics;
                element.ElementPainter.DrawObject(element.ElementInfo);
            }
        }

        private void DrawRow(Graphics g, RowInfo row)
        {
            TreeListNode node = row.Node;
            bool selected = node.Selected;
            foreach (ColumnInfo column in ViewInfo.ColumnsInfo)
            {
                Rectangle cell = new Rectangle(column.Bounds.Left, row.Bounds.Top, column.Bounds.Width, row.Bounds.Height);
                AppearanceObject appearance = new AppearanceObject { BackColor = BackColor, ForeColor = ForeColor, Font = Font };
                NodeCellStyle?.Invoke(this, new GetCustomNodeCellStyleEventArgs(node, column.Column, appearance));
                if (selected && (OptionsSelection.EnableAppearanceFocusedCell || column.Column != FocusedColumn || node != focusedNode))
                {
                    appearance.BackColor = SystemColors.Highlight;
                    appearance.ForeColor = SystemColors.HighlightText;
                }
                using (SolidBrush brush = new SolidBrush(appearance.BackColor)) g.FillRectangle(brush, cell);
                Rectangle text = cell;
                if (column.Column.VisibleIndex == 0)
                {
                    int indent = GetIndent(node);
                    if (node.HasChildren && OptionsView.ShowButtons && (node.Level > 0 || OptionsView.ShowRoot))
                    {
                        Rectangle button = ButtonBounds(cell, node);
                        g.FillRectangle(SystemBrushes.Window, button);
                        g.DrawRectangle(SystemPens.ControlDark, button);
                        g.DrawLine(SystemPens.ControlText, button.Left + 2, button.Top + 4, button.Right - 2, button.Top + 4);
                        if (!node.Expanded) g.DrawLine(SystemPens.ControlText, button.Left + 4, button.Top + 2, button.Left + 4, button.Bottom - 2);
                    }
                    if (OptionsView.ShowCheckBoxes) ControlPaint.DrawCheckBox(g, CheckBoxBounds(cell, node), node.CheckState == CheckState.Checked ? ButtonState.Checked : node.CheckState == CheckState.Indeterminate ? ButtonState.Checked | ButtonState.Inactive : ButtonState.Normal);
                    text = new Rectangle(cell.Left + indent, cell.Top, Math.Max(0, cell.Width - indent), cell.Height);
                }
                TextRenderer.DrawText(g, node.GetDisplayText(column.Column), appearance.Font ?? Font, text, appearance.ForeColor, TextFormatFlags.VerticalCenter | TextFormatFlags.EndEllipsis | TextFormatFlags.LeftAndRightPadding);
                if (OptionsView.ShowVertLines) g.DrawLine(SystemPens.ControlLight, cell.Right - 1, cell.Top, cell.Right - 1, cell.Bottom - 1);
            }
            if (OptionsView.ShowHorzLines) g.DrawLine(SystemPens.ControlLight, row.Bounds.Left, row.Bounds.Bottom - 1, row.Bounds.Right, row.Bounds.Bottom - 1);
            if (node == focusedNode && OptionsView.ShowFocusedFrame && Focused) ControlPaint.DrawFocusRectangle(g, row.Bounds);
        }

        private Rectangle ButtonBounds(Rectangle cell, TreeListNode node)
        {
            int left = cell.Left + (node.Level + (OptionsView.ShowRoot ? 1 : 0) - 1) * LevelIndent + 4;
            return new Rectangle(left, cell.Top + (cell.Height - 9) / 2, 8, 8);
        }

        private Rectangle CheckBoxBounds(Rectangle cell, TreeListNode node)
        {
            int left = cell.Left + (node.Level + (OptionsView.ShowRoot ? 1 : 0)) * LevelIndent;
            return new Rectangle(left, cell.Top + (cell.Height - CheckBoxSize) / 2, CheckBoxSize, CheckBoxSize);
        }

        // hit testing and input

        public TreeListHitInfo CalcHitInfo(Point point)
        {
            TreeListHitInfo hit = new TreeListHitInfo { MousePoint = point, HitInfoType = HitInfoType.None };
            if (!ClientRectangle.Contains(point)) return hit;
            if (point.Y < HeaderHeight)
            {
                hit.HitInfoType = HitInfoType.BehindColumn;
                foreach (ColumnInfo column in ViewInfo.ColumnsInfo)
                {
                    if (point.X < column.Bounds.Left || point.X >= column.Bounds.Right) continue;
                    hit.Column = column.Column;
                    hit.HitInfoType = point.X >= column.Bounds.Right - 4 ? HitInfoType.ColumnEdge : HitInfoType.Column;
                }
                if (point.X < IndicatorWidth) hit.HitInfoType = HitInfoType.None;
                return hit;
            }
            RowInfo row = ViewInfo.RowsInfo.Cast<RowInfo>().FirstOrDefault(r => point.Y >= r.Bounds.Top && point.Y < r.Bounds.Bottom);
            if (row == null) { hit.HitInfoType = HitInfoType.Empty; return hit; }
            hit.Node = row.Node;
            hit.HitInfoType = point.X < IndicatorWidth ? HitInfoType.RowIndicator : HitInfoType.Row;
            foreach (ColumnInfo column in ViewInfo.ColumnsInfo)
            {
                if (point.X < column.Bounds.Left || point.X >= column.Bounds.Right) continue;
                hit.Column = column.Column;
                hit.HitInfoType = HitInfoType.Cell;
                if (column.Column.VisibleIndex != 0) break;
                Rectangle cell = new Rectangle(column.Bounds.Left, row.Bounds.Top, column.Bounds.Width, row.Bounds.Height);
                if (ButtonBounds(cell, row.Node).Contains(point) && row.Node.HasChildren) hit.HitInfoType = HitInfoType.Button;
                else if (OptionsView.ShowCheckBoxes && CheckBoxBounds(cell, row.Node).Contains(point)) hit.HitInfoType = HitInfoType.NodeCheckBox;
                else if (point.X < cell.Left + GetIndent(row.Node)) hit.HitInfoType = HitInfoType.RowIndent;
            }
            return hit;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            Focus();
            try { base.OnMouseDown(e); }
            catch (HideException) { return; }
            TreeListHitInfo hit = CalcHitInfo(e.Location);
            pressPoint = e.Location;
            mouseUpEditorNode = null;
            if (e.Button == MouseButtons.Right) { ShowMenu(hit, e.Location); return; }
            if (e.Button != MouseButtons.Left) return;
            switch (hit.HitInfoType)
            {
                case HitInfoType.Column:
                    pressedColumn = hit.Column;
                    State = TreeListState.ColumnPressed;
                    break;
                case HitInfoType.ColumnEdge:
                    if (!hit.Column.OptionsColumn.AllowSize) break;
                    pressedColumn = hit.Column;
                    sizingStartWidth = hit.Column.Width;
                    State = TreeListState.ColumnSizing;
                    break;
                case HitInfoType.Button:
                    hit.Node.Expanded = !hit.Node.Expanded;
                    break;
                case HitInfoType.NodeCheckBox:
                    CheckState next = hit.Node.CheckState == CheckState.Checked ? CheckState.Unchecked : CheckState.Checked;
                    CheckNodeEventArgs check = RaiseBeforeCheckNode(hit.Node, hit.Node.CheckState, next);
                    if (check.CanCheck) { hit.Node.CheckState = check.State; RaiseAfterCheckNode(hit.Node); }
                    break;
                case HitInfoType.Cell:
                case HitInfoType.Row:
                case HitInfoType.RowIndent:
                case HitInfoType.RowIndicator:
                    bool sameCell = hit.Node == focusedNode && hit.Column == FocusedColumn;
                    ClickNode(hit.Node);
                    if (hit.Column != null) FocusedColumn = hit.Column;
                    if (hit.HitInfoType == HitInfoType.Cell && (sameCell || OptionsBehavior.ImmediateEditor) && ModifierKeys == Keys.None)
                    {
                        if (OptionsBehavior.ShowEditorOnMouseUp) mouseUpEditorNode = hit.Node;
                        else if (sameCell) ShowEditor();
                    }
                    break;
            }
        }

        private void ClickNode(TreeListNode node)
        {
            if (OptionsSelection.MultiSelect && ModifierKeys == Keys.Control)
            {
                TreeListNode old = focusedNode;
                focusedNode = node;
                node.Selected = !node.Selected;
                RaiseFocusedNodeChanged(old, node);
                Invalidate();
            }
            else if (OptionsSelection.MultiSelect && ModifierKeys == Keys.Shift && focusedNode != null)
            {
                List<TreeListNode> visible = GetVisibleNodes();
                int from = visible.IndexOf(focusedNode), to = visible.IndexOf(node);
                TreeListNode old = focusedNode;
                focusedNode = node;
                Selection.Set(visible.GetRange(Math.Min(from, to), Math.Abs(to - from) + 1));
                RaiseFocusedNodeChanged(old, node);
            }
            else if (OptionsSelection.MultiSelect && OptionsBehavior.KeepSelectedOnClick && node.Selected)
            {
                TreeListNode old = focusedNode;
                focusedNode = node;
                Invalidate();
                if (old != node) RaiseFocusedNodeChanged(old, node);
            }
            else FocusedNode = node;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            if (pressedColumn == null) return;
            if (State == TreeListState.ColumnSizing) { pressedColumn.Width = sizingStartWidth + e.X - pressPoint.X; return; }
            if (State == TreeListState.ColumnPressed && pressedColumn.OptionsColumn.AllowMove && Math.Abs(e.X - pressPoint.X) > SystemInformation.DragSize.Width)
                State = TreeListState.ColumnDragging;
            if (State == TreeListState.ColumnDragging) Cursor = DropInfoAt(e.Location).Valid ? Cursors.SizeWE : Cursors.No;
        }

        private DropInfo DropInfoAt(Point point)
        {
            TreeListHitInfo hit = CalcHitInfo(new Point(point.X, 1));
            DropInfo info = new DropInfo { Index = hit.Column != null ? hit.Column.VisibleIndex : Columns.VisibleColumns().Count - 1 };
            DragObjectOver?.Invoke(this, new DragObjectOverEventArgs(pressedColumn, info));
            return info;
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            try { base.OnMouseUp(e); }
            catch (HideException) { State = TreeListState.Regular; pressedColumn = null; return; }
            TreeListColumn column = pressedColumn;
            TreeListState state = State;
            pressedColumn = null;
            if (state != TreeListState.Editing) State = TreeListState.Regular;
            Cursor = Cursors.Default;
            if (state == TreeListState.ColumnPressed && column.OptionsColumn.AllowSort && CalcHitInfo(e.Location).Column == column)
            {
                SortOrder order = column.SortOrder == SortOrder.Ascending ? SortOrder.Descending : SortOrder.Ascending;
                if (ModifierKeys != Keys.Shift)
                    foreach (TreeListColumn other in Columns) if (other != column) other.SortOrder = SortOrder.None;
                column.SortOrder = order;
            }
            else if (state == TreeListState.ColumnDragging)
            {
                DropInfo info = DropInfoAt(e.Location);
                DragObjectDrop?.Invoke(this, new DragObjectDropEventArgs(column, info));
                if (info.Valid) column.VisibleIndex = info.Index;
            }
            else if (mouseUpEditorNode != null && mouseUpEditorNode == CalcHitInfo(e.Location).Node) ShowEditor();
            mouseUpEditorNode = null;
        }

        protected override void OnMouseWheel(MouseEventArgs e)
        {
            base.OnMouseWheel(e);
            TopVisibleNodeIndex -= Math.Sign(e.Delta) * SystemInformation.MouseWheelScrollLines;
        }

        private void ShowMenu(TreeListHitInfo hit, Point point)
        {
            TreeListMenuType type = hit.HitInfoType == HitInfoType.Column || hit.HitInfoType == HitInfoType.BehindColumn || hit.HitInfoType == HitInfoType.ColumnEdge
                ? TreeListMenuType.Column : hit.Node != null ? TreeListMenuType.Node : TreeListMenuType.User;
            TreeListMenu menu = new TreeListMenu(this, type);
            TreeListMenuEventArgs e = new TreeListMenuEventArgs(menu, point);
            ShowTreeListMenu?.Invoke(this, e);
            if (e.Allow && menu.Items.Count > 0) menu.Show(this, point);
        }

        protected override bool IsInputKey(Keys keyData)
        {
            Keys key = keyData & Keys.KeyCode;
            return key == Keys.Up || key == Keys.Down || key == Keys.Left || key == Keys.Right || base.IsInputKey(keyData);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            if (e.Handled || activeEditor != null) return;
            List<TreeListNode> visible = GetVisibleNodes();
            int index = visible.IndexOf(focusedNode);
            int target = index;
            switch (e.KeyCode)
            {
                case Keys.Up: target = index - 1; break;
                case Keys.Down: target = index + 1; break;
                case Keys.PageUp: target = index - VisibleRowCount; break;
                case Keys.PageDown: target = index + VisibleRowCount; break;
                case Keys.Home: if (e.Control) target = 0; break;
                case Keys.End: if (e.Control) target = visible.Count - 1; break;
                case Keys.Left:
                    if (focusedNode != null && focusedNode.Expanded) focusedNode.Expanded = false;
                    else if (focusedNode?.ParentNode != null) FocusedNode = focusedNode.ParentNode;
                    else FocusedCellIndex = Math.Max(0, FocusedCellIndex - 1);
                    e.Handled = true;
                    return;
                case Keys.Right:
                    if (focusedNode != null && focusedNode.HasChildren && !focusedNode.Expanded) focusedNode.Expanded = true;
                    else FocusedCellIndex = Math.Min(Columns.VisibleColumns().Count - 1, FocusedCellIndex + 1);
                    e.Handled = true;
                    return;
                case Keys.F2:
                case Keys.Enter: ShowEditor(); e.Handled = true; return;
                case Keys.Space:
                    if (OptionsView.ShowCheckBoxes && focusedNode != null)
                    {
                        CheckNodeEventArgs check = RaiseBeforeCheckNode(focusedNode, focusedNode.CheckState, focusedNode.Checked ? CheckState.Unchecked : CheckState.Checked);
                        if (check.CanCheck) { focusedNode.CheckState = check.State; RaiseAfterCheckNode(focusedNode); }
                        e.Handled = true;
                    }
                    return;
                default: return;
            }
            incrementalText = "";
            if (visible.Count == 0) return;
            target = Math.Max(0, Math.Min(visible.Count - 1, target));
            TreeListNode node = visible[target];
            if (OptionsSelection.MultiSelect && e.Shift && focusedNode != null)
            {
                int anchor = index < 0 ? target : index;
                TreeListNode old = focusedNode;
                focusedNode = node;
                Selection.Add(visible.GetRange(Math.Min(anchor, target), Math.Abs(target - anchor) + 1));
                MakeNodeVisible(node);
                RaiseFocusedNodeChanged(old, node);
            }
            else { FocusedNode = node; MakeNodeVisible(node); } // also when the key leaves the focus where it is
            e.Handled = true;
        }

        protected override void OnKeyPress(KeyPressEventArgs e)
        {
            base.OnKeyPress(e);
            if (e.Handled || activeEditor != null || char.IsControl(e.KeyChar)) return;
            if (!OptionsBehavior.AllowIncrementalSearch)
            {
                if (OptionsBehavior.Editable) { ShowEditor(); if (activeEditor is TextEdit text) { text.Text = e.KeyChar.ToString(); text.SelectionStart = 1; } }
                return;
            }
            incrementalText += e.KeyChar;
            TreeListColumn column = FocusedColumn;
            TreeListNode match = GetVisibleNodes().FirstOrDefault(n => (n.GetDisplayText(column) ?? "").StartsWith(incrementalText, StringComparison.CurrentCultureIgnoreCase));
            if (match != null) FocusedNode = match;
            else incrementalText = e.KeyChar.ToString();
            e.Handled = true;
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            incrementalText = "";
            Invalidate();
        }
    }
}
