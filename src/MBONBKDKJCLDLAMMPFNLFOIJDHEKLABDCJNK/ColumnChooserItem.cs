namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A row of the column chooser's list: the column, shown by its caption; a row not Enabled
	/// keeps its check.
	/// </summary>
	public class ColumnChooserItem
	{
		public ColumnChooserItem(ColumnChooserHeader header)
		{
			ColumnHeader = header;
		}

		public ColumnChooserHeader ColumnHeader { get; }

		public bool Enabled { get; set; } = true;

		public override string ToString()
		{
			return ColumnHeader.GetColumn().Caption;
		}
	}
}
