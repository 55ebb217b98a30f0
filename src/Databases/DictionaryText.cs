/*
 * Reads language-specific texts from XML element attributes and fills placeholders in such texts
 * with parameters. DictionaryText wraps one element and lazily caches its numeric code and
 * optional key attributes. It picks a text by walking a language's substitutes: first the minor
 * chain, then optionally the major chain. DictionaryLanguage keeps one shared instance per
 * EOutputLanguage value except Undefinded, and turns each enum name into an attribute name by
 * replacing underscores with hyphens. ParameterText scans a text for placeholder markers and
 * splices in formatted, translated or plain parameter values, handing 'k' placeholders to
 * Translator.Instance with its stored language code.
 */
#pragma warning disable
using Melvemex.LanguageSystem;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using TranslationSystem;

namespace Databases
{
	/// <summary>
	/// Wraps one dictionary XML element whose attributes carry the code, an optional key, and one
	/// text per language code.
	/// </summary>
	public class DictionaryText
	{
		/// <summary>
		/// Matched against attribute local names so that GetFirstText can tell text attributes
		/// apart from the code and key attributes.
		/// </summary>
		private static readonly Regex languageAttributePattern;

		private readonly XElement element;

		/// <summary>
		/// Holds Code after the first read; int.Parse throws if the attribute value is not an
		/// integer.
		/// </summary>
		private int? code;

		/// <summary>
		/// Wrapped in a Tuple so a missing key can be cached too: a null tuple means not yet read,
		/// and a tuple holding null means the element has no key attribute.
		/// </summary>
		private Tuple<string> key;

		/// <summary>
		/// The attribute lookups are cached only once found, so a missing attribute is looked up
		/// again on every access.
		/// </summary>
		private XAttribute codeAttribute;

		private XAttribute keyAttribute;

		static DictionaryText()
		{
			languageAttributePattern = new Regex((string)EncryptedStrings.Table.Get(20376), RegexOptions.Compiled | RegexOptions.CultureInvariant);
		}

		public DictionaryText(XElement element)
		{
			this.element = element;
		}

		public int Code
		{
			get
			{
				if (!code.HasValue)
				{
					code = int.Parse(XAttributeCode.Value);
				}
				return code.Value;
			}
		}

		public bool HasKey => XAttributeKey != null;

		public string Key
		{
			get
			{
				if (key == null)
				{
					key = new Tuple<string>((!HasKey) ? null : XAttributeKey.Value);
				}
				return key.Item1;
			}
		}

		private XAttribute XAttributeCode
		{
			get
			{
				if (codeAttribute == null)
				{
					codeAttribute = element.Attribute((XName)EncryptedStrings.Table.Get(20526));
				}
				return codeAttribute;
			}
		}

		private XAttribute XAttributeKey
		{
			get
			{
				if (keyAttribute == null)
				{
					keyAttribute = element.Attribute((XName)EncryptedStrings.Table.Get(20538));
				}
				return keyAttribute;
			}
		}

		/// <summary>
		/// Returns the first attribute in document order whose name matches the pattern, or null
		/// when none does.
		/// </summary>
		public string GetFirstText()
		{
			XAttribute xAttribute = element.Attributes().FirstOrDefault((XAttribute item) => languageAttributePattern.IsMatch(item.Name.LocalName));
			if (xAttribute == null)
			{
				return null;
			}
			return xAttribute.Value;
		}

		public string GetText(DictionaryLanguage language, bool useMajorSubstitute)
		{
			XAttribute xAttribute = FindAttribute(language, useMajorSubstitute);
			return xAttribute?.Value;
		}

		/// <summary>
		/// Looks only at the attribute named exactly by the language code and does no fallback,
		/// unlike GetText.
		/// </summary>
		public string GetExactText(DictionaryLanguage language)
		{
			XAttribute xAttribute = element.Attribute((XName)language.Code);
			return xAttribute?.Value;
		}

		/// <summary>
		/// Example for FR_BE with useMajorSubstitute true: it tries "FR-BE", then the minor
		/// substitute "FR-FR", which has no minor substitute of its own. It then tries the major
		/// substitute "EN-EN" and stops, because EN_EN has no major substitute. Returns null if no
		/// candidate attribute exists.
		/// </summary>
		private XAttribute FindAttribute(DictionaryLanguage language, bool useMajorSubstitute)
		{
			XAttribute result = null;
			for (DictionaryLanguage candidate = language; result == null && candidate != null; candidate = candidate.GetSubstitute(DictionaryLanguage.ESubstituteLanguage.Minor))
			{
				result = element.Attribute((XName)candidate.Code);
			}
			if (useMajorSubstitute)
			{
				// The major chain starts again from the requested language, not from the last
				// minor candidate.
				for (DictionaryLanguage substitute = language.GetSubstitute(DictionaryLanguage.ESubstituteLanguage.Major); result == null && substitute != null; substitute = substitute.GetSubstitute(DictionaryLanguage.ESubstituteLanguage.Major))
				{
					result = element.Attribute((XName)substitute.Code);
				}
			}
			return result;
		}
	}
	public class DictionaryLanguage
	{
		public enum ESubstituteLanguage
		{
			Minor = 1,
			Major
		}

		/// <summary>
		/// Built on first access to Languages and then shared by all callers.
		/// </summary>
		private static List<DictionaryLanguage> languages;

		private string code;

		private readonly EOutputLanguage outputLanguage;

		public string Code
		{
			get
			{
				if (code == null)
				{
					// For example, FR_BE becomes "FR-BE", which is the attribute name looked up in
					// DictionaryText.
					code = EOutputLanguage.ToString().Replace('_', '-');
				}
				return code;
			}
		}

		public EOutputLanguage EOutputLanguage => outputLanguage;

		public static List<DictionaryLanguage> Languages
		{
			get
			{
				if (languages == null)
				{
					// Undefinded is left out, so FromOutputLanguage(Undefinded) and FromCode of
					// its name return null.
					languages = (from item in Enum.GetValues(typeof(EOutputLanguage)).Cast<EOutputLanguage>()
						where item != EOutputLanguage.Undefinded
						select new DictionaryLanguage(item)).ToList();
				}
				return languages;
			}
		}

		private DictionaryLanguage(EOutputLanguage outputLanguage)
		{
			this.outputLanguage = outputLanguage;
		}

		public static DictionaryLanguage FromCode(string code)
		{
			// The comparison is ordinal and case-sensitive, so "fr-be" does not match "FR-BE"; an
			// unknown code gives null.
			return Languages.FirstOrDefault((DictionaryLanguage item) => item.Code.Equals(code, StringComparison.Ordinal));
		}

		public static DictionaryLanguage FromOutputLanguage(EOutputLanguage outputLanguage)
		{
			return Languages.FirstOrDefault((DictionaryLanguage item) => item.Is(outputLanguage));
		}

		public override int GetHashCode()
		{
			return EOutputLanguage.GetHashCode();
		}

		public DictionaryLanguage GetSubstitute(ESubstituteLanguage substituteLanguage)
		{
			DictionaryLanguage result = null;
			switch (substituteLanguage)
			{
			case ESubstituteLanguage.Minor:
				result = GetMinorSubstitute();
				break;
			case ESubstituteLanguage.Major:
				result = GetMajorSubstitute();
				break;
			}
			return result;
		}

		public bool Is(EOutputLanguage outputLanguage)
		{
			return EOutputLanguage == outputLanguage;
		}

		/// <summary>
		/// Every language except EN_EN falls back to EN_EN, so a major chain has at most one step.
		/// </summary>
		private DictionaryLanguage GetMajorSubstitute()
		{
			DictionaryLanguage result = null;
			EOutputLanguage substitute = EOutputLanguage.Undefinded;
			if (EOutputLanguage == EOutputLanguage.EN_EN)
			{
				substitute = EOutputLanguage.Undefinded;
			}
			else
			{
				substitute = EOutputLanguage.EN_EN;
			}
			if (substitute != EOutputLanguage.Undefinded)
			{
				result = FromOutputLanguage(substitute);
			}
			return result;
		}

		/// <summary>
		/// Only NL_BE and FR_BE have minor substitutes; every other language returns null, which
		/// ends the minor walk after the language itself.
		/// </summary>
		private DictionaryLanguage GetMinorSubstitute()
		{
			DictionaryLanguage result = null;
			EOutputLanguage substitute = EOutputLanguage.Undefinded;
			switch (EOutputLanguage)
			{
			case EOutputLanguage.NL_BE:
				substitute = EOutputLanguage.NL_NL;
				break;
			case EOutputLanguage.FR_BE:
				substitute = EOutputLanguage.FR_FR;
				break;
			}
			if (substitute != EOutputLanguage.Undefinded)
			{
				result = FromOutputLanguage(substitute);
			}
			return result;
		}
	}
	internal class ParameterText
	{
		private readonly string text;

		private readonly string languageCode;

		/// <summary>
		/// Placeholders number parameters from 1, so parameter n is read from Parameters[n - 1].
		/// </summary>
		private object[] parameters;

		public object[] Parameters
		{
			get
			{
				return parameters;
			}
			set
			{
				parameters = value;
			}
		}

		public ParameterText(string text, string languageCode)
		{
			this.text = text;
			this.languageCode = languageCode;
		}

		public string Format()
		{
			return Format(true);
		}

		/// <summary>
		/// Each placeholder consists of the marker, optional digits and dots as a format, a type
		/// letter, and an optional single digit that selects the parameter.
		/// </summary>
		public string Format(bool ifNoneDefault)
		{
			string result = this.text;
			int placeholderCount = 0;
			if (!string.IsNullOrEmpty(result))
			{
				// The loop stops when no marker is found or the marker is the last character,
				// since no type letter could follow it.
				for (int position = result.IndexOf((string)EncryptedStrings.Table.Get(20548)); position >= 0 && position < result.Length - 1; position = result.IndexOf((string)EncryptedStrings.Table.Get(20548), position++))
				{
					placeholderCount++;
					int end;
					for (end = position + 1; end < result.Length && (char.IsDigit(result[end]) || object.Equals((object)result[end], (object)'.')); end++)
					{
					}
					string format = result.Substring(position + 1, end - (position + 1));
					// One occurrence of the table string is removed from the format; if that
					// leaves the format empty, a default format from the table is used.
					int markerIndex = format.IndexOf((string)EncryptedStrings.Table.Get(7324));
					if (markerIndex > -1)
					{
						format = format.Remove(markerIndex, 1);
						if (format.Length == 0)
						{
							format = (string)EncryptedStrings.Table.Get(20554);
						}
					}
					char type = '\0';
					if (end < result.Length)
					{
						type = result[end++];
					}
					int parameterIndex = -1;
					// Only one digit is read, so an explicit parameter index is 0 to 9. Without
					// one, the placeholder's running count is used: the second placeholder in the
					// text takes parameter 2.
					if (end < result.Length && char.IsDigit(result[end]))
					{
						parameterIndex = int.Parse(result.Substring(end, 1));
						end++;
					}
					if (parameterIndex == -1)
					{
						parameterIndex = placeholderCount;
					}
					// Span from the marker through the type letter and any index digit; this whole
					// span is what gets replaced.
					int length = end - position;
					string replacement = string.Empty;
					switch (char.ToLower(type))
					{
					case 'd':
					case 'u':
						replacement = FormatDecimal(parameterIndex, format);
						break;
					case 'k':
						replacement = TranslateParameter(parameterIndex, ifNoneDefault);
						break;
					case 'e':
					case 'f':
						replacement = FormatFixed(parameterIndex, format);
						break;
					case 's':
						replacement = FormatString(parameterIndex);
						break;
					case 'x':
						replacement = FormatHex(parameterIndex, format);
						break;
					}
					// Only type letters in the table set are spliced in, and the scan position
					// moves past the inserted text. For any other letter the text stays as it is
					// and the scan moves one character on.
					if (EncryptedStrings.Table.Get(20560).IndexOf(char.ToLower(type)) > -1)
					{
						result = result.Substring(0, position) + replacement + result.Substring(position + length);
						position += replacement.Length;
					}
					else
					{
						position++;
					}
				}
			}
			return result;
		}

		/// <summary>
		/// Returns null when the index lies beyond the array, which the callers turn into an empty
		/// string.
		/// </summary>
		private object GetParameter(int index)
		{
			object result = null;
			if (index - 1 < Parameters.Length)
			{
				result = Parameters[index - 1];
			}
			return result;
		}

		private string FormatDecimal(int index, string format)
		{
			return FormatNumber(index, format, 'D');
		}

		/// <summary>
		/// Builds a composite format from table strings around the optional precision and the 'D',
		/// 'F' or 'X' specifier, then applies it to the parameter. A null parameter gives an empty
		/// string.
		/// </summary>
		private string FormatNumber(int index, string format, char specifier)
		{
			object parameter = GetParameter(index);
			string result = string.Empty;
			if (parameter != null)
			{
				result = string.Format((!string.IsNullOrEmpty(format)) ? ((string)EncryptedStrings.Table.Get(20578) + format + (string)EncryptedStrings.Table.Get(20588) + specifier + (string)EncryptedStrings.Table.Get(20594)) : ((string)EncryptedStrings.Table.Get(20600) + specifier + (string)EncryptedStrings.Table.Get(20594)), parameter);
			}
			return result;
		}

		private string FormatFixed(int index, string format)
		{
			return FormatNumber(index, format, 'F');
		}

		/// <summary>
		/// An int parameter is translated by number and a string by key; any other type leaves the
		/// text empty. An empty result or an exception gives the parameter's ToString wrapped
		/// between two table strings.
		/// </summary>
		private string TranslateParameter(int index, bool ifNoneDefault)
		{
			string text = string.Empty;
			object parameter = GetParameter(index);
			if (parameter != null)
			{
				try
				{
					if (parameter is int)
					{
						text = Translator.Instance.Translate((int)parameter, languageCode, ifNoneDefault);
					}
					else if (parameter is string)
					{
						text = Translator.Instance.Translate((string)parameter, languageCode, ifNoneDefault);
					}
				}
				catch
				{
					return (string)EncryptedStrings.Table.Get(20610) + parameter?.ToString() + (string)EncryptedStrings.Table.Get(20620);
				}
				if (string.IsNullOrEmpty(text))
				{
					return (string)EncryptedStrings.Table.Get(20610) + parameter?.ToString() + (string)EncryptedStrings.Table.Get(20620);
				}
				return text;
			}
			return string.Empty;
		}

		/// <summary>
		/// A null or missing parameter gives an empty string; otherwise the parameter's ToString is
		/// used unchanged.
		/// </summary>
		private string FormatString(int index)
		{
			object parameter = GetParameter(index);
			string result = string.Empty;
			if (parameter != null)
			{
				result = parameter.ToString();
			}
			return result;
		}

		private string FormatHex(int index, string format)
		{
			return FormatNumber(index, format, 'X');
		}
	}
}
