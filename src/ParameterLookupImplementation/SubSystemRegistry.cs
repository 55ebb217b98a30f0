namespace ParameterLookupImplementation
{
	/// <summary>
	/// The error code of a sub system: its two group letters packed as message codes are
	/// (HIDBNBGH….TextCodes), with number 0.
	/// </summary>
	public class SubSystemRegistry
	{
		public static SubSystemRegistry Instance { get; } = new SubSystemRegistry();

		public int GetErrorCode(string subSystem)
		{
			return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextCodes.Pack(subSystem.Trim().Substring(0, 2), 0);
		}
	}
}
