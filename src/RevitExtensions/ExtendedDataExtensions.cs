/*
 * Reads element ids stored as text under a key in an ExtendedData's Data map. A null ExtendedData
 * or an absent key is treated as having no value.
 */
using Autodesk.Revit.DB;
using Melvemex.MiriNor.Shared.Revit.BL.General;
using System;
using System.Collections.Generic;
using System.Linq;
using ExtendedData = Melvemex.Revit.Utils.ExtendedData.ExtendedData;
namespace RevitExtensions
{
  public static class ExtendedDataExtensions
  {
    /// <summary>
    /// Splits the stored text on ';', so "12;34" gives ids 12 and 34. Parsing is deferred until
    /// enumeration, and a non-integer piece throws at that point. Empty or missing text gives an
    /// empty list.
    /// </summary>
    public static IEnumerable<ElementId> GetElementIds(this ExtendedData extendedData, string key)
    {
      IEnumerable<ElementId> source = (IEnumerable<ElementId>) null;
      string value = extendedData.GetValue(key);
      if (!string.IsNullOrEmpty(value))
        source = new List<string>((IEnumerable<string>) value.Split(';')).Select<string, ElementId>((Func<string, ElementId>) (item => new ElementId(int.Parse(item))));
      else
        source = (IEnumerable<ElementId>) new List<ElementId>();
      return source;
    }

    /// <summary>
    /// Returns null rather than throwing when the text is missing or is not an integer.
    /// </summary>
    public static ElementId GetElementId(this ExtendedData extendedData, string key)
    {
      ElementId elementId = (ElementId) null;
      string value = extendedData.GetValue(key);
      int result;
      if (!string.IsNullOrEmpty(value) && int.TryParse(value, out result))
        elementId = new ElementId(result);
      return elementId;
    }

    private static string GetValue(
      this ExtendedData extendedData,
      string key)
    {
      string value = (string) null;
      // A null extendedData skips the lookup and leaves value null.
      extendedData?.Data.TryGetValue(key, out value);
      return value;
    }
  }
}
