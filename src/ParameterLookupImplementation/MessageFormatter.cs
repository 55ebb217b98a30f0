namespace ParameterLookupImplementation
{
	/// <summary>
	/// The text of a message code filled with its elements: hands on to the shared formatter
	/// (Melvemex.Shared.ALTL.General.MessageFormatter) with the code's text.
	/// </summary>
	public class MessageFormatter
	{
		public bool FormatMessage(ref string message, int code, object e1, object e2, object e3, object e4, object e5)
		{
			message = new Melvemex.Shared.ALTL.General.MessageFormatter(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(code), null)
			{
				Parameters = new object[] { e1, e2, e3, e4, e5 }
			}.Format();
			return true;
		}

		/// <summary>
		/// As FormatMessage, the sub system's name naming the dictionary of its texts.
		/// </summary>
		public bool FormatSubSystemMessage(string subSystemName, ref string message, int code, object e1, object e2, object e3, object e4, object e5, ref string translation)
		{
			message = new Melvemex.Shared.ALTL.General.MessageFormatter(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(code), subSystemName)
			{
				Parameters = new object[] { e1, e2, e3, e4, e5 }
			}.Format();
			return true;
		}
	}
}
