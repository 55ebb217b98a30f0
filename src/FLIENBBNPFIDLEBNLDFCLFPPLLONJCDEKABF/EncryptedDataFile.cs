/*
 * Serves localized text read lazily from XML resources embedded in an assembly loaded from a path.
 * Each lookup first makes sure the text's group is loaded. A two-character group taken from the
 * code or key, plus a configured suffix, names the resource, which is read once and cached by
 * numeric code and by key name. Key names come from the public fields of a type named after the
 * resource, whose integer values tie each name to a code. One reader-writer lock guards the
 * caches: loading runs under the write lock and lookups under the read lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Xml.Linq;
using HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO;

namespace FLIENBBNPFIDLEBNLDFCLFPPLLONJCDEKABF
{
	internal class EncryptedDataFile
	{
		/// <summary>
		/// Only sets up empty caches and the lock. Nothing is read from the assembly until the
		/// first lookup, and a blank path throws before the lock exists.
		/// </summary>
		public EncryptedDataFile(string assemblyPath)
		{
			PIMIKFBEJHBHCHOJNBEGFFAANKBKAJOFNIHA.CHEEFPNGJOAELDPJAOFCKPKMMOIOCCGIAGJK.ILIBGCDCJGAFCPFEKJDDEDHCOGGGPMGDKPKC();
			this.stringsByCode = new Dictionary<int, TextEntry>();
			this.stringsByKey = new Dictionary<string, TextEntry>();
			this.keyNamesByCode = new Dictionary<int, string>();
			this.loadedResources = new HashSet<string>();
			if (string.IsNullOrWhiteSpace(assemblyPath))
			{
				throw new ArgumentNullException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277608));
			}
			this.cacheLock = new ReaderWriterLockSlim(LockRecursionPolicy.SupportsRecursion);
			this.assemblyPath = assemblyPath;
		}

		public string Get(int languageCode, string strLanguage, bool fallBack)
		{
			// Loading finishes and releases the write lock before the read lock is taken. A code
			// still absent after loading makes the indexer throw KeyNotFoundException.
			this.EnsureLoaded(languageCode);
			this.cacheLock.EnterReadLock();
			TextEntry localizedString;
			try
			{
				localizedString = this.stringsByCode[languageCode];
			}
			finally
			{
				this.cacheLock.ExitReadLock();
			}
			// A null text from the entry becomes an empty string, so this method does not return
			// null.
			return localizedString.GetText(LanguageCodes.ToCulture(strLanguage), fallBack) ?? string.Empty;
		}

		public string Get(string strLanguageKey, string strLanguage, bool fallBack)
		{
			// A key shorter than two characters yields no group, so nothing loads, and an uncached
			// key then throws KeyNotFoundException below.
			this.EnsureLoaded(strLanguageKey);
			this.cacheLock.EnterReadLock();
			TextEntry localizedString;
			try
			{
				localizedString = this.stringsByKey[strLanguageKey];
			}
			finally
			{
				this.cacheLock.ExitReadLock();
			}
			return localizedString.GetText(LanguageCodes.ToCulture(strLanguage), fallBack) ?? string.Empty;
		}

		public string Get(int languageCode, string strLanguage, bool fallBack, params object[] parameters)
		{
			// Looks up the raw text first, then FormattedText fills in the parameters for the
			// given language, using the same fallBack flag.
			return new FormattedText(this.Get(languageCode, strLanguage, fallBack), strLanguage)
			{
				Parameters = parameters
			}.Format(fallBack);
		}

		public string Get(string strLanguageKey, string strLanguage, bool fallBack, params object[] parameters)
		{
			return new FormattedText(this.Get(strLanguageKey, strLanguage, fallBack), strLanguage)
			{
				Parameters = parameters
			}.Format(fallBack);
		}

		public int GetCode(string key)
		{
			this.EnsureLoaded(key);
			this.cacheLock.EnterReadLock();
			try
			{
				// A linear scan that compares field names case-insensitively, unlike the
				// exact-case key dictionary. It returns the first name that matches.
				foreach (KeyValuePair<int, string> keyValuePair in this.keyNamesByCode)
				{
					if (keyValuePair.Value.Equals(key, StringComparison.InvariantCultureIgnoreCase))
					{
						return keyValuePair.Key;
					}
				}
				throw new EntryNotFoundException(CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277644) + key + CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(277726));
			}
			finally
			{
				this.cacheLock.ExitReadLock();
			}
		}

		internal TextEntry GetEntry(string key)
		{
			this.EnsureLoaded(key);
			this.cacheLock.EnterReadLock();
			TextEntry localizedString;
			try
			{
				localizedString = this.stringsByKey[key];
			}
			finally
			{
				this.cacheLock.ExitReadLock();
			}
			return localizedString;
		}

		private void EnsureLoaded(int languageCode)
		{
			// The write lock is taken even when the group is already cached, so concurrent lookups
			// pass through here one at a time.
			this.cacheLock.EnterWriteLock();
			try
			{
				if (!this.stringsByCode.ContainsKey(languageCode))
				{
					// The resource name is the group held in the code's top two bytes, followed by
					// a configured suffix.
					string text = TextCodes.GetGroup(languageCode) + AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20338)];
					this.LoadResource(text);
				}
			}
			finally
			{
				this.cacheLock.ExitWriteLock();
			}
		}

		private void EnsureLoaded(string languageKey)
		{
			this.cacheLock.EnterWriteLock();
			try
			{
				string text;
				// ContainsKey is exact-case, while the group is the key's first two characters
				// upper-cased. So "ab1" and "AB1" both load the "AB" resource.
				if (!this.stringsByKey.ContainsKey(languageKey) && TextCodes.GetGroup(languageKey, out text))
				{
					text += AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20338)];
					this.LoadResource(text);
				}
			}
			finally
			{
				this.cacheLock.ExitWriteLock();
			}
		}

		private void LoadResource(string resourceName)
		{
			// A group is read once: a code or key its resource lacks then ends in the lookup's
			// not-found error, not in a second load of the same group.
			if (!this.loadedResources.Add(resourceName))
			{
				return;
			}
			// The assembly is loaded from the path for each new group. The first manifest resource
			// whose name contains the requested name is used. If none matches, name is null and
			// GetManifestResourceStream throws.
			Assembly assembly = Assembly.LoadFrom(this.assemblyPath);
			string name = (from item in assembly.GetManifestResourceNames()
				where item.Contains(resourceName)
				select item).FirstOrDefault<string>();
			XDocument xdocument = XDocument.Load(assembly.GetManifestResourceStream(name));
			if (xdocument.Root != null)
			{
				// Each root child element with the configured element name becomes one TextEntry.
				List<TextEntry> list = (from item in xdocument.Root.Elements(AppSettings.Instance[CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(20944)])
					select new TextEntry(item)).ToList<TextEntry>();
				// The public fields of the type named after the resource (its name without the
				// extension) are read with no instance. Each field's integer value maps to the
				// field's name, and a repeated value makes Add throw.
				foreach (FieldInfo fieldInfo in assembly.GetType(Path.GetFileNameWithoutExtension(resourceName)).GetFields())
				{
					int num = Convert.ToInt32(fieldInfo.GetValue(null));
					this.keyNamesByCode.Add(num, fieldInfo.Name);
				}
				using (List<TextEntry>.Enumerator enumerator2 = list.GetEnumerator())
				{
					while (enumerator2.MoveNext())
					{
						TextEntry localizedString = enumerator2.Current;
						// Each entry is indexed by its code and by the field name for that code.
						// An entry whose code has no field, or whose code or name is already
						// cached, throws from the indexer or from Add.
						this.stringsByCode.Add(localizedString.Code, localizedString);
						this.stringsByKey.Add(this.keyNamesByCode[localizedString.Code], localizedString);
					}
				}
			}
		}

		private readonly string assemblyPath;

		/// <summary>
		/// Entries keyed by packed code; only LoadResource fills it.
		/// </summary>
		private readonly Dictionary<int, TextEntry> stringsByCode;

		private readonly Dictionary<string, TextEntry> stringsByKey;

		/// <summary>
		/// Maps a packed code to its field name. It gives each entry its key and is searched in
		/// reverse by GetCode.
		/// </summary>
		private readonly Dictionary<int, string> keyNamesByCode;

		/// <summary>
		/// Resource names already read, so LoadResource skips repeats.
		/// </summary>
		private readonly HashSet<string> loadedResources;

		/// <summary>
		/// A recursion-enabled lock that guards all of the caches above.
		/// </summary>
		private readonly ReaderWriterLockSlim cacheLock;
	}
}
