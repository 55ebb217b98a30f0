/*
 * An exception that carries only a message. GetCode throws it when no field name matches the key.
 */
using System;

namespace HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO
{
	public class EntryNotFoundException : Exception
	{
		public EntryNotFoundException(string message) : base(message)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
	}
}
