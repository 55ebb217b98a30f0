namespace Melvemex.Shared.General.UserinterfaceLayer.Messages
{
	/// <summary>
	/// The set of buttons a message box shows.
	/// </summary>
	public enum StabiDialogButtons
	{
		OK,
		OKCancel,
		OKIgnoreCancel,
		YesNo,
		YesNoCancel,
		YesYestoallNoCancel,
		YesYestoallNoNotoallCancel,
		RemoveCancel
	}
}
