using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraTreeList.Columns;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Drops down the values of a column below its filter button; the value picked becomes the
	/// column's filter condition, in place of the one it had.
	/// </summary>
	public class ColumnFilterPopup
	{
		private readonly ExtendedTreeList owner;

		public ColumnFilterPopup(ExtendedTreeList owner)
		{
			this.owner = owner;
		}

		public TreeListColumn FilterShowingColumn { get; private set; }

		public FilterDropDownForm ShowFilterPopup(TreeListColumn column, Rectangle bounds)
		{
			FilterShowingColumn = column;
			VisibleNodesOperation operation = new VisibleNodesOperation(column);
			owner.NodesIterator.DoOperation(operation);
			List<FilterDropDownItem> items = operation.Result.GroupBy(item => item.DisplayText).Select(group => group.First()).OrderBy(item => item.DisplayText).ToList();

			FilterDropDownForm form = new FilterDropDownForm(owner);
			form.listBox.Items.AddRange(items.ToArray());
			form.Bounds = form.GetDropDownBounds(bounds);
			form.FormClosed += (sender, e) => Apply(column, form.SelectedFilterItem as FilterDropDownItem);
			form.Show();
			return form;
		}

		private void Apply(TreeListColumn column, FilterDropDownItem item)
		{
			FilterShowingColumn = null;
			if (item == null)
			{
				return;
			}
			ColumnFilterCondition old = owner.ColumnFilterConditions.FirstOrDefault(condition => condition.IsFor(column));
			if (old != null)
			{
				owner.ColumnFilterConditions.Remove(old);
			}
			owner.ColumnFilterConditions.Add(new ColumnFilterCondition(column, item.Value, item.DisplayText));
		}
	}
}
