namespace Melvemex.Shared.General.UserinterfaceLayer.Messages
{
	/// <summary>
	/// The button a message box was closed with.
	/// </summary>
	public enum StabiMessageBoxResult
	{
		OK,
		Cancel,
		Yes,
		YesToAll,
		No,
		NoToAll,
		Ignore,
		Remove
	}
}
