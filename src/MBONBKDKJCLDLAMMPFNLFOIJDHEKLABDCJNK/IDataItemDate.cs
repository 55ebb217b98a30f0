namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A date data item.
	/// </summary>
	public interface IDataItemDate : IDataItem
	{
		System.DateTime AsDate { get; set; }

		void Set(bool bFirstItem, System.DateTime dateValue);
	}
}
