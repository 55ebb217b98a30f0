/*
 * Internal contract counting unread messages for an application and language since a given time.
 */
using System;

namespace JMIHDNCIOPOELFENBCHMKJPDCAKGJOHFPPIP
{
	internal interface IMessageCounter
	{
		int GetUnreadCount(string applicationName, string language, DateTime since);
	}
}
