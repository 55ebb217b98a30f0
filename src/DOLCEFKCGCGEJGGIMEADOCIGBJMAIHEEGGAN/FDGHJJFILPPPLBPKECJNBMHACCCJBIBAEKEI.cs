using System.Runtime.InteropServices;

namespace DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN
{
	/// <summary>
	/// COM face of the message dialogs.
	/// </summary>
	[ComVisible(true)]
	public interface FDGHJJFILPPPLBPKECJNBMHACCCJBIBAEKEI
	{
	}
}
