using FHDAMBPDEBJOMLDPJBJENAKNHKDDNOLMFDAF;
using AIMLFJOHBNALIPLLMGACMPMJCGBOGIAOPPGC;
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Web;
using System.Web.Hosting;

namespace FLIENBBNPFIDLEBNLDFCLFPPLLONJCDEKABF
{
	/// <summary>
	/// Singleton that caches one data file object per file name and resolves message texts and
	/// numbers through the locator reached via the static chain used below.
	/// </summary>
	internal class EncryptedDataFileManager
	{
		private static EncryptedDataFileManager instance;
		private readonly static object syncRoot;
		private readonly Dictionary<string, EncryptedDataFile> dataFiles;
		private EncryptedDataFileManager()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			this.dataFiles = new Dictionary<string, EncryptedDataFile>();
		}

		public static EncryptedDataFileManager Instance
		{
			get
			{
				return instance;
			}

			private set
			{
				instance = value;
			}
		}

		/// <summary>
		/// Returns the message number for the specified message key
		/// </summary>
		/// <param name="key">A message key</param>
		/// <returns>The message number, if the data file is not found, -1 will be returned</returns>
		public int GetMessageNumber(string key)
		{
			return this.LookupMessageNumber(key);
		}

		/// <summary>
		/// Returns the message for the specified message key
		/// </summary>
		/// <param name="key">A message key</param>
		/// <param name="language">A language identifier</param>
		/// <param name="flag">A flag passed on to the data file</param>
		/// <returns>The message text</returns>
		public string GetMessage(string key, string language, bool flag)
		{
			// Language identifiers are upper-cased so the data file sees one casing whatever the
			// caller passes.
			language = language.ToUpper();
			string message = string.Empty;
			if (!this.TryGetMessage(key, language, flag, ref message))
			{
				throw new HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.EntryNotFoundException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20834) + key + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20846));
			}
			return message;
		}

		/// <summary>
		/// Returns the message for the specified message number
		/// </summary>
		/// <param name="number">A message number</param>
		/// <param name="language">A language identifier</param>
		/// <param name="flag">A flag passed on to the data file</param>
		/// <returns>The message text</returns>
		public string GetMessage(int number, string language, bool flag)
		{
			// Same casing rule as the key overload.
			language = language.ToUpper();
			string message = string.Empty;
			if (!this.TryGetMessage(number, language, flag, ref message))
			{
				throw new HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.EntryNotFoundException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20888) + number.ToString() + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20846));
			}
			return message;
		}

		/// <summary>
		/// Returns the message for the specified message number formatted using the specified parameters.
		/// </summary>
		/// <param name="number">A message number</param>
		/// <param name="language">A language identifier</param>
		/// <param name="flag">A flag passed on to the data file and the formatter</param>
		/// <param name="parameters">Parameters to format the message</param>
		/// <returns>The formatted message</returns>
		public string GetMessage(int number, string language, bool flag, params object[] parameters)
		{
			// The message is looked up first, and it throws if missing, before any formatting with
			// the parameters.
			return new HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.FormattedText(this.GetMessage(number, language, flag), language)
			{
				Parameters = parameters
			}.Format(flag);
		}

		/// <summary>
		/// Returns the message for the specified message key formatted using the specified parameters.
		/// </summary>
		/// <param name="key">A message key</param>
		/// <param name="language">A language identifier</param>
		/// <param name="flag">A flag passed on to the data file and the formatter</param>
		/// <param name="parameters">Parameters to format the message</param>
		/// <returns>The formatted message</returns>
		public string GetMessage(string key, string language, bool flag, params object[] parameters)
		{
			return new HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.FormattedText(this.GetMessage(key, language, flag), language)
			{
				Parameters = parameters
			}.Format(flag);
		}

		/// <summary>
		/// Returns the message number corresponding to a message key
		/// </summary>
		/// <param name="key">A message key</param>
		/// <param name="number">the message number which was found (or -1 if not found)</param>
		/// <returns>true if the message number was found; otherwise, false</returns>
		public bool TryGetMessageNumber(string key, ref int number)
		{
			// Set before any lookup, so the caller sees -1 whenever false is returned.
			number = -1;
			string fileName = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.CallingModuleContext.GetDataFileName(key);
			if (!string.IsNullOrWhiteSpace(fileName))
			{
				EncryptedDataFile dataFile = this.GetDataFile(fileName);
				if (dataFile != null)
				{
					// Returns true once the data file exists, whatever number the file gives back
					// for the key.
					number = dataFile.GetCode(key);
					return true;
				}
			}
			return false;
		}

		protected string FindFile(string fileName, string dirAddress)
		{
			try
			{
				// The first file that matches the pattern in this folder wins, before any
				// subfolder is visited. The search is depth first over subfolders in the order the
				// file system lists them.
				string[] files = Directory.GetFiles(dirAddress, fileName);
				for (int i = 0; i < files.Length; i++)
				{
					string file = files[i];
					// Directory.GetFiles returns full paths, so combining with the folder leaves
					// the path unchanged.
					return Path.Combine(dirAddress, file);
				}
				foreach (string direc in Directory.GetDirectories(dirAddress))
				{
					string found = this.FindFile(fileName, direc);
					if (!string.IsNullOrEmpty(found))
					{
						return found;
					}
				}
			}
			catch
			{
			}
			return string.Empty;
		}

		protected bool TryGetMessage(int number, string language, bool flag, ref string message)
		{
			string fileName = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.CallingModuleContext.GetDataFileName(number);
			if (string.IsNullOrWhiteSpace(fileName))
			{
				throw new HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.EntryNotFoundException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277734));
			}
			EncryptedDataFile dataFile = this.GetDataFile(fileName);
			if (dataFile == null)
			{
				throw new InvalidOperationException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277812) + fileName + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277726));
			}
			message = dataFile.Get(number, language, flag);
			// An empty or blank message counts as not found, so the public GetMessage throws for
			// it.
			return !string.IsNullOrWhiteSpace(message);
		}

		protected bool TryGetMessage(string key, string language, bool flag, ref string message)
		{
			string fileName = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.CallingModuleContext.GetDataFileName(key);
			if (string.IsNullOrWhiteSpace(fileName))
			{
				throw new HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.EntryNotFoundException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277734));
			}
			EncryptedDataFile dataFile = this.GetDataFile(fileName);
			if (dataFile == null)
			{
				throw new InvalidOperationException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277812) + fileName + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277726));
			}
			message = dataFile.Get(key, language, flag);
			return !string.IsNullOrWhiteSpace(message);
		}

		internal HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextEntry GetMessageEntry(string key)
		{
			HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextEntry entry = null;
			string fileName = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.CallingModuleContext.GetDataFileName(key);
			if (!string.IsNullOrWhiteSpace(fileName))
			{
				EncryptedDataFile dataFile = this.GetDataFile(fileName);
				if (dataFile != null)
				{
					entry = dataFile.GetEntry(key);
				}
			}
			return entry;
		}

		/// <summary>
		/// Throws when no file name maps to the key, but returns -1 when the mapped data file
		/// cannot be found.
		/// </summary>
		private int LookupMessageNumber(string key)
		{
			string fileName = HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextLookup.CallingModuleContext.GetDataFileName(key);
			if (!string.IsNullOrWhiteSpace(fileName))
			{
				EncryptedDataFile dataFile = this.GetDataFile(fileName);
				if (dataFile != null)
				{
					return dataFile.GetCode(key);
				}
			}
			else
			{
				throw new HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.EntryNotFoundException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20834) + key + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20846));
			}
			return -1;
		}

		private EncryptedDataFile GetDataFile(string fileName)
		{
			if (string.IsNullOrWhiteSpace(fileName))
			{
				// The file name is passed as the parameter name, so an empty or blank name gives
				// an exception whose parameter name is that same blank text.
				throw new ArgumentNullException(fileName);
			}
			EncryptedDataFile dataFile;
			// Every lookup and addition runs under the lock, so two threads that miss together
			// load and add a file only once.
			lock (syncRoot)
			{
				if (!this.dataFiles.TryGetValue(fileName, out dataFile))
				{
					StringBuilder stringBuilder = new StringBuilder(260);
					IntPtr filePart;
					// The system search path is tried first. The 260-character buffer caps the
					// path length, and a longer or missing result leaves the builder empty,
					// which sends the code to the folder search.
					try
					{
						EncryptedDataFileManager.SearchPath(null, fileName, null, stringBuilder.Capacity, stringBuilder, out filePart);
					}
					catch (Exception ex) when (ex is DllNotFoundException || ex is EntryPointNotFoundException)
					{
						// No kernel32 or no SearchPath in it (Mono): the folder search below finds the file.
					}
					string path = stringBuilder.ToString();
					if (string.IsNullOrEmpty(path))
					{
						// Under ASP.NET hosting the search starts in a subfolder of the
						// application's physical path. Otherwise it starts in the folder of
						// the executing assembly.
						string searchRoot = HostingEnvironment.IsHosted ? Path.Combine(HostingEnvironment.ApplicationPhysicalPath, CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20934)) : Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
						path = this.FindFile(fileName, searchRoot);
					}
					// A file that is not found is not cached, so every later call for that
					// name searches again and returns null.
					if (File.Exists(path))
					{
						dataFile = new EncryptedDataFile(path);
						this.dataFiles.Add(fileName, dataFile);
					}
				}
			}
			return dataFile;
		}

		[DllImport("kernel32.dll", EntryPoint = "SearchPath", CharSet = CharSet.Auto, SetLastError = true)]
		private static extern uint SearchPath(string lpPath, string lpFileName, string lpExtension, int nBufferLength, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder lpBuffer, out IntPtr lpFilePart);

		/// <summary>
		/// The lock object is assigned after the instance is created. The constructor does not use
		/// it, so this order is harmless.
		/// </summary>
		static EncryptedDataFileManager()
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			instance = new EncryptedDataFileManager();
			syncRoot = new object();
		}
	}
}
