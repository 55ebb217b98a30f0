// Stands in for Revit's API: Autodesk.Revit.DB.IntersectionResultArray.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class IntersectionResultArray : IEnumerable
{
    readonly List<IntersectionResult> results = new List<IntersectionResult>();
    public int Size => results.Count;
    public bool IsEmpty => results.Count == 0;
    public void Append(IntersectionResult result) => results.Add(result);
    public IntersectionResult get_Item(int index) => results[index];
    public IEnumerator GetEnumerator() => results.GetEnumerator();
}
