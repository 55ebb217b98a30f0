/*
 * An exception that carries a message and the inner exception that caused it, passing both to the
 * base class.
 */
using System;

namespace FHDAMBPDEBJOMLDPJBJENAKNHKDDNOLMFDAF
{
	public class MessageResourceException : Exception
	{
		public MessageResourceException(string message, Exception innerException) : base(message, innerException)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
	}
}
