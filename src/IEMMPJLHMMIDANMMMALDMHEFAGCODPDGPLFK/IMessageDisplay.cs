/*
 * Internal display contract tracking when messages were last shown, whether they are due, and
 * whether they were shown this session.
 */
using System;

namespace IEMMPJLHMMIDANMMMALDMHEFAGCODPDGPLFK
{
	internal interface IMessageDisplay
	{
		bool DisplayedInCurrentSession { get; }

		void Close();

		void Configure(string applicationName, string language);

		bool IsDue(DateTime lastDisplayed);

		void UpdateLastDisplayed(DateTime displayed);
	}
}
