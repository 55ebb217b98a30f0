namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A data item: a value of the dialog bound to one control.
	/// </summary>
	public interface IDataItem
	{
		bool ValueChanged { get; }

		void Reset();

		/// <summary>Takes the control's value in when it changed.</summary>
		void StoreValue();
	}
}
