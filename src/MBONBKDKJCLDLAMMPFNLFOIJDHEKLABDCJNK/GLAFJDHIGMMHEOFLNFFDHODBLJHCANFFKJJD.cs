using System.Runtime.InteropServices;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	/// <summary>
	/// Save-file dialog offered to COM callers: title, filter name, file pattern, the file name in
	/// and out, and whether the user cancelled.
	/// </summary>
	[ComVisible(true)]
	public interface GLAFJDHIGMMHEOFLNFFDHODBLJHCANFFKJJD
	{
		void GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(string a, string b, string c, ref string d, ref bool e);
	}
}
