/*
 * Builds and shows message dialogs that carry a clickable link. MessageLink pairs link text with a
 * click handler. Its Create factory wires that handler to open a stored URL, while ViewLogLink
 * wires it to show the log instead. DialogMessenger sends every error, information and plain
 * message into one of three private helpers, whether the message is passed as text or looked up by
 * id. The helpers differ only in the icon, and each dialog gets a new view-log link, an OK button
 * and the application caption.
 */
namespace DorriZo
{
	using System.Diagnostics;
	using Melvemex.MiriNor.Shared.Revit.BL.Platform;

	public class MessageLink
	{
		/// <summary>
		/// URL opened by OpenUrl. The constructor sets it to string.Empty, so a link made without
		/// Create opens nothing when clicked.
		/// </summary>
		string m_url;

		string m_text;
		/// <summary>
		/// Handler called when the link is clicked. It stays null unless a factory or a caller sets
		/// it.
		/// </summary>
		System.Windows.Forms.LinkLabelLinkClickedEventHandler m_onLinkClick;
		/// <summary>
		/// Starts the stored URL through Process.Start. An empty or null URL makes the click do
		/// nothing.
		/// </summary>
		protected void OpenUrl(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			if (!string.IsNullOrEmpty(m_url))
			{
				Process.Start(m_url);
			}
		}

		public string Text
		{
			get { return m_text; }
			set { m_text = value; }
		}

		public System.Windows.Forms.LinkLabelLinkClickedEventHandler OnLinkClick
		{
			get { return m_onLinkClick; }
			set { m_onLinkClick = value; }
		}

		/// <summary>
		/// The object initializer runs after the constructor, so the url given here replaces the
		/// string.Empty the constructor writes. The handler is bound to this same instance's
		/// OpenUrl, so each link opens only its own URL.
		/// </summary>
		public static MessageLink Create(string text, string url)
		{
			MessageLink link = new MessageLink
			{
				Text = text,
				m_url = url
			};

			link.OnLinkClick = new System.Windows.Forms.LinkLabelLinkClickedEventHandler(link.OpenUrl);
			return link;
		}
		public MessageLink()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			m_url = string.Empty;
		}
	}

	public class ViewLogLink : MessageLink
	{
		protected void ViewLog(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			Logger.ViewLog();
		}

		/// <summary>
		/// The link text comes from the shared translator by a numeric key. The click handler is
		/// bound to ViewLog rather than OpenUrl, so the inherited empty URL is never used.
		/// </summary>
		public static MessageLink CreateViewLogLink()
		{
			ViewLogLink link = new ViewLogLink
			{
				Text = CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP.SharedTranslator.FMAENODEEPBCFFEKLFOJIFKCNBKKNLMJMJNK(1381369844)
			};

			link.OnLinkClick = new System.Windows.Forms.LinkLabelLinkClickedEventHandler(link.ViewLog);
			return link;
		}

		public ViewLogLink()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
	}

	/// <summary>
	/// Instance methods and static Report methods come in pairs with the same effect. For example,
	/// Error("x") and ReportError("x") both reach ShowError("x") and show the same dialog.
	/// </summary>
	public class DialogMessenger : DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA
	{
		/// <summary>
		/// Shows the text with the Stop icon, an OK button and the caption from the base class. A
		/// view-log link is created anew for each call.
		/// </summary>
		private static void ShowError(string message)
		{
			PJGKHMJGNJGEGMBAPDDJFOFOEEOBLLCJNNNI.GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(message, DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.MessageCaptionApplicationName, Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.OK, System.Windows.Forms.MessageBoxIcon.Stop, ViewLogLink.CreateViewLogLink());
		}

		public void Error(string strMessage)
		{
			ShowError(strMessage);
		}

		/// <summary>
		/// The message text is fetched from the base class by id and passed to ShowError unchanged.
		/// </summary>
		public void ErrorById(int messageId)
		{
			ShowError(DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(messageId));
		}

		/// <summary>
		/// The five arguments go with the id to the same base-class lookup, and the text it returns
		/// is what gets shown.
		/// </summary>
		public void ErrorById(int messageId, object arg0, object arg1, object arg2, object arg3, object arg4)
		{
			ShowError(DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(messageId, arg0, arg1, arg2, arg3, arg4));
		}

		public static void ReportError(string message)
		{
			ShowError(message);
		}

		public static void ReportErrorById(int messageId)
		{
			ShowError(DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(messageId));
		}

		public static void ReportErrorById(int messageId, object arg0, object arg1, object arg2, object arg3, object arg4)
		{
			ShowError(DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(messageId, arg0, arg1, arg2, arg3, arg4));
		}

		/// <summary>
		/// Shows the same dialog as ShowError except that it uses the Asterisk icon.
		/// </summary>
		static void ShowInformation(string message)
		{
			PJGKHMJGNJGEGMBAPDDJFOFOEEOBLLCJNNNI.GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(message, DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.MessageCaptionApplicationName, Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.OK, System.Windows.Forms.MessageBoxIcon.Asterisk, ViewLogLink.CreateViewLogLink());
		}

		public void Information(string strMessage)
		{
			ShowInformation(strMessage);
		}

		public void InformationById(int messageId)
		{
			ShowInformation(DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(messageId));
		}

		public void InformationById(int messageId, object arg0, object arg1, object arg2, object arg3, object arg4)
		{
			ShowInformation(DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(messageId, arg0, arg1, arg2, arg3, arg4));
		}

		public static void ReportInformation(string message)
		{
			ShowInformation(message);
		}

		public static void ReportInformationById(int messageId)
		{
			ShowInformation(DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(messageId));
		}

		public static void ReportInformationById(int messageId, object arg0, object arg1, object arg2, object arg3, object arg4)
		{
			ShowInformation(DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(messageId, arg0, arg1, arg2, arg3, arg4));
		}

		/// <summary>
		/// Shows the same dialog as ShowError except that no icon is shown, because the icon is
		/// MessageBoxIcon.None.
		/// </summary>
		static void ShowMessage(string message)
		{
			PJGKHMJGNJGEGMBAPDDJFOFOEEOBLLCJNNNI.GNDCPFEGDAGMIJCGPHJCBCMNIGNDNONDIHHM(message, DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.MessageCaptionApplicationName, Melvemex.Shared.General.UserinterfaceLayer.Messages.StabiDialogButtons.OK, System.Windows.Forms.MessageBoxIcon.None, ViewLogLink.CreateViewLogLink());
		}

		public void Message(string message)
		{
			ShowMessage(message);
		}

		public void MessageById(int messageId)
		{
			ShowMessage(DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(messageId));
		}

		public void MessageById(int messageId, object arg0, object arg1, object arg2, object arg3, object arg4)
		{
			ShowMessage(DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(messageId, arg0, arg1, arg2, arg3, arg4));
		}

		public static void ReportMessage(string message)
		{
			ShowMessage(message);
		}

		public static void ReportMessageById(int messageId)
		{
			ShowMessage(DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(messageId));
		}

		public static void ReportMessageById(int messageId, object arg0, object arg1, object arg2, object arg3, object arg4)
		{
			ShowMessage(DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(messageId, arg0, arg1, arg2, arg3, arg4));
		}

		public DialogMessenger()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
	}
}
