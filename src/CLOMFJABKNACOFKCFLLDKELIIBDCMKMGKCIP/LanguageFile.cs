using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;
using HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO;
using Melvemex.Shared.General.LanguageSystem;

namespace CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP
{
	/// <summary>
	/// One language file: each entry element holds the text's code in its first attribute and its
	/// key in the second, and a child element per language named by the language's two letters.
	/// </summary>
	internal class LanguageFile
	{
		private readonly Dictionary<int, TextEntry> entriesByCode = new Dictionary<int, TextEntry>();

		private readonly Dictionary<string, XElement> elementsByKey = new Dictionary<string, XElement>(StringComparer.OrdinalIgnoreCase);

		public LanguageFile(string path, string resourceName, string entryName)
		{
			foreach (XElement element in XDocument.Load(path).Root.Elements(entryName))
			{
				TextEntry entry = new TextEntry(element);
				entriesByCode.Add(entry.Code, entry);
				string key = (string)element.Attributes().Skip(1).FirstOrDefault();
				if (!string.IsNullOrEmpty(key))
				{
					elementsByKey.Add(key, element);
				}
			}
		}

		public string Get(int code, string strLanguage, FallBack fallBack)
		{
			TextEntry entry;
			if (!entriesByCode.TryGetValue(code, out entry))
			{
				throw new EntryNotFoundException("Id '" + code + "' wasn't found.");
			}
			return entry.GetText(LanguageCodes.ToCulture(strLanguage), fallBack == FallBack.Yes) ?? string.Empty;
		}

		/// <summary>
		/// The code of a key; an unknown key throws.
		/// </summary>
		public int GetCode(string key)
		{
			TextEntry entry = GetEntry(key);
			if (entry == null)
			{
				throw new EntryNotFoundException("Property '" + key + "' wasn't found.");
			}
			return entry.Code;
		}

		/// <summary>
		/// The entry of a key, or null.
		/// </summary>
		public TextEntry GetEntry(string key)
		{
			XElement element;
			return key != null && elementsByKey.TryGetValue(key, out element) ? entriesByCode[(int)element.Attributes().First()] : null;
		}

		/// <summary>
		/// Sets the key's text in a language, for as long as the file stays read.
		/// </summary>
		public void Set(string key, CultureInfo language, string text)
		{
			GetCode(key);
			XElement element = elementsByKey[key];
			XElement languageText = element.Elements().FirstOrDefault(item => string.Equals(item.Name.LocalName, language.TwoLetterISOLanguageName, StringComparison.OrdinalIgnoreCase));
			if (languageText == null)
			{
				element.Add(new XElement(language.TwoLetterISOLanguageName.ToUpper(), text));
			}
			else
			{
				languageText.Value = text;
			}
		}
	}
}
