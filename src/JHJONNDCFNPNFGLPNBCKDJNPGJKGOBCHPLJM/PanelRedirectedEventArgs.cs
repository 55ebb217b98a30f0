/*
 * Carries the details of a panel redirection: the panel, the tab first asked for, and the id of
 * the tab that received it, null when no fallback tab was found.
 */
using System;

namespace JHJONNDCFNPNFGLPNBCKDJNPGJKGOBCHPLJM
{
	public class PanelRedirectedEventArgs : EventArgs
	{
		private string panelName;
		private string originalTabName;
		private string redirectedTabId;

		public string PanelName
		{
			get
			{
				return panelName;
			}
			set
			{
				panelName = value;
			}
		}

		public string OriginalTabName
		{
			get
			{
				return originalTabName;
			}
			set
			{
				originalTabName = value;
			}
		}

		public string RedirectedTabId
		{
			get
			{
				return redirectedTabId;
			}
			set
			{
				redirectedTabId = value;
			}
		}
	}
}
