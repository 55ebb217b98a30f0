using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// An entry of the column filter drop-down: a node's value in the column and its display text.
	/// </summary>
	public class FilterDropDownItem
	{
		public FilterDropDownItem(TreeListNode node, TreeListColumn column)
		{
			Value = node.GetValue(column);
			DisplayText = node.GetDisplayText(column);
		}

		public object Value { get; }

		public string DisplayText { get; }

		public override string ToString()
		{
			return DisplayText;
		}
	}
}
