// Stands in for Revit's API: Autodesk.Revit.DB.CurveArray.
using System.Collections;
using System.Collections.Generic;

namespace Autodesk.Revit.DB;

public class CurveArray : IEnumerable
{
    readonly List<Curve> curves = new List<Curve>();
    public int Size => curves.Count;
    public bool IsEmpty => curves.Count == 0;
    public void Append(Curve curve) => curves.Add(curve);
    public Curve get_Item(int index) => curves[index];
    public IEnumerator GetEnumerator() => curves.GetEnumerator();
}
