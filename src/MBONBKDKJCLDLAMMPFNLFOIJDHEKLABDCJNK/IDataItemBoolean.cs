namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A boolean data item (check box).
	/// </summary>
	public interface IDataItemBoolean : IDataItem
	{
		bool AsBoolean { get; set; }

		void Set(bool bFirstItem, bool bValue);
	}
}
