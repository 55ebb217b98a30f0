using System.Collections.Generic;

namespace ProductDetection
{
	/// <summary>
	/// Base of the product detectors: the known versions with their ids, and what a detector found
	/// installed.
	/// </summary>
	public abstract class ProductDetector
	{
		protected bool isInstalled;

		protected string currentVersion;

		protected Dictionary<string, int> versionIds = new Dictionary<string, int>();

		protected Dictionary<string, string> versionRegistryPaths = new Dictionary<string, string>();

		protected Dictionary<string, int> installedVersions = new Dictionary<string, int>();

		public abstract bool IsInstalled { get; }
	}
}
