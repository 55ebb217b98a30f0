using DevExpress.XtraTreeList;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// The columns of a tree list as the column chooser (ColumnsCheckBox) lists them.
	/// </summary>
	public class ColumnChooserSource
	{
		private readonly TreeList treeList;

		public ColumnChooserSource(TreeList treeList)
		{
			this.treeList = treeList;
		}

		/// <summary>Count.</summary>
		public int GetCount()
		{
			return treeList.Columns.Count;
		}

		/// <summary>The column at the index.</summary>
		public ColumnChooserHeader GetColumnHeader(int index)
		{
			return new ColumnChooserHeader(treeList.Columns[index]);
		}

		/// <summary>The columns changed: the tree list is drawn again.</summary>
		public void ColumnsChanged()
		{
			treeList.Invalidate();
		}
	}
}
