namespace Melvemex.BLFramework.General
{
	/// <summary>
	/// Hidden-string lookup: hands on to CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP (the id as decimal text).
	/// </summary>
	public class DictionaryManager
	{
		public static DictionaryManager Instance { get; } = new DictionaryManager();

		public string GetText(int id)
		{
			return CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(id);
		}
	}
}
