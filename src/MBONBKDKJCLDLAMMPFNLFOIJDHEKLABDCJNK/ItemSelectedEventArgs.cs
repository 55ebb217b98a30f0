using System;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Data of DaltavoImageComboBoxDropDown.ItemSelected; the item is the drop-down's SelectedItem.
	/// </summary>
	public class ItemSelectedEventArgs : EventArgs
	{
	}
}
