/*
 * Maps a message number or key to the name of the file that holds its data by scanning the folder
 * of a given assembly. The constructor resolves that folder and, under a static lock, fills a
 * process-wide cache that maps each folder to a table of two-character prefixes and file names.
 * Later instances for the same folder reuse that table. Both lookups reduce their input to a
 * prefix, read the table, and throw EntryNotFoundException when the prefix is absent.
 */
using FHDAMBPDEBJOMLDPJBJENAKNHKDDNOLMFDAF;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Xml.Serialization;

namespace AIMLFJOHBNALIPLLMGACMPMJCGBOGIAOPPGC
{
	internal class AssemblyDataFileLocator : IDataFileLocator
	{
		private readonly static object syncRoot;
		/// <summary>
		/// Keyed by assembly folder, with each value mapping a prefix to a file name in that
		/// folder. It is shared by all instances and written only under syncRoot.
		/// </summary>
		private readonly static Dictionary<string, Dictionary<string, string>> dataFileNamesByFolder;
		private readonly string assemblyFolder;
		internal AssemblyDataFileLocator(Assembly assembly)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			if (assembly == null)
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277886));
			}
			this.assemblyFolder = AssemblyDataFileLocator.GetAssemblyFolder(assembly);
			// The check and the load share one lock, so two instances for the same folder cannot
			// both add it, which Dictionary.Add would reject.
			lock (AssemblyDataFileLocator.syncRoot)
			{
				if (!AssemblyDataFileLocator.dataFileNamesByFolder.ContainsKey(this.assemblyFolder))
				{
					AssemblyDataFileLocator.LoadDataFileNames(this.assemblyFolder);
				}
			}
		}

		/// <summary>
		/// Returns the data file name for the specified message number
		/// </summary>
		/// <param name="number">A message number</param>
		/// <returns>The data file name</returns>
		public string GetDataFileName(int number)
		{
			// The masks keep the top two bytes, so 0x41420007 gives lead 'A' (65) and second 'B'
			// (66). Because the mask is a long, sign extension is dropped and a negative number
			// still yields a top byte of up to 255.
			char lead = (char)((number & 4278190080L) >> 24);          // extract ASCII value in lead byte
			char second = (char)((number & 16711680) >> 16);            // extract ASCII value in second byte
			string prefix = string.Format(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20322), lead, second);
			string fileName;
			// Reads without the lock because the constructor has already stored this folder's
			// table.
			if (!AssemblyDataFileLocator.dataFileNamesByFolder[this.assemblyFolder].TryGetValue(prefix, out fileName))
			{
				throw new HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.EntryNotFoundException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277920) + prefix + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277972));
			}
			return fileName;
		}

		/// <summary>
		/// Returns the data file name for the specified message key
		/// </summary>
		/// <param name="key">A message key</param>
		/// <returns>The data file name</returns>
		public string GetDataFileName(string key)
		{
			if (string.IsNullOrWhiteSpace(key))
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7610));
			}
			// Checked after trimming, so "  A " passes the first test but fails here.
			if (key.Trim().Length < 2)
			{
				throw new ArgumentException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(7610));
			}
			// For " AB123" the prefix is "AB", and matching uses the default comparer, so case
			// matters.
			string prefix = key.Trim().Substring(0, 2);
			string fileName;
			if (!AssemblyDataFileLocator.dataFileNamesByFolder[this.assemblyFolder].TryGetValue(prefix, out fileName))
			{
				throw new HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.EntryNotFoundException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277920) + prefix + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277972));
			}
			return fileName;
		}

		private static string GetAssemblyFolder(Assembly assembly)
		{
			// CodeBase is a URI, and LocalPath turns it into a file-system path whose directory is
			// returned.
			return Path.GetDirectoryName(new Uri(assembly.CodeBase).LocalPath);
		}

		private static void LoadDataFileNames(string folder)
		{
			Dictionary<string, string> dictionary = new Dictionary<string, string>();
			// The table is registered before the scan and then filled in place.
			dataFileNamesByFolder.Add(folder, dictionary);
			string[] files = Directory.GetFiles(folder, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(278030), SearchOption.TopDirectoryOnly);
			foreach (string path in files)
			{
				try
				{
					// Each matching file is loaded into the process to read its embedded resource
					// names, and files that are not assemblies are skipped through the
					// BadImageFormatException handler.
					string[] manifestResourceNames = Assembly.LoadFrom(path).GetManifestResourceNames();
					foreach (string resourceName in manifestResourceNames)
					{
						if (resourceName.EndsWith(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20338), StringComparison.InvariantCultureIgnoreCase))
						{
							int num = resourceName.LastIndexOf(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20338), StringComparison.InvariantCultureIgnoreCase);
							// Takes the two characters just before the suffix. A name with fewer
							// than two such characters makes Substring throw, and a repeated
							// prefix makes Add throw, and neither error is caught here.
							string prefix = resourceName.Substring(num - 2, 2);
							dictionary.Add(prefix, Path.GetFileName(path));
						}
					}
				}
				catch (BadImageFormatException)
				{
				}
			}
		}
		/// <summary>
		/// Creates the lock and the cache before any instance constructor can use them.
		/// </summary>
		static AssemblyDataFileLocator()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			AssemblyDataFileLocator.syncRoot = new object();
			AssemblyDataFileLocator.dataFileNamesByFolder = new Dictionary<string, Dictionary<string, string>>();
		}
	}

	/// <summary>
	/// May be applied to an assembly at most once.
	/// </summary>
	[AttributeUsage(AttributeTargets.Assembly, AllowMultiple = false)]
	public class FixedDataFileAssemblyAttribute : Attribute
	{
		public FixedDataFileAssemblyAttribute()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
		}
	}
}
