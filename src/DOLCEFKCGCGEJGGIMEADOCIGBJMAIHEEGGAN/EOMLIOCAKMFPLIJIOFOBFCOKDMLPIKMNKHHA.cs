namespace DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN
{
	/// <summary>
	/// The message dialogs under the names their callers use; hands on to MessageDialogs.
	/// </summary>
	public class EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA : MessageDialogs
	{
		public static void GMDFPFPMGPADCLKJPCPKIBADJLHJONOKNGHL(string message)
		{
			ShowMessage(message);
		}

		public static void EPOEHAEPHAJNOBJPDJCOPCCJMMFOHDKEDHNL(string message)
		{
			ShowWarning(message);
		}

		public static void ICONDECIADJCAHKCFPJEPOILBMIECGKLOIGJ(int textId, params object[] args)
		{
			object[] arg = new object[5];
			System.Array.Copy(args, arg, System.Math.Min(args.Length, arg.Length));
			ShowInformation(textId, arg[0], arg[1], arg[2], arg[3], arg[4]);
		}

		public static bool HLMJMGLAILCPGJKLIDEDAIGABEOPIOBJEBFJ(string message)
		{
			return AskYesNo(message);
		}

		public static bool NGGMMOLMJGFCDFBMFFJJHBAKLINEJBDCGACP(string message, ref bool cancelled)
		{
			return AskYesNoCancel(message, ref cancelled);
		}

		public static bool MDKHONKHOPIDIPPHHMBOKKHHFACEBEGIGMOL(string message, ref bool yesToAll, ref bool cancelled)
		{
			return AskYesToAllNoCancel(message, ref yesToAll, ref cancelled);
		}

		public static bool GOMIALBDAGKJFMHDBKNBFIKNBFBBCJKGNLOD(string message, ref bool yesToAll, ref bool noToAll, ref bool cancelled)
		{
			return AskYesToAllNoToAllCancel(message, ref yesToAll, ref noToAll, ref cancelled);
		}

		public static string ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(int textId)
		{
			return GetText(textId);
		}

		public static string ALOIANMOHGCDHCJHHLOFAFMMNALAICPEAAKP(int textId, object arg1, object arg2, object arg3, object arg4, object arg5)
		{
			return GetText(textId, arg1, arg2, arg3, arg4, arg5);
		}
	}
}
