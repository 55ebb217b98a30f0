using DevExpress.XtraEditors.Drawing;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Painter of the numeric tree combo box: draws it as a combo box.
	/// </summary>
	public class NumericTreeComboBoxPainter : ComboBoxPainter
	{
	}
}
