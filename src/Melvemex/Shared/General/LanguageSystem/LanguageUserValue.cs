/*
 * Holds a text as a language key or default value plus per-language user overrides. It serialises
 * them to one string in which each override is written as separator, language code, separator and
 * value. ToString drops overrides that match what the key or default already gives, and
 * ToStringForEdit re-reads that output, listing overrides in the order of Language.Languages.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Xml.XPath;
using System.Reflection.Emit;
using System.Linq;
using System.Diagnostics;
using Melvemex.Shared.General;
using Language = Melvemex.Shared.General.LanguageSystem.NEIDHELBDCBLNAMPOOJKGGKPKCNBDHGLOHIPO;
using LanguageUserUserValue = LanguageTexts.LanguageUserValue;
using MultiLanguageValue = LanguageTexts.MultiLanguageText;

namespace Melvemex.Shared.General.LanguageSystem
{
  [DebuggerDisplay("{LanguageKey}, {DefaultValue}")]
  public class LanguageUserValue
  {
    /// <summary>
    /// Created on first access through LstUserValues, so code should go through that property
    /// instead of reading this field.
    /// </summary>
    private List<LanguageUserUserValue> _lstUserValues;

    public LanguageUserValue()
    {
    }

    public LanguageUserValue(MultiLanguageValue a)
    {
      LanguageKey = a.LanguageKey;
      DefaultValue = a.DefaultValue;
      LstUserValues.AddRange(a.LstUserValues);
    }

    public string DefaultValue { get; set; }

    public string LanguageKey { get; set; }

    public List<LanguageUserUserValue> LstUserValues
    {
      get
      {
        if (this._lstUserValues == null)
        {
          this._lstUserValues = new List<LanguageUserUserValue>();
        }
        return this._lstUserValues;
      }
    }

    public string ToStringForEdit()
    {
      StringBuilder stringBuilder = new StringBuilder();
      if ((!(string.IsNullOrEmpty(LanguageKey))))
      {
        stringBuilder.Append(LanguageKey);
      }
      else if ((!(string.IsNullOrEmpty(DefaultValue))))
      {
        stringBuilder.Append(DefaultValue);
      }

      // Round-trips through ToString so that only overrides surviving its filtering are listed.
      MultiLanguageValue multiLanguageValue = new MultiLanguageValue(ToString());

      foreach (Language Language in Language.Languages)
      {
        string strSpecific = multiLanguageValue.GetExactText(Language);

        if ((!(strSpecific == null)))
        {
          stringBuilder.Append(StringTable.Instance.GetString(20474));
          stringBuilder.Append(Language.Code);
          stringBuilder.Append(StringTable.Instance.GetString(20474));
          stringBuilder.Append(strSpecific);
        }
      }
      return stringBuilder.ToString();
    }

    public void Set(Language outputLanguage, string strUserValue)
    {
      // A value that contains the separator string is rejected, because ToString writes that same
      // string around each language code in its output.
      if ((!(string.IsNullOrEmpty(strUserValue))) && (strUserValue.Contains(StringTable.Instance.GetString(20474))))
      {
        throw new FormatException(StringTable.Instance.GetString(20488) + (strUserValue + StringTable.Instance.GetString(13240)));
      }

      // Updates the existing entry for this language if one exists, otherwise appends a new one; a
      // null value is stored as given.
      LanguageUserUserValue LanguageUserUserValue = LstUserValues.FirstOrDefault(item => item.OutputLanguage.Equals(outputLanguage));
      if ((!(LanguageUserUserValue == null)))
      {
        LanguageUserUserValue.UserValue = strUserValue;
        return;
      }

      LanguageUserUserValue = new LanguageUserUserValue(outputLanguage, strUserValue);
      LstUserValues.Add(LanguageUserUserValue);
    }

    public string ToString(FallBack fallBack)
    {
      StringBuilder stringBuilder = new StringBuilder();
      if ((!(string.IsNullOrEmpty(LanguageKey))))
      {
        stringBuilder.Append(LanguageKey);
      }
      else if ((!(string.IsNullOrEmpty(DefaultValue))))
      {
        stringBuilder.Append(DefaultValue);
      }

      foreach (LanguageUserUserValue LanguageUserUserValue in LstUserValues)
      {
        // Text that the manager resolves for this language from the key, using the caller's
        // fallback mode; the checks below compare each override against it.
        string strResult = LanguageKeys.GetLanguageManager().GetString(LanguageUserUserValue.OutputLanguage.Code, LanguageKey, fallBack);

        if ((LanguageUserUserValue.UserValue != null))
        {
          // True when there is no key, or when the override equals the resolved text. With a key
          // this means the override is redundant, so it is skipped. Without a key it is skipped
          // only when it equals DefaultValue, treating null as empty; for example, no key,
          // DefaultValue null and UserValue "" is skipped.
          if ((!(!string.IsNullOrEmpty(LanguageKey)) || (string.Equals(LanguageUserUserValue.UserValue, strResult, StringComparison.Ordinal))))
          {
            if ((!(string.IsNullOrEmpty(LanguageKey))))
            {
              continue;
            }
            if ((string.Equals(LanguageUserUserValue.UserValue, DefaultValue ?? string.Empty, StringComparison.Ordinal)))
            {
              continue;
            }
          }

          // An override equal to text id 1095500422 is also left out, whether that text is
          // resolved through LanguageKeys.GetString or in the override's own language without
          // fallback.
          if ((!(string.Equals(LanguageUserUserValue.UserValue, LanguageKeys.GetString(1095500422), StringComparison.Ordinal))
            && (!(string.Equals(LanguageUserUserValue.UserValue, LanguageKeys.GetLanguageManager().GetString(LanguageUserUserValue.OutputLanguage.Code, 1095500422, FallBack.No), StringComparison.Ordinal)))))
          {
            stringBuilder.Append(StringTable.Instance.GetString(20474));
            stringBuilder.Append(LanguageUserUserValue.OutputLanguage.Code);
            stringBuilder.Append(StringTable.Instance.GetString(20474));
            stringBuilder.Append(LanguageUserUserValue.UserValue);
          }
        }
      }
      return stringBuilder.ToString();
    }

    /// <summary>
    /// Uses FallBack.Yes, so redundancy is judged against text resolved with fallback.
    /// </summary>
    public override string ToString()
    {
      return ToString(FallBack.Yes);
    }
  }
}
