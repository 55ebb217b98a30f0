/*
 * Event data that carries the name of one changed property, fixed at construction and read back
 * through a get-only property; the name is stored as given, null included.
 */
using System;

namespace MBONBKDKJCLDLAMMPFNLFOIJDHEKLABDCJNK
{
	public class ChangedPropertyEventArgs : EventArgs
	{
		private readonly string changedPropertyName;

		public ChangedPropertyEventArgs(string propertyName)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			this.changedPropertyName = "";
			this.changedPropertyName = propertyName;
		}

		public string ChangedPropertyName
		{
			get
			{
				return this.changedPropertyName;
			}
		}
	}
}
