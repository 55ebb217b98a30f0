using DevExpress.XtraTreeList;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// The columns of a tree list as the column chooser (ColumnsCheckBox) lists them.
	/// </summary>
	public class NJICOFIIFGIEEGGAINANLBHPLEHONGAENHGE
	{
		private readonly TreeList treeList;

		public NJICOFIIFGIEEGGAINANLBHPLEHONGAENHGE(TreeList treeList)
		{
			this.treeList = treeList;
		}

		/// <summary>Count.</summary>
		public int LNKHEHJMMIILDNNDBDELMKCKENFNLPFMNKIL()
		{
			return treeList.Columns.Count;
		}

		/// <summary>The column at the index.</summary>
		public KEMDJFMMEPADNANEEOEALNFMDBHLDKNLBOCE HPABOEDFODMGCNHCOPNKONBIKKBGBEFEDGII(int index)
		{
			return new KEMDJFMMEPADNANEEOEALNFMDBHLDKNLBOCE(treeList.Columns[index]);
		}

		/// <summary>The columns changed: the tree list is drawn again.</summary>
		public void HLFHLPPNGFJKHOLJKADDEBBACAKCPFKGLEOG()
		{
			treeList.Invalidate();
		}
	}
}
