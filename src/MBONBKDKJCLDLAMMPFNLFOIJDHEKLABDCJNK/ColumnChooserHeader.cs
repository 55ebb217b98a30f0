using DevExpress.XtraTreeList.Columns;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A column of the column chooser: a tree list column, shown or hidden.
	/// </summary>
	public class ColumnChooserHeader
	{
		private readonly TreeListColumn column;

		public ColumnChooserHeader(TreeListColumn column)
		{
			this.column = column;
		}

		/// <summary>The tree list column.</summary>
		public TreeListColumn GetColumn()
		{
			return column;
		}

		public bool Visible => column.Visible;

		/// <summary>Shows or hides the column.</summary>
		public void SetVisible(bool visible)
		{
			column.Visible = visible;
		}
	}
}
