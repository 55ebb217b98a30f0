using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace HIDBNBGHBMCFJAFDONAKNDJCEKFEBKNEEIMO
{
	/// <summary>
	/// One localized text of a data file: its first attribute holds the text's number, each child
	/// element holds the text in the language it is named after.
	/// </summary>
	public class TextEntry
	{
		private readonly XElement element;

		public TextEntry(XElement element)
		{
			this.element = element;
			Code = (int)element.Attributes().First();
		}

		public int Code { get; }

		/// <summary>
		/// With fallback, a language the entry lacks gives the entry's first text; without, null.
		/// </summary>
		public string GetText(CultureInfo language, bool fallback)
		{
			XElement text = element.Elements().FirstOrDefault(item => string.Equals(item.Name.LocalName, language?.TwoLetterISOLanguageName, System.StringComparison.OrdinalIgnoreCase))
				?? (fallback ? element.Elements().FirstOrDefault() : null);
			return text?.Value;
		}
	}

	/// <summary>
	/// The language of a language code; null for a code that names no language.
	/// </summary>
	public static class LanguageCodes
	{
		public static CultureInfo ToCulture(string languageCode)
		{
			try
			{
				return string.IsNullOrWhiteSpace(languageCode) ? null : CultureInfo.GetCultureInfo(languageCode);
			}
			catch (CultureNotFoundException)
			{
				return null;
			}
		}
	}

	/// <summary>
	/// A looked-up text with the values for its placeholders, filled in the text's language.
	/// </summary>
	public class FormattedText
	{
		private readonly string text;
		private readonly string language;

		public FormattedText(string text, string language)
		{
			this.text = text;
			this.language = language;
		}

		public object[] Parameters { get; set; }

		/// <summary>
		/// The fallback flag was already applied when the text was looked up.
		/// </summary>
		public string Format(bool fallback)
		{
			return text == null || Parameters == null || Parameters.Length == 0 ? text : string.Format(LanguageCodes.ToCulture(language) ?? CultureInfo.InvariantCulture, text, Parameters);
		}
	}
}
