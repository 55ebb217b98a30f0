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
	public class BOLBFEGJDBAOBGLFNDNOKHJGEGPBFJBAGIIB
	{
		private readonly ExtendedTreeList owner;

		public BOLBFEGJDBAOBGLFNDNOKHJGEGPBFJBAGIIB(ExtendedTreeList owner)
		{
			this.owner = owner;
		}

		public TreeListColumn FilterShowingColumn { get; private set; }

		/// <summary>ShowFilterPopup.</summary>
		public FilterDropDownForm LALNKHOIPKOPNMIKFCHAKBJBIDONFMHOBPLH(TreeListColumn column, Rectangle bounds)
		{
			FilterShowingColumn = column;
			VisibleNodesOperation operation = new VisibleNodesOperation(column);
			owner.NodesIterator.DoOperation(operation);
			List<NODMDLHMKBBFMBOOFPPENGOAMAGMAKIAGMJN> items = operation.Result.GroupBy(item => item.DisplayText).Select(group => group.First()).OrderBy(item => item.DisplayText).ToList();

			FilterDropDownForm form = new FilterDropDownForm(owner);
			form.listBox.Items.AddRange(items.ToArray());
			form.Bounds = form.GetDropDownBounds(bounds);
			form.FormClosed += (sender, e) => Apply(column, form.SelectedFilterItem as NODMDLHMKBBFMBOOFPPENGOAMAGMAKIAGMJN);
			form.Show();
			return form;
		}

		private void Apply(TreeListColumn column, NODMDLHMKBBFMBOOFPPENGOAMAGMAKIAGMJN item)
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
