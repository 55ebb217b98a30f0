/*
 * Describes how to find and type each kind of symbol family, each through overridden list
 * properties: family names to look for, type names, and Revit categories. Most family lists are
 * built on first access and cached per instance. Where a template lookup gives a name, it goes
 * first, followed by fixed prefixed fallback names. Type-name lists either reuse the family names
 * or start with the free mounting type name. The localized accessory families build their names
 * from a shared country prefix.
 */
using Autodesk.Revit.DB;
using Melvemex.Shared.General;
using Melvemex.Shared.StabiCAD.TransferLayer.SymbolSystem;
using Melvemex.MiriNor.EL.BL.SymbolUtilities;
using Melvemex.MiriNor.EL.Revit.BL.Shared;
using System;
using System.Collections.Generic;
using System.Linq;
using AHFENKABGHMKIENOOLAENJFFINMHIMKBNCIN = Melvemex.MiriNor.EL.Revit.BL.RFAAssemble.RFASimpleSymbol;
using LHFDGLEENJNOKJGHLLPLFINGEKECOAGPNPEN = Melvemex.MiriNor.EL.Revit.BL.RFAAssemble.RFABasic;

namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
  public class DetailSymbolFamily : AHFENKABGHMKIENOOLAENJFFINMHIMKBNCIN
  {
    /// <summary>
    /// Cache filled on first read of LstFamilySymbolNames.
    /// </summary>
    private List<string> familySymbolNames;

    public override List<BuiltInCategory> LstFamilyCategories => new List<BuiltInCategory>()
    {
      BuiltInCategory.OST_DetailComponents
    };

    public override List<string> LstFamilySymbolNames
    {
      get
      {
        if (familySymbolNames == null)
          familySymbolNames = LstFamilyNames.ToList();
        return familySymbolNames;
      }
    }

    public DetailSymbolFamily(string fileName, HostingTypes aeHostingType) : base(fileName, aeHostingType)
    {
      // Only detail-hosted symbols are accepted here, the opposite of the check in
      // LightingSymbolFamily.
      CodeContracts.Assert.True(aeHostingType == HostingTypes.Detail);
    }
  }

  public class VerticalSymbolFamily : LHFDGLEENJNOKJGHLLPLFINGEKECOAGPNPEN
  {
    private string symbolFileName;

    public override List<string> LstFamilyNames
    {
      get
      {
        if (familyNames == null)
        {
          familyNames = new List<string>();
          // Tries the Free-hosting template first and falls back to the component template only
          // when that gives null or empty.
          var verticalFamilyName = GetAdaptiveFamilyStandardTemplatePath(symbolFileName, HostingTypes.Free);
          if (string.IsNullOrEmpty(verticalFamilyName))
          {
            verticalFamilyName = GetComponentAdaptativeFamilyTemplate(symbolFileName);
          }
          if (!string.IsNullOrEmpty(verticalFamilyName))
          {
            // A found template name loses its horizontal suffix (case-insensitive) before the
            // vertical one is appended: "ABC _ HORIZONTAL" becomes "ABC _ VERTICAL".
            verticalFamilyName = verticalFamilyName.Replace(" _ HORIZONTAL", string.Empty, StringComparison.OrdinalIgnoreCase);
          }
          else
          {
            // With no template at all, the symbol file name with the XX_ prefix ensured becomes
            // the vertical name's base.
            verticalFamilyName = symbolFileName;
            verticalFamilyName = StringExtensions.EnsurePrefix(verticalFamilyName, "XX_", StringComparison.OrdinalIgnoreCase);
          }
          verticalFamilyName += " _ VERTICAL";
          familyNames.Add(verticalFamilyName);
          var baseName = symbolFileName;
          // StartsWith here is case-sensitive, while GetBaseName strips the prefix
          // case-insensitively, so only an upper-case "XX_" triggers the reduction.
          if (baseName.StartsWith("XX_"))
          {
            baseName = GetBaseName();
          }
          // Three fixed fallback names built from the base name, then the raw file name last.
          familyNames.AddRange(new List<string>()
            {
              "XX_" + baseName + " _ HORIZONTAL",
              "[XX]_" + baseName + " _ HORIZONTAL",
              "AT10_" + baseName + " _ ANHAENGER"
            });
          familyNames.Add(symbolFileName);
        }
        return familyNames;
      }
    }

    private string GetBaseName()
    {
      // Removes the XX_ prefix, then every "_MD" and "_Rohr" occurrence, ignoring case:
      // "XX_Pump_MD_Rohr" gives "Pump".
      return StringExtensions.RemovePrefix(symbolFileName, "XX_", StringComparison.OrdinalIgnoreCase).Replace("_MD", string.Empty, StringComparison.OrdinalIgnoreCase).Replace("_Rohr", string.Empty, StringComparison.OrdinalIgnoreCase);
    }

    /// <summary>
    /// Returns an empty category list.
    /// </summary>
    public override List<BuiltInCategory> LstFamilyCategories => new List<BuiltInCategory>();
    private List<string> familyNames;
    private List<string> familySymbolNames;
    public override List<string> LstFamilySymbolNames
    {
      get
      {
        if (familySymbolNames == null)
        {
          familySymbolNames = new List<string>();
          // The free mounting type name comes first, followed by all family names in their lookup
          // order.
          familySymbolNames.Add(MountingType.GetByEMountingType(EMountingType.Free).AsTypeName);
          familySymbolNames.AddRange(LstFamilyNames);
        }
        return familySymbolNames;
      }
    }

    public VerticalSymbolFamily(string fileName)
    {
      symbolFileName = fileName;
    }
  }

  public class WsSwitchSymbolFamily : AHFENKABGHMKIENOOLAENJFFINMHIMKBNCIN
  {
    private bool wsSwitchCurrent;
    private bool wsSwitchWaa;
    public override List<string> LstFamilyNames
    {
      get
      {
        if (familyNames == null)
        {
          familyNames = new List<string>();
          // Either switch flag selects the face-based template instead of the free one.
          var isDecoupledGroupFormula = wsSwitchCurrent || wsSwitchWaa;
          var familyName = GetAdaptiveFamilyStandardTemplatePath(NameSymbol, isDecoupledGroupFormula ? HostingTypes.FaceBased : HostingTypes.Free);
          if (!string.IsNullOrEmpty(familyName))
          {
            // Only the WAA flag without the current flag turns the template name into its vertical
            // form; the current flag takes precedence.
            if (!wsSwitchCurrent && wsSwitchWaa)
            {
              familyName = familyName.Replace(" _ HORIZONTAL", string.Empty, StringComparison.OrdinalIgnoreCase);
              familyName += " _ VERTICAL";
            }
            familyNames.Add(familyName);
          }
          // With NameSymbol "S1", WAA only, this adds "XX_S1 _ VERTICAL _ HORIZONTAL", "[XX]_S1 _
          // VERTICAL _ HORIZONTAL" and "AT10_S1 _ VERTICAL"; the AT10 name never gets the
          // horizontal suffix.
          var decoupledPrefix = wsSwitchCurrent ? " _ WS" : wsSwitchWaa ? " _ VERTICAL" : string.Empty;
          familyNames.AddRange(new List<string>
            {"XX_" + NameSymbol + decoupledPrefix + " _ HORIZONTAL", "[XX]_" + NameSymbol + decoupledPrefix + " _ HORIZONTAL", "AT10_" + NameSymbol + decoupledPrefix});
        }
          return familyNames;
      }
    }
    private List<string> familyNames;

    public override List<BuiltInCategory> LstFamilyCategories => new List<BuiltInCategory>()
    {
      BuiltInCategory.OST_GenericAnnotation
    };

    private List<string> familySymbolNames;
    public override List<string> LstFamilySymbolNames
    {
      get
      {
        if (familySymbolNames == null)
        {
          familySymbolNames = new List<string>();
          // The only type name is the symbol name itself.
          familySymbolNames.Add(NameSymbol);
        }
        return familySymbolNames;
      }
    }

    public WsSwitchSymbolFamily(string fileName, bool wsSchalterAktuell, bool wsSchalterWAA) : base(fileName, HostingTypes.Undefined)
    {
      wsSwitchCurrent = wsSchalterAktuell;
      wsSwitchWaa = wsSchalterWAA;
    }
  }

  public abstract class LocalizedAccessoryFamily : LHFDGLEENJNOKJGHLLPLFINGEKECOAGPNPEN
  {
    private string localizationPrefix;
    protected string LocalizationPrefix
    {
      get
      {
        // The value is "CH" for Switzerland, "BE" for Belgium and otherwise empty. The empty
        // string is non-null, so it is cached too, and a later change of localization is not
        // picked up by this instance.
        if (localizationPrefix == null)
          localizationPrefix = ULVersionManager.Instance.Localization == ULVersionManager.ELocalization.LstAnzeigeNamen_Land_Schweiz ? "CH" : ULVersionManager.Instance.Localization == ULVersionManager.ELocalization.LstAnzeigeNamen_Land_Belgien ? "BE" : string.Empty;
        return localizationPrefix;
      }
    }

    protected LocalizedAccessoryFamily()
    {
    }

    /// <summary>
    /// Both lists are rebuilt on every access, unlike the cached lists in derived classes.
    /// </summary>
    public override List<string> LstFamilyNames => new List<string>();
    public override List<string> LstFamilySymbolNames => new List<string>()
    {
      MountingType.GetByEMountingType(EMountingType.Free).AsTypeName
    };
  }

  public class FixingCutoutFamily : LocalizedAccessoryFamily
  {
    public override List<string> LstFamilyNames
    {
      get
      {
        if (familyNames == null)
        {
          familyNames = new List<string>();
          // With the Belgian prefix the template key is "BE _ BEFESTIGUNG_BLOCHAUSSCHNITT"; with
          // no prefix it starts with " _".
          var fixingFamilyName = GetAdaptiveFamilyStandardTemplatePath(LocalizationPrefix + " _ BEFESTIGUNG_BLOCHAUSSCHNITT", HostingTypes.FaceBased);
          if (!string.IsNullOrEmpty(fixingFamilyName))
          {
            familyNames.Add(fixingFamilyName);
          }
          // The XX_ fallback is added whether or not a template was found.
          familyNames.Add("XX_" + LocalizationPrefix + " _ Durchbruch_ZUS");
        }
        return familyNames;
      }
    }
    private List<string> familyNames;
  }

  public class FireSealFamily : LocalizedAccessoryFamily
  {
    public override List<string> LstFamilyNames {
      get {
        if (familyNames == null)
        {
          familyNames = new List<string>();
          {
            var ceilingSealFamilyName = GetAdaptiveFamilyStandardTemplatePath(LocalizationPrefix + " _ DECKENSCHOTTEN", HostingTypes.FaceBased);
            if (!string.IsNullOrEmpty(ceilingSealFamilyName))
            {
              familyNames.Add(ceilingSealFamilyName);
            }
          }
          // The floor-seal name is added whether or not a ceiling-seal template was found.
          familyNames.Add("XX_" + LocalizationPrefix + " _ BODENSCHOTTEN");
        }
        return familyNames;
      }
    }
    private List<string> familyNames;
  }
}
