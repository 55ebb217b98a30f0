using System.Collections.ObjectModel;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// The column filter conditions of an ExtendedTreeList. A node fits when it fits every
	/// condition; each change filters the tree list's nodes again.
	/// </summary>
	public class ColumnFilterConditionCollection : Collection<ColumnFilterCondition>
	{
		private readonly ExtendedTreeList owner;

		public ColumnFilterConditionCollection(ExtendedTreeList owner)
		{
			this.owner = owner;
		}

		public bool ContainsColumn(TreeListColumn column)
		{
			foreach (ColumnFilterCondition condition in this)
			{
				if (condition.IsFor(column))
				{
					return true;
				}
			}
			return false;
		}

		public bool Fits(TreeListNode node)
		{
			foreach (ColumnFilterCondition condition in this)
			{
				if (!condition.Fits(node))
				{
					return false;
				}
			}
			return true;
		}

		public override string ToString()
		{
			return string.Join(" AND ", this);
		}

		protected override void InsertItem(int index, ColumnFilterCondition item)
		{
			base.InsertItem(index, item);
			Changed();
		}

		protected override void SetItem(int index, ColumnFilterCondition item)
		{
			base.SetItem(index, item);
			Changed();
		}

		protected override void RemoveItem(int index)
		{
			base.RemoveItem(index);
			Changed();
		}

		protected override void ClearItems()
		{
			base.ClearItems();
			Changed();
		}

		private void Changed()
		{
			owner.FilteredVisibleNodes.Clear();
			owner.FilterNodes();
			owner.ShowFilterPanel(owner.FilterActive);
		}
	}
}
