/*
 * Extends the DevExpress TreeList with several features: per-column filter buttons drawn into the
 * headers, rubber-band drag selection, classic Left/Right tree navigation, saving and restoring
 * the selection by data record, deferred SelectionChanged and FocusedNodeChanged events, tri-state
 * check propagation and helpers that map between nodes and their data records. The mouse overrides
 * share one small state machine made of dragStartPoint, dragThresholdRectangle, selectionRectangle
 * and dragSelectionState. They also bracket header clicks with a lock-sort counter that lives in a
 * non-public base field reached by reflection. The filter button handlers draw buttons into each
 * ColumnInfo and open columnFilterPopup. FilterNodes and HandleNodeCellStyle consume
 * columnFilterConditions and filteredVisibleNodes. SaveSelection must run before RestoreSelection,
 * and each Begin*Update call must be paired with an End*Update call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using DevExpress.Utils;
using DevExpress.Utils.Drawing;
using DevExpress.Utils.Serializing;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Drawing;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;
using DevExpress.XtraTreeList.Scrolling;
using DevExpress.XtraTreeList.ViewInfo;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
    /// <summary>
    /// Extends TreeList control
    /// </summary>
    [ToolboxItem(true)]
    [ToolboxBitmap(typeof(ExtendedTreeList))]
    [DesignerCategory("Code")]
    public class ExtendedTreeList : TreeList
    {
        /// <summary>
        /// The popup, panel, scroll info and condition collection are created inside the
        /// constructor's try block, so they stay null if an earlier step there throws.
        /// </summary>
        private readonly ColumnFilterPopup columnFilterPopup;
        private readonly PanelControl filterPanel;
        private readonly ScrollInfo scrollInfo;
        private LabelControl filterLabel;
        private readonly ColumnFilterConditionCollection columnFilterConditions;
        /// <summary>
        /// Appended to by FilterNodes and read by HandleNodeCellStyle to tint the background of
        /// unselected nodes while any filter condition exists.
        /// </summary>
        private readonly List<TreeListNode> filteredVisibleNodes;
        private bool columnFiltering;
        /// <summary>
        /// A value of -1 means nothing has been saved, and RestoreTopVisibleNodeIndex then does
        /// nothing.
        /// </summary>
        protected int savedTopVisibleNodeIndex;
        /// <summary>
        /// Reflection handle on a non-public instance field of TreeList, read and written as an int
        /// through ProtectedLockSort.
        /// </summary>
        private FieldInfo lockSortField;
        /// <summary>
        /// Holds data records rather than nodes, so RestoreSelection can find the matching nodes
        /// again even after the nodes were rebuilt, as long as the records compare equal.
        /// </summary>
        protected List<object> savedSelectedRecords;
        protected object savedFocusedRecord;
        /// <summary>
        /// A value of -1 means no cell index is restored.
        /// </summary>
        protected int savedFocusedCellIndex;
        private bool savedEditorActive;
        private bool useDragSelection;
        /// <summary>
        /// The start point, threshold box and selection rectangle are set in OnMouseDown, grown in
        /// OnMouseMove and cleared in OnMouseUp or OnMouseLeave.
        /// </summary>
        private Point dragStartPoint;
        private Rectangle selectionRectangle;
        private Rectangle dragThresholdRectangle;
        /// <summary>
        /// Seeded lazily by the ClickedColumn getter and never reset afterwards.
        /// </summary>
        private TreeListColumn initialSortedColumn;
        private EKeyNavigation keyNavigation;
        private TreeListColumn clickedColumn;
        private EDragSelectionState dragSelectionState;
        /// <summary>
        /// Nesting depth of BeginSelectionUpdate calls; while it is above zero,
        /// RaiseSelectionChanged only sets selectionChangedPending.
        /// </summary>
        private int selectionUpdateCounter;
        private bool selectionChangedPending;
        private int focusedNodeUpdateCounter;
        private bool focusedNodeChangedPending;
        /// <summary>
        /// Captured at the outermost BeginFocusedNodeUpdate so that the single deferred event can
        /// report where focus started.
        /// </summary>
        private TreeListNode previousFocusedNode;

        /// <summary>
        /// TreeList control with filtering and persistent clicked column
        /// </summary>
        public ExtendedTreeList()
            : base()
        {
            // Runs before any field is set and outside the try block, so an exception here escapes
            // the constructor instead of going to ErrorReporter.
            PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();

            filteredVisibleNodes = new List<TreeListNode>();
            savedTopVisibleNodeIndex = -1;
            savedSelectedRecords = new List<object>();
            savedFocusedCellIndex = -1;
            dragStartPoint = Point.Empty;
            selectionRectangle = Rectangle.Empty;
            dragThresholdRectangle = Rectangle.Empty;
            dragSelectionState = EDragSelectionState.eNoDragging;

            // Any failure below is reported and swallowed, so the control is still constructed but
            // may have null readonly fields and fewer event handlers attached.
            try
            {
                columnFilterPopup = CreateColumnFilterPopup();
                scrollInfo = new ScrollInfo(this);
                columnFilterConditions = CreateColumnFilterConditions();

                filterPanel = CreateFilterPanel();
                // Parenting the panel to the tree list places it among the control's own children,
                // and it copies the tree list's current look-and-feel style.
                filterPanel.Parent = this;
                filterPanel.LookAndFeel.Style = LookAndFeel.Style;

                CustomDrawColumnHeader += HandleCustomDrawColumnHeader;
                NodeCellStyle += HandleNodeCellStyle;

                MouseMove += HandleFilterButtonMouseMove;
                MouseDown += HandleFilterButtonMouseDown;
                MouseUp += HandleFilterButtonMouseUp;

                // The field name is read from AppSettings under a key returned by
                // CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP; ProtectedLockSort depends on this
                // lookup finding an int field.
                lockSortField = typeof(DevExpress.XtraTreeList.TreeList).GetField(AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(170918)], BindingFlags.NonPublic | BindingFlags.Instance);

                // Localizer.Active is a static setting, so this assignment affects the whole
                // process and not only this instance.
                Localizer.Active = new TreeListEditorsLocalizer();
                ShowTreeListMenu += HandleShowTreeListMenu;
                EditorKeyDown += HandleEditorKeyDown;
                InvalidValueException += HandleInvalidValueException;
                DragObjectOver += HandleDragObjectOver;

                // Called last so that these defaults override whatever the base constructor set;
                // note that CloseEditorOnLostFocus becomes false here.
                SetDefaultOptions();
            }
            catch (Exception e)
            {
                ErrorReporter.Handle(e);
            }
        }

        /// <summary>
        /// Unsubscribes from events.
        /// </summary>
        /// <param name="disposing"></param>
        protected override void Dispose(bool disposing)
        {
            // Only the header-drawing, cell-style and filter-button mouse handlers are detached
            // here before the base class disposes.
            CustomDrawColumnHeader -= HandleCustomDrawColumnHeader;
            NodeCellStyle -= HandleNodeCellStyle;

            MouseMove -= HandleFilterButtonMouseMove;
            MouseDown -= HandleFilterButtonMouseDown;
            MouseUp -= HandleFilterButtonMouseUp;

            base.Dispose(disposing);
        }

        /// <summary>
        /// Enables or disables column filtering.
        /// </summary>
        [Description("Column filtering"), Category("Data")]
        public bool ColumnFiltering
        {
            get { return columnFiltering; }
            set { columnFiltering = value; }
        }

        /// <summary>
        /// Gets or sets the value indicating whether a user can select multiple nodes by dragging a selection frame pressing the left mouse button.
        /// </summary>
        public bool UseDragSelection
        {
            get { return useDragSelection; }
            set
            {
                useDragSelection = value;
                // Turning drag selection on forces multi-select, show-editor-on-mouse-up and no
                // focused-cell frame or appearance. Turning it off leaves those options as they
                // are.
                if (value)
                {
                    OptionsBehavior.ShowEditorOnMouseUp = true;
                    OptionsSelection.EnableAppearanceFocusedCell = false;
                    OptionsSelection.MultiSelect = true;
                    OptionsView.ShowFocusedFrame = false;
                }
            }
        }

        /// <summary>
        /// The field's default is eClassic, the first enum member, which enables the custom
        /// Left/Right handling in OnKeyDown.
        /// </summary>
        public EKeyNavigation KeyNavigation
        {
            get { return keyNavigation; }
            set { keyNavigation = value; }
        }

        /// <summary>
        /// Gets clicked column stored when the visible column header has been clicked (even before sorting is changed).
        /// </summary>
        public TreeListColumn ClickedColumn
        {
            get
            {
                // On the first read, the first column that has a sort order becomes both the
                // initial sorted column and the clicked column. If no column is sorted, this
                // search repeats on every read.
                if (initialSortedColumn == null)
                {
                    foreach (TreeListColumn column in Columns)
                    {
                        if (column.SortOrder != SortOrder.None)
                        {
                            initialSortedColumn = column;
                            clickedColumn = initialSortedColumn;
                            break;
                        }
                    }
                }
                return clickedColumn;
            }
            set { clickedColumn = value; }
        }

        /// <summary>
        /// Gets a list of visible nodes corresponding to the current filter.
        /// </summary>
        public List<TreeListNode> FilteredVisibleNodes
        {
            // Returns the live list, not a copy.
            get { return filteredVisibleNodes; }
        }

        /// <summary>
        /// Gets a value indicating whether the filter is active.
        /// </summary>
        internal bool FilterActive
        {
            // The filter counts as active whenever the condition collection's ToString produces
            // any text.
            get { return columnFilterConditions.ToString() != ""; }
        }

        /// <summary>
        /// Gets the filter panel.
        /// </summary>
        internal PanelControl FilterPanel
        {
            get { return filterPanel; }
        }

        /// <summary>
        /// Gets the label on the filter panel.
        /// </summary>
        internal LabelControl FilterLabel
        {
            get { return filterLabel; }
        }

        /// <summary>
        /// Gets information about the scrollbar.
        /// </summary>
        internal ScrollInfo ScrollInfo
        {
            get { return scrollInfo; }
        }

        /// <summary>
        /// Gets a value indicating whether the horizontal scroll bar is visible.
        /// </summary>
        internal bool IsNeededHScrollBar
        {
            // These re-expose protected base members at internal visibility for helper classes
            // such as ScrollInfo.
            get { return base.IsNeededHScrollBar; }
        }

        /// <summary>
        /// Gets a value indicating whether the vertical scroll bar is visible.
        /// </summary>
        internal bool IsNeededVScrollBar
        {
            get { return base.IsNeededVScrollBar; }
        }

        private void HandleInvalidValueException(object sender, InvalidValueExceptionEventArgs e)
        {
            // Suppresses the built-in reaction to an invalid editor value, so no error is shown by
            // the tree list itself.
            e.ExceptionMode = ExceptionMode.NoAction;
        }

        private void HandleEditorKeyDown(object sender, KeyEventArgs e)
        {
            TextEdit textEdit = ActiveEditor as TextEdit;
            if (textEdit == null)
            {
                return;
            }
            if (e.KeyCode == Keys.Left ||
                e.KeyCode == Keys.Right)
            {
                // When the whole text is selected, the selection is dropped first, so the arrow
                // key works on the caret instead of on a full selection.
                if (textEdit.SelectionLength == textEdit.Text.Length)
                {
                    textEdit.DeselectAll();
                }
            }
        }

        private void HandleDragObjectOver(object sender, DragObjectOverEventArgs e)
        {
            if (e.DragObject is TreeListColumn)
            {
                // A column drop index outside 0..Columns.Count-1 is always invalid.
                if (e.DropInfo.Index >= 0 &&
                    e.DropInfo.Index < Columns.Count)
                {
                    e.DropInfo.Valid = false;
                    // The drop is valid if any column at or before the target index allows moving.
                    // Example: if columns 0 and 1 have AllowMove false and column 2 has it true,
                    // dropping at index 1 is rejected and dropping at index 2 is accepted.
                    for (int index = 0; index <= e.DropInfo.Index; index++)
                    {
                        if (Columns[index].OptionsColumn.AllowMove)
                        {
                            e.DropInfo.Valid = true;
                        }
                    }
                }
                else
                {
                    e.DropInfo.Valid = false;
                }
            }
        }

        private void HandleShowTreeListMenu(object sender, TreeListMenuEventArgs e)
        {
            try
            {
                // Hides the context menu when it is requested over the header area to the right of
                // the last column.
                if (CalcHitInfo(e.Point).HitInfoType == HitInfoType.BehindColumn)
                {
                    e.Allow = false;
                }
            }
            catch (Exception ex)
            {
                ErrorReporter.Handle(ex);
            }
        }

        /// <summary>
        /// Protected so that derived controls can reapply the same baseline options.
        /// </summary>
        protected void SetDefaultOptions()
        {
            LookAndFeel.UseDefaultLookAndFeel = false;
            LookAndFeel.UseWindowsXPTheme = true;
            LookAndFeel.Style = DevExpress.LookAndFeel.LookAndFeelStyle.Style3D;
            OptionsView.AutoWidth = false;
            OptionsBehavior.MoveOnEdit = false;
            OptionsBehavior.CloseEditorOnLostFocus = false;
            OptionsBehavior.ShowEditorOnMouseUp = true;
            OptionsBehavior.AllowIncrementalSearch = true;
            OptionsBehavior.KeepSelectedOnClick = false;
        }

        /// <summary>
        /// Gets or sets the lock sort counter.
        /// </summary>
        protected int ProtectedLockSort
        {
            get
            {
                // The cast assumes that the reflected field holds an int.
                return (int)lockSortField.GetValue(this);
            }
            set
            {
                lockSortField.SetValue(this, value);
            }
        }

        /// <summary>
        /// Resets the lock sort counter.
        /// </summary>
        public virtual void ResetLockSort()
        {
            // Clears every pending lock at once, whatever the nesting depth.
            ProtectedLockSort = 0;
        }

        /// <summary>
        /// Increments the lock sort counter.
        /// </summary>
        protected void IncrementLockSort()
        {
            // Paired with DecrementLockSort in OnMouseDown and OnMouseUp, which bracket a header
            // click around the base class's handling.
            ProtectedLockSort++;
        }

        /// <summary>
        /// Decrements the lock sort counter.
        /// </summary>
        protected void DecrementLockSort()
        {
            // Stops at zero, while IncrementLockSort always adds one. A header click made while
            // the counter is 0 therefore leaves it at 1 after OnMouseUp.
            if (ProtectedLockSort > 0)
            {
                ProtectedLockSort--;
            }
        }

        /// <summary>
        /// Sorts the collection of nodes.
        /// </summary>
        public void ForceSort()
        {
            // Drops the counter to 0 for a single BeginSort/EndSort pass. The finally block puts
            // the old value back even if sorting throws.
            int lockSort = ProtectedLockSort;
            ProtectedLockSort = 0;
            try
            {
                BeginSort();
                EndSort();
            }
            finally
            {
                ProtectedLockSort = lockSort;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            // Draws the rubber band over the rendered rows only during a drag; Color.FromArgb(50,
            // Blue) fills it at about 20% opacity.
            if (selectionRectangle != Rectangle.Empty && useDragSelection)
            {
                e.Graphics.DrawRectangle(Pens.Blue, selectionRectangle);
                using (SolidBrush brush = new SolidBrush(Color.FromArgb(50, Color.Blue)))
                {
                    e.Graphics.FillRectangle(brush, selectionRectangle);
                }
            }
        }

        private Rectangle GetNodeBounds(TreeListNode node)
        {
            // Nodes without row info, such as rows scrolled out of view, get Rectangle.Empty,
            // which SelectNodesInRectangle skips.
            RowInfo rowInfo = ViewInfo.RowsInfo[node];
            if (rowInfo != null)
            {
                return rowInfo.Bounds;
            }
            return Rectangle.Empty;
        }

        private void SelectNodesInRectangle()
        {
            for (int i = 0; i < VisibleNodesCount; i++)
            {
                TreeListNode node = GetNodeByVisibleIndex(i);
                if (node != null)
                {
                    Rectangle bounds = GetNodeBounds(node);
                    if (bounds != Rectangle.Empty)
                    {
                        // This both selects and deselects: every node whose row is currently laid
                        // out follows the rectangle, and nodes outside it lose their selection.
                        node.Selected = bounds.IntersectsWith(selectionRectangle);
                    }
                }
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            bool dragSelectionFinished = false;
            // Finishes a drag by applying the final rectangle. The flag it sets stops the
            // KeepSelectedOnClick branch below from collapsing the new multi-selection to a single
            // node.
            if (useDragSelection && e.Button == MouseButtons.Left &&
                dragSelectionState != EDragSelectionState.eNoDragging)
            {
                SelectNodesInRectangle();

                selectionRectangle = Rectangle.Empty;
                dragThresholdRectangle = Rectangle.Empty;
                dragSelectionState = EDragSelectionState.eNoDragging;
                dragSelectionFinished = true;
            }

            TreeListHitInfo hitInfo = CalcHitInfo(e.Location);
            TreeListNode node = hitInfo.Node;
            // With KeepSelectedOnClick on, OnMouseDown leaves a multi-selection alone. A plain
            // left click on a cell then reduces it to the clicked node here, on release instead of
            // on press.
            if (OptionsBehavior.KeepSelectedOnClick && Selection.Count > 1 && Control.ModifierKeys == Keys.None &&
                hitInfo.HitInfoType == HitInfoType.Cell && e.Button == MouseButtons.Left && node != null &&
                !dragSelectionFinished)
            {
                if (OptionsSelection.MultiSelect)
                {
                    Selection.Set(node);
                }
                else
                {
                    node.Selected = true;
                }
            }

            // After the base class has handled the release, the lock taken off in OnMouseDown is
            // restored. Reading ClickedColumn can first seed it from the sorted column, so this
            // increment can also happen after clicks that were not on a header.
            base.OnMouseUp(e);
            if (ClickedColumn != null)
            {
                IncrementLockSort();
            }
            ClickedColumn = null;
            if (useDragSelection)
            {
                // Repaints so that a cleared selection rectangle disappears from the screen.
                Invalidate();
            }
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            // The rubber band only grows once the pointer leaves the drag-threshold box and the
            // control is not busy dragging, pressing or sizing a column.
            if (useDragSelection && e.Button == MouseButtons.Left &&
                dragSelectionState != EDragSelectionState.eNoDragging && State != TreeListState.ColumnDragging &&
                State != TreeListState.ColumnPressed && State != TreeListState.ColumnSizing &&
                !dragThresholdRectangle.Contains(e.Location))
            {
                // The first move past the threshold switches from eStartDragging to eDragging and
                // clears the previous selection once.
                if (dragSelectionState == EDragSelectionState.eStartDragging)
                {
                    Selection.Clear();
                }
                dragSelectionState = EDragSelectionState.eDragging;
                // Builds a rectangle with non-negative size from the start point and the pointer.
                // Example: a start at (100,50) and the pointer at (80,70) give X=80, Width=20,
                // Y=50, Height=20.
                if (e.X <= dragStartPoint.X)
                {
                    selectionRectangle.X = e.X;
                    selectionRectangle.Width = dragStartPoint.X - e.X;
                }
                else
                {
                    selectionRectangle.X = dragStartPoint.X;
                    selectionRectangle.Width = e.X - dragStartPoint.X;
                }
                if (e.Y <= dragStartPoint.Y)
                {
                    selectionRectangle.Y = e.Y;
                    selectionRectangle.Height = dragStartPoint.Y - e.Y;
                }
                else
                {
                    selectionRectangle.Y = dragStartPoint.Y;
                    selectionRectangle.Height = e.Y - dragStartPoint.Y;
                }
                SelectNodesInRectangle();
                Invalidate();
            }
            base.OnMouseMove(e);
        }

        protected override void OnMouseLeave(EventArgs e)
        {
            // Leaving the control drops the rectangles and start point but keeps
            // dragSelectionState, so a drag can only finish through OnMouseUp.
            if (useDragSelection && dragThresholdRectangle != Rectangle.Empty)
            {
                dragThresholdRectangle = Rectangle.Empty;
                selectionRectangle = Rectangle.Empty;
                dragStartPoint = Point.Empty;
            }
            base.OnMouseLeave(e);
        }

        /// <summary>
        /// Performs a defined action when the editor of the active value editing cell loses focus.
        /// </summary>
        public void HandleEditorLostFocus()
        {
            // Acts only when the built-in CloseEditorOnLostFocus option is off, which is the
            // default set by SetDefaultOptions, and then commits the value through
            // CloseActiveEditor.
            if (!OptionsBehavior.CloseEditorOnLostFocus)
            {
                CloseActiveEditor();
            }
        }

        /// <summary>
        /// Closes the active editor of the treelist (if it's opened).
        /// </summary>
        public void CloseActiveEditor()
        {
            if (ActiveEditor != null)
            {
                // CloseEditor posts the editor value to the cell, and EndCurrentEdit then commits
                // the pending edit of the current record.
                CloseEditor();
                EndCurrentEdit();
            }
        }

        /// <summary> 
        /// Hides editor without saving value. 
        /// </summary> 
        public void HideActiveEditor()
        {
            if (ActiveEditor != null)
            {
                // The counterpart of CloseActiveEditor: the editor value is dropped and the
                // pending record edit is cancelled.
                HideEditor();
                CancelCurrentEdit();
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            try
            {
                TreeListHitInfo hitInfo = CalcHitInfo(e.Location);
                TreeListNode node = hitInfo.Node;
                // A possible drag starts on a left press on an area with no node that is not a
                // column header or header edge. The threshold box is centred on the press and
                // sized to the system drag size, so small jitters do not start a drag.
                if (useDragSelection && e.Button == MouseButtons.Left &&
                    node == null &&
                    hitInfo.HitInfoType != HitInfoType.Column &&
                    hitInfo.HitInfoType != HitInfoType.ColumnEdge &&
                    hitInfo.HitInfoType != HitInfoType.None)
                {
                    dragThresholdRectangle.X = e.X - SystemInformation.DragSize.Width / 2;
                    dragThresholdRectangle.Y = e.Y - SystemInformation.DragSize.Height / 2;
                    dragThresholdRectangle.Size = SystemInformation.DragSize;
                    selectionRectangle.Location = e.Location;
                    dragStartPoint = e.Location;
                }
                // Clicking blank space while editing commits the editor.
                if (State == TreeListState.Editing && hitInfo.HitInfoType == HitInfoType.Empty)
                {
                    HandleEditorLostFocus();
                }
                if (Control.ModifierKeys == Keys.None && State != TreeListState.Editing)
                {
                    // Without modifiers or with Shift only, a header press lowers the sort lock
                    // and records the column before the base class processes the click. OnMouseUp
                    // raises the lock again.
                    if (hitInfo.HitInfoType == HitInfoType.Column)
                    {
                        DecrementLockSort();
                        ClickedColumn = hitInfo.Column;
                    }

                    if (e.Button == MouseButtons.Left)
                    {
                        // Only a press on the Empty hit area arms dragging; OnMouseMove needs this
                        // state before it draws anything.
                        if (useDragSelection && hitInfo.HitInfoType == HitInfoType.Empty)
                        {
                            dragSelectionState = EDragSelectionState.eStartDragging;
                        }
                        // Without KeepSelectedOnClick, a left click on a cell replaces the whole
                        // selection immediately. OnMouseUp handles the case where the option is
                        // on.
                        if (!OptionsBehavior.KeepSelectedOnClick && hitInfo.HitInfoType == HitInfoType.Cell)
                        {
                            if (OptionsSelection.MultiSelect)
                            {
                                Selection.Set(node);
                            }
                            else
                            {
                                node.Selected = true;
                            }
                        }
                    }
                    else if (e.Button == MouseButtons.Right)
                    {
                        // A right click on blank space clears the selection. FocusedNode is then
                        // set to null below because node is null.
                        if (hitInfo.HitInfoType == HitInfoType.Empty)
                        {
                            Selection.Clear();
                        }

                        if (node != null)
                        {
                            // With at most one selected node, a right click moves the single
                            // selection to the clicked node, comparing nodes by Id.
                            if (Selection.Count == 0 || Selection.Count == 1)
                            {
                                if (Selection.Count == 1 && Selection[0].Id != node.Id)
                                {
                                    Selection[0].Selected = false;
                                }
                                node.Selected = true;
                            }
                            else
                            {
                                // With several nodes selected, the selection is kept if the
                                // clicked node is part of it, so a context menu can act on all of
                                // them. Otherwise the selection is replaced by just the clicked
                                // node.
                                bool nodeSelected = false;
                                foreach (TreeListNode selectedNode in Selection)
                                {
                                    if (selectedNode.Id == node.Id)
                                    {
                                        nodeSelected = true;
                                        break;
                                    }
                                }
                                if (!nodeSelected)
                                {
                                    Selection.Clear();
                                    Selection.Add(node);
                                }
                            }
                        }

                        // Changing focus can change the selection, so with KeepSelectedOnClick the
                        // selection is saved and then restored without moving focus back.
                        if (OptionsBehavior.KeepSelectedOnClick)
                        {
                            SaveSelection();
                        }
                        FocusedNode = node;
                        if (OptionsBehavior.KeepSelectedOnClick)
                        {
                            RestoreSelection(false, false);
                        }
                    }
                }
                else if (Control.ModifierKeys == Keys.Shift && State != TreeListState.Editing &&
                    hitInfo.HitInfoType == HitInfoType.Column)
                {
                    // A Shift-click on a header records the column in the same way as a plain
                    // click, for multi-column sorting.
                    DecrementLockSort();
                    ClickedColumn = hitInfo.Column;
                }

                base.OnMouseDown(e);
            }
            catch (Exception ex)
            {
                ErrorReporter.Handle(ex);
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            try

            {
                // Delete, Ctrl+C, Ctrl+V and Ctrl+A go to the tree list's own command handling
                // only when no editor is open.
                bool handled = (keyData == (Keys.C | Keys.Control));
                handled = handled || (keyData == (Keys.V | Keys.Control));
                handled = handled || (keyData == (Keys.A | Keys.Control));
                if (keyData == Keys.Delete || handled)
                {
                    // With an editor open, returning false leaves the key unhandled here, so it
                    // reaches the editor for text clipboard, select-all and delete operations.
                    if (ActiveEditor == null)
                    {
                        return base.ProcessCmdKey(ref msg, keyData);
                    }
                    return false;
                }
                return base.ProcessCmdKey(ref msg, keyData);
            }
            catch (Exception ex)
            {
                ErrorReporter.Handle(ex);
            }
            return false;
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            try
            {
                // Classic navigation applies only to nodes that are part of a hierarchy; a root
                // node without children falls through to the base handling.
                if (FocusedNode != null && KeyNavigation == EKeyNavigation.eClassic)
                {
                    if (FocusedNode.ParentNode != null || FocusedNode.HasChildren)
                    {
                        switch (e.KeyCode)
                        {
                            case Keys.Left:
                                // Left on a collapsed child node moves focus to its parent, and
                                // Left on an expanded node collapses it. Without Shift or Ctrl the
                                // moved focus also replaces the selection; with either key the
                                // node is added to it.
                                if (!FocusedNode.Expanded && FocusedNode?.ParentNode != null)
                                {
                                    SetFocusedNode(FocusedNode.ParentNode);
                                    if (!e.Shift && !e.Control)
                                    {
                                        Selection.Clear();
                                    }
                                    FocusedNode.Selected = true;
                                    e.Handled = true;
                                    return;
                                }
                                else if (FocusedNode.Expanded)
                                {
                                    FocusedNode.Expanded = false;
                                    e.Handled = true;
                                    return;
                                }
                                break;
                            case Keys.Right:
                                // Right on an expanded node with children moves focus to the first
                                // child, and Right on a collapsed node expands it.
                                if (FocusedNode.Expanded && FocusedNode.HasChildren)
                                {
                                    SetFocusedNode(FocusedNode.Nodes[0]);
                                    if (!e.Shift && !e.Control)
                                    {
                                        Selection.Clear();
                                    }
                                    FocusedNode.Selected = true;
                                    e.Handled = true;
                                    return;
                                }
                                else if (!FocusedNode.Expanded)
                                {
                                    FocusedNode.Expanded = true;
                                    e.Handled = true;
                                    return;
                                }
                                break;
                        }
                    }
                }
                base.OnKeyDown(e);
            }
            catch (Exception ex)
            {
                ErrorReporter.Handle(ex);
            }
        }

        /// <summary>
        /// Saves the data of the selected rows into temporary storage.
        /// </summary>
        public void SaveSelection()
        {
            try
            {
                // Clearing the list first makes each save replace the previous one rather than add
                // to it.
                savedSelectedRecords.Clear();
                savedEditorActive = ActiveEditor != null;
                for (int i = 0; i < Selection.Count; i++)
                {
                    // Records are stored in Selection order and may include null if a node has no
                    // data record.
                    object data = GetDataRecordByNode(Selection[i]);
                    savedSelectedRecords.Add(data);
                }
                if (FocusedNode != null)
                {
                    savedFocusedRecord = GetDataRecordByNode(FocusedNode);
                }
                savedFocusedCellIndex = FocusedCellIndex;
            }
            catch (Exception e)
            {
                ErrorReporter.Handle(e);
            }
        }

        /// <summary>
        /// Restores selection and focused node saved earlier.
        /// </summary>
        public void RestoreSelection()
        {
            RestoreSelection(false, true);
        }

        private void CollectSavedNodes(TreeListNodes nodes, List<TreeListNode> foundNodes, ref TreeListNode focusedNode)
        {
            if (nodes != null)
            {
                foreach (TreeListNode node in nodes)
                {
                    object data = GetDataRecordByNode(node);
                    if (savedSelectedRecords.Contains(data))
                    {
                        foundNodes.Add(node);
                    }
                    // Compared with Equals, so any equal record matches. If several nodes match,
                    // the node visited last in depth-first order wins.
                    if (savedFocusedRecord != null && savedFocusedRecord.Equals(data))
                    {
                        focusedNode = node;
                    }
                    // Recurses into every child collection, including collapsed branches, so
                    // hidden nodes are found too.
                    CollectSavedNodes(node.Nodes, foundNodes, ref focusedNode);
                }
            }
        }

        /// <summary>
        /// Restores selection and focused node saved earlier.
        /// </summary>
        /// <param name="restoreEditor">Indicates whether it is necessary to restore editor's state.</param>
        /// <param name="restoreFocusedNode">Indicates whether it is necessary to restore focused node.</param>
        public void RestoreSelection(bool restoreEditor, bool restoreFocusedNode)
        {
            try
            {
                List<TreeListNode> nodes = new List<TreeListNode>();
                TreeListNode focusedNode = null;
                // Every node whose record is in the saved list is collected, so duplicate records
                // select all of their nodes.
                CollectSavedNodes(Nodes, nodes, ref focusedNode);
                if (restoreFocusedNode && savedFocusedRecord != null)
                {
                    // Focus is set before the selection because focusing can reset the selection.
                    // If the saved focused record is no longer in the tree, focus becomes null.
                    FocusedNode = focusedNode;
                }
                // Replaces the current selection outright, so nodes that were selected but not
                // saved become deselected.
                Selection.Set(nodes);
                if (savedFocusedCellIndex != -1)
                {
                    FocusedCellIndex = savedFocusedCellIndex;
                }
                // The editor is reopened only when one was active at save time and the caller asks
                // for it; the public overload does not.
                if (restoreEditor && savedEditorActive)
                {
                    ShowEditor();
                }
            }
            catch (Exception e)
            {
                ErrorReporter.Handle(e);
            }
        }

        /// <summary>
        /// Saves the index of the top visible node.
        /// </summary>
        public void SaveTopVisibleNodeIndex()
        {
            // Saving overwrites any earlier value.
            savedTopVisibleNodeIndex = TopVisibleNodeIndex;
        }

        /// <summary>
        /// Restores the index of the top visible node saved earlier, if any.
        /// </summary>
        public void RestoreTopVisibleNodeIndex()
        {
            // The saved index is kept after restoring, so the same position can be restored again.
            if (savedTopVisibleNodeIndex != -1)
            {
                TopVisibleNodeIndex = savedTopVisibleNodeIndex;
            }
        }

        /// <summary>
        /// Defers the SelectionChanged event until the EndSelectionUpdate method is called.
        /// </summary>
        public void BeginSelectionUpdate()
        {
            // Only the outermost Begin clears the pending flag, so nested Begin calls keep a
            // change already recorded.
            if (selectionUpdateCounter == 0)
            {
                selectionChangedPending = false;
            }
            selectionUpdateCounter++;
        }

        /// <summary>
        ///  Activates the SelectionChanged event.
        /// </summary>
        public void EndSelectionUpdate()
        {
            EndSelectionUpdate(true);
        }

        /// <summary>
        /// Activates the SelectionChanged event.
        /// </summary>
        /// <param name="checkChangedFlag">Indicates whether it's necessary to check the event activation flag.</param>
        public void EndSelectionUpdate(bool checkChangedFlag)
        {
            if (selectionUpdateCounter > 0)
            {
                selectionUpdateCounter--;
                if (selectionUpdateCounter == 0)
                {
                    // The event fires only when the outermost End is reached. Example: Begin,
                    // Begin, a selection change, End leaves the depth at 1 with no event; the
                    // second End raises exactly one event. Passing false discards the pending
                    // change, and extra End calls at depth 0 are ignored.
                    if (selectionChangedPending && checkChangedFlag)
                    {
                        RaiseSelectionChanged();
                    }
                    selectionChangedPending = false;
                }
            }
        }

        protected override void RaiseSelectionChanged()
        {
            // All SelectionChanged raises go through this override, so inside an update block they
            // become a single pending flag.
            if (selectionUpdateCounter == 0)
            {
                base.RaiseSelectionChanged();
                return;
            }
            selectionChangedPending = true;
        }

        /// <summary>
        /// Defers the FocusedNodeChanged event until the EndFocusedNodeUpdate method is called.
        /// </summary>
        public void BeginFocusedNodeUpdate()
        {
            // The node focused when the outermost block starts is remembered and reported by the
            // single event raised at the end.
            if (focusedNodeUpdateCounter == 0)
            {
                focusedNodeChangedPending = false;
                previousFocusedNode = FocusedNode;
            }
            focusedNodeUpdateCounter++;
        }

        /// <summary>
        ///  Activates the FocusedNodeChanged event.
        /// </summary>
        public void EndFocusedNodeUpdate()
        {
            EndFocusedNodeUpdate(true);
        }

        /// <summary>
        /// Activates the FocusedNodeChanged event.
        /// </summary>
        /// <param name="checkChangedFlag">Indicates whether it's necessary to check the event activation flag.</param>
        public void EndFocusedNodeUpdate(bool checkChangedFlag)
        {
            if (focusedNodeUpdateCounter > 0)
            {
                focusedNodeUpdateCounter--;
                if (focusedNodeUpdateCounter == 0)
                {
                    if (focusedNodeChangedPending && checkChangedFlag)
                    {
                        // Raised once at the outermost End with the node captured at Begin and the
                        // node focused now. previousFocusedNode is then cleared so that it does
                        // not hold the node afterwards.
                        RaiseFocusedNodeChanged(previousFocusedNode, FocusedNode);
                    }
                    focusedNodeChangedPending = false;
                    previousFocusedNode = null;
                }
            }
        }

        protected override void RaiseFocusedNodeChanged(TreeListNode focusedNode, TreeListNode prevFocusedNode)
        {
            if (focusedNodeUpdateCounter == 0)
            {
                base.RaiseFocusedNodeChanged(focusedNode, prevFocusedNode);
                return;
            }
            focusedNodeChangedPending = true;
        }

        /// <summary>
        /// Checks all child node of a specified node.
        /// </summary>
        /// <param name="node">Specifies a node whose children need to be checked.</param>
        public void SetChildNodesCheckState(TreeListNode node)
        {
            // Pushes the parent's state down through the whole subtree. Each child's before-check
            // handlers may replace the state, and the grandchildren then inherit the child's
            // resulting state.
            foreach (TreeListNode childNode in node.Nodes)
            {
                // The state passed as the new value is the parent's state; e.State holds what the
                // handlers finally chose.
                CheckNodeEventArgs e = RaiseBeforeCheckNode(childNode, childNode.CheckState, node.CheckState);
                childNode.CheckState = e.State;
                RaiseAfterCheckNode(childNode);
                // This is a recursion with no depth limit, so it runs once per descendant.
                SetChildNodesCheckState(childNode);
            }
        }

        /// <summary>
        /// Checks a specified node, and its parent nodes according to the check state of their children.
        /// </summary>
        /// <param name="node">The node to be checked.</param>
        public void UpdateNodeCheckState(TreeListNode node)
        {
            if (node != null)
            {
                // The node takes the combined state of its direct children, possibly changed by
                // the before-check handlers, and the update then climbs to the root. A leaf has no
                // children, so the empty collection makes it Checked.
                CheckNodeEventArgs e = RaiseBeforeCheckNode(node, node.CheckState, GetNodesCheckState(node.Nodes));
                node.CheckState = e.State;
                RaiseAfterCheckNode(node);

                UpdateNodeCheckState(node.ParentNode);
            }
        }


        /// <summary>
        /// Returns the state of a specified nodes' collection.
        /// </summary>
        /// <param name="nodes">The nodes collection whose state should be determined.</param>
        /// <returns>A value indicating the node state.</returns>
        public CheckState GetNodesCheckState(TreeListNodes nodes)
        {
            // Both flags start true, so an empty collection returns Checked.
            bool allChecked = true;
            bool allUnchecked = true;
            foreach (TreeListNode node in nodes)
            {
                if (node.CheckState != CheckState.Checked)
                {
                    allChecked = false;
                }
                if (node.CheckState != CheckState.Unchecked)
                {
                    allUnchecked = false;
                }
            }
            // Example: Checked plus Unchecked children give Indeterminate. A single Indeterminate
            // child clears both flags and also gives Indeterminate. All Unchecked children give
            // Unchecked.
            if (!allChecked)
            {
                if (!allUnchecked)
                {
                    return CheckState.Indeterminate;
                }
                else
                {
                    return CheckState.Unchecked;
                }
            }
            return CheckState.Checked;
        }

        /// <summary>
        /// Creates the popup that shows column filters.
        /// </summary>
        /// <returns>The column filter popup.</returns>
        protected virtual ColumnFilterPopup CreateColumnFilterPopup()
        {
            return new ColumnFilterPopup(this);
        }

        /// <summary>
        /// Creates a storage of filter conditions.
        /// </summary>
        /// <returns>Storage of filter conditions.</returns>
        protected virtual ColumnFilterConditionCollection CreateColumnFilterConditions()
        {
            return new ColumnFilterConditionCollection(this);
        }

        protected virtual PanelControl CreateFilterPanel()
        {
            // Has a side effect: it assigns the filterLabel field, which FilterLabel and
            // ShowFilterPanel use later. The label does not size itself, so its bounds come from
            // whoever lays out the panel.
            PanelControl p = new PanelControl();
            filterLabel = new LabelControl();
            filterLabel.Parent = p;
            filterLabel.AutoSizeMode = LabelAutoSizeMode.None;
            return p;
        }

        private static GridFilterButtonInfoArgs GetFilterButtonInfo(ColumnInfo columnInfo)
        {
            if (columnInfo == null)
            {
                return null;
            }
            // The filter button exists in a ColumnInfo only after HandleCustomDrawColumnHeader has
            // added it, so this returns null for headers not yet drawn with filtering on.
            var elementInfo = columnInfo.InnerElements.Find(typeof(GridFilterButtonInfoArgs));
            if (elementInfo != null)
            {
                return (GridFilterButtonInfoArgs)elementInfo.ElementInfo;
            }
            return null;
        }

        protected internal void ShowFilterPanel(bool visible)
        {
            // The panel can be null if the constructor's try block failed before creating it.
            if (filterPanel == null)
            {
                return;
            }
            if (visible)
            {
                // The label text is refreshed from the shared translator each time the panel is
                // shown; hiding leaves the text as it was.
                filterLabel.Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1095500574);
            }
            filterPanel.Visible = visible;
        }

        private void HandleCustomDrawColumnHeader(object sender, CustomDrawColumnHeaderEventArgs e)
        {
            // Filter buttons are only injected while ColumnFiltering is on, and never for the
            // empty header area.
            if (e.Column == null || !columnFiltering)
            {
                return;
            }
            ColumnInfo columnInfo = (ColumnInfo)e.ObjectArgs;
            // Header drawing repeats, so an existing filter button element means this header was
            // already prepared; this check prevents a second button from being added.
            for (int i = 0; i < columnInfo.InnerElements.Count; i++)
            {
                if (columnInfo.InnerElements[i].ElementInfo is GridFilterButtonInfoArgs)
                {
                    return;
                }
            }
            // The button is painted with the application-wide default look and feel, not with this
            // control's LookAndFeel.
            GridSmartSkinFilterButtonPainter painter = new GridSmartSkinFilterButtonPainter(DevExpress.LookAndFeel.UserLookAndFeel.Default);
            GridFilterButtonInfoArgs filterButtonInfo = new GridFilterButtonInfoArgs();
            filterButtonInfo.Cache = e.Cache;
            filterButtonInfo.Graphics = e.Graphics;
            DrawElementInfo elementInfo = columnInfo.InnerElements.Add(painter, filterButtonInfo);
            elementInfo.RequireTotalBounds = true;
            // Recomputes the inner element bounds inside the header so that the new button gets a
            // position before its width is used below.
            columnInfo.InnerElements.CalcBounds(e.ObjectArgs, e.Cache, e.Painter.GetObjectClientRectangle(e.ObjectArgs), e.Bounds);
            Rectangle captionRect = e.CaptionRect;
            // The caption rectangle is narrowed by the button's width so that the caption text
            // does not run under the button.
            captionRect.Width -= elementInfo.ElementInfo.Bounds.Width;
            columnInfo.CaptionRect = captionRect;
        }

        private void HandleNodeCellStyle(object sender, GetCustomNodeCellStyleEventArgs e)
        {
            if (columnFilterConditions.Count == 0)
            {
                return;
            }
            // Nodes listed in filteredVisibleNodes are tinted light gray, but selected nodes keep
            // their selection colour.
            if (filteredVisibleNodes.Contains(e.Node) &&
                !e.Node.Selected)
            {
                e.Appearance.BackColor = Color.LightGray;

            }
        }

        private void HandleFilterButtonMouseMove(object sender, MouseEventArgs e)
        {
            // Hover states are updated only when no mouse button is held and filtering is on.
            if (e.Button != MouseButtons.None || !columnFiltering)
            {
                return;
            }
            TreeListHitInfo hitInfo = ((TreeList)sender).CalcHitInfo(e.Location);
            // Over a header the button shows Hot when the pointer is on it. It shows Pressed when
            // its column's popup is open and Normal otherwise.
            if (hitInfo.HitInfoType == HitInfoType.Column)
            {
                GridFilterButtonInfoArgs filterButtonInfo = GetFilterButtonInfo(((TreeList)sender).ViewInfo.ColumnsInfo[hitInfo.Column]);
                if (filterButtonInfo != null)
                {
                    if (filterButtonInfo.Bounds.Contains(e.Location))
                    {
                        filterButtonInfo.State = ObjectState.Hot;
                    }
                    else if (hitInfo.Column == columnFilterPopup.FilterShowingColumn)
                    {
                        filterButtonInfo.State = ObjectState.Pressed;
                    }
                    else
                    {
                        filterButtonInfo.State = ObjectState.Normal;
                    }
                    ((TreeList)sender).InvalidateColumnHeader(hitInfo.Column);
                }
            }
            else
            {
                // Outside the headers every button is reset, except the one whose popup is open,
                // to Selected if its column has a filter condition and to Normal otherwise.
                foreach (TreeListColumn column in ((TreeList)sender).Columns)
                {
                    GridFilterButtonInfoArgs columnButtonInfo = GetFilterButtonInfo(((TreeList)sender).ViewInfo.ColumnsInfo[column]);
                    if (column != columnFilterPopup.FilterShowingColumn && columnButtonInfo != null)
                    {
                        if (columnFilterConditions.ContainsColumn(column))
                        {
                            columnButtonInfo.State = ObjectState.Selected;
                        }
                        else
                        {
                            columnButtonInfo.State = ObjectState.Normal;
                        }
                        ((TreeList)sender).InvalidateColumnHeader(column);
                    }
                }
            }
        }

        /// <summary>
        /// Only a left press on a filter button is handled; other presses pass through unchanged.
        /// </summary>
        private void HandleFilterButtonMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !columnFiltering)
            {
                return;
            }
            TreeListHitInfo hitInfo = ((TreeList)sender).CalcHitInfo(e.Location);
            if (hitInfo.HitInfoType == HitInfoType.Column)
            {
                GridFilterButtonInfoArgs filterButtonInfo = GetFilterButtonInfo(((TreeList)sender).ViewInfo.ColumnsInfo[hitInfo.Column]);
                if (filterButtonInfo != null)
                {
                    if (filterButtonInfo.Bounds.Contains(e.Location))
                    {
                        filterButtonInfo.State = ObjectState.Pressed;
                        ((TreeList)sender).InvalidateColumnHeader(hitInfo.Column);
                        // HideException is the DevExpress way to stop the control's default
                        // processing, so pressing the button is not treated as a header click.
                        throw new HideException();
                    }
                }
            }
        }

        private void HandleFilterButtonMouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button != MouseButtons.Left || !columnFiltering)
            {
                return;
            }
            TreeListHitInfo hitInfo = ((TreeList)sender).CalcHitInfo(e.Location);
            if (hitInfo.HitInfoType == HitInfoType.Column)
            {
                GridFilterButtonInfoArgs filterButtonInfo = GetFilterButtonInfo(((TreeList)sender).ViewInfo.ColumnsInfo[hitInfo.Column]);
                if (filterButtonInfo != null)
                {
                    if (filterButtonInfo.Bounds.Contains(e.Location))
                    {
                        // The popup is anchored to the button's bounds and opens on release, not
                        // on press; the button is then left in the Pressed state.
                        columnFilterPopup.ShowFilterPopup(hitInfo.Column, 
                            filterButtonInfo.Bounds);
                        filterButtonInfo.State = ObjectState.Pressed;
                        ((TreeList)sender).InvalidateColumnHeader(hitInfo.Column);
                        // Stops default processing again so that releasing over the button does
                        // not trigger header actions such as sorting.
                        throw new HideException();
                    }
                }
            }
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public override void FilterNodes()
        {
            // Without column filtering, the base class filters the nodes as usual.
            if (!columnFiltering)
            {
                base.FilterNodes();
                return;
            }
            BeginUpdate();
            try
            {
                // The operation evaluates columnFilterConditions over the nodes, and the nodes it
                // reports are appended to filteredVisibleNodes. BeginUpdate and EndUpdate keep the
                // control from repainting during the pass, even if it throws.
                FilterNodesOperation operation = new FilterNodesOperation(columnFilterConditions);
                NodesIterator.DoLocalOperation(operation, Nodes);
                filteredVisibleNodes.AddRange(operation.FilteredVisibleNodes);
            }
            finally
            {
                EndUpdate();
            }
        }

        /// <summary>
        /// Supplies the extended view-info type, which computes the layout this control paints.
        /// </summary>
        protected override TreeListViewInfo CreateViewInfo()
        {
            return new ExtendedTreeListViewInfo(this);
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        public new TreeListViewInfo ViewInfo
        {
            // Re-exposes the protected base ViewInfo publicly so that the filter helpers can reach
            // the ColumnsInfo and RowsInfo layouts.
            get { return base.ViewInfo; }
        }

        /// <summary>
        /// For internal use only.
        /// </summary>
        [
        XtraSerializableProperty(DevExpress.Utils.Serializing.XtraSerializationVisibility.Content, true, false, true, 1001),
        DesignerSerializationVisibility(DesignerSerializationVisibility.Content)
        ]
        public ColumnFilterConditionCollection ColumnFilterConditions
        {
            // Serialized as content in saved layouts, so filter conditions persist with the
            // control's layout.
            get { return columnFilterConditions; }
        }

        /// <summary>
        /// Called by the DevExpress serializer when restoring a layout, through its XtraClear
        /// naming convention, to empty the collection before the saved items are added.
        /// </summary>
        internal void XtraClearColumnFilterConditions(DevExpress.Utils.Serializing.XtraItemEventArgs e)
        {
            ColumnFilterConditions.Clear();
        }

        /// <summary>
        /// Called by the serializer once per saved item; it adds an empty condition and returns it
        /// so that the serializer can fill in its properties.
        /// </summary>
        internal object XtraCreateColumnFilterConditionsItem(DevExpress.Utils.Serializing.XtraItemEventArgs e)
        {
            ColumnFilterCondition columnFilterCondition = new ColumnFilterCondition();
            ColumnFilterConditions.Add(columnFilterCondition);
            return columnFilterCondition;
        }

        /// <summary>
        /// eStartDragging means a left press on an empty area that has not yet moved past the
        /// threshold box; eDragging means the rubber band is active.
        /// </summary>
        public enum EDragSelectionState
        {
            eStartDragging, eDragging, eNoDragging
        }

        /// <summary>
        /// eClassic turns on the custom Left/Right handling in OnKeyDown; eNative leaves those keys
        /// to the base class.
        /// </summary>
        public enum EKeyNavigation
        {
            eClassic, eNative
        }

        /// <summary>
        /// Returns the first node associated with the specified business object.
        /// </summary>
        /// <typeparam name="T">The type of a business object associated with a node.</typeparam>
        /// <param name="record">The business object whose node is looked for.</param>
        /// <returns>The first node associated with the specified business object.</returns>
        public TreeListNode FindNodeByRecord<T>(T record)
            where T : class
        {
            // A null record returns null immediately, without walking the tree.
            if (record == null)
            {
                return null;
            }
            // The search runs over the whole tree through NodesIterator, and FoundNode stays null
            // when no node matches.
            FindNodeByRecordOperation<T> searcher = new FindNodeByRecordOperation<T>(record);
            NodesIterator.DoOperation(searcher);
            return searcher.FoundNode;
        }

        /// <summary>
        /// Gets all objects of specified type stored in nodes located in the path to the focused node. 
        /// </summary>
        /// <typeparam name="T">The type of the objects to be returned.</typeparam>
        /// <returns>All objects of specified type stored in nodes located in the path to the focused node.</returns>
        public IEnumerable<T> GetFocusedPathRecords<T>()
            where T : class
        {
            List<T> result = new List<T>();
            TreeListNode node = FocusedNode;
            // Walks from the focused node up to the root and inserts each match at the front, so
            // the result runs from the root down. Example: with root A, child B and focused node
            // C, the result is [A, B, C]. Nodes whose record is not a T are skipped, and without a
            // focused node the result is empty.
            while (node != null)
            {
                T record = GetDataRecordByNode(node) as T;
                if (record != null)
                {
                    result.Insert(0, record);
                }
                node = node.ParentNode;
            }
            return result;
        }

        /// <summary>
        /// Returns a collection of business objects of specific type associated with the selected nodes.
        /// </summary>
        /// <typeparam name="T">The type of business objects to return.</typeparam>
        /// <returns>A collection of business objects of specific type associated with the selected nodes.</returns>
        public IEnumerable<T> GetSelectedRecords<T>()
            where T : class
        {

            List<T> result = new List<T>();

            // Keeps Selection order and drops duplicates through Contains, which uses Equals. Each
            // node's own TreeList resolves its record, and records that are not a T are skipped.
            foreach (TreeListNode node in Selection)
            {
                T record = node.TreeList.GetDataRecordByNode(node) as T;
                if (record != null && !result.Contains(record))
                {
                    result.Add(record);
                }
            }
            return result;
        }
    }  
}
