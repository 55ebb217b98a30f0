using System.Collections.Generic;
using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Filters the nodes by the column filter conditions: a node stays visible when it or one of its
	/// descendants fits. Nodes shown only as the way to a fitting descendant are collected in
	/// FilteredVisibleNodes.
	/// </summary>
	public class FilterNodesOperation : TreeListOperation
	{
		private readonly ColumnFilterConditionCollection conditions;

		public FilterNodesOperation(ColumnFilterConditionCollection conditions)
		{
			this.conditions = conditions;
			FilteredVisibleNodes = new List<TreeListNode>();
		}

		public List<TreeListNode> FilteredVisibleNodes { get; }

		public override void Execute(TreeListNode node)
		{
			bool fits = conditions.Fits(node);
			bool descendantFits = DescendantFits(node);
			node.Visible = fits || descendantFits;
			if (!fits && descendantFits)
			{
				FilteredVisibleNodes.Add(node);
			}
		}

		private bool DescendantFits(TreeListNode node)
		{
			foreach (TreeListNode child in node.Nodes)
			{
				if (conditions.Fits(child) || DescendantFits(child))
				{
					return true;
				}
			}
			return false;
		}
	}
}
