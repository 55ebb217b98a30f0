/*
 * Shows a popup listing filter choices for one tree list column and turns the picked choice into a
 * filter condition on the owning tree list. ShowFilterPopup records the column, builds a new popup
 * form, fills its list and shows it. The choice is read back when the popup's FormClosing event
 * fires, which routes through OnFilterItemSelected to ApplyFilter or to clearing every condition.
 * The column field is the shared state between these steps; it is set when the popup opens and
 * reset to null after the choice is handled.
 */
namespace TreeListFiltering
{
    using System;
    using System.Collections.Generic;
    using System.Drawing;
    using System.Windows.Forms;
    using DevExpress.XtraEditors.Controls;
    using DevExpress.XtraTreeList;
    using DevExpress.XtraTreeList.Columns;

    /// <summary>
    /// Shows the filter popup of a tree list column and applies the selected filter.
    /// </summary>
    public class TreeListFilterPopupController : IDisposable
    {
        private FilterableTreeList                                      ownerTreeList;
        /// <summary>
        /// Replaced by a new form on each ShowFilterPopup call, and FillFilterItems writes into
        /// whichever form is current.
        /// </summary>
        private FilterPopupForm                                         popupForm;
        /// <summary>
        /// Set when the popup opens and reset to null once the selection is handled, so the
        /// handling branches skip when it is null.
        /// </summary>
        private TreeListColumn                                          filterShowingColumn;
        #region Constructor
        /// <summary>
        /// Creates the controller for the given tree list.
        /// </summary>
        /// <param name="treeList">The tree list whose columns are filtered.</param>
        public TreeListFilterPopupController(FilterableTreeList treeList)
        {
            // Runs before any field is set, so every controller instance goes through this call
            // first.
            RuntimeSupport.Instance.EnsureInitialized();
            ownerTreeList   = treeList;
        }
        /// <summary>
        /// Creates the popup form.
        /// </summary>
        protected virtual FilterPopupForm CreatePopupForm()
        {
            return new FilterPopupForm(ownerTreeList);
        }
        #endregion
        #region Methods
        private void ShowPopup(Rectangle bounds)
        {
            // The requested area goes through the form's CalculateBounds, and the popup takes the
            // result rather than the raw bounds.
            Rectangle b = popupForm.CalculateBounds(bounds);
            popupForm.Bounds             = b;
            popupForm.Show();
        }
        /// <summary>
        /// Shows the filter popup for a column.
        /// </summary>
        /// <param name="column">The column to filter.</param>
        /// <param name="bounds">The area the popup is shown at.</param>
        public void ShowFilterPopup(TreeListColumn column, Rectangle bounds)
        {
            filterShowingColumn     = column;
            // The form must exist before FillFilterItems, which fills this form's list box, and
            // before ShowPopup.
            popupForm     = CreatePopupForm();
            // The selection is handled when the form closes, not when an item is clicked.
            popupForm.FormClosing += PopupForm_FormClosing;
            FillFilterItems();
            ShowPopup(bounds); 
        }
        /// <summary>
        /// Collects the filter items of the column.
        /// </summary>
        protected virtual List<FilterItem> CollectFilterItems()
        {
            // Walks every node of the owner tree list with a collector bound to the current column
            // and returns what it gathered.
            ColumnFilterItemsCollector iterator = new ColumnFilterItemsCollector(filterShowingColumn);
            OwnerTreeList.NodesIterator.DoOperation(iterator);
            return iterator.Result;
        }
        /// <summary>
        /// Removes adjacent duplicate items from a sorted list.
        /// </summary>
        /// <param name="items">The sorted items.</param>
        private static void RemoveDuplicates(List<FilterItem> items)
        {
            // Keeps the last item of each run of items equal under ==, so the list must already be
            // sorted. Example [A,A,A,B]: at B the run start is 0 and its length is 2, so
            // RemoveRange(0,2) gives [A,B], and i moves back to 1 so it still points at B.
            if (items.Count == 0) { 
                return; 
            }
            FilterItem previous = items[0];
            int start                   = 0;
            int length                  = 0;
            for (int i = 1; i < items.Count; i++)
            {
                FilterItem item        = items[i];
                if (item == previous)
                {
                    length++;
                    continue;
                }
                if (length > 0)
                {
                    items.RemoveRange(start, length);
                    i       -= length;
                    length  =  0;
                    start   =  i;
                    previous = items[i];
                    continue;
                }
                start       = i;
                previous    = items[i];
            }
            // Handles a run that reaches the end of the list. For [B,C,C], start is 1 and length
            // is 1, which leaves [B,C].
            if (length > 0)
            {
                items.RemoveRange(start, length);
            }
        }
        /// <summary>
        /// Tells whether an item is empty.
        /// </summary>
        /// <param name="item">The item to check.</param>
        private static bool IsEmptyItem(FilterItem item)
        {
            return item.IsEmpty;
        }
        /// <summary>
        /// Fills the popup list with the fixed items and the column values.
        /// </summary>
        protected void FillFilterItems()
        {
            // Values are sorted and then deduplicated, because RemoveDuplicates only merges
            // neighbouring items.
            List<FilterItem> list          = CollectFilterItems();
            FilterItemComparer comparerer     = new     FilterItemComparer();
            list.Sort(comparerer);
            RemoveDuplicates(list);
            List<FilterItem> result        = new List<FilterItem>();
            // Show All is offered only when this column already has a condition, and Clear All
            // only when any column has one.
            if (OwnerTreeList.ColumnFilterConditions.ContainsColumn(filterShowingColumn)) {
                result.Add(new ShowAllFilterItem());
            }
            if (OwnerTreeList.ColumnFilterConditions.Count > 0) {
                result.Add(new ClearAllFiltersItem());
            }
            result.Add(new CustomFilterItem());
            // Empty values are removed from the value list. The Top Max and Bottom Max entries
            // appear only if at least one empty value was removed.
            if (list.RemoveAll(IsEmptyItem) != 0) {
                result.Add(new TopMaxFilterItem());
                result.Add(new BottomMaxFilterItem());
            }
            result.Add(new FooterFilterItem());
            // Fixed entries come first and the column's distinct non-empty values follow, in
            // sorted order.
            popupForm.FilterItemsListBox.Items.Clear();
            popupForm.FilterItemsListBox.Items.AddRange(result.ToArray());
            popupForm.FilterItemsListBox.Items.AddRange(list.ToArray());
        }
        private void ApplyFilter(String conditionName, FilterItem item)
        {
            // Clears the list of filtered visible nodes before the condition set changes.
            OwnerTreeList.FilteredVisibleNodes.Clear();
            ColumnFilterConditionItem itemEdited;
            if (item is TopMaxFilterItem) {
                itemEdited      = new     ColumnFilterConditionItem(filterShowingColumn.FieldName, FilterConditionEnum.TopMax, null, null);
            } else if (item is BottomMaxFilterItem) {
                itemEdited      = new     ColumnFilterConditionItem(filterShowingColumn.FieldName, FilterConditionEnum.BottomMax, null, null);
            } else {
                // The name is first looked up in AppSettings and used as it stands if no setting
                // exists. The result must name a FilterConditionEnum member, or Enum.Parse throws.
                FilterConditionEnum condition       = (FilterConditionEnum)Enum.Parse(typeof(FilterConditionEnum), AppSettings.Instance[conditionName] ?? conditionName);
                itemEdited         = new     ColumnFilterConditionItem(filterShowingColumn.FieldName, condition, item.Value, item.DisplayText);
            }
            // Only the first condition found for this column is removed, so each call replaces a
            // column's condition rather than adding a second one.
            for(int indexCondition = 0; indexCondition < OwnerTreeList.ColumnFilterConditions.Count; indexCondition++){
                if (OwnerTreeList.ColumnFilterConditions[indexCondition].Column == filterShowingColumn){
                    OwnerTreeList.ColumnFilterConditions.RemoveAt(indexCondition);
                    break;
                }
            }
            // For Show All, the column's old condition has been removed and nothing is added, so
            // the column ends up unfiltered.
            if(! (item is ShowAllFilterItem)){
                OwnerTreeList.ColumnFilterConditions.Add(itemEdited);
            }
        }
        protected virtual CustomFilterForm CreateCustomFilterForm()
        {
            return new CustomFilterForm();
        }
        protected virtual void InitializeCustomFilterForm(CustomFilterForm form)
        {
            form.ColumnCaptionLabel.Text = filterShowingColumn.GetCaption();
            // Prefills the form from the first condition found for this column. With none, only
            // the caption is set.
            for (int index = 0; index < OwnerTreeList.ColumnFilterConditions.Count; index++){
                if (OwnerTreeList.ColumnFilterConditions[index].Column == filterShowingColumn){
                    form.ConditionComboBox.Text   = OwnerTreeList.ColumnFilterConditions[index].Condition.ToString();
                    form.ValueTextEdit.Text               = Convert.ToString(OwnerTreeList.ColumnFilterConditions[index].Value);
                    return;
                }
            }
        }
        protected virtual FilterItem CreateCustomFilterItem(CustomFilterForm form)
        {
            try
            {
                // Converts the typed text to the column's type, so for an int column "12" becomes
                // 12. If the conversion throws, the raw text is used as the value instead.
                return new FilterItem(Convert.ChangeType(form.ValueTextEdit.Text, filterShowingColumn.ColumnType), form.ValueTextEdit.Text);
            }
            catch
            {
                return new FilterItem(form.ValueTextEdit.Text, form.ValueTextEdit.Text);
            }
        }
        private void OnFilterItemSelected(Object sender)
        {
            FilterItem edited     = (FilterItem)((FilterPopupForm)sender).SelectedFilterItem;
            if(edited==null){
                return;
            }
            if (edited is CustomFilterItem && filterShowingColumn!=null) {
                CustomFilterForm baseForm = CreateCustomFilterForm();
                InitializeCustomFilterForm(baseForm);
                // The filter changes only when the dialog returns OK. Any other result leaves the
                // existing conditions untouched.
                if (baseForm.ShowDialog(ownerTreeList) == DialogResult.OK){
                    edited                          = CreateCustomFilterItem(baseForm);
                    ApplyFilter(baseForm.ConditionComboBox.SelectedValue.ToString(), edited);
                }
            } else if (edited is ClearAllFiltersItem && filterShowingColumn!=null) { 
                OwnerTreeList.ColumnFilterConditions.Clear();
            } else if (edited.IsEmpty==false && filterShowingColumn!=null) {
                ApplyFilter(EncodedStrings.Instance.Get(170272), edited);
            }
            // Reset on every path except the early return for no selection.
            filterShowingColumn     = null;
        }
        private void PopupForm_FormClosing(Object sender, FormClosingEventArgs e)
        {
            OnFilterItemSelected(sender);
        }
        #endregion
        #region IDisposable  Members
        public void Dispose()
        {
            // Only drops the references. After this, OwnerTreeList and FilterShowingColumn return
            // null.
            ownerTreeList        = null;
            filterShowingColumn        = null;
        }
        public FilterableTreeList     OwnerTreeList
        {
            get { return ownerTreeList; }
        }

        public TreeListColumn	FilterShowingColumn
        {
            get { return filterShowingColumn; }
        }
        #endregion
    }
}
