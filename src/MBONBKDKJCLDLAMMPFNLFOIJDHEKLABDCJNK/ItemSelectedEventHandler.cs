namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Handler of DaltavoImageComboBoxDropDown.ItemSelected.
	/// </summary>
	public delegate void ItemSelectedEventHandler(object sender, ItemSelectedEventArgs e);
}
