/*
 * Keeps a saved column layout in step with a DevExpress TreeList through header objects that carry
 * each column's Id, Position, Visible and Required values. Before saving, the layout reads header
 * state and the first sort column from the grid. After loading, it forces required columns
 * visible, applies headers to the grid in Position order, restores one sort column, renumbers
 * visible indexes and hooks the column header menu. Dragging a column rewrites header Position
 * values, so the next sort by ColumnHeaderPositionComparer follows the drop.
 */
namespace DorriZo_Interface.UiUtility
{
    using System;
    using System.Collections;
    using System.Collections.Generic;
    using System.Windows.Forms;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;
    using DevExpress.XtraTreeList.Menu;
    using MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList;
    using ColumnMenuItem = MainSwiRaCCreatingHydraulicCircuitR21.Classes_TreeList.ViewItemsMenuCheckItem;

    /// <summary>
    /// The constructor subscribes to drag-drop right away, but the menu handler is attached only by
    /// LoadLayout, so column menus are not rebuilt here until a layout has been loaded.
    /// </summary>
    public class TreeListColumnLayout : ColumnLayoutBase
    {
        /// <summary>
        /// The grid's columns, also used to reach the owning TreeList for sorting, hit tests and
        /// events.
        /// </summary>
        protected TreeListColumnCollection treeListColumns;
        public TreeListColumnLayout(TreeListColumnCollection columns)
        {
            RuntimeGuard.Instance.Verify();
            treeListColumns = columns;
            treeListColumns.TreeList.DragObjectDrop += new DragObjectDropEventHandler(OnDragObjectDrop);
        }
        /// <summary>
        /// Returns the absolute index of the column behind the header with this id, or -1 when no
        /// header matches.
        /// </summary>
        public int GetColumnIndex(string id)
        {
            int index = -1;
            TreeListColumnHeader header = (object)FindColumnHeader(id) as TreeListColumnHeader;
            if (header != null)
            {
                index = header.GetColumn().AbsoluteIndex;
            }
            return index;
        }

        protected void ReadFromTreeList()
        {
            // Only the first sort column is captured, so any further sort columns are not kept in
            // the saved layout.
            TreeListColumn sortColumn = treeListColumns.TreeList.GetSortColumn(0);
            if (sortColumn != null)
            {
                SelectedColumnId = GetColumnIdByIndex(sortColumn.AbsoluteIndex);
                // Any order other than Ascending is stored with the second value, which
                // ApplyToTreeList turns back into Descending.
                if (sortColumn.SortOrder == SortOrder.Ascending)
                {
                    SortMethod = EncryptedStrings.Table.Get(179648);
                }
                else
                {
                    SortMethod = EncryptedStrings.Table.Get(179658);
                }
            }
            // Each header then copies its own column state from the grid.
            for (int i = 0; i < GetColumnHeaders.Count; i++)
            {
                ((object)GetColumnHeaders[i] as TreeListColumnHeader).ReadFromColumn();
            }
        }

        /// <summary>
        /// Maps an absolute column index to its header id, or to an empty string when the index is
        /// out of range or no header is bound to that column.
        /// </summary>
        public string GetColumnIdByIndex(int index)
        {
            string id = string.Empty;
            TreeListColumnHeader header = GetColumnHeaderByIndex(index);
            if (header != null)
            {
                id = header.Id;
            }
            return id;
        }

        /// <summary>
        /// The loop counter runs up to the column count but is checked against the header list, so
        /// headers at or beyond the column count are never examined. Example: with 5 columns and 7
        /// headers, headers 5 and 6 are skipped. With 5 columns and 3 headers, i = 3 and 4 are
        /// skipped. The result is null if nothing matches.
        /// </summary>
        public TreeListColumnHeader GetColumnHeaderByIndex(int index)
        {
            TreeListColumnHeader result = null;
            if (index >= 0 && index < treeListColumns.Count)
            {
                for (int i = 0; i < treeListColumns.Count; i++)
                {
                    if (i >= 0 && i < GetColumnHeaders.Count)
                    {
                        TreeListColumnHeader header = (object)GetColumnHeaders[i] as TreeListColumnHeader;
                        if (treeListColumns[index] == header.GetColumn())
                        {
                            result = header;
                            break;
                        }
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Returns a new list ordered by Position, with unplaced (-1) headers last, and leaves the
        /// base header list in its own order. ArrayList.Sort is not stable, so headers with equal
        /// Position may come out in any order.
        /// </summary>
        public ArrayList GetSortedColumnHeaders()
        {
            ArrayList headers = new ArrayList();
            for (int i = 0; i < GetColumnHeaders.Count; i++)
            {
                headers.Add((object)GetColumnHeaders[i] as TreeListColumnHeader);
            }
            ColumnHeaderPositionComparer comparer = new ColumnHeaderPositionComparer();
            headers.Sort(comparer);
            return headers;
        }

        /// <summary>
        /// Applies every header to its column in Position order. Then, if SelectedColumnId names a
        /// header, it clears all sorting and sorts only that column.
        /// </summary>
        protected void ApplyToTreeList()
        {
            ArrayList headers = GetSortedColumnHeaders();
            for (int i = 0; i < headers.Count; i++)
            {
                (headers[i] as TreeListColumnHeader).ApplyToColumn();
            }
            // When SelectedColumnId matches no header, the grid's current sorting is left as it
            // is.
            TreeListColumnHeader selected = (object)FindColumnHeader(SelectedColumnId) as TreeListColumnHeader;
            if (selected != null)
            {
                for (int i = 0; i < treeListColumns.Count; i++)
                {
                    if (treeListColumns[i] == selected.GetColumn())
                    {
                        // Sorting is cleared only after the selected column is found, so exactly
                        // one sort column remains afterwards.
                        treeListColumns.TreeList.ClearSorting();
                        // Only the value written for ascending order gives Ascending; any other
                        // stored value sorts the column descending.
                        if (SortMethod == EncryptedStrings.Table.Get(179648))
                        {
                            treeListColumns.TreeList.Columns[i].SortOrder = SortOrder.Ascending;
                            return;
                        }
                        treeListColumns.TreeList.Columns[i].SortOrder = SortOrder.Descending;
                        return;
                    }
                }
            }
        }
        public int GetColumnCount()
        {
            return treeListColumns.Count;
        }

        /// <summary>
        /// Refreshes header state from the grid first, so the serialized layout reflects the
        /// current sorting and column state.
        /// </summary>
        public override string SaveLayout()
        {
            ReadFromTreeList();
            return base.SaveLayout();
        }

        /// <summary>
        /// The order matters: headers are deserialized, required ones are forced visible, then all
        /// are pushed to the grid. Visible indexes are renumbered only after that, and the menu
        /// handler is attached last.
        /// </summary>
        public override void LoadLayout(string layout)
        {
            base.LoadLayout(layout);
            for (int i = 0; i < GetColumnHeaders.Count; i++)
            {
                TreeListColumnHeader header = (object)GetColumnHeaders[i] as TreeListColumnHeader;
                // A required column becomes visible even if the saved layout hid it, and this
                // happens before ApplyToTreeList pushes the header to the grid.
                if (header.Required)
                {
                    header.Visible = true;
                }
            }
            ApplyToTreeList();
            UpdateVisibleIndexes();
            AttachMenuHandler();
        }
        /// <summary>
        /// Numbers visible columns 0, 1, 2 and so on in header Position order and skips hidden
        /// ones. Example: with A at 0 visible, B at 1 hidden and C at 2 visible, A gets index 0 and
        /// C gets index 1, which closes the gap.
        /// </summary>
        private void UpdateVisibleIndexes()
        {
            ArrayList headers = GetSortedColumnHeaders();
            int visibleIndex = 0;
            for (int i = 0; i < headers.Count; i++)
            {
                TreeListColumnHeader header = headers[i] as TreeListColumnHeader;
                if (header.GetColumn().Visible)
                {
                    header.GetColumn().VisibleIndex = visibleIndex;
                    visibleIndex++;
                }
            }
        }
        /// <summary>
        /// Best-fits every column that has a header, not only the clicked one. The first failure
        /// goes to ErrorHandling, and the remaining columns are not fitted.
        /// </summary>
        protected virtual void OnBestFitClick(object sender, System.EventArgs e)
        {
            try
            {
                for (int i = 0; i < GetColumnHeaders.Count; i++)
                {
                    (GetColumnHeaders[i] as TreeListColumnHeader).GetColumn().BestFit();
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.Handle(ex);
            }
        }

        /// <summary>
        /// Opens the modal layout editor on this layout, and the form is disposed when the dialog
        /// closes.
        /// </summary>
        protected void OnCustomizeClick(object sender, System.EventArgs e)
        {
            try
            {
                using (ColumnLayoutForm form = new ColumnLayoutForm())
                {
                    form.SetLayout(this);
                    form.ShowDialog();
                }
            }
            catch (Exception ex)
            {
                ErrorHandling.Handle(ex);
            }
        }

        public void AttachMenuHandler()
        {
            treeListColumns.TreeList.ShowTreeListMenu += new TreeListMenuEventHandler(OnShowTreeListMenu);
        }
        /// <summary>
        /// Rebuilds the menu only for column menus whose hit point lies on a header or the area
        /// behind the headers; other menus and hit areas are left untouched.
        /// </summary>
        public virtual void OnShowTreeListMenu(object sender, TreeListMenuEventArgs e)
        {
            if (e.Menu.MenuType == TreeListMenuType.Column)
            {
                try
                {
                    TreeListHitInfo hitInfo = treeListColumns.TreeList.CalcHitInfo(e.Point);
                    if (hitInfo.HitInfoType == HitInfoType.Column || hitInfo.HitInfoType == HitInfoType.BehindColumn)
                    {
                        (e.Menu as DXSubMenuItem).Items.Clear();
                        // Adds one check item per header, ordered by the item type's own
                        // comparison. List.Sort throws if that type provides none, and the error
                        // is then reported.
                        List<ColumnMenuItem> items = new List<ColumnMenuItem>();
                        for (int i = 0; i < GetColumnHeaders.Count; i++)
                        {
                            ColumnMenuItem item = (GetColumnHeaders[i] as TreeListColumnHeader).CreateMenuItem();
                            items.Add(item);
                        }
                        items.Sort();
                        for (int i = 0; i < items.Count; i++)
                        {
                            (e.Menu as DXSubMenuItem).Items.Add(items[i]);
                        }
                        // The best-fit entry starts a new group after the column items, and its
                        // Click is wired only if it is enabled when created.
                        ColumnMenuItem bestFitItem = new ColumnMenuItem(EncryptedStrings.Table.Get(179670));
                        bestFitItem.BeginGroup = true;
                        bestFitItem.Caption = LanguageTexts.Current.GetText(1095499853);
                        if (bestFitItem.Enabled)
                        {
                            bestFitItem.Click += new System.EventHandler(OnBestFitClick);
                        }
                        (e.Menu as DXSubMenuItem).Items.Add(bestFitItem);
                        // Every item, best-fit included, also renumbers visible indexes on click,
                        // so a change made through the menu leaves VisibleIndex values contiguous.
                        for (int i = 0; i < (e.Menu as DXSubMenuItem).Items.Count; i++)
                        {
                            (e.Menu as DXSubMenuItem).Items[i].Click += new System.EventHandler(OnMenuItemClick);
                        }
                        // Allow is set only after a full rebuild; if an exception is thrown above,
                        // it is reported and Allow stays unchanged.
                        e.Allow = true;
                    }
                }
                catch (Exception ex)
                {
                    ErrorHandling.Handle(ex);
                }
            }
        }
        /// <summary>
        /// A drop that was not cancelled is turned into header Position changes, using the column's
        /// current visible index and the drop index. If the dragged object is not a column, reading
        /// VisibleIndex throws and ErrorHandling receives the exception.
        /// </summary>
        public virtual void OnDragObjectDrop(object sender, DragObjectDropEventArgs e)
        {
            if (!e.Canceled)
            {
                try
                {
                    TreeListColumn column = e.DragObject as TreeListColumn;
                    int oldIndex = column.VisibleIndex;
                    int newIndex = e.DropInfo.Index;
                    MoveColumn(column, oldIndex, newIndex);
                }
                catch (Exception ex)
                {
                    ErrorHandling.Handle(ex);
                }
            }
        }
        /// <summary>
        /// Only header Position values change here; the grid is not touched. The target slot in the
        /// Position-sorted list is found by counting visible headers until newIndex of them precede
        /// it. Hidden headers before that slot keep their place. When newIndex equals oldIndex,
        /// nothing changes.
        /// </summary>
        protected void MoveColumn(TreeListColumn column, int oldIndex, int newIndex)
        {
            Diagnostics.Check.NotNull(column);
            ArrayList headers = GetSortedColumnHeaders();
            // Moving left: the dragged header takes the target slot, and every later header shifts
            // up by one. Example: A,B,C,D all visible, drag D from 3 to 1 gives target 1, so B
            // becomes 2, C becomes 3 and D becomes 1, giving the order A,D,B,C.
            if (newIndex < oldIndex)
            {
                int target = 0;
                int visibleCount = 0;
                for (; target < headers.Count; target++)
                {
                    TreeListColumnHeader header = headers[target] as TreeListColumnHeader;
                    if (visibleCount >= newIndex)
                    {
                        break;
                    }
                    if (header.GetColumn().VisibleIndex != -1)
                    {
                        visibleCount++;
                    }
                }
                int position = target + 1;
                for (int i = target; i < headers.Count; i++)
                {
                    TreeListColumnHeader header = headers[i] as TreeListColumnHeader;
                    if (header.GetColumn() == column)
                    {
                        header.Position = target;
                    }
                    else
                    {
                        header.Position = position;
                        position++;
                    }
                }
            }
            // Moving right: the dragged header takes target-1, and the headers before it are
            // renumbered downward from target-2. Example: A,B,C,D all visible, drag A from 0 to 3
            // gives target 3, so C becomes 1, B becomes 0 and A becomes 2, giving the order
            // B,C,A,D.
            if (newIndex > oldIndex)
            {
                int target = 0;
                int visibleCount = 0;
                for (; target < headers.Count; target++)
                {
                    TreeListColumnHeader header = headers[target] as TreeListColumnHeader;
                    if (visibleCount >= newIndex)
                    {
                        break;
                    }
                    if (header.GetColumn().VisibleIndex != -1)
                    {
                        visibleCount++;
                    }
                }
                int position = target - 2;
                // Math.Min keeps the start index inside the list when target runs past the last
                // header.
                for (int i = Math.Min(target - 1, headers.Count - 1); i >= 0; i--)
                {
                    TreeListColumnHeader header = headers[i] as TreeListColumnHeader;
                    if (header.GetColumn() == column)
                    {
                        header.Position = target - 1;
                    }
                    else
                    {
                        header.Position = position;
                        position--;
                    }
                }
            }
        }
        /// <summary>
        /// Runs after any menu item click, so visibility changes made in the menu leave visible
        /// indexes contiguous.
        /// </summary>
        protected virtual void OnMenuItemClick(object sender, System.EventArgs e)
        {
            try
            {
                UpdateVisibleIndexes();
            }
            catch (Exception ex)
            {
                ErrorHandling.Handle(ex);
            }
        }
    }
    /// <summary>
    /// Sorts headers by ascending Position and treats -1 as unplaced, placing it after every other
    /// header; two -1 headers compare equal. Other negative values compare numerically, so -2 sorts
    /// before 0. Objects that are not TreeListColumnHeader make the casts throw.
    /// </summary>
    public class ColumnHeaderPositionComparer : IComparer
    {
        public int Compare(object a, object b)
        {
            TreeListColumnHeader x = (TreeListColumnHeader)a;
            TreeListColumnHeader y = (TreeListColumnHeader)b;
            int xPos = x.Position;
            int yPos = y.Position;
            if (xPos == -1 && yPos > -1)
            {
                return 1;
            }
            if (xPos > -1 && yPos == -1)
            {
                return -1;
            }
            return xPos.CompareTo(yPos);
        }
        public ColumnHeaderPositionComparer()
        {
            RuntimeGuard.Instance.Verify();
        }
    }
}
