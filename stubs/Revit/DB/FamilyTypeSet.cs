// Stands in for Revit's API: Autodesk.Revit.DB.FamilyTypeSet.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class FamilyTypeSet : IEnumerable
{
    internal readonly List<FamilyType> Items = new List<FamilyType>();
    public int Size => Items.Count;
    public bool IsEmpty => Items.Count == 0;
    public IEnumerator GetEnumerator() => Items.GetEnumerator();
}
