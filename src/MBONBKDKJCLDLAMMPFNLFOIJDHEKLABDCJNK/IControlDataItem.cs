namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A data item bound to a control.
	/// </summary>
	public interface IControlDataItem
	{
		System.Windows.Forms.Control Control { get; }
	}
}
