using System;

namespace KODLDMEFJNHDHONLJPKBKMCFGHIJFODBDFJP
{
	/// <summary>
	/// Event data of a repository event.
	/// </summary>
	public class RepositoryEventArgs : EventArgs
	{
	}
}
