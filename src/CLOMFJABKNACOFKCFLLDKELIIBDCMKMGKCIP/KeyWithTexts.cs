using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Melvemex.Shared.General.LanguageSystem;

namespace CLOMFJABKNACOFKCFLLDKELIIBDCMKMGKCIP
{
	/// <summary>
	/// A key, alone or followed by texts of its own per language, each after the language's number
	/// (its LCID): "KEY##1033##Text##1031##Text".
	/// </summary>
	internal class KeyWithTexts
	{
		public KeyWithTexts(string keyText)
		{
			string[] parts = (keyText ?? string.Empty).Split(new string[1] { "##" }, StringSplitOptions.None);
			Key = parts[0];
			for (int i = 1; i + 1 < parts.Length; i += 2)
			{
				int language;
				if (int.TryParse(parts[i], out language))
				{
					Texts[language] = parts[i + 1];
				}
			}
		}

		public string Key { get; }

		public Dictionary<int, string> Texts { get; } = new Dictionary<int, string>();

		/// <summary>
		/// The key's text in its language from the language files, or null.
		/// </summary>
		public string KeyText(CultureInfo language, FallBack fallBack)
		{
			return LanguageTextManager.Instance.GetEntry(Key)?.GetText(language, fallBack == FallBack.Yes);
		}

		/// <summary>
		/// A text of its own in the language comes first, then the key's text; with fallback, its
		/// first own text.
		/// </summary>
		public string GetText(CultureInfo language, FallBack fallBack)
		{
			string text;
			if (language == null || !Texts.TryGetValue(language.LCID, out text))
			{
				text = KeyText(language, fallBack) ?? (fallBack == FallBack.Yes ? Texts.Values.FirstOrDefault() : null);
			}
			return text ?? string.Empty;
		}
	}

	/// <summary>
	/// Builds a key text: sets a language's own text and writes the key with its texts back.
	/// </summary>
	internal class KeyWithTextsBuilder
	{
		private readonly KeyWithTexts keyText;

		public KeyWithTextsBuilder(KeyWithTexts keyText)
		{
			this.keyText = keyText;
		}

		public void Set(CultureInfo language, string text)
		{
			keyText.Texts[language.LCID] = text;
		}

		/// <summary>
		/// With fallback, an own text equal to the key's text in that language is left out.
		/// </summary>
		public string ToString(FallBack fallBack)
		{
			return Write(keyText.Texts.Where(item => fallBack == FallBack.No || item.Value != keyText.KeyText(CultureInfo.GetCultureInfo(item.Key), FallBack.No)));
		}

		/// <summary>
		/// The key with all its own texts.
		/// </summary>
		public string ToFullString()
		{
			return Write(keyText.Texts);
		}

		private string Write(IEnumerable<KeyValuePair<int, string>> texts)
		{
			return keyText.Key + string.Concat(texts.Select(item => "##" + item.Key + "##" + item.Value));
		}
	}
}
