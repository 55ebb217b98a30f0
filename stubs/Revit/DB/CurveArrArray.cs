// Stands in for Revit's API: Autodesk.Revit.DB.CurveArrArray.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class CurveArrArray : IEnumerable
{
    readonly List<CurveArray> arrays = new List<CurveArray>();
    public int Size => arrays.Count;
    public bool IsEmpty => arrays.Count == 0;
    public void Append(CurveArray array) => arrays.Add(array);
    public IEnumerator GetEnumerator() => arrays.GetEnumerator();
}
