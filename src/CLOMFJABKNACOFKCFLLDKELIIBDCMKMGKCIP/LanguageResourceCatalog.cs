using System.Collections.Generic;

namespace CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP
{
	/// <summary>
	/// The catalogue of language resources: a text belongs to the resource named by the two group
	/// letters its code is packed with (top two bytes, as TextCodes packs them) or by the first two
	/// letters of its key. Each resource is a language file of that name, e.g. "AL.xml", whose
	/// "Text" elements are the entries.
	/// </summary>
	internal class LanguageResourceCatalog
	{
		public bool TryGetResourceName(int code, ref string resourceName)
		{
			char first = (char)((code >> 24) & 255);
			char second = (char)((code >> 16) & 255);
			resourceName = char.IsLetter(first) && char.IsLetter(second) ? string.Concat(first, second).ToUpper() : string.Empty;
			return resourceName.Length > 0;
		}

		public bool TryGetResourceName(string key, ref string resourceName)
		{
			return HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO.TextCodes.GetGroup(key, out resourceName);
		}

		/// <summary>
		/// The name of the language file that holds the resource.
		/// </summary>
		public string GetFileName(string resourceName)
		{
			return resourceName + ".xml";
		}

		/// <summary>
		/// The name of the resource's entry elements.
		/// </summary>
		public string GetEntryName(string resourceName)
		{
			return "Text";
		}
	}

	/// <summary>
	/// The language files read so far, by resource name.
	/// </summary>
	internal class LanguageFileCache : Dictionary<string, LanguageFile>
	{
	}
}
