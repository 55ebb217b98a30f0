namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A text data item.
	/// </summary>
	public interface IDataItemString : IDataItem
	{
		string AsString { get; set; }

		void Set(bool bFirstItem, string strValue);
	}
}
