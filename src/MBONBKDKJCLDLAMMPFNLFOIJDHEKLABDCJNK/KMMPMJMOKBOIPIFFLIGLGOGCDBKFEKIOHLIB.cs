namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Handler of DaltavoImageComboBoxDropDown.ItemSelected.
	/// </summary>
	public delegate void KMMPMJMOKBOIPIFFLIGLGOGCDBKFEKIOHLIB(object sender, LEGDBKKBKEKENGHPBHIECDDPPCOBIOINEJPM e);
}
