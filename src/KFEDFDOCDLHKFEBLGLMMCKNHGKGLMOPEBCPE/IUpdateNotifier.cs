/*
 * Contract that receives an application name, download URL, and current and latest versions to
 * notify about.
 */
using System;

namespace KFEDFDOCDLHKFEBLGLMMCKNHGKGLMOPEBCPE
{
	public interface IUpdateNotifier
	{
		void Notify(string applicationName, string downloadUrl, Version currentVersion, Version latestVersion);
	}
}
