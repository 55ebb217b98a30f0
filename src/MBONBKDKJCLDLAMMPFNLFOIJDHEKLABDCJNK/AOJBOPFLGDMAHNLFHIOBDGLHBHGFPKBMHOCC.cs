using DevExpress.XtraTreeList.ViewInfo;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// View info of the ExtendedTreeList.
	/// </summary>
	public class AOJBOPFLGDMAHNLFHIOBDGLHBHGFPKBMHOCC : TreeListViewInfo
	{
		public AOJBOPFLGDMAHNLFHIOBDGLHBHGFPKBMHOCC(ExtendedTreeList treeList) : base(treeList)
		{
		}
	}
}
