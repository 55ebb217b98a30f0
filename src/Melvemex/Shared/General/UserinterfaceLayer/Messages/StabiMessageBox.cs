using System.Windows.Forms;

namespace Melvemex.Shared.General.UserinterfaceLayer.Messages
{
	/// <summary>
	/// The message box; hands on to MessageDialogs.MessageBoxDialog.
	/// </summary>
	public class StabiMessageBox : global::MessageDialogs.MessageBoxDialog
	{
		public static StabiMessageBoxResult Show(string text, string caption, StabiDialogButtons buttons, MessageBoxIcon icon)
		{
			return ShowMessage(text, caption, buttons, icon);
		}
	}
}
