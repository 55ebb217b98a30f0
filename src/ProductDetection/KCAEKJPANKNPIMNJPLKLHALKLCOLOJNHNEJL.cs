/*
 * Two detectors decide from the local machine registry whether a product is installed. Each
 * constructor fills versionIds, and each IsInstalled getter records what it finds in
 * installedVersions and currentVersion. The first checks the last subkey under each version's path
 * for a value that names a directory containing a required file. The second reads one value, keeps
 * the part before any comma, and looks it up among the known version keys.
 */
using System.Collections.Generic;
using System.IO;
using Microsoft.Win32;

namespace ProductDetection
{
	public class SubKeyProductDetector : ProductDetector
	{
		public SubKeyProductDetector()
		{
			RuntimeSupport.Instance.Initialize();
			// The getter reads versionIds using keys taken from versionRegistryPaths, so both
			// dictionaries must hold the same keys.
			versionIds.Add(StringTable.Default.Get(15766), 1095499814);
			versionRegistryPaths.Add(StringTable.Default.Get(15766), StringTable.Default.Get(16824));
			versionIds.Add(StringTable.Default.Get(15792), 1095499815);
			versionRegistryPaths.Add(StringTable.Default.Get(15792), StringTable.Default.Get(16832));
			versionIds.Add(StringTable.Default.Get(15818), 1095499816);
			versionRegistryPaths.Add(StringTable.Default.Get(15818), StringTable.Default.Get(16840));
			versionIds.Add(StringTable.Default.Get(16376), 1095499817);
			versionRegistryPaths.Add(StringTable.Default.Get(16376), StringTable.Default.Get(16848));
		}

		public override bool IsInstalled
		{
			get
			{
				// Only a true result is cached; a false result rescans the registry on every read.
				if (!isInstalled)
				{
					RegistryKey productsKey = Registry.LocalMachine.OpenSubKey(StringTable.Default.Get(16856));
					if (productsKey != null)
					{
						using (Dictionary<string, string>.KeyCollection.Enumerator enumerator = versionRegistryPaths.Keys.GetEnumerator())
						{
							while (enumerator.MoveNext())
							{
								string current = enumerator.Current;
								string subkey = versionRegistryPaths[current];
								RegistryKey registryKey = productsKey.OpenSubKey(subkey);
								// Versions already recorded are skipped, so a repeated scan cannot
								// add a duplicate key.
								if (registryKey != null && !installedVersions.ContainsKey(current) && registryKey.SubKeyCount > 0)
								{
									// Takes the last name in the array from GetSubKeyNames; that
									// order is not sorted here.
									string text = registryKey.GetSubKeyNames().GetValue(registryKey.SubKeyCount - 1).ToString();
									if (text != null)
									{
										RegistryKey registryKey2 = registryKey.OpenSubKey(text);
										if (registryKey2 != null)
										{
											string text2 = registryKey2.GetValue(StringTable.Default.Get(15898))?.ToString();
											registryKey2.Close();
											// A version counts only if the value plus a fixed
											// suffix names an existing file.
											if (text2 != null && File.Exists(text2 + StringTable.Default.Get(16920)))
											{
												// When several versions match, currentVersion ends
												// as the last one enumerated.
												currentVersion = current;
												installedVersions.Add(current, versionIds[current]);
											}
										}
									}
									registryKey.Close();
								}
							}
						}
						productsKey.Close();
						isInstalled = installedVersions.Count > 0;
					}
				}
				return isInstalled;
			}
		}
	}

	public class RegistryValueProductDetector : ProductDetector
	{
		public RegistryValueProductDetector()
		{
			RuntimeSupport.Instance.Initialize();
			versionIds.Add(StringTable.Default.Get(16950), 1095499818);
			versionIds.Add(StringTable.Default.Get(16714), 1095499819);
			versionIds.Add(StringTable.Default.Get(16722), 1095499820);
		}

		public override bool IsInstalled
		{
			get
			{
				if (!isInstalled)
				{
					RegistryKey registryKey = Registry.LocalMachine.OpenSubKey(StringTable.Default.Get(16958), writable: false);
					if (registryKey != null)
					{
						string text = registryKey.GetValue(StringTable.Default.Get(17050))?.ToString();
						if (text != null)
						{
							// A value such as "a,b" becomes "a"; without a comma the whole value
							// is used.
							int commaIndex = text.IndexOf(',');
							if (commaIndex >= 0)
							{
								text = text.Substring(0, commaIndex);
							}
							if (versionIds.ContainsKey(text))
							{
								isInstalled = true;
								currentVersion = text;
								installedVersions.Add(text, versionIds[text]);
							}
						}
						registryKey.Close();
					}
				}
				return isInstalled;
			}
		}
	}
}
