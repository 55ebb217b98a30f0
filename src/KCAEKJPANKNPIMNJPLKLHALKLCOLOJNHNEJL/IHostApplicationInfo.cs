/*
 * Contract describing a host application's versions: the current one, installed and supported
 * versions as string-to-integer maps, and checks by version string.
 */
using System.Collections.Generic;

namespace KCAEKJPANKNPIMNJPLKLHALKLCOLOJNHNEJL
{
	public interface IHostApplicationInfo
	{
		string CurrentVersion { get; }

		Dictionary<string, int> InstalledVersionInfo { get; }

		bool IsInstalled { get; }

		Dictionary<string, int> SupportedVersionInfo { get; }

		bool IsVersionInstalled(string version);

		bool IsVersionSupported(string version);

		/// <summary>
		/// Returns the application as an untyped object, either for a given version or without one.
		/// </summary>
		object GetApplication(string version);

		object GetApplication();
	}
}
