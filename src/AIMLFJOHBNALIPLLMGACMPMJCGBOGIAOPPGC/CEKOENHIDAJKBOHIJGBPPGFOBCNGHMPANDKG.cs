namespace AIMLFJOHBNALIPLLMGACMPMJCGBOGIAOPPGC
{
	/// <summary>
	/// Names the data file that holds a message, by message number or by message key.
	/// </summary>
	public interface CEKOENHIDAJKBOHIJGBPPGFOBCNGHMPANDKG
	{
		string HDEOFHIKBKMLHBECHCEKBKIAEDDNKHIPKOKF(int a);

		string HDEOFHIKBKMLHBECHCEKBKIAEDDNKHIPKOKF(string a);
	}
}
