/*
 * Maps a Revit version string to the implementation version it uses and builds the implementation
 * assembly's file name and path from it. Version "2015" maps to "2016"; every other string passes
 * through unchanged.
 */
using System.IO;
using System.Reflection;


namespace Melvemex.MiriNor.Shared.Revit.BL.Platform
{
	public static class PlatformImplementationHelper
	{
		#region Public Methods

		public static string GetPlatformImplementationAssemblyPath(string strRevitVersion)
		{
			string strPlatformImplementationAssemblyName = GetPlatformImplementationAssemblyName(strRevitVersion);
			// The assembly is expected in the same folder as the executing assembly, whatever the
			// current directory.
			return Path.Combine(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location), strPlatformImplementationAssemblyName);
		}

		public static string GetPlatformImplementationVersion(string strRevitVersion)
		{
			if (strRevitVersion == @"2015")
			{
				strRevitVersion = @"2016";
			}
			return strRevitVersion;
		}

		public static string GetPlatformImplementationInterfaceAssembly()
		{
			return @"RVSCBLRevitPlatform";
		}

		#endregion Public Methods

		#region OtherStaticFunctions

		private static string GetPlatformImplementationAssemblyName(string strRevitVersion)
		{
			string strVersion = GetPlatformImplementationVersion(strRevitVersion);
			// Example: "2015" gives "ELBLRevitPlatformManager.2016.dll" and "2019" gives
			// "ELBLRevitPlatformManager.2019.dll".
			return string.Format(@"{0}.{1}.dll", @"ELBLRevitPlatformManager", strVersion);
		}

		#endregion OtherStaticFunctions
	}
}
