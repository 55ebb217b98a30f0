// Stands in for Revit's API: Autodesk.Revit.DB.CurveLoop.
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace Autodesk.Revit.DB;

public class CurveLoop : IEnumerable<Curve>
{
    readonly List<Curve> curves = new List<Curve>();
    public static CurveLoop Create(IList<Curve> curves) { var loop = new CurveLoop(); loop.curves.AddRange(curves); return loop; }
    public void Append(Curve curve) => curves.Add(curve);
    public IEnumerator<Curve> GetEnumerator() => curves.GetEnumerator();
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
}
