using System.Windows.Forms;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// The column chooser's checked list: the check of a row that is not Enabled does not change.
	/// </summary>
	public class ColumnChooserListBox : CheckedListBox
	{
		protected override void OnItemCheck(ItemCheckEventArgs ice)
		{
			if (Items[ice.Index] is ColumnChooserItem item && !item.Enabled)
			{
				ice.NewValue = ice.CurrentValue;
			}
			base.OnItemCheck(ice);
		}
	}
}
