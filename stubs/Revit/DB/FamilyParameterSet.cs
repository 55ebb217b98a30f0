// Stands in for Revit's API: Autodesk.Revit.DB.FamilyParameterSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class FamilyParameterSet : IEnumerable
{
    internal readonly List<FamilyParameter> Items = new List<FamilyParameter>();
    public int Size => Items.Count;
    public bool IsEmpty => Items.Count == 0;
    public IEnumerator GetEnumerator() => Items.GetEnumerator();
}
