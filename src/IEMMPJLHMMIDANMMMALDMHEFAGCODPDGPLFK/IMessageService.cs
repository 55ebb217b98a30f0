/*
 * Contract for checking, counting and showing messages, configured by application name and
 * language, with last-checked and last-displayed times. Results and status changes are reported
 * through MessageReceived and StatusChanged.
 */
using System;

namespace IEMMPJLHMMIDANMMMALDMHEFAGCODPDGPLFK
{
	public interface IMessageService
	{
		void Close();

		void Configure(string applicationName, string language);

		int GetUnreadCount();

		DateTime GetLastDisplayed();

		DateTime GetLastChecked();

		void ShowMessages();

		void CheckMessages();

		event MessageEventHandler MessageReceived;

		event StatusEventHandler StatusChanged;
	}
}
