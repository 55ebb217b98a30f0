/*
 * Wraps one XML element that holds a numeric code attribute, an optional key attribute and
 * attributes named by language codes. Attribute lookups and the parsed code and key are cached on
 * first read. GetAttribute resolves a language by trying the language itself and its minor
 * substitutes, then, with fallback on, its major substitutes.
 */
using System;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Language = Melvemex.Shared.ALTL.General.OutputLanguage;

namespace Melvemex.Shared.General.LanguageSystem
{
  internal class LanguageTextElement
  {
    /// <summary>
    /// Applied to attribute local names by GetFirstValue to choose which attribute's value it
    /// returns.
    /// </summary>
    private static readonly Regex languageAttributeRegex = new Regex(StringTable.Instance.GetString(20376), RegexOptions.Compiled | RegexOptions.CultureInvariant);
    private int? code;
    /// <summary>
    /// Wrapped in a Tuple so that a null key can be cached too: a null field means the key has not
    /// been read yet, while a Tuple holding null means the element has no key attribute.
    /// </summary>
    private Tuple<string> key;
    private XAttribute xAttributeCode;
    private XAttribute xAttributeKey;
    private readonly XElement element;

    public LanguageTextElement(XElement element)
    {
      this.element = element;
    }

    public int Code
    {
      get
      {
        if ((!(this.code.HasValue)))
        {
          // Parsed once and then cached, so the code attribute must exist and hold an integer when
          // this is first read.
          this.code = new int?(int.Parse(this.XAttributeCode.Value));
        }
        return this.code.Value;
      }
    }

    public bool HasKey
    {
      get
      {
        return (this.XAttributeKey != null);
      }
    }

    public string Key
    {
      get
      {
        if ((this.key == null))
        {
          this.key = new Tuple<string>(this.HasKey ? this.XAttributeKey.Value : null);
        }
        return this.key.Item1;
      }
    }

    private XAttribute XAttributeCode
    {
      get
      {
        if ((this.xAttributeCode == null))
        {
          this.xAttributeCode = this.element.Attribute(StringTable.Instance.GetString(20526));
        }
        return this.xAttributeCode;
      }
    }

    private XAttribute XAttributeKey
    {
      get
      {
        if ((this.xAttributeKey == null))
        {
          this.xAttributeKey = this.element.Attribute(StringTable.Instance.GetString(20538));
        }
        return this.xAttributeKey;
      }
    }

    public string GetFirstValue()
    {
      // Takes the first matching attribute in document order, so the result depends on the order
      // of attributes in the XML.
      XAttribute XAttribute = this.element.Attributes().FirstOrDefault(item => languageAttributeRegex.IsMatch(item.Name.LocalName));
      if ((XAttribute == null))
      {
        return null;
      }
      return XAttribute.Value;
    }

    public string GetValue(Language language, FallBack fallBack)
    {
      XAttribute XAttribute = this.GetAttribute(language, fallBack);
      if ((XAttribute == null))
      {
        return null;
      }
      return XAttribute.Value;
    }

    internal string GetExactValue(Language language)
    {
      XAttribute XAttribute = this.element.Attribute(language.Code);
      if ((XAttribute == null))
      {
        return null;
      }
      return XAttribute.Value;
    }

    private XAttribute GetAttribute(Language language, FallBack fallBack)
    {
      XAttribute XAttribute = null;
      // Starts at the requested language, then follows minor substitutes until an attribute is
      // found or the chain ends in null.
      for (Language substitute = language; ((XAttribute == null) && (substitute != null)); substitute = substitute.GetSubstitute(Language.ESubstituteLanguage.Minor))
      {
        XAttribute = this.element.Attribute(substitute.Code);
      }

      // Runs only with FallBack.Yes and starts from the language's own major substitute. For
      // example, a language that has no text of its own or from a minor substitute yields the
      // first major substitute that has an attribute.
      if ((fallBack == FallBack.Yes))
      {
        for (Language substitute = language.GetSubstitute(Language.ESubstituteLanguage.Major); ((XAttribute == null) && (substitute != null)); substitute = substitute.GetSubstitute(Language.ESubstituteLanguage.Major))
        {
          XAttribute = this.element.Attribute(substitute.Code);
        }
      }

      return XAttribute;
    }
  }
}
