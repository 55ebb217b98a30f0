using DevExpress.XtraEditors.Controls;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Localizer the ExtendedTreeList makes active for the editors' texts.
	/// </summary>
	public class TreeListEditorsLocalizer : Localizer
	{
	}
}
