/*
 * Orders ColumnChooserHeader items by their column's VisibleIndex, putting -1 after any
 * non-negative index.
 */
using System;
using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	public class VisibleIndexComparer : System.Collections.IComparer
	{
		public VisibleIndexComparer()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}

		public int Compare(object a, object b)
		{
			ColumnChooserHeader first = (ColumnChooserHeader)a;
			ColumnChooserHeader second = (ColumnChooserHeader)b;
			int firstIndex = first.GetColumn().VisibleIndex;
			int secondIndex = second.GetColumn().VisibleIndex;

            // A -1 against a non-negative index sorts last; otherwise plain comparison, so indices
            // 2, -1, 0 sort as 0, 2, -1.
            if (firstIndex == -1 && secondIndex > -1)
            {
                return 1;
            }
            else if (firstIndex > -1 && secondIndex == -1)
            {
                return -1;
            }
            else
            {
                return firstIndex.CompareTo(secondIndex);
            }
        }
	}
}
