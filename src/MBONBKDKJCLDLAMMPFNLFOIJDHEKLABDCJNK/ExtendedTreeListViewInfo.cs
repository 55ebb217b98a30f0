using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraTreeList.ViewInfo;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// View info of the ExtendedTreeList: while a filter is active, its filter panel lies along the
	/// bottom of the tree list, beside the vertical scroll bar, and shows the filter's conditions;
	/// otherwise the panel is hidden.
	/// </summary>
	public class ExtendedTreeListViewInfo : TreeListViewInfo
	{
		private readonly ExtendedTreeList treeList;

		public ExtendedTreeListViewInfo(ExtendedTreeList treeList) : base(treeList)
		{
			this.treeList = treeList;
		}

		public override void Calc()
		{
			base.Calc();
			if (treeList.FilterPanel == null)
			{
				return;
			}
			treeList.FilterPanel.Visible = treeList.FilterActive;
			if (!treeList.FilterActive)
			{
				return;
			}
			treeList.FilterLabel.Text = treeList.ColumnFilterConditions.ToString();
			int height = treeList.FilterLabel.PreferredHeight + 4;
			int width = treeList.ClientSize.Width - (treeList.IsNeededVScrollBar ? SystemInformation.VerticalScrollBarWidth : 0);
			treeList.FilterPanel.Bounds = new Rectangle(0, treeList.ClientSize.Height - height, width, height);
			treeList.FilterLabel.Bounds = new Rectangle(2, 2, width - 4, height - 4);
		}
	}
}
