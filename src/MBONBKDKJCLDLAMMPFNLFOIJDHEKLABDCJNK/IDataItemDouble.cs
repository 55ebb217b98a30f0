namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A numeric data item.
	/// </summary>
	public interface IDataItemDouble : IDataItem
	{
	}
}
