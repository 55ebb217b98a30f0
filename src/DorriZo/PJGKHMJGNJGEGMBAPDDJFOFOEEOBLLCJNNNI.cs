namespace DorriZo
{
	using Melvemex.Shared.General.UserinterfaceLayer.Messages;

	/// <summary>
	/// The message box with a link that DialogMessenger shows; hands on to LinkMessageBox.
	/// </summary>
	public class PJGKHMJGNJGEGMBAPDDJFOFOEEOBLLCJNNNI : FBCANJMDOHEDLPNNNGCMBPIOMLCCNCGECHCI.LinkMessageBox
	{
		public static StabiMessageBoxResult GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(string text, string caption, StabiDialogButtons buttons, System.Windows.Forms.MessageBoxIcon icon, MessageLink link)
		{
			return ShowMessage(text, caption, buttons, icon, link);
		}
	}
}
