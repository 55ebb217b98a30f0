/*
 * Groups helpers for a Revit add-in that share only the document they are given. A selection
 * filter restricts picking to elements collected from one view, and a factory finds or creates a
 * filled region type for each color index from a lazily built color provider. A synchronizer
 * copies circuit names onto connected family instances inside one transaction and restores groups
 * afterwards. Plain string helpers and a phase-scaled power wrapper complete the set.
 */
namespace FPPALMLBDNJCGBHDLJMMIPKGKDGHCBJNFEED
{
  using System.Collections.Generic;
  using System.Linq;
  using Autodesk.Revit.DB;
  using Autodesk.Revit.DB.Electrical;
  using Autodesk.Revit.DB.Plumbing;
  using Autodesk.Revit.UI.Selection;
  using Melvemex.MiriNor.Shared.Revit.BL.General;
  using DorriZo.Checker;
  using DorriZo.Handlers;

  /// <summary>
  /// Until LoadElements runs, every element passes; afterwards only elements whose Id is in the
  /// loaded list pass, and references never pass.
  /// </summary>
  public class ViewElementSelectionFilter : ISelectionFilter
  {
    /// <summary>
    /// A null list means no restriction, so the filter is permissive until it is loaded.
    /// </summary>
    private List<Element> allowedElements;
    public ViewElementSelectionFilter()
    {
    }

    public void LoadElements(View view, NewTransaction transaction)
    {
      // Each call replaces the previous list. ToList materialises the collection once, so later
      // AllowElement calls do not collect again.
      allowedElements = new ElementCounting.ViewElementCollector(view).GetAllElements(transaction).ToList();
    }

    public bool AllowElement(Element elem)
    {
      if (allowedElements == null)
      {
        return true;
      }

      // Matching is by Id rather than object identity, so element objects fetched separately still
      // match; the list is scanned linearly on each call.
      return allowedElements.Any(item => item.Id == elem.Id);
    }

    public bool AllowReference(Reference reference, XYZ position)
    {
      // Returning false blocks picking faces, edges or points, leaving only whole-element
      // selection.
      return false;
    }
  }

  public class FilledRegionTypeFactory
  {
    private Document document;
    private string layerName;
    private Melvemex.Shared.MiriNor.TransferLayer.LayerSystem.ELayerType layerType;
    private LayerColorProvider colorManager;
    /// <summary>
    /// The provider is built on first use, so the constructor touches nothing in the document; it
    /// always uses the document, layer name and layer type captured at construction.
    /// </summary>
    private LayerColorProvider ColorManager
    {
      get
      {
        if (colorManager == null)
        {
          colorManager = new LayerColorProvider(document,
              layerName,
              layerType);
        }

        return colorManager;
      }
    }

    public FilledRegionTypeFactory(Document document, string layerName, Melvemex.Shared.MiriNor.TransferLayer.LayerSystem.ELayerType layerType)
    {
      this.layerType = Melvemex.Shared.MiriNor.TransferLayer.LayerSystem.ELayerType.NotInitialized;
      this.document = document;
      this.layerName = layerName;
      this.layerType = layerType;
    }

    /// <summary>
    /// The type name is a fixed prefix plus the color entry's name. An existing type with that
    /// exact name is returned unchanged; otherwise a template is duplicated under that name and
    /// colored.
    /// </summary>
    public LineAndTextAttrSymbol GetFilledRegionType(int colorIndex, NewTransaction transaction)
    {
      LineAndTextAttrSymbol regionType = null;
      DRAVEVIO.SrcDotNet.CAD.AcadColor colorDefinition = ColorManager.GetColorEntry(colorIndex);
      string typeName = CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204560) + colorDefinition.Name;
      regionType = document.GetElementsByName<FilledRegionType>(typeName,
          System.StringComparison.Ordinal).FirstOrDefault();
      // Only a newly created type gets its color set, so an existing type keeps whatever color it
      // already has.
      if (regionType == null)
      {
        LineAndTextAttrSymbol template = document.GetElementsByName<FilledRegionType>(
                CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204586), System.StringComparison.Ordinal)
            .FirstOrDefault();
        // This stays true when either the named template or a solid filled region type was found;
        // it becomes false only on the last fallback to any filled region type.
        var templateFound = true;
        if (template == null)
        {
          template = document.GetSolidFilledRegionTypes()
              .FirstOrDefault();
          if (template == null)
          {
            template = document.GetElements<FilledRegionType>()
                .FirstOrDefault();
            templateFound = false;
          }
        }

        // If the document has no filled region types at all, this stops before any transaction is
        // started.
        GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(template,
            CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(204612));
        TransactionHelper.Do(document,
            transaction,
            () =>
            {
              // The duplicate is cast with as, so a result of another type leaves regionType null
              // and the check below stops.
              regionType = template.Duplicate(typeName) as LineAndTextAttrSymbol;
            });
        GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(regionType,
            CALVARA.IINOELJGMKNPEJLHLPENHEGKMDOIAODCCMMP.IJNPANGFJAOJIECLPMEAGPENGNDJLOINLIDE(181142));
        if (!templateFound)
        {
          // Runs only when the template came from the arbitrary fallback list, not from the named
          // or solid lookups.
          regionType.HasSelectedFillPattern(document, transaction);
        }

        var fillColor = ColorManager.GetRevitColor(colorIndex);
        regionType.UpdateRegionColor(fillColor);
      }

      return regionType;
    }
  }

  public class CircuitParameterSynchronizer
  {
    private Document document;
    public CircuitParameterSynchronizer(Document document)
    {
      this.document = document;
    }

    /// <summary>
    /// Returns how many electrical-system-name parameters were actually changed. Systems and
    /// instances to clear are gathered before the transaction starts.
    /// </summary>
    public int Synchronize()
    {
      int changedCount = 0;
      System.Collections.Generic.List<ElectricalSystem> systems = document.GetElectricalSystems().ToList();
      // Picks instances that carry a system name but no circuit; their names are emptied after the
      // circuit loop.
      System.Collections.Generic.List<FamilyInstance> instancesToClear = document.GetFamilyInstances().Where(item =>
              !string.IsNullOrEmpty(item.GetElectricalSystemName()) &&
              string.IsNullOrEmpty(item.GetCircuit()))
          .ToList();
      // The finally block restores groups and deletes unused group types even when the transaction
      // throws, with restoring done first.
      GroupFailuresPreprocessor failuresPreprocessor = new GroupFailuresPreprocessor(document);
      try
      {
        TransactionHelper.Do(document, NewTransaction.Global, 1381370716,
            failuresPreprocessor, () =>
            {
              foreach (ElectricalSystem electricalSystem in systems)
              {
                // Systems with a null or invalid Id are skipped.
                if (!electricalSystem.Id.IsNullOrInvalid())
                {
                  ScElElectricalSystem circuit = new ScElElectricalSystem(electricalSystem);
                  string circuitName = CircuitHelper.GetCircuitNameValue(electricalSystem);
                  foreach (AOGGPAFGFAKELLJAFHDBBFGDNOBEJJOEKHMC connected in circuit.ConnectedFamilyInstances)
                  {
                    Parameter parameter = connected.FamilyInstance.GetParameterElectricalSystemName();
                    if (null != parameter)
                    {
                      // Writing only on a difference keeps the count to real changes; an instance
                      // connected to several systems with different names is set, and counted,
                      // once for each.
                      if (circuitName != parameter.AsString())
                      {
                        parameter.Set(circuitName);
                        changedCount++;
                      }
                    }
                  }
                }
              }

              foreach (FamilyInstance instance in instancesToClear)
              {
                // NewTransaction.No is passed because this already runs inside the enclosing
                // transaction.
                instance.SetElectricalSystemName(string.Empty, NewTransaction.No);
              }

              // The count is passed on with a fixed id only when more than 100 parameters changed.
              if (changedCount > 100)
              {
                DOLCEFKCGCGEJGGIMEADOCIGBJMAIHEEGGAN.EOMLIOCAKMFPLIJIOFOBFCOKDMLPIKMNKHHA.ICONDECIADJCAHKCFPJEPOILBMIECGKLOIGJ(1381368067,
                    changedCount);
              }
            });
      }
      finally
      {
        failuresPreprocessor.RestoreGroups();
        failuresPreprocessor.DeleteUnusedGroupTypes();
      }

      return changedCount;
    }
  }

  public static class StringExtensions
  {
    public static bool ContainsText(this string text, string value, System.StringComparison comparison)
    {
      // An empty value is found at index 0, so it yields true.
      return text.IndexOf(value, comparison) >= 0;
    }

    /// <summary>
    /// Unlike its neighbours, this is not an extension method. The first matching suffix in array
    /// order wins, so "string" with ("ing", "g") gives "str", while ("g", "ing") gives "strin".
    /// </summary>
    public static string RemoveFirstSuffix(string text, System.StringComparison comparison, params string[] arrSuffixes)
    {
      string result = text;
      foreach (string suffix in arrSuffixes)
      {
        if (text.EndsWith(suffix, comparison))
        {
          result = text.Substring(0, text.Length - suffix.Length);
          break;
        }
      }

      return result;
    }

    public static string RemovePrefix(this string text, string prefix, System.StringComparison comparison)
    {
      if (!text.StartsWith(prefix, comparison))
      {
        return text;
      }

      // Only one leading occurrence is removed; "aab" with prefix "a" gives "ab".
      return text.Substring(prefix.Length);
    }

    public static string RemoveSuffix(this string text, string suffix, System.StringComparison comparison)
    {
      if (!text.EndsWith(suffix, comparison))
      {
        return text;
      }

      return text.Substring(0, text.Length - suffix.Length);
    }

    public static string EnsurePrefix(this string text, string prefix, System.StringComparison comparison)
    {
      if (text.StartsWith(prefix, comparison))
      {
        return text;
      }

      return prefix + text;
    }

    public static string EnsureSuffix(this string text, string suffix, System.StringComparison comparison)
    {
      if (text.EndsWith(suffix, comparison))
      {
        return text;
      }

      return text + suffix;
    }

    public static string Truncate(this string text, int maxLength)
    {
      // A negative maxLength makes Substring throw ArgumentOutOfRangeException.
      if (text.Length > maxLength)
      {
        return text.Substring(0, maxLength);
      }

      return text;
    }

    public static string SplitCamelCase(this string text)
    {
      System.Text.StringBuilder builder = new System.Text.StringBuilder();
      for (int i = 0; i < text.Length; i++)
      {
        // A space goes before an uppercase letter unless it is first or follows whitespace or
        // punctuation: "SplitCamelCase" gives "Split Camel Case", "XMLFile" gives "X M L File",
        // and "Foo.Bar" is unchanged.
        if (char.IsUpper(text, i) && i > 0 && !char.IsWhiteSpace(text, i - 1) && !char.IsPunctuation(text, i - 1))
        {
          builder.Append(' ');
        }

        builder.Append(text[i]);
      }

      return builder.ToString();
    }

    /// <summary>
    /// The end of the string counts as a separator, so a common prefix can end exactly at the end
    /// of the text.
    /// </summary>
    public static bool IsSeparator(string str, int position)
    {
      GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.NotNull(str);
      bool isSeparator = false;
      // Chars that are not letters or digits (delimiters)
      if (position < str.Length)
      {
          isSeparator = !char.IsLetterOrDigit(str[position]);
      }
      // At end of string for computed length (also a delimiter)
      else if (position == str.Length)
      {
          isSeparator = true; 
      }
      // Outside range of this string (therefore not a delimiter)
      else if (position > str.Length)
      {
          isSeparator = false; 
      }
      
      return isSeparator;
    }
    
    /// <summary>
    /// Walks forward while characters match, then backs up to the nearest separator in text. "Main
    /// Hall" and "Main House" match up to i = 6, then back up over 'a' and 'H' to the space at 4,
    /// giving "Main". With no separator the result is empty, as it is when either string is null.
    /// </summary>
    public static string CommonPrefix(this string text, string other, int startIndex, System.StringComparison comparison)
    {
      GOHLLIOHHFMFPPCDAFKKAGPLHHFFFELNLJIP.Require.GreaterOrEqual(0, startIndex);
      string result = string.Empty;

      if (text != null && other != null)
      {
        int i = startIndex;
        // Comparing one-character substrings lets the StringComparison apply to each character.
        for (;
             i < text.Length && i < other.Length && string.Equals(text.Substring(i, 1), other.Substring(i, 1), comparison);
             i++)
        {
        }

        // Trim back to the last character that was a delimiter
        for (; i > startIndex && !IsSeparator(text, i); i--)
        {
        }

        result = text.Substring(startIndex, i - startIndex);
      }

      return result;
    }

    public static string CommonPrefix(this string text, string other, System.StringComparison comparison)
    {
      return CommonPrefix(text, other, 0, comparison);
    }

    public static string Capitalize(this string text)
    {
      if (string.IsNullOrEmpty(text)) { return text; }
      // The rest is lowercased too, so "hELLO" becomes "Hello"; both calls use the current
      // culture.
      return text.Substring(0, 1).ToUpper() + text.Substring(1).ToLower();
    }
  }

  /// <summary>
  /// Wraps a power DTO and resolves its phase distribution only on first use.
  /// </summary>
  public class PhasePowerDefinition
  {
    private Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem.DTOPowerDefinition dtoPowerDefinition;
    private Melvemex.EL.UserinterfaceLayer.PhaseDistribution phaseDistribution;
    public Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem.DTOPowerDefinition DtoPowerDefinition
    {
      get { return dtoPowerDefinition; }
    }

    public Melvemex.EL.UserinterfaceLayer.PhaseDistribution PhaseDistribution
    {
      get
      {
        if (phaseDistribution == null)
        {
          phaseDistribution = Melvemex.EL.UserinterfaceLayer.PhaseDistribution.GetByEPhaseDistribution(
              dtoPowerDefinition.PhaseDistribution);
        }

        return phaseDistribution;
      }
    }

    public PhasePowerDefinition(Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem.DTOPowerDefinition dtoPowerDefinition)
    {
      this.dtoPowerDefinition = dtoPowerDefinition;
    }

    public double GetPower(Melvemex.Shared.StabiCAD.TransferLayer.ElectroSystem.EPhaseDistribution phase)
    {
      // The total power is scaled by the phase factor; for example, if GetFactor returned 0.5, a
      // power of 3000 would give 1500.
      return dtoPowerDefinition.Power * PhaseDistribution.GetFactor(phase);
    }
  }
}
