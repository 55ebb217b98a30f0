/*
 * Looks up and edits localized texts, found either by a string key or by a numeric code. A
 * resource catalog maps each key or code to a resource name, and that name selects a language
 * file, which is loaded on first use and kept in a per-name cache. The file to load is named by
 * SharedTranslator.LanguageAssembly or else by the catalog. It is located through the Win32
 * SearchPath call, falling back to a recursive folder search. The parameter overloads pass the raw
 * text to FormattedText, and the shared Instance, created on first access, lets every caller reuse
 * one cache.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.RegularExpressions;
using System.Web.Hosting;
using Melvemex.Shared.General.LanguageSystem;
using CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP;
using HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO;

namespace CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP
{
	public class LanguageTextManager
	{
		private static readonly Regex keyRegex;

		private static readonly Regex keyTextRegex;

		private static LanguageTextManager instance;

		private readonly LanguageResourceCatalog resourceCatalog;

		private readonly LanguageFileCache entryCache;

		static LanguageTextManager()
		{
			// Matches a bare key made only of uppercase letters, digits and underscores, such as
			// "MY_KEY1"; lowercase or a "##" suffix fails.
			keyRegex = new Regex(string.Format("^{0}$", @"(?<Key>[A-Z0-9_]+)"), RegexOptions.Compiled | RegexOptions.CultureInvariant);
			// Matches key, "##", digits, then anything: "TITLE##12abc" gives Key "TITLE", Code
			// "12", Rest "abc".
			keyTextRegex = new Regex(string.Format("^{0}$", string.Format("(?<Key>[A-Z0-9_]+){0}(?<Code>[0-9]+)(?<Rest>.*)", Regex.Escape("##"))), RegexOptions.Compiled | RegexOptions.CultureInvariant);
		}

		public LanguageTextManager()
		{
			entryCache = new LanguageFileCache();
			resourceCatalog = new LanguageResourceCatalog();
		}

		/// <summary>
		/// Win32 SearchPath writes the full path of a found file into lpBuffer; GetResourceEntry
		/// relies on the buffer staying empty when nothing is found.
		/// </summary>
		[DllImport("kernel32", EntryPoint = "SearchPath", CharSet = CharSet.Auto, ExactSpelling = false, SetLastError = true)]
		private static extern uint SearchPath(string lpPath, string lpFileName, string lpExtension, int nBufferLength, [MarshalAs(UnmanagedType.LPTStr)] StringBuilder lpBuffer, out IntPtr ppFilePart);

		public static LanguageTextManager Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new LanguageTextManager();
				}
				return instance;
			}
			private set
			{
				instance = value;
			}
		}

		public string KeyTextSeparator
		{
			get
			{
				// The same literal is hard-coded in keyTextRegex, GetMaxTextLength and
				// TryGetText's fallback, so changing only this property would leave those out of
				// step.
				return "##";
			}
		}

		public void TranslateValue(string strValue, string strLanguage, string strAssembly, ref string strMaterial)
		{
			TranslateValue(strValue, strLanguage, strAssembly, ref strMaterial, FallBack.Yes);
		}

		public void TranslateValue(string strValue, string strLanguage, string strAssembly, ref string strMaterial, FallBack fallBack)
		{
			// strValue is turned into a culture and strLanguage is stored under it in the builder
			// for strAssembly; the builder's rendering is handed back through strMaterial.
			KeyWithTextsBuilder textBuilder = new KeyWithTextsBuilder(new KeyWithTexts(strAssembly));
			textBuilder.Set(LanguageCodes.ToCulture(strValue), strLanguage);
			strMaterial = textBuilder.ToString(fallBack);
		}

		public string ReadAssemblyText(string strAssembly)
		{
			KeyWithTextsBuilder textBuilder = new KeyWithTextsBuilder(new KeyWithTexts(strAssembly));
			return textBuilder.ToFullString();
		}

		public virtual string Get(int iCode, string strLanguage)
		{
			return GetText(iCode, strLanguage, FallBack.Yes);
		}

		public virtual string Get(string strKey, string strLanguage)
		{
			return GetText(strKey, strLanguage, FallBack.Yes);
		}

		public virtual string Get(int Code, string strLanguage, params object[] parameters)
		{
			return GetText(Code, strLanguage, FallBack.Yes, parameters);
		}

		public string Get(string strKey, string strLanguage, params object[] parameters)
		{
			return GetText(strKey, strLanguage, FallBack.Yes, parameters);
		}

		public int GetMaxReference(string strKey)
		{
			return FindMaxReference(strKey);
		}

		public string GetText(int Code, string strLanguage, FallBack fallBack)
		{
			// Only the numeric path upper-cases the language; the string-key path converts it with
			// LanguageCodes.ToCulture instead.
			strLanguage = strLanguage.ToUpper();
			string result = string.Empty;
			// The bool result is ignored: an unknown code throws EntryNotFoundException out of
			// this method, and a missing file leaves result as "##" plus the code, e.g. "##42".
			TryGetText(Code, strLanguage, fallBack, ref result);
			return result;
		}

		public string GetText(string strKey, string strLanguage, FallBack fallBack)
		{
			KeyWithTexts keyText = new KeyWithTexts(strKey);
			return keyText.GetText(LanguageCodes.ToCulture(strLanguage), fallBack);
		}

		public string GetText(int Code, string strLanguage, FallBack fallBack, params object[] parameters)
		{
			// FormattedText is told to fall back only when fallBack is Yes.
			return new FormattedText(GetText(Code, strLanguage, fallBack), strLanguage)
			{
				Parameters = parameters
			}.Format(fallBack == FallBack.Yes);
		}

		public string GetText(string strKey, string strLanguage, FallBack fallBack, params object[] parameters)
		{
			return new FormattedText(GetText(strKey, strLanguage, fallBack), strLanguage)
			{
				Parameters = parameters
			}.Format(fallBack == FallBack.Yes);
		}

		/// <summary>
		/// Both this and InitialLanguageKeyValue throw EntryNotFoundException for a key the catalog
		/// does not know.
		/// </summary>
		public int LanguageKey(string strKey)
		{
			return GetMaxReference(strKey);
		}

		public int InitialLanguageKeyValue(string strKey)
		{
			return GetMaxReference(strKey);
		}

		/// <summary>
		/// Unlike LanguageKey, an unknown key gives false and keyId -1 instead of an exception.
		/// </summary>
		public bool TextKeyId(string strKey, ref int keyId)
		{
			return TryGetMaxReference(strKey, ref keyId);
		}

		public string CSFValue(string strKey)
		{
			return ReadAssemblyText(strKey);
		}

		public void SetLanguageKeysSync(string strLanguage, string strKey, string text, ref string errorMessage)
		{
			SetLanguageKeyValues(strLanguage, strKey, text, ref errorMessage, FallBack.Yes);
		}

		/// <summary>
		/// Sets the key's text in a language in the language file read; a failure is reported
		/// through errorMessage.
		/// </summary>
		public void SetLanguageKeyValues(string strLanguage, string strKey, string text, ref string errorMessage, FallBack fallBack)
		{
			// Cleared first so an empty message after the call means the text was set.
			errorMessage = string.Empty;
			try
			{
				string resourceName = string.Empty;
				resourceCatalog.TryGetResourceName(strKey, ref resourceName);
				// A missing language file becomes an exception so the catch below reports it like
				// any other failure.
				LanguageFile resourceEntry = GetResourceEntry(resourceName) ?? throw new EntryNotFoundException("Property '" + strKey + "' wasn't found.");
				resourceEntry.Set(strKey, LanguageCodes.ToCulture(strLanguage), text);
			}
			catch (Exception ex)
			{
				// Every exception, including one from LanguageFile.Set, is reported here rather
				// than thrown.
				errorMessage = ex.Message;
			}
		}

		/// <summary>
		/// Returns 0 for blank text, a bare key, or a key-with-text of three or fewer "##" parts;
		/// other plain text returns its own length.
		/// </summary>
		public int GetMaxTextLength(string text)
		{
			int result = 0;
			if (!string.IsNullOrWhiteSpace(text))
			{
				if (IsKeyWithText(text))
				{
					string[] source = text.Split(new string[1]
					{
						"##"
					}, StringSplitOptions.None);
					if (source.Length > 3)
					{
						// Even split parts after the key are taken as texts. "T##1##Hello##2##Hi"
						// splits into T,1,Hello,2,Hi; the texts are Hello and Hi, giving 5.
						result = (from item in source.Where((string item, int index) => index % 2 == 0).Skip(1)
							select item.Length).Max();
					}
				}
				else if (!IsKey(text))
				{
					result = text.Length;
				}
			}
			return result;
		}

		public bool TryGetMaxReference(string strFileName, ref int maxReference)
		{
			// Preset so callers read -1 whenever false is returned.
			maxReference = -1;
			string resourceName = string.Empty;
			if (resourceCatalog.TryGetResourceName(strFileName, ref resourceName))
			{
				LanguageFile resourceEntry = GetResourceEntry(resourceName);
				if (resourceEntry != null)
				{
					maxReference = resourceEntry.GetCode(strFileName);
					return true;
				}
			}
			return false;
		}

		public bool IsKeyWithText(string text)
		{
			return keyTextRegex.IsMatch(text);
		}

		public bool IsKey(string text)
		{
			return keyRegex.IsMatch(text);
		}

		protected string FindFile(string strName, string strDir)
		{
			try
			{
				// The loop returns on its first match, so files in this folder win over any
				// subfolder and the search is depth-first.
				string[] files = Directory.GetFiles(strDir, strName);
				for (int i = 0; i < files.Length; i++)
				{
					return Path.Combine(strDir, files[i]);
				}
				string[] directories = Directory.GetDirectories(strDir);
				foreach (string strDir2 in directories)
				{
					string text = FindFile(strName, strDir2);
					if (!string.IsNullOrEmpty(text))
					{
						return text;
					}
				}
			}
			catch
			{
			}
			// Reached when nothing matched or an IO error stopped the search at this level.
			return string.Empty;
		}

		protected int FindMaxReference(string strKey)
		{
			string resourceName = string.Empty;
			if (resourceCatalog.TryGetResourceName(strKey, ref resourceName))
			{
				LanguageFile resourceEntry = GetResourceEntry(resourceName);
				if (resourceEntry != null)
				{
					return resourceEntry.GetCode(strKey);
				}
				// A known key whose language file cannot be found gives -1, while an unknown key
				// throws below.
				return -1;
			}
			throw new EntryNotFoundException("Property '" + strKey + "' wasn't found.");
		}

		protected bool TryGetText(int iCode, string strLanguage, FallBack fallBack, ref string value)
		{
			string resourceName = string.Empty;
			if (resourceCatalog.TryGetResourceName(iCode, ref resourceName))
			{
				LanguageFile resourceEntry = GetResourceEntry(resourceName);
				if (resourceEntry != null)
				{
					value = resourceEntry.Get(iCode, strLanguage, fallBack);
					return true;
				}
			}
			else
			{
				// An unknown code throws instead of returning false; only a missing file produces
				// the false result below.
				throw new EntryNotFoundException("Id '" + iCode + "' wasn't found.");
			}
			value = "##" + iCode;
			return false;
		}

		/// <summary>
		/// Returns null both for a key the catalog does not know and for a language file that
		/// cannot be found.
		/// </summary>
		internal TextEntry GetEntry(string strFileName)
		{
			TextEntry result2 = null;
			string resourceName = string.Empty;
			if (resourceCatalog.TryGetResourceName(strFileName, ref resourceName))
			{
				LanguageFile resourceEntry = GetResourceEntry(resourceName);
				if (resourceEntry != null)
				{
					result2 = resourceEntry.GetEntry(strFileName);
				}
			}
			return result2;
		}

		private LanguageFile GetResourceEntry(string languageResourceName)
		{
			LanguageFile entryItem = null;
			if (!entryCache.TryGetValue(languageResourceName, out entryItem))
			{
				// A set SharedTranslator.LanguageAssembly overrides the catalog's file name for
				// every resource name.
				string text = SharedTranslator.LanguageAssembly;
				if (string.IsNullOrEmpty(text))
				{
					text = resourceCatalog.GetFileName(languageResourceName);
				}
				if (!string.IsNullOrEmpty(text))
				{
					StringBuilder stringBuilder = new StringBuilder(260);
					IntPtr ppFilePart = default(IntPtr);
					try
					{
						// With a null search path, SearchPath uses the system's default search
						// order, and its return value is ignored.
						SearchPath(null, text, null, stringBuilder.Capacity, stringBuilder, out ppFilePart);
					}
					catch (DllNotFoundException)
					{
						// No kernel32 (Mono): the folder search below finds the file.
					}
					string text2 = stringBuilder.ToString();
					if (string.IsNullOrEmpty(text2))
					{
						// Under ASP.NET hosting, the search starts in the application's Components
						// folder; otherwise it starts in the folder of the executing assembly.
						string strDir = HostingEnvironment.IsHosted ? Path.Combine(HostingEnvironment.ApplicationPhysicalPath, "Components") : Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location);
						text2 = FindFile(text, strDir);
					}
					// Only a found file is cached, so each later call for a missing file repeats
					// the whole search and returns null.
					if (File.Exists(text2))
					{
						entryItem = new LanguageFile(text2, languageResourceName, resourceCatalog.GetEntryName(languageResourceName));
						entryCache.Add(languageResourceName, entryItem);
					}
				}
			}
			return entryItem;
		}
	}
}
