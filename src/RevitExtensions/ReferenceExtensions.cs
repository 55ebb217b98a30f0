/*
 * Copies a sequence of references into a new Revit ReferenceArray, appending each item that the
 * ForEach helper passes.
 */
using Autodesk.Revit.DB;
using System;
using System.Collections.Generic;
using RvtCSBasic.General;

namespace RevitExtensions
{
  public static class ReferenceExtensions
  {
    public static ReferenceArray ToReferenceArray(
      this IEnumerable<Reference> references)
    {
      ReferenceArray referenceArray = new ReferenceArray();
      references.ForEach<Reference>(new Action<Reference>(item => referenceArray.Append(item)));
      return referenceArray;
    }
  }
}
