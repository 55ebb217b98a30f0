using System.Collections.ObjectModel;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraTreeList.Nodes;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// The column filter conditions of an ExtendedTreeList. A node fits when it fits every
	/// condition; each change filters the tree list's nodes again.
	/// </summary>
	public class ANAAJPFMFFANPBHBBBFLPIAFPJDEPIIDFNII : Collection<PPKFOPAICCBFDHOGOMHGJGELKMHKONAHMMHD>
	{
		private readonly ExtendedTreeList owner;

		public ANAAJPFMFFANPBHBBBFLPIAFPJDEPIIDFNII(ExtendedTreeList owner)
		{
			this.owner = owner;
		}

		/// <summary>ContainsColumn.</summary>
		public bool DJCLDGKFDGIJOFLHCAJLMIKNNDIMCHIPMMPO(TreeListColumn column)
		{
			foreach (PPKFOPAICCBFDHOGOMHGJGELKMHKONAHMMHD condition in this)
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
			foreach (PPKFOPAICCBFDHOGOMHGJGELKMHKONAHMMHD condition in this)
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

		protected override void InsertItem(int index, PPKFOPAICCBFDHOGOMHGJGELKMHKONAHMMHD item)
		{
			base.InsertItem(index, item);
			Changed();
		}

		protected override void SetItem(int index, PPKFOPAICCBFDHOGOMHGJGELKMHKONAHMMHD item)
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
