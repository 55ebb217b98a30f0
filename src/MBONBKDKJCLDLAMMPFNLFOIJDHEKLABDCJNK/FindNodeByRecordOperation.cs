using DevExpress.XtraTreeList.Nodes;
using DevExpress.XtraTreeList.Nodes.Operations;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Finds the first node whose data record is the given record.
	/// </summary>
	public class FindNodeByRecordOperation<T> : TreeListOperation
		where T : class
	{
		private readonly T record;

		public FindNodeByRecordOperation(T record)
		{
			this.record = record;
		}

		public TreeListNode FoundNode { get; private set; }

		public override void Execute(TreeListNode node)
		{
			if (FoundNode == null && node.TreeList.GetDataRecordByNode(node) == record)
			{
				FoundNode = node;
			}
		}

		public override bool CanContinueIteration(TreeListNode node)
		{
			return FoundNode == null;
		}
	}
}
