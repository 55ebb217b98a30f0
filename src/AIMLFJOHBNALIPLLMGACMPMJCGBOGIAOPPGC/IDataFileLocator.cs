namespace AIMLFJOHBNALIPLLMGACMPMJCGBOGIAOPPGC
{
	/// <summary>
	/// Names the data file that holds a message, by message number or by message key.
	/// </summary>
	public interface IDataFileLocator
	{
		string GetDataFileName(int number);

		string GetDataFileName(string key);
	}
}
