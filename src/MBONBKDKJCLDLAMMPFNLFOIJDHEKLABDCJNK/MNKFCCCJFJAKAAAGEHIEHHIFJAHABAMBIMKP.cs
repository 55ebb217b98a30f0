namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// A row of the column chooser's list: the column, shown by its caption; a row not Enabled
	/// keeps its check.
	/// </summary>
	public class MNKFCCCJFJAKAAAGEHIEHHIFJAHABAMBIMKP
	{
		public MNKFCCCJFJAKAAAGEHIEHHIFJAHABAMBIMKP(KEMDJFMMEPADNANEEOEALNFMDBHLDKNLBOCE header)
		{
			ColumnHeader = header;
		}

		public KEMDJFMMEPADNANEEOEALNFMDBHLDKNLBOCE ColumnHeader { get; }

		public bool Enabled { get; set; } = true;

		public override string ToString()
		{
			return ColumnHeader.HMJCDEFKDHFGJCELILDCOADIIDIELLEKNJBI().Caption;
		}
	}
}
