// Stands in for Revit's API: Autodesk.Revit.DB.ReferenceArray.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class ReferenceArray : IEnumerable
{
    readonly List<Reference> references = new List<Reference>();
    public int Size => references.Count;
    public bool IsEmpty => references.Count == 0;
    public void Append(Reference reference) => references.Add(reference);
    public Reference get_Item(int index) => references[index];
    public IEnumerator GetEnumerator() => references.GetEnumerator();
}
